/*
 * Builds the ISO 8583 transaction entity for one gateway request. It merges fields from the
 * incoming TransactionRequest with the merchant's stored settings, which come from the
 * GetUserDetails procedure and the MCCInfo and TelnoTorInfo tables. In order, it copies the
 * request and card data, derives trace, reference and time fields, then works out taxes, surcharge
 * and the final amount string. A switch on the message type then sets processing codes, POS
 * condition codes and acquirer references, and for reversals and refunds reloads amounts and card
 * data from the stored original transaction. Any exception is logged and the partly filled entity
 * is still returned, so callers cannot tell a failed build from a complete one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using log4net;
using log4net.Config;
using log4net.Repository;
using ECommerce.Entities;
using ElvaDor.Utility;

namespace ParadigmGateway.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// to set entities
        /// </summary>
        /// <param name="objTransRequest"></param>
        /// <param name="userId"></param>
        /// <param name="objMsgType"></param>
        /// <returns></returns>
        private static Iso8583TransactionEntities SetEntities(TransactionRequest objTransRequest, int userId, MessageType objMsgType)
        {
            #region METHOD PARAMETERS
            // Only the name and the parameter dump are built here, for the start-trace call; the
            // matching end trace is written only when the whole body completes without an
            // exception.
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder MethodParameters = new System.Text.StringBuilder();
            MethodParameters.Append("objTransRequest : "); MethodParameters.Append(objTransRequest); MethodParameters.Append(Environment.NewLine);
            MethodParameters.Append("userId : "); MethodParameters.Append(userId); MethodParameters.Append(Environment.NewLine);
            MethodParameters.Append("objMsgType : "); MethodParameters.Append(objMsgType); MethodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, MethodParameters.ToString());
            #endregion

            // The entity is created before the try block so the method can return it even after a
            // failure. In that case it holds only the fields assigned before the exception was
            // thrown.
            Iso8583TransactionEntities objTransEntity = new Iso8583TransactionEntities();
            try
            {


                // An empty EmployeeID leaves EmployeeId at its default. A non-numeric value makes
                // Convert.ToInt32 throw, and the outer catch logs it before any database work
                // starts.
                if (!string.IsNullOrEmpty(objTransRequest.EmployeeID))
                    objTransEntity.EmployeeId = Convert.ToInt32(objTransRequest.EmployeeID);
                objTransEntity.ServerId = objTransRequest.ServerId;
                objTransEntity.USissuerMID = objTransRequest.USissuerMID;
                objTransEntity.USissuerTID = objTransRequest.USissuerTID;

                // The context is disposed at the end of this block. Every database read below,
                // including the reversal and refund lookups in the switch, has to stay inside it.
                using (var objParadigm = new ECommerce.Entities.ECommerceEntities())
                {
                    // SingleOrDefault gives null when the user has no active MCC row, and throws
                    // if more than one is active. A null result only matters in the recurring and
                    // installment cases of the switch, where MerchantTypeId is read without a
                    // check.
                    MCCInfo objMCCInfo = objParadigm.MCCInfo.Where(E => E.UserId == userId && E.IsActive == true).SingleOrDefault();
                    object syncObject = new object();
                    List<GetUserDetails_Result> objGetUserDetails = null;
                    lock (syncObject)
                    {
                        // ToList runs the stored procedure right away, so the rows are in memory
                        // before the context is used for anything else. An empty list passes the
                        // null check below, but FirstOrDefault then yields null and the first read
                        // of SystemTrace throws into the outer catch.
                        objGetUserDetails = objParadigm.GetUserDetails(userId).ToList();
                    }
                    // These hold the merchant's stored counters. retRefNo is also reused by the
                    // debit reversal case to rebuild the retrieval reference.
                    int retRefNo = 0;
                    int trace = 0;
                    if (objGetUserDetails != null)
                    {
                        // The 3-D Secure and wallet authentication fields are copied unchanged
                        // first. Version3DS and ECI may be rewritten just below.
                        objTransEntity.InitialOrSubsequent = objTransRequest.InitialOrSubsequent;
                        objTransEntity.CAVV = objTransRequest.CAVV;
                        objTransEntity.XID = objTransRequest.XID;
                        objTransEntity.UCAF = objTransRequest.UCAF;
                        objTransEntity.ECI = objTransRequest.ECI;
                        objTransEntity.UCAFIndicator = objTransRequest.UCAFIndicator;
                        objTransEntity.Version3DS = objTransRequest.Version3DS;
                        objTransEntity.TransactionID3DS = objTransRequest.TransactionID3DS;

                        // Only the first character of the 3-D Secure version is kept. For example,
                        // "2.1.0" has length 5, so Remove(1, 4) leaves "2".
                        if (!string.IsNullOrEmpty(objTransRequest.Version3DS))
                        {
                            int x = objTransRequest.Version3DS.Length;
                            objTransEntity.Version3DS = objTransRequest.Version3DS.Remove(1, x - 1);
                        }

                        // When both the UCAF indicator and ECI are 2, ECI becomes "05" on both the
                        // entity and the request, so later code that reads the request sees the
                        // same value. Both values must be numeric, or Convert.ToInt32 throws into
                        // the outer catch.
                        if (!string.IsNullOrEmpty(objTransEntity.ECI) && !string.IsNullOrEmpty(objTransEntity.UCAFIndicator))
                        {
                            if (Convert.ToInt32(objTransEntity.UCAFIndicator) == 2 && Convert.ToInt32(objTransEntity.ECI) == 2)
                            {
                                objTransEntity.ECI = "05";
                                objTransRequest.ECI = "05";
                            }
                        }

                        objTransEntity.SurchargePrefix = objTransRequest.SurchargePrefix;
                        objTransEntity.IsRTAU = objTransRequest.IsRTAU;
                        // The raw Bit63Response is stored first. For a subsequent transaction it
                        // may be replaced further down by the Bit63 value of the stored response
                        // it names.
                        if (!string.IsNullOrEmpty(objTransRequest.Bit63Response))
                        {
                            objTransEntity.ReversalBit63 = objTransRequest.Bit63Response;
                        }

                        objTransEntity.IsOnlineVoidReversal = objTransRequest.IsOnlineVoidReversal;
                        var objGetUserDetails_Result = objGetUserDetails.FirstOrDefault();
                        // This takes the first TelnoTorInfo row for the user, or null. A null row
                        // is not checked, so the surcharge test and the merchant name fields below
                        // would throw and end the build.
                        var objTelnoTorInfo = objParadigm.TelnoTorInfo.Where(x => x.UserID == userId).FirstOrDefault();

                        //SET THE SYSTEM TRACE OF THE CURRENT TRANSACTION
                        trace = Convert.ToInt32(objGetUserDetails_Result.SystemTrace);
                        // The stored trace wraps back to 1 once it passes 999999, so it always
                        // fits six characters. For example, 1000000 becomes 1 and is then
                        // left-padded to six characters with ParadigmStaticValue.Zero.
                        if (trace > 999999)
                            trace = 1;
                        string systemTrace = trace.ToString().PadLeft(6, ParadigmStaticValue.Zero);

                        //SET THE RETRIEVAL REFERENCE OF THE CURRENT TRANSACTION
                        retRefNo = Convert.ToInt32(objGetUserDetails_Result.RetrievalRefNo);
                        objTransEntity.WalletIndicator = objTransRequest.WalletIndicator;
                        objTransEntity.MerchantCategoryCode = Convert.ToString(objGetUserDetails_Result.MerchantCategoryCode);
                        objTransEntity.IsNoAuth = objTransRequest.IsNoAuth;
                        objTransEntity.IsElvibexIdNotApplicable = objTransRequest.IsElvibexIdNotApplicable;
                        objTransEntity.IsPANOnly = objTransRequest.IsPANOnly;
                        objTransEntity.DeviceModel = objTransRequest.DeviceModel;
                        objTransEntity.DeviceSerialNo = objTransRequest.DeviceSerialNo;
                        // Convert.ToString turns a null value into an empty string, so these EMV
                        // and debit fields are never null on the entity.
                        objTransEntity.AID = Convert.ToString(objTransRequest.AID);
                        objTransEntity.APPLabel = Convert.ToString(objTransRequest.APPLabel);
                        objTransEntity.IAD = Convert.ToString(objTransRequest.IAD);
                        objTransEntity.TVR = Convert.ToString(objTransRequest.TVR);
                        objTransEntity.TSI = Convert.ToString(objTransRequest.TSI);
                        objTransEntity.PinFlag = Convert.ToInt32(objTransRequest.PinFlag);
                        objTransEntity.RequestType = Convert.ToString(objTransRequest.RequestType);
                        objTransEntity.DebitType = Convert.ToString(objTransRequest.DebitType);

                        objTransEntity.FDPrivateUsageData48 = GetBit48data(objTransRequest);

                        // Transmission date/time and local date come from one UTC snapshot. The
                        // local time of day is taken from the machine's local clock, so near
                        // midnight the two can describe different days.
                        DateTime dtNow = DateTime.UtcNow;
                        objTransEntity.TransmissionDateTime = dtNow.ToString(ParadigmStaticValue.DateTimeFormatMMddHHmmss);
                        objTransEntity.SystemTrace = systemTrace;
                        objTransEntity.TimeLocalTransmission = DateTime.Now.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                        objTransEntity.DateLocalTrans = dtNow.ToString(ParadigmStaticValue.DateFormatMMdd);
                        objTransEntity.TerminalId = objTransRequest.TID;
                        objTransEntity.RequestMessageType = objMsgType.ToString();
                        objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);
                        objTransEntity.NetworkInternationId = ParadigmStaticValue.NetworkInternationId;
                        // The retrieval reference uses the request's TID, because TerminalId has
                        // not yet been replaced by the merchant's credit or debit terminal ID
                        // below. Only the debit reversal case rebuilds it afterwards with the
                        // current TerminalId.
                        objTransEntity.RetrievalRefNumber = SetRetrievalRefNumber(retRefNo, objTransEntity.SystemTrace, objTransEntity.TerminalId);
                        objTransEntity.UserSystemTrace = objTransRequest.UserSystemTrace;
                        objTransEntity.CustomerNumber = objGetUserDetails_Result.CustomerNumber;
                        objTransEntity.EcomURL = objGetUserDetails_Result.EcomUrl;
                        objTransEntity.LaneNumber = Convert.ToString(objGetUserDetails_Result.LaneNumber);
                        objTransEntity.SellerID = Convert.ToString(objGetUserDetails_Result.SellerID);
                        objTransEntity.InvoiceNumber = objTransRequest.InvoiceNumber;
                        objTransEntity.FirstName = objTransRequest.FirstName;
                        objTransEntity.LastName = objTransRequest.LastName;
                        objTransEntity.EMailId = objTransRequest.EMailId;
                        objTransEntity.Description = objTransRequest.Description;
                        objTransEntity.CompanyName = objTransRequest.CompanyName;
                        // Loto generation is allowed only when the merchant has taxes enabled.
                        // Otherwise it is forced to false whatever the request asks, and that
                        // turns off every tax branch that tests AllowLotoGeneration.
                        objTransEntity.AllowLotoGeneration = objGetUserDetails_Result.IsTaxesEnables ? objTransRequest.AllowLotoGeneration : false;
                        objTransEntity.IsAllowLotoGeneration = objGetUserDetails_Result.IsAllowLotoGeneration;
                        objTransEntity.IsTaxesEnables = objGetUserDetails_Result.IsTaxesEnables;
                        objTransEntity.CardExpirationDate = objTransRequest.ExpiryDate;
                        objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;
                        objTransEntity.ICCData = objTransRequest.ChipInfo;
                        objTransEntity.ChipType = objTransRequest.ChipType;

                        if (objMsgType.Equals(MessageType.CreditCashback) || objMsgType.Equals(MessageType.DebitCashBack))
                            objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount);
                        else
                            objTransEntity.AmountOfTransaction = objTransRequest.TransactionAmount.ToString();


                        // CardType is matched against the enum names without regard to case. A
                        // value that matches none leaves the entity's default card type. A null
                        // CardType throws here and the outer catch returns the entity as built so
                        // far.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                            objTransEntity.CardType = CardType.Credit;
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                            objTransEntity.CardType = CardType.Debit;
                        if (objTransRequest.CardType.ToLower().Equals(CardType.EBT.ToString().ToLower()))
                            objTransEntity.CardType = CardType.EBT;

                        // An empty CardNumber leaves PrimaryAccountNumber unset here. It can still
                        // be filled from Track2 data or from the stored original transaction
                        // further down.
                        if (!string.IsNullOrEmpty(objTransRequest.CardNumber))
                        {
                            objTransEntity.PrimaryAccountNumber = objTransRequest.CardNumber;
                        }

                        objTransEntity.CVVCode = objTransRequest.CardCVV;

                        // With no wallet indicator, installment and recurring fields are set; with
                        // one, the wallet POS conditions are set instead. Both helpers receive the
                        // entity by ref, so they can replace it or change it in place.
                        if (string.IsNullOrEmpty(objTransEntity.WalletIndicator))
                        {
                            SetInstallmentAndRecurring(objTransRequest, ref objTransEntity);
                        }
                        else
                        {
                            SetPOSConditions(objTransRequest, ref objTransEntity);
                        }

                        // Credit and debit cards take the merchant's matching terminal and
                        // merchant IDs, which replace the request's TID. A missing merchant zip
                        // becomes "1" and is right-padded to nine characters with
                        // ParadigmStaticValue.Zero, so "12345" becomes "12345" followed by four
                        // pad characters.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                        {
                            objTransEntity.TerminalId = objGetUserDetails_Result.CreditTerminalID;
                            objTransEntity.MerchantId = objGetUserDetails_Result.CreditMerchantID;
                            string merchantZip = string.IsNullOrEmpty(Convert.ToString(objGetUserDetails_Result.MerchantZipCode)) ? "1" : Convert.ToString(objGetUserDetails_Result.MerchantZipCode);
                            objTransEntity.MerchantZipCode = merchantZip.PadRight(9, ParadigmStaticValue.Zero);
                        }
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                        {
                            objTransEntity.TerminalId = objGetUserDetails_Result.DebitTerminalID;
                            objTransEntity.MerchantId = objGetUserDetails_Result.DebitMerchantID;
                            string merchantZip = string.IsNullOrEmpty(Convert.ToString(objGetUserDetails_Result.MerchantZipCode)) ? "1" : Convert.ToString(objGetUserDetails_Result.MerchantZipCode);
                            objTransEntity.MerchantZipCode = merchantZip.PadRight(9, ParadigmStaticValue.Zero);
                        }
                        // Reversal and refund message types always use the credit terminal and
                        // merchant IDs, even for debit cards, because this block runs after the
                        // card-type blocks above and overwrites them. The online refund flag is
                        // copied only for these types.
                        if (objTransRequest.MessageType == Convert.ToInt32(MessageType.CreditReversalRequest) || objTransRequest.MessageType == Convert.ToInt32(MessageType.CreditRefundRequest) || objTransRequest.MessageType == Convert.ToInt32(MessageType.DebitReversalRequest) || objTransRequest.MessageType == Convert.ToInt32(MessageType.DebitrefundRequest))
                        {
                            objTransEntity.IsOnlineRefund = objTransRequest.IsOnlineRefund;
                            objTransEntity.TerminalId = objGetUserDetails_Result.CreditTerminalID;
                            objTransEntity.MerchantId = objGetUserDetails_Result.CreditMerchantID;
                            string merchantZip = string.IsNullOrEmpty(Convert.ToString(objGetUserDetails_Result.MerchantZipCode)) ? "1" : Convert.ToString(objGetUserDetails_Result.MerchantZipCode);
                            objTransEntity.MerchantZipCode = merchantZip.PadRight(9, ParadigmStaticValue.Zero);
                            // Requests from the three known wallet indicators keep whatever
                            // AdditionalPosData the POS-condition helper set. Any other indicator
                            // gets the standard value again.
                            if (objTransRequest.WalletIndicator != ParadigmStaticValue.AndroidPayIndicator && objTransRequest.WalletIndicator != ParadigmStaticValue.ApplePayIndicator && objTransRequest.WalletIndicator != ParadigmStaticValue.GooglePayIndicator)
                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;

                        }
                        //SET THE SALES TAX
                        if (objTransRequest.IsGatwayTaxtApplicable == true)
                        {
                            // The amount string set earlier is parsed once here as the pre-tax
                            // amount. An empty string counts as 0.00.
                            double amountOfTransaction = string.IsNullOrEmpty(objTransEntity.AmountOfTransaction) ? 0.00 : Convert.ToDouble(objTransEntity.AmountOfTransaction);
                            double SalesTaxAmount = 0.00;
                            double Municipaltax = 0.00;
                            decimal ReducedStateTaxPercent = new decimal(0.0);
                            decimal StateTaxPercent = new decimal(0.0);
                            decimal MunicipalTaxPercent = new decimal(0.0);
                            // A null auto-calculate flag is treated as false, so such merchants
                            // take the ReturnTax branch below.
                            bool? istaxautocalculated = objGetUserDetails_Result.IsTaxAutoCalculate == null ? false : objGetUserDetails_Result.IsTaxAutoCalculate;
                            // Taxes are split by formula only when the merchant auto-calculates
                            // taxes, the message type is taxable and loto generation is allowed.
                            // Otherwise the else branch uses the ReturnTax models.
                            if (istaxautocalculated == true && IsTaxCalculative(objMsgType) && objTransEntity.AllowLotoGeneration == true)
                            {
                                double[] result = new double[6];

                                // The calculator is chosen by whether the merchant charges service
                                // tax and how the amount splits into food and non-food. A food
                                // amount of zero means all non-food. A food amount equal to the
                                // whole amount means all food. Anything else is mixed. Without
                                // service tax, 0.0 is passed in the service tax position.
                                if (!objGetUserDetails_Result.IsServiceTax)//If IsServiceTax=0 if there is no service tax
                                {
                                    if (objTransRequest.FoodTransactionAmount == 0.0M)
                                    {
                                        result = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0.0, objGetUserDetails_Result.MunicipalTaxs, objGetUserDetails_Result.SaleTax, objTransRequest.TransactionAmount);
                                    }
                                    else if (objTransRequest.TransactionAmount - Convert.ToDouble(objTransRequest.FoodTransactionAmount) == 0)
                                    {
                                        result = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0.0, objGetUserDetails_Result.MunicipalTaxs, Convert.ToDouble(objGetUserDetails_Result.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                    }
                                    else
                                    {
                                        result = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0.0, objGetUserDetails_Result.MunicipalTaxs, objGetUserDetails_Result.SaleTax, objTransRequest.TransactionAmount, Convert.ToDouble(objGetUserDetails_Result.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                    }
                                }
                                else//If IsServiceTax=1 if there is a service tax
                                {
                                    if (objTransRequest.FoodTransactionAmount == 0.0M)
                                    {
                                        result = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(objGetUserDetails_Result.ServiceTax, objGetUserDetails_Result.MunicipalTaxs, objGetUserDetails_Result.SaleTax, objTransRequest.TransactionAmount);
                                    }
                                    else if (objTransRequest.TransactionAmount - Convert.ToDouble(objTransRequest.FoodTransactionAmount) == 0)
                                    {
                                        result = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(objGetUserDetails_Result.ServiceTax, objGetUserDetails_Result.MunicipalTaxs, Convert.ToDouble(objGetUserDetails_Result.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                    }
                                    else
                                    {
                                        result = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(objGetUserDetails_Result.ServiceTax, objGetUserDetails_Result.MunicipalTaxs, objGetUserDetails_Result.SaleTax, objTransRequest.TransactionAmount, Convert.ToDouble(objGetUserDetails_Result.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                    }
                                }
                                // Each calculator returns six values in a fixed order: sales tax,
                                // municipal tax, service tax, reduced state tax, request amount
                                // and food amount. The reduced state tax value fills both
                                // ReducedStateTax and ReducedStateTaxAmount.
                                objTransEntity.SalesTax = result[0];
                                objTransEntity.MunicipalTax = result[1];
                                objTransEntity.ServiceTaxAmount = result[2];
                                objTransEntity.ReducedStateTax = result[3] == 0.0 ? 0.0M : Convert.ToDecimal(result[3]);
                                objTransEntity.ReducedStateTaxAmount = result[3] == 0.0 ? 0.0M : Convert.ToDecimal(result[3]);
                                objTransEntity.RequestTransactionAmount = Convert.ToString(result[4]);
                                objTransEntity.FoodTransactionAmount = Convert.ToDecimal(result[5]);

                                // The total is the request amount plus the entity's
                                // NonTaxableAmount as it stands at this point. The request's
                                // TransAmtWithoutTax is copied into NonTaxableAmount only after
                                // the tax block.
                                objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount + Convert.ToDouble(objTransEntity.NonTaxableAmount));

                                if (objGetUserDetails_Result.IsTaxesEnables && IsTaxCalculative(objMsgType) && objTransEntity.AllowLotoGeneration == true && istaxautocalculated == false)
                                {
                                    objTransEntity.AmountOfTransaction = Convert.ToString(amountOfTransaction + objTransEntity.MunicipalTax + objTransEntity.SalesTax + Convert.ToDouble(objTransEntity.ReducedStateTax));
                                }

                                if (objGetUserDetails_Result.IsServiceTax && istaxautocalculated == false)
                                {
                                    objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.ServiceTaxAmount);
                                }
                            }
                            else
                            {
                                if (objGetUserDetails_Result.IsTaxesEnables && IsTaxCalculative(objMsgType) && objTransEntity.AllowLotoGeneration == true)
                                {
                                    // The state, municipal and reduced taxes come from the
                                    // ReturnTax helpers, which are given the request and the
                                    // merchant row. Their amounts and percents are copied onto the
                                    // entity, and the request amount is kept as
                                    // RequestTransactionAmount.
                                    StateTaxModel objStateTaxModel = ReturnTax.GetStateTax(objTransRequest, objGetUserDetails_Result, objTransRequest.TransactionAmount);
                                    SalesTaxAmount = objStateTaxModel.salesTaxAmount;
                                    StateTaxPercent = objStateTaxModel.stateTaxPercent;

                                    MunicipalTaxModel objMunicipalTaxModel = ReturnTax.GetMunicipalTax(objTransRequest, objGetUserDetails_Result, objTransRequest.TransactionAmount);
                                    Municipaltax = objMunicipalTaxModel.MunicipalTaxAmount;
                                    MunicipalTaxPercent = objMunicipalTaxModel.MunicipalTaxPercent;

                                    ReduceTaxModel objReduceTaxModel = ReturnTax.GetReduceTax(objTransRequest, objGetUserDetails_Result);
                                    objTransEntity.ReducedStateTax = Convert.ToDecimal(objReduceTaxModel.reducedTaxAmount);
                                    objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(objReduceTaxModel.reducedTaxAmount);


                                    objTransEntity.MunicipalTax = Municipaltax;
                                    objTransEntity.SalesTax = SalesTaxAmount;
                                    objTransEntity.StateTaxPercent = StateTaxPercent;
                                    objTransEntity.MunicipalTaxPercent = MunicipalTaxPercent;
                                    objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                                    // The amount sent on is the request amount plus the tax
                                    // amounts set just above. The request amount alone stays in
                                    // RequestTransactionAmount.
                                    double amountTransaction = objTransRequest.TransactionAmount + Convert.ToDouble(objTransEntity.ReducedStateTaxAmount) + objTransEntity.SalesTax + objTransEntity.MunicipalTax + Convert.ToDouble(objTransEntity.ReducedStateTaxAmount);
                                    objTransEntity.AmountOfTransaction = Convert.ToString(amountTransaction);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);
                                }
                            }
                        }
                        else
                        {
                            // When gateway tax does not apply, the request amount is taken to
                            // already include the taxes the client sent. RequestTransactionAmount
                            // is that amount minus state, municipal and reduced state tax. For
                            // example, 110 with taxes of 8, 2 and 0 gives "100".
                            objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount);
                            objTransEntity.SalesTax = objTransRequest.StateTax;
                            objTransEntity.MunicipalTax = objTransRequest.MunicipalTax;
                            objTransEntity.ReducedStateTax = objTransRequest.ReducedStateTax;
                            objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                            objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount - objTransRequest.StateTax - objTransEntity.MunicipalTax - Convert.ToDouble(objTransEntity.ReducedStateTax));
                        }

                        // The surcharge held on the entity at this point, the non-taxable amount
                        // and the cashback amount are added to the running total. With no
                        // surcharge, 100 plus 5 non-taxable plus 20 cashback gives "125".
                        objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.SurchargeAmount);
                        objTransEntity.NonTaxableAmount = objTransRequest.TransAmtWithoutTax;
                        objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransRequest.TransAmtWithoutTax + objTransRequest.CashbackAmount);

                        bool isSurchageApplied = false;
                        // The surcharge eligibility check runs only for message type 1. For every
                        // other type isSurchageApplied stays false, so the surcharge prefix is
                        // cleared and no surcharge is computed below.
                        if (objTransRequest.MessageType == 1)
                        {
                            isSurchageApplied = IsSurchage(objGetUserDetails_Result.CountryCode, objTelnoTorInfo.MerchantState, objTransEntity.PrimaryAccountNumber, objTransRequest.ZipCode, objTransRequest.ChipType);
                        }
                        if (!isSurchageApplied)
                        {
                            objTransEntity.SurchargePrefix = string.Empty;
                        }

                        // The surcharge is a percentage of the running total, rounded to two
                        // decimals. For example, a total of 100 with Surcharge 3 gives 3.00, and
                        // the next step makes the total 103.
                        if (!string.IsNullOrEmpty(objTransEntity.SurchargePrefix))
                        {
                            objTransEntity.SurchargeAmount = Math.Round(((Convert.ToDouble(objTransEntity.AmountOfTransaction) * objTransRequest.Surcharge) / 100), 2);
                        }

                        // Whatever SurchargeAmount holds after the step above is added to the
                        // total, and the non-taxable amount is copied again with the same request
                        // value.
                        objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.SurchargeAmount);
                        objTransEntity.NonTaxableAmount = objTransRequest.TransAmtWithoutTax;

                        // Track2 data overrides the card number and expiry set earlier. The part
                        // before the separator is the account number, and the first four
                        // characters after it are the expiry. Track2 data without the separator,
                        // or with fewer than four characters after it, throws into the outer
                        // catch.
                        if (!string.IsNullOrEmpty(objTransRequest.Track2Data))
                        {
                            string[] splitString = objTransRequest.Track2Data.Split(ParadigmStaticValue.split_equals);
                            objTransEntity.PrimaryAccountNumber = Convert.ToString(splitString[0]).Trim();
                            objTransEntity.CardExpirationDate = Convert.ToString(splitString[1]).Substring(0, 4);
                        }

                        // A supplied encrypted PIN is used as is. A debit card without one gets
                        // the default encrypted PIN, written back to the request as well. Some
                        // switch cases below replace EncryptedPinData again.
                        if (!string.IsNullOrEmpty(objTransRequest.EncryptedPIN))
                        {
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                        }
                        else if (objTransRequest.CardType.ToLower() == "debit")
                        {
                            objTransEntity.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPIN;
                            objTransRequest.EncryptedPIN = ParadigmStaticValue.DefaultEncryptedPIN;
                        }

                        if (!string.IsNullOrEmpty(objTransRequest.SMID))
                        {
                            objTransEntity.SMID = objTransRequest.SMID;
                        }

                        // The chip data is searched as hex text for EMV tags, and the match is
                        // case-sensitive, so an upper-case "5F34" is not found. After tag 5f34,
                        // two characters of length are skipped and two characters are taken as the
                        // card sequence number, left-padded to four. For example, "5f340101" gives
                        // "01".
                        if (!string.IsNullOrEmpty(objTransEntity.ICCData))
                        {
                            string[] strArr = System.Text.RegularExpressions.Regex.Split(objTransEntity.ICCData, "5f34");
                            if (strArr.Length > 1)
                            {
                                string strSeqNuymber = strArr[1].Substring(2, 2);
                                objTransEntity.CardSequenceNumber = strSeqNuymber.PadLeft(4, ParadigmStaticValue.Zero);
                            }
                            else
                                objTransEntity.CardSequenceNumber = "";

                            // The same split on tag 5f2a skips the two length characters and takes
                            // the next four as the transaction currency code. If the tag is
                            // missing, the code is empty. If the tag is there but too few
                            // characters follow it, Substring throws into the outer catch.
                            string[] strArr1 = System.Text.RegularExpressions.Regex.Split(objTransEntity.ICCData, "5f2a");
                            if (strArr1.Length > 1)
                            {
                                objTransEntity.TransactionCurrencyCode = strArr1[1].Substring(2, 4);
                            }
                            else
                            {
                                objTransEntity.TransactionCurrencyCode = "";
                            }


                        }

                        if (!string.IsNullOrEmpty(objTransRequest.ActualCardType))
                        {
                            objTransEntity.ActualCardType = objTransRequest.ActualCardType;
                        }

                        // The length test uses the name with the "PAR*" prefix added, but the
                        // stored value has no prefix. A name longer than 26 characters is cut to
                        // 21. A null TelnoTorInfo row or a null name throws, and the outer catch
                        // handles it.
                        string tempMerchantName = "PAR*" + objTelnoTorInfo.MerchantName;
                        objTransEntity.PFAC_MerchantName = tempMerchantName.Length > 30 ? (objTelnoTorInfo.MerchantName.Substring(0, 21)).ToUpper() : (objTelnoTorInfo.MerchantName).ToUpper();
                        objTransEntity.MerchantName = objTelnoTorInfo.MerchantName.Length > 30 ? (objTelnoTorInfo.MerchantName).Substring(0, 30).ToUpper() : (objTelnoTorInfo.MerchantName).ToUpper();
                        // Name, city and street address are upper-cased and cut to fixed widths:
                        // 30 characters for the merchant name, 20 for the city and 25 for the
                        // address. A null city or address throws.
                        objTransEntity.PFAC_City = objTelnoTorInfo.MerchantCity.Length > 20 ? objTelnoTorInfo.MerchantCity.Substring(0, 20).ToUpper() : objTelnoTorInfo.MerchantCity.ToUpper();
                        objTransEntity.ZipCode = objTransRequest.ZipCode;
                        objTransEntity.StreetAddress = objGetUserDetails_Result.Address.Length > 25 ? (objGetUserDetails_Result.Address).Substring(0, 25).ToUpper() : (objGetUserDetails_Result.Address).ToUpper();
                        objTransEntity.LevelFlag = objTransRequest.LevelFlag;
                        objTransEntity.TaxAmount = objTransRequest.TaxAmount;
                        objTransEntity.PurchaseIdentifier = objTransRequest.PurchaseIndentifier;
                        objTransEntity.CustomerReferenceIdentifier = objTransRequest.CustomerReferenceIdentifier;
                        objTransEntity.DiscountAmount = objTransRequest.DiscountAmount;
                        objTransEntity.FreightAmount = objTransRequest.FreightAmount;
                        objTransEntity.DutyAmount = objTransRequest.DutyAmount;
                        objTransEntity.DestinationCountryCode = objTransRequest.DestinationCountryCode;
                        if (!string.IsNullOrEmpty(objTelnoTorInfo.MerchantState))
                            objTransEntity.PFAC_State = (objTelnoTorInfo.MerchantState).ToUpper();
                        // The country code "USVI" is sent as "USA" for both the merchant region
                        // and the PFAC country. Any other code is only upper-cased.
                        objTransEntity.MerchantRegion = objGetUserDetails_Result.CountryCode == "USVI" ? "USA" : (objGetUserDetails_Result.CountryCode).ToUpper();
                        objTransEntity.PFAC_CountryCode = objGetUserDetails_Result.CountryCode == "USVI" ? "USA" : (objGetUserDetails_Result.CountryCode).ToUpper();
                        objTransEntity.MerchantEmail = objGetUserDetails_Result.EmailId;
                        // A 20-character merchant ID is reduced to 15 characters: the ten starting
                        // at index 3 followed by the last five. For example, the characters at
                        // positions 3–12 and 15–19 are joined. IDs of any other length are used
                        // unchanged.
                        if (!string.IsNullOrEmpty(objGetUserDetails_Result.UserMerchantID))
                        {
                            if (objGetUserDetails_Result.UserMerchantID.Length == 20)
                                objTransEntity.SubMerchantId = objGetUserDetails_Result.UserMerchantID.Substring(3, 10) + objGetUserDetails_Result.UserMerchantID.Substring(15, 5);
                            else
                                objTransEntity.SubMerchantId = objGetUserDetails_Result.UserMerchantID;
                        }

                        objTransEntity.ElvibexSellerId = objTelnoTorInfo.ELVIBEX_Seller_ID;

                        objTransEntity.MerchantPhone = objGetUserDetails_Result.PhoneNumber;
                        objTransEntity.PFAC_SENumber = objTelnoTorInfo.Merchant_SE_Number;
                        objTransEntity.IsPFACEnabled = objGetUserDetails_Result.IsPFACId;
                        objTransEntity.VISAMVV = objGetUserDetails_Result.VISAMVV;
                        objTransEntity.MasterCardAssignedID = objGetUserDetails_Result.MasterCardAssignedID;
                        objTransEntity.PFAC_StreetAddress = objGetUserDetails_Result.Address.Length > 25 ? (objGetUserDetails_Result.Address).Substring(0, 25).ToUpper() : (objGetUserDetails_Result.Address).ToUpper();
                        objTransEntity.PFAC_ZipCode = objTelnoTorInfo.MerchantZip;


                        // The alternate merchant name and location field is built only for sale
                        // and refund message types, and only for merchants flagged with a PFAC ID.
                        if (objMsgType.Equals(MessageType.CreditSale) || objMsgType.Equals(MessageType.DebitSale) || objMsgType.Equals(MessageType.CreditRefundRequest) || objMsgType.Equals(MessageType.DebitrefundRequest))
                        {
                            if (objGetUserDetails_Result.IsPFACId)
                            {
                                objTransEntity.AltMerchantNameOrLocation = GetBit43data(objTransEntity);
                            }
                        }

                        // For a subsequent transaction ("1"), Bit63Response is read as the ID of
                        // the earlier transaction, and that response's stored Bit63 replaces the
                        // raw value. A non-numeric ID or a failed lookup is logged here and the
                        // raw value copied earlier is kept.
                        if (!string.IsNullOrEmpty(objTransRequest.Bit63Response) && objTransRequest.InitialOrSubsequent.Equals("1"))
                        {
                            try
                            {
                                int TransactionId = Convert.ToInt32(objTransRequest.Bit63Response);
                                TransactionResponse objTransactionResponse = objParadigm.TransactionResponse.Where(x => x.TransactionID == TransactionId).FirstOrDefault();
                                if (objTransactionResponse != null)
                                    objTransEntity.ReversalBit63 = objTransactionResponse.Bit63;
                            }
                            catch (Exception ex)
                            {
                                ErrorLogging.LogError(ex);
                            }
                        }
                    }

                    // Only the cases that need the card issuer compute it, from the card data
                    // already on the entity. Message types without a case below return the entity
                    // as filled so far.
                    CardIssuer cardname;
                    switch (objMsgType)
                    {
                        case MessageType.CreditSale:
                        case MessageType.CreditCashback:
                            {
                                cardname = GenericHandler.GetCardIssuer(objTransEntity);
                                // A chip credit cashback uses the reversal-sale processing code.
                                // Every other credit sale or cashback starts with the plain sale
                                // code.
                                if (objTransRequest.ChipType == "chip" && objMsgType == MessageType.CreditCashback)
                                    objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditReversalSale;
                                else
                                    objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;

                                // A wallet transaction whose RecurringType is 1, 2 or 3 switches
                                // to the recurring processing code. A RecurringType that is not
                                // numeric throws into the outer catch.
                                if (!string.IsNullOrEmpty(objTransRequest.WalletIndicator) && !string.IsNullOrEmpty(objTransRequest.RecurringType))
                                {
                                    if (Convert.ToInt32(objTransRequest.RecurringType) > 0 && Convert.ToInt32(objTransRequest.RecurringType) < 4)
                                    {
                                        objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                    }
                                }

                                // An initial transaction ("0") on Mastercard or Elvibex also uses the
                                // recurring code, whatever was chosen before.
                                if (objTransRequest.InitialOrSubsequent == "0" && (cardname == CardIssuer.MC || cardname == CardIssuer.Elvibex))
                                    objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;

                                // The acquirer reference shows whether the final amount is above
                                // zero. An amount string that does not parse throws.
                                if (Convert.ToDouble(objTransEntity.AmountOfTransaction) > 0)
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                else
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();

                                if (objMsgType.ToString().ToLower().Equals(MessageType.CreditCashback.ToString().ToLower()))
                                    objTransEntity.CashbackAmount = objTransRequest.CashbackAmount;

                            } break;
                        // A credit reversal starts from the sale processing code, then looks for
                        // the newest approved or partially approved transaction with the same user
                        // and user system trace. If none exists, the entity keeps the values from
                        // the request.
                        case MessageType.CreditReversalRequest:
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                var query = objParadigm.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace && (p.ApprovedOrDeclinedMessage.Equals("Transaction Approved.") || p.ApprovedOrDeclinedMessage.Equals("Partial Approved."))).OrderByDescending(p => p.TransactionDateTime);
                                if (query != null && query.Count() > 0)
                                {
                                    TransactionInfo updatedtransactionInfo = query.FirstOrDefault();
                                    TransactionResponse objTransResponse = objParadigm.TransactionResponse.Where(p => p.TransactionID == updatedtransactionInfo.TransactionID).FirstOrDefault();


                                    // The shared reversal/refund helper copies data from the
                                    // stored transaction and response. The retrieval reference and
                                    // order number are then taken from the original response, so
                                    // the reversal points at it. A missing response row throws
                                    // here.
                                    objTransEntity = SetEntitiesForReversalRefund(objTransEntity, updatedtransactionInfo, objTransResponse);
                                    objTransEntity.RetrievalRefNumber = (Convert.ToString(objTransResponse.RetrievalRefNo));
                                    objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                    // A positive request amount means a partial reversal. If it is
                                    // less than the original approved amount, the refund
                                    // processing code is used. For example, an original of 50 with
                                    // a request of 20 sends 20 with the refund code. A zero amount
                                    // reverses the full original amount.
                                    if (objTransRequest.TransactionAmount > 0)
                                    {
                                        if (objTransResponse.AmountOfTransaction > objTransRequest.TransactionAmount)
                                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditRefund;
                                        objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount);
                                        objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(objTransRequest.TransactionAmount));
                                    }
                                    else
                                    {
                                        objTransEntity.AmountOfTransaction = Convert.ToString(objTransResponse.AmountOfTransaction);
                                        objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(updatedtransactionInfo.TransactionAmount));
                                    }
                                    // Tax, non-taxable, cashback and surcharge amounts are all
                                    // taken from the stored transaction, replacing anything worked
                                    // out from the request above.
                                    objTransEntity.MunicipalTax = Convert.ToDouble(updatedtransactionInfo.MuncipalTax);
                                    objTransEntity.SalesTax = Convert.ToDouble(updatedtransactionInfo.SalesTax);
                                    objTransEntity.ServiceTaxAmount = Convert.ToDouble(updatedtransactionInfo.ServiceTax);
                                    objTransEntity.NonTaxableAmount = Convert.ToDouble(updatedtransactionInfo.NonTaxableTransAmount);
                                    objTransEntity.CashbackAmount = Convert.ToDouble(updatedtransactionInfo.AdditionalAmount);
                                    objTransEntity.SurchargeAmount = updatedtransactionInfo.SurchargeAmount;
                                    // For wallet indicator "1", a stored Mastercard transaction
                                    // gets ECI "10", and all others reuse the stored ECI. A null
                                    // wallet indicator makes Equals throw.
                                    if (objTransEntity.WalletIndicator.Equals("1"))
                                    {
                                        if (!string.IsNullOrEmpty(updatedtransactionInfo.CardIssuer))
                                        {
                                            if (updatedtransactionInfo.CardIssuer.ToLower().Equals("mc"))
                                            {
                                                objTransEntity.ECI = "10";
                                            }
                                            else
                                            {
                                                objTransEntity.ECI = updatedtransactionInfo.ECI;
                                            }
                                        }
                                        else
                                        {
                                            objTransEntity.ECI = updatedtransactionInfo.ECI;
                                        }
                                    }
                                    // Track2 data is cleared, so the reversal carries the stored
                                    // account number and expiry, which are decrypted from the
                                    // original transaction when present.
                                    objTransEntity.Track2Data = string.Empty;

                                    if (!string.IsNullOrEmpty(updatedtransactionInfo.AccountNumber))
                                    {
                                        objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(updatedtransactionInfo.AccountNumber));
                                    }
                                    if (!string.IsNullOrEmpty(updatedtransactionInfo.CardExpiryDate))
                                    {
                                        objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(updatedtransactionInfo.CardExpiryDate));
                                    }
                                    if (updatedtransactionInfo.PaymentMode.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                                        objTransEntity.CardType = CardType.Credit;
                                    else if (updatedtransactionInfo.PaymentMode.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                                        objTransEntity.CardType = CardType.Credit;
                                    else if (updatedtransactionInfo.PaymentMode.ToLower().Equals(CardType.EBT.ToString().ToLower()))
                                        objTransEntity.CardType = CardType.EBT;
                                }

                                // An online void reversal always ends with the refund processing
                                // code and acquirer reference two, whether or not an original
                                // transaction was found.
                                if (objTransEntity.IsOnlineVoidReversal.Equals("1"))
                                {
                                    objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditRefund;
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                                }
                            } break;
                        // A credit refund uses the refund processing code and acquirer reference
                        // two in both paths. A positive user system trace refers to an earlier
                        // credit sale or cashback. Otherwise the refund is priced from the taxes
                        // given in the request.
                        case MessageType.CreditRefundRequest:
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditRefund;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();

                                if (objTransEntity.UserSystemTrace > 0)
                                {
                                    var queryrefund = objParadigm.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace && (p.TransactionType.Equals(MessageType.CreditSale.ToString()) || p.TransactionType.Equals(MessageType.CreditCashback.ToString()))).OrderByDescending(p => p.TransactionDateTime);

                                    if (queryrefund != null && queryrefund.Count() > 0)
                                    {
                                        TransactionInfo transactionInfoforrefund = queryrefund.FirstOrDefault();

                                        var response = objParadigm.TransactionResponse.Where(p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();

                                        // The amount comes from the original response, while the
                                        // tax percents and amounts, cashback, surcharge and
                                        // customer names come from the stored transaction. A
                                        // missing response row throws.
                                        objTransEntity.AmountOfTransaction = Convert.ToString(response.AmountOfTransaction);

                                        objTransEntity.StateTaxPercent = Convert.ToDecimal(transactionInfoforrefund.StateTaxPercent);
                                        objTransEntity.MunicipalTaxPercent = Convert.ToDecimal(transactionInfoforrefund.MunicipalTaxPercent);
                                        objTransEntity.ServiceTaxPercent = transactionInfoforrefund.ServiceTaxPercent;
                                        objTransEntity.NonTaxableAmount = Convert.ToDouble(transactionInfoforrefund.NonTaxableTransAmount);
                                        objTransEntity.CashbackAmount = transactionInfoforrefund.AdditionalAmount;
                                        objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoforrefund.MuncipalTax);
                                        objTransEntity.SalesTax = Convert.ToDouble(transactionInfoforrefund.SalesTax);
                                        objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoforrefund.ServiceTax);
                                        objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfoforrefund.TransactionAmount));
                                        // The system trace is replaced by the user's trace as a
                                        // plain number string, without the six-character padding
                                        // applied earlier.
                                        objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString();
                                        objTransEntity.NonTaxableAmount = Convert.ToDouble(transactionInfoforrefund.NonTaxableTransAmount);
                                        objTransEntity.SurchargeAmount = (transactionInfoforrefund.SurchargeAmount);
                                        objTransEntity.FirstName = (transactionInfoforrefund.FirstName);
                                        objTransEntity.LastName = (transactionInfoforrefund.LastName);
                                        objTransEntity.EMailId = (transactionInfoforrefund.EMailId);

                                        if (!string.IsNullOrEmpty(transactionInfoforrefund.AccountNumber))
                                        {
                                            objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfoforrefund.AccountNumber));
                                        }
                                        if (!string.IsNullOrEmpty(transactionInfoforrefund.CardExpiryDate))
                                        {
                                            objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfoforrefund.CardExpiryDate));
                                        }
                                    }
                                }
                                else
                                {
                                    double mtax = 0.0, stax = 0.0;
                                    decimal mtaxper = 0.00M;
                                    decimal staxper = 0.00M;
                                    decimal ServiceTaxPersentage = 0.00M;


                                    // With ManualTaxType "A", the request's tax is an amount and
                                    // the percent is derived from it. For example, tax 4 on 50
                                    // gives 8%. Any other type treats the value as a percent and
                                    // passes it to CalculateTaxes. A zero transaction amount with
                                    // type "A" gives a non-finite percent, and Convert.ToDecimal
                                    // throws.
                                    if (objTransRequest.StateTax > 0)
                                    {
                                        if (objTransRequest.ManualTaxType.Equals("A"))
                                        {
                                            stax = objTransRequest.StateTax;
                                            staxper = Convert.ToDecimal((objTransRequest.StateTax * 100) / objTransRequest.TransactionAmount);
                                        }
                                        else
                                        {
                                            stax = CalculateTaxes(objTransRequest.TransactionAmount, objTransRequest.StateTax);
                                            staxper = Convert.ToDecimal((objTransRequest.StateTax));
                                        }
                                    }

                                    if (objTransRequest.MunicipalTax > 0)
                                    {
                                        if (objTransRequest.ManualTaxType.Equals("A"))
                                        {
                                            mtax = objTransRequest.MunicipalTax;
                                            mtaxper = Convert.ToDecimal((objTransRequest.MunicipalTax * 100) / objTransRequest.TransactionAmount);
                                        }
                                        else
                                        {
                                            mtax = CalculateTaxes(objTransRequest.TransactionAmount, objTransRequest.MunicipalTax);
                                            mtaxper = Convert.ToDecimal((objTransRequest.MunicipalTax));
                                        }
                                    }


                                    GetUserDetails_Result objuserdetails = objGetUserDetails.FirstOrDefault();
                                    double servtax = 0.00;

                                    // Service tax applies only when the merchant charges it. The
                                    // request's rate is used when it is positive and allowed,
                                    // otherwise the merchant's default rate.
                                    if (objuserdetails.IsServiceTax)
                                    {
                                        if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
                                        {
                                            servtax = CalculateTaxes(objTransRequest.TransactionAmount, objTransRequest.ServiceTax);
                                            ServiceTaxPersentage = Convert.ToDecimal(objTransRequest.ServiceTax);
                                        }
                                        else
                                        {
                                            servtax = CalculateTaxes(objTransRequest.TransactionAmount, objuserdetails.ServiceTax);
                                            ServiceTaxPersentage = Convert.ToDecimal(objuserdetails.ServiceTax);
                                        }
                                    }

                                    objTransEntity.StateTaxPercent = staxper;
                                    objTransEntity.MunicipalTaxPercent = mtaxper;
                                    objTransEntity.ServiceTaxPercent = ServiceTaxPersentage;
                                    objTransEntity.MunicipalTax = mtax;
                                    objTransEntity.SalesTax = stax;
                                    objTransEntity.ServiceTaxAmount = servtax;

                                    // The refund total is the base amount plus the three computed
                                    // taxes. The surcharge is then computed on that total and
                                    // added, as in the sale path, while the base amount alone
                                    // becomes RequestTransactionAmount.
                                    objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(stax + mtax + servtax + objTransRequest.TransactionAmount));
                                    if (!string.IsNullOrEmpty(objTransEntity.SurchargePrefix))
                                    {
                                        objTransEntity.SurchargeAmount = Math.Round(((Convert.ToDouble(objTransEntity.AmountOfTransaction) * objTransRequest.Surcharge) / 100), 2);
                                    }

                                    objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.SurchargeAmount);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);

                                }
                            } break;

                        // A referral sale is sent as capture-only with the request's authorisation
                        // code. Taxes are computed from the amount as it stands at the start of
                        // this case.
                        case MessageType.ReferralSale:
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCaptureOnly;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                                objTransEntity.AuthIdentificationResponse = objTransRequest.AuthCode;
                                double amountOfTransaction = string.IsNullOrEmpty(objTransEntity.AmountOfTransaction) ? 0.00 : Convert.ToDouble(objTransEntity.AmountOfTransaction);
                                if (objGetUserDetails.FirstOrDefault().IsTaxesEnables && objTransEntity.AllowLotoGeneration == true)
                                {
                                    // For each tax, a positive request value is used as an amount
                                    // (type "A") or as a percent. A zero request value falls back
                                    // to the merchant's default rate.
                                    if (objTransRequest.StateTax > 0)
                                    {
                                        if (objTransRequest.ManualTaxType.Equals("A"))
                                        {
                                            objTransEntity.SalesTax = objTransRequest.StateTax;
                                        }
                                        else
                                        {
                                            objTransEntity.SalesTax = CalculateTaxes(amountOfTransaction, objTransRequest.StateTax);
                                        }
                                    }
                                    else
                                    {
                                        objTransEntity.SalesTax = CalculateTaxes(amountOfTransaction, objGetUserDetails.FirstOrDefault().SaleTax);
                                    }

                                    if (objTransRequest.MunicipalTax > 0)
                                    {
                                        if (objTransRequest.ManualTaxType.Equals("A"))
                                        {
                                            objTransEntity.MunicipalTax = objTransRequest.MunicipalTax;
                                        }
                                        else
                                        {
                                            objTransEntity.MunicipalTax = CalculateTaxes(amountOfTransaction, objTransRequest.MunicipalTax);
                                        }

                                    }
                                    else
                                    {
                                        objTransEntity.MunicipalTax = CalculateTaxes(amountOfTransaction, objGetUserDetails.FirstOrDefault().MunicipalTaxs);
                                    }
                                }

                                // Service tax follows the same rule as in refunds: the request's
                                // rate when positive and allowed, otherwise the merchant's rate,
                                // and zero when the merchant charges no service tax.
                                double servtax = 0.00;
                                decimal ServiceTaxPersentage = 0.00M;
                                if (objGetUserDetails.FirstOrDefault().IsServiceTax)
                                {
                                    if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
                                    {
                                        servtax = CalculateTaxes(amountOfTransaction, objTransRequest.ServiceTax);
                                        ServiceTaxPersentage = Convert.ToDecimal(objTransRequest.ServiceTax);
                                    }
                                    else
                                    {
                                        servtax = CalculateTaxes(amountOfTransaction, objGetUserDetails.FirstOrDefault().ServiceTax);
                                        ServiceTaxPersentage = Convert.ToDecimal(objGetUserDetails.FirstOrDefault().ServiceTax);
                                    }
                                }
                                objTransEntity.ServiceTaxAmount = servtax;
                                objTransEntity.ServiceTaxPercent = ServiceTaxPersentage;
                                // Sales, municipal and service tax are added to the amount string
                                // held at this point.
                                objTransEntity.AmountOfTransaction = (Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.SalesTax + objTransEntity.MunicipalTax + objTransEntity.ServiceTaxAmount));

                                // This reads the entity's Track2Data, not the request's. The field
                                // is then cleared, so the message carries only the PAN and expiry.
                                if (!string.IsNullOrEmpty(objTransEntity.Track2Data))
                                {
                                    string[] splitString = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals);
                                    objTransEntity.PrimaryAccountNumber = Convert.ToString(splitString[0]).Trim();
                                    objTransEntity.CardExpirationDate = Convert.ToString(splitString[1]).Substring(0, 4);
                                }

                                objTransEntity.Track2Data = string.Empty;

                            } break;
                        // Debit sales clear the encrypted PIN chosen earlier and take the SMID
                        // straight from the request, even when it is empty.
                        case MessageType.DebitSale:
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                objTransEntity.EncryptedPinData = string.Empty;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.SMID = objTransRequest.SMID;

                                if (!string.IsNullOrEmpty(objTransRequest.ChipType))
                                {
                                    objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossDataForEMV;
                                }

                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;

                            } break;
                        // A debit sale completion uses the reversal-sale processing code and
                        // carries the request's authorisation code.
                        case MessageType.DebitSaleCompletion:
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditReversalSale;
                                objTransEntity.EncryptedPinData = string.Empty;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.SMID = objTransRequest.SMID;
                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;
                                objTransEntity.AuthIdentificationResponse = objTransRequest.AuthCode;
                            } break;
                        // Debit cashback sends the cashback as AdditionalAmount text and also
                        // keeps it as a number. The PIN is taken directly from the request, so it
                        // may be the default set above for debit cards without a PIN.
                        case MessageType.DebitCashBack:
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitCashBack;
                                objTransEntity.AdditionalAmount = Convert.ToString(objTransRequest.CashbackAmount);
                                objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.SMID = objTransRequest.SMID;
                                objTransEntity.CashbackAmount = objTransRequest.CashbackAmount;
                            } break;

                        case MessageType.DebitReversalRequest:
                            {
                                // Unlike the credit reversal, this matches the newest transaction
                                // with the same user and trace whatever its type or approval
                                // status.
                                var querydebitReversal = objParadigm.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime);
                                if (querydebitReversal.Count() > 1)
                                {
                                    var s = querydebitReversal.Count();
                                }
                                if (querydebitReversal != null && querydebitReversal.Count() > 0)
                                {
                                    TransactionInfo transactiondebitReversal = querydebitReversal.FirstOrDefault();
                                    TransactionResponse objTransResponse = objParadigm.TransactionResponse.Where(p => p.TransactionID == transactiondebitReversal.TransactionID).FirstOrDefault();
                                    // After the shared helper, the retrieval reference is rebuilt
                                    // from the stored counter, the entity's system trace and its
                                    // current terminal ID. The full original response amount is
                                    // used for both amount fields.
                                    objTransEntity = SetEntitiesForReversalRefund(objTransEntity, transactiondebitReversal, objTransResponse);
                                    objTransEntity.RetrievalRefNumber = SetRetrievalRefNumber(retRefNo, objTransEntity.SystemTrace, objTransEntity.TerminalId);
                                    objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                                    objTransEntity.AmountOfTransaction = Convert.ToString(objTransResponse.AmountOfTransaction);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(objTransResponse.AmountOfTransaction);
                                    // Bit 48 is replaced with reversal-reason data. Authorisation
                                    // ID and response code are cleared, and the default reversal
                                    // PIN and SMID are used. Track2 is cleared afterwards whether
                                    // or not a match was found.
                                    objTransEntity.FDPrivateUsageData48 = GetBit48dataForReversalreason(false);

                                    objTransEntity.AuthIdentificationResponse = string.Empty;
                                    objTransEntity.ResponseCode = string.Empty;
                                    objTransEntity.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPinForreversal;
                                    objTransEntity.SMID = ParadigmStaticValue.DefaultSMIDForreversal;

                                    if (!string.IsNullOrEmpty(transactiondebitReversal.AccountNumber))
                                    {
                                        objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactiondebitReversal.AccountNumber));
                                    }

                                    if (!string.IsNullOrEmpty(transactiondebitReversal.CardExpiryDate))
                                    {
                                        objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactiondebitReversal.CardExpiryDate));
                                    }
                                }
                                objTransEntity.Track2Data = string.Empty;
                            } break;

                        // A debit refund looks only for an earlier DebitSale with the same trace.
                        // From it, only the system trace, account number and expiry are taken, so
                        // the amounts stay as computed from the request.
                        case MessageType.DebitrefundRequest:
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitRefund;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                                if (objTransEntity.UserSystemTrace > 0)
                                {
                                    var queryrefund = objParadigm.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace
                                                 && p.TransactionType.Equals(MessageType.DebitSale.ToString())).OrderByDescending(p => p.TransactionDateTime);

                                    if (queryrefund != null && queryrefund.Count() > 0)
                                    {
                                        TransactionInfo transactionInfoforrefund = queryrefund.FirstOrDefault();
                                        TransactionResponse objTransResponse = objParadigm.TransactionResponse.Where(p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                        objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString();

                                        if (!string.IsNullOrEmpty(transactionInfoforrefund.AccountNumber))
                                        {
                                            objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfoforrefund.AccountNumber));
                                        }

                                        if (!string.IsNullOrEmpty(transactionInfoforrefund.CardExpiryDate))
                                        {
                                            objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfoforrefund.CardExpiryDate));
                                        }
                                    }
                                }

                            } break;

                        // Initial recurring settings depend on the merchant type from MCCInfo. A
                        // merchant with no active MCC row makes this throw. Merchant types other
                        // than e-commerce and direct marketing leave the entity unchanged here.
                        case MessageType.CreditInitialRecurring:
                            {
                                if (objMCCInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                {
                                    cardname = GenericHandler.GetCardIssuer(objTransEntity);
                                    objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                    objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                    objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                    // Within the e-commerce set-up, Visa uses the e-commerce
                                    // condition code, DCI uses mail/phone order, and Mastercard
                                    // and Elvibex use the recurring condition and processing codes.
                                    switch (cardname)
                                    {
                                        case CardIssuer.Visa:
                                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeECom;
                                            break;
                                        case CardIssuer.DCI:
                                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;

                                            break;
                                        case CardIssuer.MC:
                                        case CardIssuer.Elvibex:
                                            {
                                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                                break;
                                            }
                                    }
                                }
                                // For direct marketing, the order number is the retrieval
                                // reference. Visa and DCI use mail/phone order with the sale code,
                                // and Mastercard and Elvibex use the recurring condition and
                                // processing codes. Other issuers keep the codes set before the
                                // switch.
                                if (objMCCInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                {
                                    cardname = GenericHandler.GetCardIssuer(objTransEntity);
                                    objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                    objTransEntity.OrderNumber = (objTransEntity.RetrievalRefNumber);

                                    switch (cardname)
                                    {
                                        case CardIssuer.Visa:
                                        case CardIssuer.DCI:
                                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                            break;

                                        case CardIssuer.MC:
                                        case CardIssuer.Elvibex:
                                            {
                                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;

                                                break;
                                            }
                                    }


                                }
                            } break;

                        // Bill recurring uses the recurring processing and condition codes for
                        // both merchant types and clears bit 48. Only the entry-mode value differs
                        // between the two types.
                        case MessageType.CreditBillRecurring:
                            {
                                if (objMCCInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                {
                                    objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                    objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                    objTransEntity.FDPrivateUsageData48 = string.Empty;
                                    objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;

                                }
                                else if (objMCCInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                {
                                    objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                    objTransEntity.FDPrivateUsageData48 = string.Empty;
                                    objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                    objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                }
                            } break;

                        // An initial installment differs from an initial recurring in one way:
                        // Mastercard and Elvibex get the recurring condition code but keep the
                        // sale processing code.
                        case MessageType.CreditInitialInstallment:
                            {
                                if (objMCCInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                {
                                    cardname = GenericHandler.GetCardIssuer(objTransEntity);
                                    objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                    objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                    objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                    switch (cardname)
                                    {
                                        case CardIssuer.Visa:
                                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeECom;
                                            break;
                                        case CardIssuer.DCI:
                                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                            break;
                                        case CardIssuer.MC:
                                        case CardIssuer.Elvibex:
                                            {
                                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                                break;
                                            }
                                    }
                                }
                                // For direct-marketing installments, only Visa and DCI set
                                // condition and processing codes here. Other issuers keep the
                                // values set before the switch.
                                if (objMCCInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                {
                                    cardname = GenericHandler.GetCardIssuer(objTransEntity);
                                    objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                    objTransEntity.OrderNumber = (objTransEntity.RetrievalRefNumber);

                                    switch (cardname)
                                    {
                                        case CardIssuer.Visa:
                                        case CardIssuer.DCI:
                                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                            break;
                                    }


                                }
                            } break;

                        // Bill installments always use the recurring processing code. In
                        // e-commerce, DCI also clears bit 48.
                        case MessageType.CreditBillInstallment:
                            {
                                if (objMCCInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                {
                                    cardname = GenericHandler.GetCardIssuer(objTransEntity);
                                    objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                    objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                    objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;

                                    switch (cardname)
                                    {
                                        case CardIssuer.Visa:
                                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeECom;

                                            break;
                                        case CardIssuer.DCI:
                                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                            objTransEntity.FDPrivateUsageData48 = string.Empty;
                                            break;
                                        case CardIssuer.MC:
                                        case CardIssuer.Elvibex:
                                            {
                                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                                break;
                                            }
                                    }
                                }
                                // For direct marketing, the recurring processing code is set
                                // before the issuer switch. Only the condition code varies:
                                // mail/phone order for Visa and DCI, recurring for Mastercard and
                                // Elvibex.
                                if (objMCCInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                {
                                    cardname = GenericHandler.GetCardIssuer(objTransEntity);
                                    objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                    objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();

                                    switch (cardname)
                                    {
                                        case CardIssuer.Visa:
                                        case CardIssuer.DCI:
                                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;

                                            break;

                                        case CardIssuer.MC:
                                        case CardIssuer.Elvibex:
                                            {
                                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;

                                                break;
                                            }
                                    }


                                }
                            } break;

                    }
                }
                // The end trace is reached only on success. After an exception, only the error log
                // records that the method ran.
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                // Every failure in the body, including null rows, bad number formats and short
                // strings, ends here. The exception is logged and not rethrown.
                ErrorLogging.LogError(ex);
            }


            // The same instance is returned on success and on failure, unless the helper called
            // for reversals and refunds returned a different entity.
            return objTransEntity;
        }
    }
}
