/*
 * Builds the reply to a debit sale (bill generation) request. It loads the caller's user record,
 * takes the system trace and retrieval reference numbers from it, and fills a
 * TransactionResponseModel along one of three routes chosen by the request. The first two routes
 * copy taxes from the request; the third computes them from the user's settings. Card details are
 * added next, and the model is passed through the lotto/update step, whose returned object
 * replaces it. An ISO8583Response is then built from the total, stored against the transaction and
 * formatted into the returned string. Any exception is logged and yields an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EMVRestaurant.Business;
using ParadigmGateway.Utility;
using ParadigmStaticValue = PelbeTo.Utility.ParadigmStaticValue;
using UserModel = EMVRetail.Business.UserModel;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Provides all kind of action called by control
    /// </summary>
    public partial class ParseXmlNAction
    {
        #region Private Methods







        #endregion

        #region Public Method

        /// <summary>
        ///  Method to handle debit Bill Generation
        /// </summary>
        /// <returns></returns>
        public string DebitBillGenerationTransaction(Entities.TransactionRequest objTransRequest)
        {
            // Trace text for the start-of-function log; the request is appended through its own
            // ToString.
            var infoString = new StringBuilder();
            infoString.Append("objTransRequest : ");
            infoString.Append(objTransRequest);
            infoString.Append(Environment.NewLine);

            // Paired with the end trace below, which is only reached when no exception is thrown.
            GenericHandler.CreateFunctionStartTrace("DebitBillGenerationTransaction", infoString.ToString());

            // Stays empty, and is what the caller gets, when no user list comes back or when an
            // exception is caught.
            var responseMessage = string.Empty;

            try
            {
                Entities.TransactionResponseModel response;

                // The data context is disposed when the block ends, so GetUserDetails and every
                // other step that needs it run inside this using.
                using (var entity = new EMVRestaurant.Entities.EMVRestParadigmDataContext())
                {
                    int RetrievalRefNo = 0;
                    int systemTrace = 0;

                    List<UserModel> lstUser = new List<UserModel>();
                    // The user list is looked up by the request's UserID through the same data
                    // context; the empty list created on the line above is replaced by this
                    // result.
                    lstUser = GetUserDetails(objTransRequest.UserID, entity);

                    // When the lookup returns null, no response is built and the method returns
                    // the empty string set earlier.
                    if (lstUser != null)
                    {
                        // Only the first user in the list is used for trace numbers, merchant and
                        // terminal IDs, tax settings and the address.
                        UserModel user = lstUser.FirstOrDefault();
                        systemTrace = user.SystemTrace;
                        // The trace is zero-padded to six characters, e.g. 42 becomes "000042";
                        // this padded text drives both the retrieval number choice and
                        // SetRetrievalRefNumber.
                        var stan = systemTrace.ToString().PadLeft(6, '0');
                        RetrievalRefNo = user.RetrievalRefNo;//For Reversal we use old number so convert to int and save

                        // These defaults stay zero unless the third route fills them;
                        // ServiceTaxPercent also goes into the first two routes' responses, where
                        // it is always zero.
                        double salesTax = 0.00;
                        double muncipalTax = 0.00;
                        decimal statetaxpercent = 0.000M;
                        decimal muncipalTaxpercent = 0.000M;
                        double serviceTaxAmt = 0.00;
                        decimal ServiceTaxPercent = 0.000M;

                        // One UTC timestamp feeds both Date and Time, so the two fields describe
                        // the same instant.
                        DateTime dt = DateTime.UtcNow;
                        //== IXDARA ==
                        if (objTransRequest.IsIxdaRaRequest)
                        {
                            // First route: taxes, service tax, reduced state tax and food amount
                            // are taken from the request as sent, not recomputed. RetrievalRefNo
                            // moves up by one only when the padded trace equals MaxsystemTrace,
                            // e.g. 500 becomes "501", otherwise it stays "500". When the user has
                            // no debit merchant or terminal ID, the cash values are used.
                            response = new Entities.TransactionResponseModel
                            {
                                ResponseCode = ParadigmStaticValue.ResponseCode,
                                UserID = objTransRequest.UserID,
                                ApprovedOrDeclinedMessage = GenericHandler.GetResourceValue("DebitBillmsg"),
                                Date = dt.ToString(ParadigmStaticValue.DateFormatMMdd),
                                Time = dt.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmssffffff),
                                Host = GenericHandler.GetResourceValue("Host"),
                                MerchantID = string.IsNullOrEmpty(user.DebitMerchantID) ? ParadigmStaticValue.MerchantIDForCash : Convert.ToString(user.DebitMerchantID),
                                TerminalID = string.IsNullOrEmpty(user.DebitTerminalID) ? ParadigmStaticValue.TeriminalIDForCash : Convert.ToString(user.DebitTerminalID),
                                TransactionAmount = Convert.ToDouble(objTransRequest.TransactionAmount),
                                SalesTax = objTransRequest.StateTax,
                                MuncipalTax = objTransRequest.MunicipalTax,
                                SystemTrace = systemTrace,
                                OrderNumber = SetRetrievalRefNumber(RetrievalRefNo, stan, ParadigmStaticValue.DefaultSystemTrace),
                                RetrievalRefNo = Convert.ToString((stan.Equals(ParadigmStaticValue.MaxsystemTrace)) ? RetrievalRefNo + 1 : RetrievalRefNo),
                                TransactionType = MessageType.DebitSale.ToString(),
                                PaymentMode = Utility.CardType.Debit.ToString(),
                                PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForSwiped,
                                AdditionalAmount = 0.00,
                                InvoiceNumber = Convert.ToString(objTransRequest.InvoiceNumber),
                                FirstName = Convert.ToString(objTransRequest.FirstName),
                                LastName = Convert.ToString(objTransRequest.LastName),
                                EMailId = Convert.ToString(objTransRequest.EMailId),
                                Description = Convert.ToString(objTransRequest.Description),
                                CompanyName = Convert.ToString(objTransRequest.CompanyName),
                                AcquirerRefData = ParadigmStaticValue.AcuireReferenceIDOne.ToString(),
                                ServiceTaxAmount = objTransRequest.ServiceTax,
                                ServiceTaxPercent = ServiceTaxPercent,
                                ReducedStateTax = objTransRequest.ReducedStateTax,
                                FoodTransactionAmount = objTransRequest.FoodTransactionAmount
                            };
                            //Fix AB#18508 As Reduce Tax Needed to be added in the Total
                            response.Total = response.TransactionAmount + response.SalesTax + response.MuncipalTax+ response.NonTaxableAmount + response.ServiceTaxAmount + Convert.ToDouble(response.ReducedStateTax);
                        }
                        //== CLOVER & iOS ==
                        else if ((objTransRequest.DeviceModel.ToLower() == "clover dspread") || (objTransRequest.DeviceModel.ToLower() == "android") || (objTransRequest.DeviceModel.ToLower() == "ios"))
                        {
                            // Second route: DeviceModel is lower-cased before comparing against
                            // the three names, so case does not matter; a null DeviceModel throws
                            // here and ends in the catch block. The fields and the total are built
                            // exactly as in the first route.
                            response = new Entities.TransactionResponseModel
                            {
                                ResponseCode = ParadigmStaticValue.ResponseCode,
                                UserID = objTransRequest.UserID,
                                ApprovedOrDeclinedMessage = GenericHandler.GetResourceValue("DebitBillmsg"),
                                Date = dt.ToString(ParadigmStaticValue.DateFormatMMdd),
                                Time = dt.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmssffffff),
                                Host = GenericHandler.GetResourceValue("Host"),
                                MerchantID = string.IsNullOrEmpty(user.DebitMerchantID) ? ParadigmStaticValue.MerchantIDForCash : Convert.ToString(user.DebitMerchantID),
                                TerminalID = string.IsNullOrEmpty(user.DebitTerminalID) ? ParadigmStaticValue.TeriminalIDForCash : Convert.ToString(user.DebitTerminalID),
                                TransactionAmount = Convert.ToDouble(objTransRequest.TransactionAmount),
                                SalesTax = objTransRequest.StateTax,
                                MuncipalTax = objTransRequest.MunicipalTax,
                                SystemTrace = systemTrace,
                                OrderNumber = SetRetrievalRefNumber(RetrievalRefNo, stan, ParadigmStaticValue.DefaultSystemTrace),
                                RetrievalRefNo = Convert.ToString((stan.Equals(ParadigmStaticValue.MaxsystemTrace)) ? RetrievalRefNo + 1 : RetrievalRefNo),
                                TransactionType = MessageType.DebitSale.ToString(),
                                PaymentMode = Utility.CardType.Debit.ToString(),
                                PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForSwiped,
                                AdditionalAmount = 0.00,
                                InvoiceNumber = Convert.ToString(objTransRequest.InvoiceNumber),
                                FirstName = Convert.ToString(objTransRequest.FirstName),
                                LastName = Convert.ToString(objTransRequest.LastName),
                                EMailId = Convert.ToString(objTransRequest.EMailId),
                                Description = Convert.ToString(objTransRequest.Description),
                                CompanyName = Convert.ToString(objTransRequest.CompanyName),
                                AcquirerRefData = ParadigmStaticValue.AcuireReferenceIDOne.ToString(),
                                ServiceTaxAmount = objTransRequest.ServiceTax,
                                ServiceTaxPercent = ServiceTaxPercent,
                                ReducedStateTax = objTransRequest.ReducedStateTax,
                                FoodTransactionAmount = objTransRequest.FoodTransactionAmount
                            };

                            //Fix AB#18508 As Reduce Tax Needed to be added in the Total
                            response.Total = response.TransactionAmount + response.SalesTax + response.MuncipalTax + response.NonTaxableAmount + response.ServiceTaxAmount + Convert.ToDouble(response.ReducedStateTax);
                        }
                        else
                        {
                            // Third route: state and municipal taxes are computed only when the
                            // user has taxes enabled and lotto generation allowed; otherwise they
                            // stay at the zero defaults. AmountOfTransaction is written onto the
                            // request before the tax lookups receive it.
                            if (user.IsTaxesEnables && (user.IsAllowLotoGeneration == true))
                            {
                                //===Set Amount of Transaction = Transaction Amount
                                objTransRequest.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount);

                                // State tax amount and percent come from the request and user
                                // settings for the full TransactionAmount; only the amount is used
                                // later.
                                ElvaDor.Utility.StateTaxModel StateTax = ElvaDor.Utility.ReturnTax.GetStateTax(objTransRequest, user, objTransRequest.TransactionAmount);
                                salesTax = StateTax.salesTaxAmount;
                                statetaxpercent = StateTax.stateTaxPercent;
                                ElvaDor.Utility.MunicipalTaxModel MunicipalTax = ElvaDor.Utility.ReturnTax.GetMunicipalTax(objTransRequest, user, objTransRequest.TransactionAmount);
                                muncipalTax = MunicipalTax.MunicipalTaxAmount;
                                muncipalTaxpercent = MunicipalTax.MunicipalTaxPercent;
                            }
                            //Fix AB#18508 Reused Tax Added in Non Tax Cal route for SaleMessage. cuz saleMessage runs in this route
                            ElvaDor.Utility.ReduceTaxModel reduceTax = ElvaDor.Utility.ReturnTax.GetReduceTax(objTransRequest, user);
                            // Reduced state tax is computed on every third-route request
                            // regardless of the flags above. It is rounded to two places away from
                            // zero, e.g. 0.125 becomes 0.13, and written back onto the request,
                            // which is where the response takes it from.
                            objTransRequest.ReducedStateTax = Math.Round(Convert.ToDecimal(reduceTax.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                            // Without the user's service tax flag, serviceTaxAmt and
                            // ServiceTaxPercent remain zero.
                            if (user.IsServiceTax)
                            {
                                // The request's own service rate wins only when it is positive,
                                // allowed by the request and lotto generation is allowed; in every
                                // other case the user's configured rate applies.
                                if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax && (user.IsAllowLotoGeneration == true))
                                {
                                    // The chosen rate is applied to TransactionAmount through
                                    // CalculateTaxes, and the same rate is kept as the percent
                                    // reported in the response.
                                    serviceTaxAmt = CalculateTaxes(objTransRequest.TransactionAmount, objTransRequest.ServiceTax);
                                    ServiceTaxPercent = Convert.ToDecimal(objTransRequest.ServiceTax);
                                }
                                else
                                {
                                    serviceTaxAmt = CalculateTaxes(objTransRequest.TransactionAmount, user.ServiceTax);
                                    ServiceTaxPercent = Convert.ToDecimal(user.ServiceTax);
                                }
                            }
                            // Unlike the first two routes, this response uses the locally computed
                            // tax values and also carries TipAmount from the request.
                            response = new Entities.TransactionResponseModel
                            {
                                ResponseCode = ParadigmStaticValue.ResponseCode,
                                UserID = objTransRequest.UserID,
                                ApprovedOrDeclinedMessage = GenericHandler.GetResourceValue("DebitBillmsg"),
                                Date = dt.ToString(ParadigmStaticValue.DateFormatMMdd),
                                Time = dt.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmssffffff),
                                Host = GenericHandler.GetResourceValue("Host"),
                                MerchantID = string.IsNullOrEmpty(user.DebitMerchantID) ? ParadigmStaticValue.MerchantIDForCash : Convert.ToString(user.DebitMerchantID),
                                TerminalID = string.IsNullOrEmpty(user.DebitTerminalID) ? ParadigmStaticValue.TeriminalIDForCash : Convert.ToString(user.DebitTerminalID),
                                TransactionAmount = Convert.ToDouble(objTransRequest.TransactionAmount),
                                SalesTax = salesTax,
                                MuncipalTax = muncipalTax,
                                SystemTrace = systemTrace,
                                OrderNumber = SetRetrievalRefNumber(RetrievalRefNo, stan, ParadigmStaticValue.DefaultSystemTrace),
                                RetrievalRefNo = Convert.ToString((stan.Equals(ParadigmStaticValue.MaxsystemTrace)) ? RetrievalRefNo + 1 : RetrievalRefNo),
                                TransactionType = MessageType.DebitSale.ToString(),
                                PaymentMode = Utility.CardType.Debit.ToString(),
                                PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForSwiped,
                                AdditionalAmount = 0.00,
                                InvoiceNumber = Convert.ToString(objTransRequest.InvoiceNumber),
                                FirstName = Convert.ToString(objTransRequest.FirstName),
                                LastName = Convert.ToString(objTransRequest.LastName),
                                EMailId = Convert.ToString(objTransRequest.EMailId),
                                Description = Convert.ToString(objTransRequest.Description),
                                CompanyName = Convert.ToString(objTransRequest.CompanyName),
                                AcquirerRefData = ParadigmStaticValue.AcuireReferenceIDOne.ToString(),
                                ServiceTaxAmount = serviceTaxAmt,
                                ServiceTaxPercent = ServiceTaxPercent,
                                ReducedStateTax = objTransRequest.ReducedStateTax,
                                FoodTransactionAmount = objTransRequest.FoodTransactionAmount,
                                TipAmount = objTransRequest.TipAmount
                            };

                            //Calculate taxes with the auto-calculation formulas, depending on whether service tax is included
                            #region CalculatedTax
                            if (user.IsTaxAutoCalculate == null ? false : user.IsTaxAutoCalculate == true && (user.IsAllowLotoGeneration == true))
                            {
                                // Six slots filled by the selected formula; the assignments after
                                // the branches show their order: sales, municipal, service,
                                // reduced state, transaction amount, food amount.
                                double[] arrTaxes = new double[6];
                                // With service tax off, each formula gets 0.00 as the service
                                // rate; the food split then picks the formula.
                                if (!user.IsServiceTax)
                                {
                                    //Condition for Save functions service tax is disable, food transaction amount =0
                                    if (objTransRequest.FoodTransactionAmount == 0)
                                    {
                                        // No food portion, so the whole TransactionAmount is taxed
                                        // at the user's SaleTax plus municipal rate.
                                        arrTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0.00, user.MunicipalTaxs, user.SaleTax, objTransRequest.TransactionAmount);
                                    }
                                    //Condition for Save functions service tax is disable, Non Fodd transaction amount = 0
                                    else if (objTransRequest.TransactionAmount - Convert.ToDouble(objTransRequest.FoodTransactionAmount) == 0)
                                    {
                                        // All food, e.g. TransactionAmount 20 with
                                        // FoodTransactionAmount 20 gives a difference of 0, so the
                                        // user's ReducedStateTax rate replaces SaleTax.
                                        arrTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0.00, user.MunicipalTaxs, Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                    }
                                    else
                                    {
                                        //Condition for Save functions service tax is disable, food transaction amount !=0 and Non Food iTransaction Amount !=0
                                        arrTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0.00, user.MunicipalTaxs, user.SaleTax, objTransRequest.TransactionAmount, Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                    }
                                }
                                else
                                {
                                    //Condition for Save functions service tax is enabled, food transaction amount =0
                                    if (objTransRequest.FoodTransactionAmount == 0)
                                    {
                                        // Same food/non-food split as above, but each formula gets
                                        // the user's ServiceTax rate.
                                        arrTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(user.ServiceTax, user.MunicipalTaxs, user.SaleTax, objTransRequest.TransactionAmount);
                                    }
                                    //Condition for Save functions service tax is enabled, Non Fodd transaction amount = 0
                                    else if (objTransRequest.TransactionAmount - Convert.ToDouble(objTransRequest.FoodTransactionAmount) == 0)
                                    {
                                        // All-food case with service tax: reduced state rate on
                                        // the food amount.
                                        arrTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(user.ServiceTax, user.MunicipalTaxs, Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                    }
                                    else
                                    {
                                        //Condition for Save functions service tax is enabled, food transaction amount !=0 and Non Food Transaction Amount !=0
                                        arrTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(user.ServiceTax, user.MunicipalTaxs, user.SaleTax, objTransRequest.TransactionAmount, Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                    }
                                }
                                // The computed slots overwrite the taxes and amounts set in the
                                // initializer, including TransactionAmount and
                                // FoodTransactionAmount.
                                response.SalesTax = arrTaxes[0];
                                response.MuncipalTax = arrTaxes[1];
                                response.ServiceTaxAmount = arrTaxes[2];
                                response.ReducedStateTax = Convert.ToDecimal(arrTaxes[3]) == 0 ? 0 : Convert.ToDecimal(arrTaxes[3]);
                                response.TransactionAmount = arrTaxes[4];
                                response.FoodTransactionAmount = Convert.ToDecimal(arrTaxes[5]);

                                // In this branch the total is the request's original
                                // TransactionAmount plus NonTaxableAmount; the computed tax slots
                                // are not added to it.
                                response.Total = objTransRequest.TransactionAmount + response.NonTaxableAmount;
                            }
                            #endregion CalculatedTax
                            else
                            {
                                // Without auto-calculation the total sums the amount and every
                                // tax, using the local serviceTaxAmt, e.g. 10.00 + 0.70 + 0.10 +
                                // 0.50 + 0.05 = 11.35 plus NonTaxableAmount.
                                response.Total = response.TransactionAmount + response.SalesTax + response.MuncipalTax + response.NonTaxableAmount + serviceTaxAmt + Convert.ToDouble(response.ReducedStateTax);
                            }
                        }
                        //==END== CLOVER & iOS ==

                        var cardNumber = string.Empty;
                        // All three stay empty when the request has neither a card number nor
                        // track 2 data.
                        var accountNumber = string.Empty;
                        var expiryDate = string.Empty;

                        // A keyed card number takes precedence over track 2 data, and the account
                        // number is the card number itself.
                        if (!string.IsNullOrEmpty(objTransRequest.CardNumber))
                        {
                            cardNumber = Convert.ToString(objTransRequest.CardNumber).Trim();
                            accountNumber = cardNumber;
                            expiryDate = Convert.ToString(objTransRequest.ExpiryDate).Trim();
                        }
                        else if (!string.IsNullOrEmpty(objTransRequest.Track2Data))
                        {
                            cardNumber = Convert.ToString(objTransRequest.Track2Data).Trim();
                            // PAN and expiry are split out of the track 2 string, while cardNumber
                            // keeps the whole trimmed track text.
                            GenericHandler.GetPanAndExpiryDate(cardNumber, out accountNumber, out expiryDate);
                        }

                        // Issuer and last digits are derived from cardNumber, which holds the full
                        // track text on the track 2 path.
                        response.CardIssuer = GenericHandler.GetCardIssuer(cardNumber);
                        response.CardDigits = GenericHandler.GetCardLastDigits(cardNumber);
                        response.AccountNumber = accountNumber;
                        response.ExpiryDate = expiryDate;
                        
                        //We're generating Lotto on commit call only and not on sale message //AB#17027 ERROR_UNCLEAR_RESPONSE data failure
                        response.AllowLotoGeneration = false;
                        // Device details are copied so the lotto/update step has them on the
                        // model.
                        response.DeviceSerialNo = objTransRequest.DeviceSerialNo;
                        response.DeviceModel = objTransRequest.DeviceModel;
                        PelbeTo.Business.GenerateLotoUpdateTransaction lotoMechanism = new PelbeTo.Business.GenerateLotoUpdateTransaction();
                        // The returned object replaces the response. The TransactionID used to
                        // store the ISO response is read from this returned model, so this call
                        // must come before that step.
                        response = (Entities.TransactionResponseModel)lotoMechanism.UpdateTransactionNAssignLotto(response, 0, false, false, false);

                        // Built as the user's address followed by the merchant zip code in
                        // parentheses.
                        var address = Convert.ToString(user.Address) + " (" + Convert.ToString(user.MerchantZipCode) + ")";
                        response.UserAddress = address;

                        var iso8583Response = new Entities.ISO8583Response();
                        // Total is formatted with two decimals, the point is removed and the
                        // result is left-padded to twelve digits, e.g. 12.5 gives "12.50", then
                        // "1250", then "000000001250". Only a '.' separator is removed.
                        var amountOfTransaction = string.Format(ParadigmStaticValue.FormatString2DecimalPlace, response.Total);
                        amountOfTransaction = amountOfTransaction.Replace(".", "");
                        amountOfTransaction = amountOfTransaction.PadLeft(12, '0');
                        iso8583Response.AmountOfTransaction = amountOfTransaction;
                        iso8583Response.ResponseType = response.TransactionType;
                        iso8583Response.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                        // The trace is padded to six characters with the Zero character, matching
                        // the padded trace used earlier.
                        iso8583Response.SystemTrace = Convert.ToString(response.SystemTrace).PadLeft(6, ParadigmStaticValue.Zero);
                        iso8583Response.PosConditionCode = ParadigmStaticValue.PosConditionCode;
                        // Computed from the same inputs as the response's OrderNumber.
                        iso8583Response.RetrievalRefNumber = SetRetrievalRefNumber(RetrievalRefNo, stan, ParadigmStaticValue.DefaultSystemTrace);
                        iso8583Response.ResponseCode = ParadigmStaticValue.ResponseCode;
                        iso8583Response.TerminalId = response.TerminalID;
                        var objRspHandler = new ResponseHandler();
                        // Stores the ISO fields against the transaction before the reply text is
                        // produced.
                        objRspHandler.UpdateTransactionResponse(response.TransactionID, iso8583Response);
                        // The formatted message becomes the method's return value; nothing after
                        // this changes it.
                        responseMessage = objRspHandler.FormatResponse(response, iso8583Response);
                    }
                }

                // Skipped when an exception is thrown, so failed calls leave no end trace.
                GenericHandler.CreateFunctionEndTrace("DebitBillGenerationTransaction");
            }

            catch (Exception e)
            {
                // The exception is logged and not rethrown; the caller only sees an empty reply.
                ErrorLogging.LogError(e);
            }

            return responseMessage;
        }

        #endregion
    }
}
