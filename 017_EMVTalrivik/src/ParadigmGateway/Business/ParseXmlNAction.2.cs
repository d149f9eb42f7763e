/*
 * Turns one incoming TransactionRequest, a user id and a MessageType into an
 * Iso8583TransactionEntities record ready for the outgoing ISO 8583 message. The work runs in a
 * fixed order. First it looks up the merchant's MCC, user and TelnoTor rows in one data context.
 * Then it fills the card, entry mode, terminal, tax and merchant fields shared by all message
 * types and keeps a running AmountOfTransaction total. Last, a switch on the message type
 * overrides fields, sometimes from stored TransactionInfo, TransactionResponse and TicketDetail
 * rows. The request object is also changed along the way, so callers see the updated reduced tax,
 * PIN and food amount values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using log4net;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using ParadigmStaticValue = PelbeTo.Utility.ParadigmStaticValue;
using ElvaDor.Utility;

using EMVTalrivik.Entities;

namespace ParadigmGateway.Business
{
    public partial class ParseXmlNAction
    {

        /// <summary>
        /// Builds the outgoing transaction record for one request. It reads the user's active MCC
        /// row, user details and TelnoTor row, then fills card, terminal, tax and merchant fields.
        /// After that the switch on objMsgType overrides fields per message type. Reversal, refund,
        /// referral and restaurant completion cases reload values from the most recent stored
        /// transaction with the same user and UserSystemTrace. Any exception is logged and
        /// swallowed, so callers get back whatever was filled before the failure, never null.
        /// </summary>
        private static Iso8583TransactionEntities SetEntities(TransactionRequest objTransRequest, int userId, MessageType objMsgType)
        {
            // The trace text puts each of the three arguments on its own line, with
            // objTransRequest shown through its ToString. It is handed to CreateFunctionStartTrace
            // before any database work. The matching end trace at the bottom of the try is reached
            // only when nothing throws.
            StringBuilder messageParameters = new StringBuilder();
            messageParameters.Append("objTransRequest : ");
            messageParameters.Append(objTransRequest);
            messageParameters.Append(Environment.NewLine);
            messageParameters.Append("userId : ");
            messageParameters.Append(userId);
            messageParameters.Append(Environment.NewLine);
            messageParameters.Append("objMsgType : ");
            messageParameters.Append(objMsgType);
            messageParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SetEntities", messageParameters.ToString());

            // Every later step writes into this one entity. The reversal cases replace the
            // reference with the entity returned by SetEntitiesForReversalRefund, so any code
            // added after those calls must keep reading objTransEntity and not an earlier copy of
            // it.
            Iso8583TransactionEntities objTransEntity = new Iso8583TransactionEntities();
            try
            {
                // Every query in the method runs against this one context, including the
                // stored-transaction lookups inside the switch, and the deferred FirstOrDefault
                // calls run only when reached. Code that touches the database must therefore stay
                // inside this using block, because leaving it disposes the context.
                using (EMVTicketParadigmDataContext context = new EMVTicketParadigmDataContext())
                {

                    // SingleOrDefault expects at most one active MCC row per user. Two active rows
                    // make it throw. No row yields null, and the next line then throws. Either way
                    // the catch below logs the error and the caller gets an almost empty entity.
                    var mccInfo = context.MCCInfo.Where(E => ((E.UserId == userId) && (E.IsActive == true))).SingleOrDefault();

                    // The switch below compares mccInfo.MerchantTypeId, not this copy, against
                    // MCCForRestaurant. Changing the entity value later does not alter which
                    // restaurant branches run.
                    objTransEntity.MerchantTypeId = mccInfo.MerchantTypeId;

                    //Added for Stage 2 High Availability changes
                    if (!string.IsNullOrEmpty(objTransRequest.USissuerMID) && !string.IsNullOrEmpty(objTransRequest.USissuerTID))
                    {
                        // The MID and TID pair is copied only when both values are non-empty. If
                        // either one is missing, neither is set.
                        objTransEntity.USissuerMID = objTransRequest.USissuerMID;
                        objTransEntity.USissuerTID = objTransRequest.USissuerTID;
                    }

                    objTransEntity.IsReAuthAllowed = objTransRequest.IsReAuthAllowed;

                    //Added for Stage 2 High Availability changes
                    List<EMVRetail.Business.UserModel> userModel = new List<EMVRetail.Business.UserModel>();
                    // GetUserDetails shares this context. Only the first element of the list is
                    // used from here on. An empty list leaves user null, so reading SystemTrace
                    // throws and the outer catch handles it. The null test below guards only
                    // against a null list.
                    userModel = GetUserDetails(userId, context);
                    // telnoTorInfo is used without a null check further down for merchant name and
                    // city. A user with no TelnoTor row fails at that point, after most fields are
                    // already set.
                    TelnoTorInfo telnoTorInfo = context.TelnoTorInfo.Where(x => x.UserID == userId).FirstOrDefault();

                    // retrievalRefNo is declared outside the user block because the
                    // DebitReversalRequest case passes it to SetRetrievalRefNumber again to build
                    // a new reference number for the reversal.
                    int retrievalRefNo = 0;
                    int systemTrace = 0;
                    if (userModel != null)
                    {
                        var user = userModel.FirstOrDefault();
                        systemTrace = user.SystemTrace;
                        // The stored trace counter is capped at six digits. A stored value of
                        // 1000000 is sent as 1, while 999999 passes through unchanged.
                        if (systemTrace > 999999)
                            systemTrace = 1;
                        // The trace is left-padded with ParadigmStaticValue.Zero to six
                        // characters, so a counter of 42 becomes four pad characters followed by
                        // 42. This padded string is what SetRetrievalRefNumber receives further
                        // down.
                        string systemTraceCount = systemTrace.ToString().PadLeft(6, ParadigmStaticValue.Zero);
                        retrievalRefNo = user.RetrievalRefNo;
                        // Device and EMV tag values are copied as received. The Bit 48 data built
                        // here from the request is replaced later for debit reversals and for some
                        // recurring and installment cases.
                        objTransEntity.DeviceModel = objTransRequest.DeviceModel;
                        objTransEntity.DeviceSerialNo = objTransRequest.DeviceSerialNo;
                        objTransEntity.AID = objTransRequest.AID;
                        objTransEntity.APPLabel = objTransRequest.APPLabel;
                        objTransEntity.IAD = objTransRequest.IAD;
                        objTransEntity.TVR = objTransRequest.TVR;
                        objTransEntity.TSI = objTransRequest.TSI;
                        objTransEntity.PinFlag = objTransRequest.PinFlag;
                        objTransEntity.RequestType = Convert.ToString(objTransRequest.RequestType);
                        objTransEntity.TransactionCardType = Convert.ToString(objTransRequest.TransactionCardType);
                        objTransEntity.TalriVikRequesttype = objTransRequest.TalriVikRequesttype;
                        objTransEntity.FDPrivateUsageData48 = GetBit48data(objTransRequest);
                        objTransEntity.RequestMessageType = objMsgType.ToString();
                        // RequestTransactionAmount holds the amount as requested, before taxes.
                        // AmountOfTransaction is the running total that the tax, service,
                        // non-taxable and cashback steps below add to. The auto-tax, referral and
                        // stored-transaction cases overwrite one or both.
                        objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);
                        if (objMsgType.Equals(MessageType.CreditCashback) || objMsgType.Equals(MessageType.DebitCashBack))
                            objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount);
                        else
                            objTransEntity.AmountOfTransaction = objTransRequest.TransactionAmount.ToString();
                        // TransmissionDateTime and DateLocalTrans are formatted from the same UTC
                        // instant. TimeLocalTransmission reads the local clock separately through
                        // DateTime.Now.
                        DateTime requestTime = DateTime.UtcNow;
                        objTransEntity.TransmissionDateTime = requestTime.ToString(ParadigmStaticValue.DateTimeFormatMMddHHmmss);
                        objTransEntity.SystemTrace = systemTraceCount;
                        objTransEntity.TimeLocalTransmission = DateTime.Now.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                        objTransEntity.DateLocalTrans = requestTime.ToString(ParadigmStaticValue.DateFormatMMdd);
                        // MerchantCategoryCode is the user's code as text. The recurring and
                        // installment cases compare it with MCCForECom and MCCForDirectMarketing.
                        // PosConditionCode starts at the default here and is replaced by the AVS
                        // and CVV checks and by the switch.
                        objTransEntity.MerchantCategoryCode = Convert.ToString(user.MerchantCategoryCode);
                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCode;

                        // Both sides are lower-cased, so "CREDIT", "Credit" and "credit" all map
                        // to CardType.Credit. A value matching none of the three names leaves
                        // CardType at whatever the new entity starts with.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                            objTransEntity.CardType = CardType.Credit;
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                            objTransEntity.CardType = CardType.Debit;
                        if (objTransRequest.CardType.ToLower().Equals(CardType.EBT.ToString().ToLower()))
                            objTransEntity.CardType = CardType.EBT;

                        // Entry mode depends on ChipInfo, ChipType and CardNumber. Chip with ICC
                        // data uses the chip entry mode and the tracks. Fallback without ICC data,
                        // or mag_swipe, is keyed when a CardNumber is present and swiped
                        // otherwise. With no chip fields at all, it is keyed or swiped the same
                        // way. Any other combination, such as ChipType chip with empty ChipInfo,
                        // sets no entry mode or track data here.
                        if (!string.IsNullOrEmpty(objTransRequest.ChipInfo) && objTransRequest.ChipType == "chip")
                        {

                            objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForChip;
                            objTransEntity.Track2Data = objTransRequest.Track2Data;
                            objTransEntity.Track1Data = objTransRequest.Track1Data;
                        }
                        else if ((string.IsNullOrEmpty(objTransRequest.ChipInfo) && objTransRequest.ChipType == "chip_fallback") || (objTransRequest.ChipType == "mag_swipe"))
                        {
                            // With a CardNumber present, the card is treated as keyed even in the
                            // fallback or swipe path. The PAN, expiry and CVV come straight from
                            // the request, and no track data is copied.
                            if (!string.IsNullOrEmpty(objTransRequest.CardNumber))
                            {
                                objTransEntity.PrimaryAccountNumber = objTransRequest.CardNumber;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManual;
                                objTransEntity.CardExpirationDate = objTransRequest.ExpiryDate;
                                objTransEntity.CVVCode = objTransRequest.CardCVV;


                                // The issuer is worked out from the entity as filled so far, so
                                // this call has to follow the PrimaryAccountNumber assignment. The
                                // amount parse treats an empty AmountOfTransaction as 0.
                                CardIssuer cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                double transactionAmount = 0.0;
                                if (!string.IsNullOrEmpty(objTransEntity.AmountOfTransaction))
                                    transactionAmount = Convert.ToDouble(objTransEntity.AmountOfTransaction);
                                // This condition applies only when both zip and street are given.
                                // A Visa card gets the Visa AVS condition code. A zero or negative
                                // amount then replaces it with the AVS check code. For example, a
                                // Visa card for 0.00 with an address ends as AVSCheck, and a Visa
                                // card for 25.00 ends as VisaAvs.
                                if (!string.IsNullOrEmpty(objTransRequest.ZipCode) && !string.IsNullOrEmpty(objTransRequest.StreetAddress))
                                {
                                    if (cardIssuer == CardIssuer.Visa)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeVisaAvs;
                                    if (transactionAmount <= 0)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeAVSCheck;
                                }
                                else if (!string.IsNullOrEmpty(objTransRequest.CardCVV))
                                {
                                    // The CVV-only condition code is used only when a CVV is
                                    // present, neither zip nor street is given, and the amount is
                                    // zero or less. A positive amount keeps the default condition
                                    // code.
                                    if ((string.IsNullOrEmpty(objTransRequest.ZipCode)) && (string.IsNullOrEmpty(objTransRequest.StreetAddress)))
                                    {
                                        if (transactionAmount <= 0)
                                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeCVV;
                                    }
                                }
                            }

                            else if (objTransRequest.ChipType == "chip_fallback")
                            {

                                // Chip fallback without a keyed number sends the track data read
                                // from the magnetic stripe, under the fallback entry mode.
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForChipFallback;

                                objTransEntity.Track2Data = objTransRequest.Track2Data;
                                objTransEntity.Track1Data = objTransRequest.Track1Data;
                            }
                            else if (objTransRequest.ChipType == "mag_swipe")
                            {
                                // A plain mag_swipe without a keyed number sends both tracks under
                                // the swiped entry mode.
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForSwiped;
                                objTransEntity.Track2Data = objTransRequest.Track2Data;
                                objTransEntity.Track1Data = objTransRequest.Track1Data;
                            }
                            else
                            {

                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForSwiped;

                                objTransEntity.Track2Data = objTransRequest.Track2Data;
                                objTransEntity.Track1Data = objTransRequest.Track1Data;


                            }
                        }
                        else if (string.IsNullOrEmpty(objTransRequest.ChipInfo) && string.IsNullOrEmpty(objTransRequest.ChipType))
                        {
                            // When no chip fields are present and a CardNumber is given, the card
                            // is keyed. Unlike the keyed path above, this branch applies no AVS or
                            // CVV condition code, so the default from earlier remains.
                            if (!string.IsNullOrEmpty(objTransRequest.CardNumber))
                            {
                                objTransEntity.PrimaryAccountNumber = objTransRequest.CardNumber;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManual;
                                objTransEntity.CardExpirationDate = objTransRequest.ExpiryDate;
                                objTransEntity.CVVCode = objTransRequest.CardCVV;
                            }

                            else
                            {

                                // A swiped card with no chip fields gets the same AVS and CVV
                                // checks as the keyed fallback path. Here GetCardIssuer sees only
                                // the track data, because PrimaryAccountNumber is parsed from
                                // Track2Data further down.
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForSwiped;

                                objTransEntity.Track2Data = objTransRequest.Track2Data;
                                objTransEntity.Track1Data = objTransRequest.Track1Data;

                                CardIssuer cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                double transactionAmount = 0.0;
                                if (!string.IsNullOrEmpty(objTransEntity.AmountOfTransaction))
                                    transactionAmount = Convert.ToDouble(objTransEntity.AmountOfTransaction);
                                if (!string.IsNullOrEmpty(objTransRequest.ZipCode) && !string.IsNullOrEmpty(objTransRequest.StreetAddress))
                                {
                                    if (cardIssuer == CardIssuer.Visa)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeVisaAvs;
                                    if (transactionAmount <= 0)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeAVSCheck;
                                }
                                else if (!string.IsNullOrEmpty(objTransRequest.CardCVV))
                                {
                                    if ((string.IsNullOrEmpty(objTransRequest.ZipCode)) && (string.IsNullOrEmpty(objTransRequest.StreetAddress)))
                                    {
                                        if (transactionAmount <= 0)
                                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeCVV;
                                    }
                                }
                            }
                        }

                        //-----InterchangeCompliance----//
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                        {
                            // Credit cards use the credit terminal and merchant IDs. An empty
                            // merchant zip becomes "1". The zip is then left-padded with
                            // ParadigmStaticValue.Zero to nine characters, so "1" ends as eight
                            // pad characters followed by 1.
                            objTransEntity.TerminalId = user.CreditTerminalID;
                            objTransEntity.MerchantId = user.CreditMerchantID;
                            objTransEntity.MerchantZipCode = (String.IsNullOrEmpty(Convert.ToString(user.MerchantZipCode)) ? "1" : Convert.ToString(user.MerchantZipCode)).PadLeft(9, ParadigmStaticValue.Zero);
                        }
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                        {
                            // Debit cards use the debit terminal and merchant IDs with the same
                            // zip rule. An EBT card type matches none of these three checks, so
                            // its TerminalId and MerchantId stay unset at this point.
                            objTransEntity.TerminalId = user.DebitTerminalID;
                            objTransEntity.MerchantId = user.DebitMerchantID;
                            objTransEntity.MerchantZipCode = (String.IsNullOrEmpty(Convert.ToString(user.MerchantZipCode)) ? "1" : Convert.ToString(user.MerchantZipCode)).PadLeft(9, ParadigmStaticValue.Zero);
                        }
                        if (String.IsNullOrEmpty(objTransRequest.CardType))
                        {
                            // An empty CardType falls back to the credit terminal and merchant
                            // IDs.
                            objTransEntity.TerminalId = user.CreditTerminalID;
                            objTransEntity.MerchantId = user.CreditMerchantID;
                            objTransEntity.MerchantZipCode = (String.IsNullOrEmpty(Convert.ToString(user.MerchantZipCode)) ? "1" : Convert.ToString(user.MerchantZipCode)).PadLeft(9, ParadigmStaticValue.Zero);
                        }

                        //-----InterchangeCompliance----//
                        if (mccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                            if (string.IsNullOrEmpty(objTransRequest.ChipType))
                            {
                                // AdditionalPosData is set only for restaurant merchants. Without
                                // a ChipType the non-EMV value is used. Any non-empty ChipType,
                                // mag_swipe included, selects the EMV value, because the else
                                // pairs with the inner ChipType test.
                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;
                            }
                            else
                            {
                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossDataForEMV;
                            }



                        objTransEntity.NetworkInternationId = ParadigmStaticValue.NetworkInternationId;

                        //Added for Stage 2 High Availability changes
                        objTransEntity.RetrievalRefNumber = SetRetrievalRefNumber(retrievalRefNo, objTransEntity.SystemTrace, objTransEntity.TerminalId);
                        // The retrieval reference number above is built from the padded trace and
                        // TerminalId, so it must follow the terminal assignment, and OrderNumber
                        // copies it. UserSystemTrace is the request's pointer to an earlier
                        // transaction. The reversal, refund, referral and restaurant completion
                        // cases look up the TransactionInfo rows whose SystemTrace equals it.
                        objTransEntity.UserSystemTrace = objTransRequest.UserSystemTrace;
                        objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                        objTransEntity.CustomerNumber = user.CustomerNumber;
                        objTransEntity.EcomURL = user.EcomUrl;
                        objTransEntity.LaneNumber = Convert.ToString(user.LaneNumber);
                        objTransEntity.SellerID = Convert.ToString(user.SellerID);
                        objTransEntity.InvoiceNumber = objTransRequest.InvoiceNumber;
                        objTransEntity.FirstName = objTransRequest.FirstName;
                        objTransEntity.LastName = objTransRequest.LastName;
                        objTransEntity.EMailId = objTransRequest.EMailId;
                        objTransEntity.Description = objTransRequest.Description;
                        objTransEntity.CompanyName = objTransRequest.CompanyName;
                        // AllowLotoGeneration from the request gates the tax blocks below,
                        // together with the user's own IsAllowLotoGeneration flag. Invoice devices
                        // force it to true further down.
                        objTransEntity.AllowLotoGeneration = objTransRequest.AllowLotoGeneration;

                        // amount is taken before any tax is added and stays the base for the
                        // service tax. An empty AmountOfTransaction counts as 0. The tax locals
                        // start at zero, so an untaxed path stores zeros.
                        double amount = string.IsNullOrEmpty(objTransEntity.AmountOfTransaction) ? 0.0 : Convert.ToDouble(objTransEntity.AmountOfTransaction);
                        double salesTax = 0.00;
                        double municipalTax = 0.00;
                        Decimal stateTax = 0.000m;
                        Decimal municipalTaxPercent = 0.000m;

                        // Food amount is copied first so it is set even when taxes are off.
                        // Automatic tax calculation later replaces it with the value returned from
                        // the calculator.
                        objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;

                        // Itemized state, municipal and reduced state taxes are computed only if
                        // four checks pass: the user has taxes enabled, IsTaxCalculative accepts
                        // the message type, and both the request and the user allow the extra tax
                        // lines. Otherwise the entity keeps its starting tax values.
                        if (user.IsTaxesEnables && IsTaxCalculative(objMsgType) && objTransEntity.AllowLotoGeneration == true && user.IsAllowLotoGeneration == true)
                        {
                            //StateTax
                            StateTaxModel state = ElvaDor.Utility.ReturnTax.GetStateTax(objTransRequest, user, objTransRequest.TransactionAmount);
                            salesTax = state.salesTaxAmount;
                            stateTax = state.stateTaxPercent;

                            //MunicipalTax
                            MunicipalTaxModel municipal = ElvaDor.Utility.ReturnTax.GetMunicipalTax(objTransRequest, user, objTransRequest.TransactionAmount);
                            municipalTax = municipal.MunicipalTaxAmount;
                            municipalTaxPercent = municipal.MunicipalTaxPercent;
                            objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;

                            ReduceTaxModel reducedTax = ElvaDor.Utility.ReturnTax.GetReduceTax(objTransRequest, user);
                            // The reduced tax is rounded to two places with midpoint away from
                            // zero, so 1.125 becomes 1.13. The same rounded value goes into both
                            // reduced fields on the request and on the entity, so the caller's
                            // request object is changed.
                            objTransRequest.ReducedStateTax = Math.Round(Convert.ToDecimal(reducedTax.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                            objTransRequest.ReducedStateTaxAmount = Math.Round(Convert.ToDecimal(reducedTax.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                            objTransEntity.ReducedStateTax = Math.Round(Convert.ToDecimal(reducedTax.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                            objTransEntity.ReducedStateTaxAmount = Math.Round(Convert.ToDecimal(reducedTax.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                            objTransEntity.MunicipalTax = municipalTax;
                            objTransEntity.SalesTax = salesTax;
                            objTransEntity.StateTaxPercent = stateTax;
                            objTransEntity.MunicipalTaxPercent = municipalTaxPercent;
                        }

                        //Service
                        double serviceTaxAmount = 0.00;
                        decimal serviceTaxPercent = 0.000m;
                        // Service tax needs both the user's service-tax flag and a taxable message
                        // type. A positive request rate with AllowServiceTax set wins. Otherwise
                        // the user's stored rate is used. Either way the base is the pre-tax
                        // amount captured above.
                        if (user.IsServiceTax && IsTaxCalculative(objMsgType))
                        {
                            if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
                            {
                                serviceTaxAmount = CalculateTaxes(amount, objTransRequest.ServiceTax);
                                serviceTaxPercent = Convert.ToDecimal(objTransRequest.ServiceTax);
                            }
                            else
                            {
                                serviceTaxAmount = CalculateTaxes(amount, user.ServiceTax);
                                serviceTaxPercent = Convert.ToDecimal(user.ServiceTax);
                            }
                        }
                        objTransEntity.ServiceTaxAmount = serviceTaxAmount;
                        objTransEntity.ServiceTaxPercent = serviceTaxPercent;

                        // A null user setting is treated as false. Only an explicit true turns on
                        // automatic tax calculation.
                        bool? IsTaxAutoCalculate = user.IsTaxAutoCalculate == null ? false : user.IsTaxAutoCalculate;

                        // The invoice device models always use automatic tax calculation and allow
                        // the tax lines, whatever the user's own setting is. The comparison is
                        // case-insensitive.
                        if (objTransRequest.DeviceModel.ToLower() == "webinvoice" || objTransRequest.DeviceModel.ToLower() == "invoice")
                        {
                            IsTaxAutoCalculate = true;
                            objTransEntity.AllowLotoGeneration = true;
                        }

                        if (IsTaxAutoCalculate == true && objTransEntity.AllowLotoGeneration == true && user.IsAllowLotoGeneration == true)
                        {
                            // The calculator returns six slots: sales tax, municipal tax, service
                            // tax, reduced state tax, request amount and food amount, read back at
                            // indexes 0 to 5 below.
                            double[] lotoTaxCalculation = new double[6];
                            if (!user.IsServiceTax)
                            {
                                // The calculator is picked by food share. Zero food uses the
                                // non-food method. A transaction amount equal to the food amount,
                                // for example 50 and 50, uses the food-only method. Anything else,
                                // such as 50 with 20 food, uses the mixed method. When the user
                                // has no service tax, 0 is passed as the first argument.
                                if (objTransRequest.FoodTransactionAmount == 0.00M)
                                {
                                    lotoTaxCalculation = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0, user.MunicipalTaxs, user.SaleTax, objTransRequest.TransactionAmount);
                                }
                                else if ((objTransRequest.TransactionAmount - Convert.ToDouble(objTransRequest.FoodTransactionAmount)) == 0)
                                {
                                    lotoTaxCalculation = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0, user.MunicipalTaxs, Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));

                                }
                                else
                                {
                                    lotoTaxCalculation = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0, user.MunicipalTaxs, user.SaleTax, objTransRequest.TransactionAmount, Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                }
                            }
                            else
                            {
                                if (objTransRequest.FoodTransactionAmount == 0.00M)
                                {
                                    lotoTaxCalculation = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(user.ServiceTax, user.MunicipalTaxs, user.SaleTax, objTransRequest.TransactionAmount);
                                }
                                else if ((objTransRequest.TransactionAmount - Convert.ToDouble(objTransRequest.FoodTransactionAmount)) == 0)
                                {
                                    lotoTaxCalculation = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(user.ServiceTax, user.MunicipalTaxs, Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));

                                }
                                else
                                {
                                    lotoTaxCalculation = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(user.ServiceTax, user.MunicipalTaxs, user.SaleTax, objTransRequest.TransactionAmount, Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                }
                            }


                            //-----Automatic Taxes Calculation-------//
                            objTransEntity.SalesTax = lotoTaxCalculation[0];
                            objTransEntity.MunicipalTax = lotoTaxCalculation[1];
                            // A calculated reduced state tax of exactly 0.00 is stored as decimal
                            // zero. Any other value is converted directly, with no extra rounding.
                            objTransEntity.ReducedStateTax = lotoTaxCalculation[3] == 0.00 ? (decimal)0.00 : Convert.ToDecimal(lotoTaxCalculation[3]);
                            objTransEntity.ReducedStateTaxAmount = (decimal)(lotoTaxCalculation[3] == 0.00 ? (decimal)0.00 : Convert.ToDecimal(lotoTaxCalculation[3]));
                            //added to display service tax only for invoice//
                            if (objTransRequest.DeviceModel.ToLower() == "webinvoice" || objTransRequest.DeviceModel.ToLower() == "invoice")
                            {
                                // For invoices the service tax is folded into the request amount
                                // and the separate service tax is zeroed. With slot 4 at 100 and
                                // slot 2 at 3, the request amount becomes 103 and ServiceTaxAmount
                                // becomes 0.
                                objTransEntity.RequestTransactionAmount = Convert.ToString(lotoTaxCalculation[4] + lotoTaxCalculation[2]);
                                objTransEntity.ServiceTaxAmount = 0.00;
                            }
                            else
                            {
                                objTransEntity.ServiceTaxAmount = lotoTaxCalculation[2];
                                objTransEntity.RequestTransactionAmount = Convert.ToString(lotoTaxCalculation[4]);
                            }

                            // After automatic calculation, AmountOfTransaction goes back to the
                            // plain request amount. Because IsTaxAutoCalculate is true, the two
                            // manual total steps below are skipped. The total then grows only by
                            // non-taxable items and cashback.
                            objTransEntity.FoodTransactionAmount = (decimal)lotoTaxCalculation[5];
                            objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount);
                        }

                        if (user.IsTaxesEnables && IsTaxCalculative(objMsgType) && objTransEntity.AllowLotoGeneration == true && IsTaxAutoCalculate == false)
                        {
                            // The manual total adds the taxes computed above to the pre-tax
                            // amount. For example, 100 plus 6 sales, 1 municipal and 0 reduced
                            // gives "107". This block does not check the user's
                            // IsAllowLotoGeneration flag.
                            objTransEntity.AmountOfTransaction = Convert.ToString(amount + objTransEntity.MunicipalTax + objTransEntity.SalesTax + (double)objTransEntity.ReducedStateTax);
                        }
                        if (user.IsServiceTax && IsTaxAutoCalculate == false)
                        {
                            // Service tax is added on top of the running total whether or not the
                            // tax block above ran. Continuing the example, a service tax of 2
                            // turns "107" into "109".
                            objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.ServiceTaxAmount);
                        }

                        // Non-taxable items and their descriptions are copied only for
                        // TalriVikRequesttype values 501, 502 and 503. Other request types leave
                        // them at the entity's starting values.
                        if (objTransRequest.TalriVikRequesttype.Equals(503) || objTransRequest.TalriVikRequesttype.Equals(502) || objTransRequest.TalriVikRequesttype.Equals(501))
                        {
                            objTransEntity.NonTaxable1 = objTransRequest.NonTaxable1;
                            objTransEntity.NonTaxable2 = objTransRequest.NonTaxable2;
                            objTransEntity.NonTaxable3 = objTransRequest.NonTaxable3;
                            objTransEntity.NonTaxable4 = objTransRequest.NonTaxable4;
                            objTransEntity.NonTaxable5 = objTransRequest.NonTaxable5;

                            objTransEntity.NonTaxable1desc = objTransRequest.NonTaxable1desc;
                            objTransEntity.NonTaxable2desc = objTransRequest.NonTaxable2desc;
                            objTransEntity.NonTaxable3desc = objTransRequest.NonTaxable3desc;
                            objTransEntity.NonTaxable4desc = objTransRequest.NonTaxable4desc;
                            objTransEntity.NonTaxable5desc = objTransRequest.NonTaxable5desc;
                            // RestSaleCompletion is read from objTransEntity, which the switch
                            // assigns only later, so here it holds the new entity's starting
                            // value. Request type 502 always gets the five non-taxable amounts
                            // added to the total.
                            if (objTransEntity.RestSaleCompletion.Equals(0) || objTransRequest.TalriVikRequesttype.Equals(502))
                            {
                                objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.NonTaxable1 +
                                    objTransEntity.NonTaxable2 + objTransEntity.NonTaxable3 +
                                    objTransEntity.NonTaxable4 + objTransEntity.NonTaxable5);
                            }
                        }

                        // Cashback is added to every total built in this block. For example, "109"
                        // with 20 cashback becomes "129". CreditCashback and DebitCashBack also
                        // store it separately in the switch.
                        objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransRequest.CashbackAmount);


                        if (!string.IsNullOrEmpty(objTransRequest.ActualCardType))
                        {
                            objTransEntity.ActualCardType = objTransRequest.ActualCardType;
                        }


                        // ICCData and ChipType are copied raw from the request. The restaurant
                        // completion, reversal and refund cases may replace them with the
                        // decrypted ICC data and entry mode of the stored transaction.
                        objTransEntity.ICCData = objTransRequest.ChipInfo;

                        objTransEntity.ChipType = objTransRequest.ChipType;

                        if (!string.IsNullOrEmpty(objTransRequest.Track2Data))
                        {
                            // Track 2 is split on ParadigmStaticValue.split_equals. The trimmed
                            // first field becomes the PAN and the first four characters of the
                            // second field the expiry. This overrides a keyed PAN set above. A
                            // Track2Data without the separator makes cardArray[1] throw, and the
                            // outer catch handles it.
                            string[] cardArray = objTransRequest.Track2Data.Split(ParadigmStaticValue.split_equals);
                            objTransEntity.PrimaryAccountNumber = Convert.ToString(cardArray[0]).Trim();
                            objTransEntity.CardExpirationDate = Convert.ToString(cardArray[1]).Substring(0, 4);
                        }

                        if (!string.IsNullOrEmpty(objTransRequest.EncryptedPIN))
                        {
                            // A PIN block from the request is always used. Without one, debit
                            // cards get the default PIN block on both the entity and the request,
                            // so the DebitSale case, which copies from the request, sees the
                            // default too.
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                        }
                        else if (objTransRequest.CardType.ToLower() == "debit")
                        {
                            objTransEntity.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPIN;
                            objTransRequest.EncryptedPIN = ParadigmStaticValue.DefaultEncryptedPIN;
                        }

                        //Added for Stage 2 High Availability changes
                        if (!string.IsNullOrEmpty(objTransRequest.SMID))
                        {
                            // SMID is copied only when present. DebitSale and DebitCashBack copy
                            // it again from the request without that test.
                            objTransEntity.SMID = objTransRequest.SMID;
                        }

                        if (!string.IsNullOrEmpty(objTransEntity.ICCData))
                        {
                            // Regex.Split cuts at every occurrence of the marker, and index 1
                            // holds the text after the first one. The first two characters after
                            // the marker are skipped and the next two are padded to four
                            // characters. A segment shorter than four characters throws and ends
                            // in the catch.
                            string[] seqArray = Regex.Split(objTransEntity.ICCData, "5f34");
                            if (seqArray.Length > 1)
                            {
                                string seqLength = seqArray[1].Substring(2, 2);
                                objTransEntity.CardSequenceNumber = seqLength.PadLeft(4, ParadigmStaticValue.Zero);
                            }
                            else
                                objTransEntity.CardSequenceNumber = "";

                            string[] curArray = Regex.Split(objTransEntity.ICCData, "5f2a");
                            if (curArray.Length > 1)
                            {
                                // The currency code is the four characters that follow the two
                                // skipped after the first "5f2a". This split, like the "5f34" one,
                                // is case-sensitive.
                                objTransEntity.TransactionCurrencyCode = curArray[1].Substring(2, 4);
                            }
                            else
                            {
                                objTransEntity.TransactionCurrencyCode = "";
                            }



                            // Unlike the two splits above, this one ignores case. The two hex
                            // characters after the marker give a byte count. A count of "0A" is
                            // 10, so 20 hex characters are converted to 10 ASCII characters.
                            // "LAST/FIRST" then fills FirstName with FIRST and LastName with LAST,
                            // and text without a slash goes wholly into FirstName.
                            string[] accountArray = Regex.Split(objTransEntity.ICCData, "5f20", RegexOptions.IgnoreCase);
                            if (accountArray.Length > 1)
                            {
                                string accLength = accountArray[1].Substring(0, 2);
                                int intAccLength = Convert.ToInt32(accLength, 16);
                                string accData = accountArray[1].Substring(2, intAccLength * 2);
                                string accountdetails = GenericHandler.ConvertHexToAscii(accData);
                                if (accountdetails.Contains("/"))
                                {
                                    string[] acctName = Regex.Split(accountdetails, "/", RegexOptions.IgnoreCase);
                                    objTransEntity.FirstName = acctName[1].Trim();
                                    objTransEntity.LastName = acctName[0].Trim();
                                }
                                else
                                {
                                    objTransEntity.FirstName = accountdetails;
                                }
                            }
                            else
                            {
                                // When ICC data is present but carries no name marker, the names
                                // copied earlier from the request are cleared.
                                objTransEntity.FirstName = "";
                                objTransEntity.LastName = "";
                            }
                        }

                        // The length test counts the "PAR*" prefix, but the prefix is not stored.
                        // A name over 26 characters is cut to its first 21, and shorter names are
                        // kept whole. The result is upper-cased in both cases.
                        objTransEntity.PFAC_MerchantName = ("PAR*" + telnoTorInfo.MerchantName).Length > 30 ? telnoTorInfo.MerchantName.Substring(0, 21).ToUpper() : telnoTorInfo.MerchantName.ToUpper();

                        // MerchantName is capped at 30 characters and the city at 20, both
                        // upper-cased. A 35-character name keeps its first 30.
                        objTransEntity.MerchantName = telnoTorInfo.MerchantName.Length > 30 ? telnoTorInfo.MerchantName.Substring(0, 30).ToUpper() : telnoTorInfo.MerchantName.ToUpper();

                        objTransEntity.PFAC_City = telnoTorInfo.MerchantCity.Length > 20 ? telnoTorInfo.MerchantCity.Substring(0, 20).ToUpper() : telnoTorInfo.MerchantCity.ToUpper();
                        // The state is set only when present. An empty state leaves PFAC_State
                        // unset.
                        if (!string.IsNullOrEmpty(telnoTorInfo.MerchantState))
                            objTransEntity.PFAC_State = telnoTorInfo.MerchantState.ToUpper();
                        // A user country code of USVI is sent as USA for both the region and the
                        // PFAC country code. Every other code is upper-cased as stored.
                        objTransEntity.MerchantRegion = user.CountryCode == "USVI" ? "USA" : user.CountryCode.ToUpper();
                        objTransEntity.PFAC_CountryCode = user.CountryCode == "USVI" ? "USA" : user.CountryCode.ToUpper();

                        objTransEntity.MerchantEmail = user.EmailId;
                        //Pass Vantiv submerchant id
                        if (!string.IsNullOrEmpty(user.UserMerchantID))
                        {
                            // A 20-character merchant ID is cut down to 15 characters: the 10
                            // characters after the first 3, then the last 5. IDs of any other
                            // length are sent unchanged.
                            if (user.UserMerchantID.Length == 20)
                                objTransEntity.SubMerchantId = user.UserMerchantID.Substring(3, 10) + user.UserMerchantID.Substring(15, 5);
                            else
                                objTransEntity.SubMerchantId = user.UserMerchantID;
                        }
                        // These merchant identifiers and flags are copied from the TelnoTor row
                        // and the user row as stored, with no trimming or padding.
                        objTransEntity.ElvibexSellerId = telnoTorInfo.ELVIBEX_Seller_ID;
                        objTransEntity.MerchantPhone = user.PhoneNumber;
                        objTransEntity.PFAC_SENumber = telnoTorInfo.Merchant_SE_Number;
                        objTransEntity.IsPFACEnabled = user.IsPFACId;
                        objTransEntity.VISAMVV = user.VISAMVV;

                        objTransEntity.MasterCardAssignedID = user.MasterCardAssignedID;
                        //Added for restraunt
                        if (objMsgType.Equals(MessageType.CreditSale) || objMsgType.Equals(MessageType.DebitSale) ||
                           objMsgType.Equals(MessageType.CreditRefundRequest) || objMsgType.Equals(MessageType.DebitrefundRequest))
                        {
                            // Added for ticket only

                            if (user.IsPFACId)
                            {
                                // The PFAC street address and zip are set only for credit and
                                // debit sales and refunds of users with IsPFACId. The street is
                                // capped at 25 characters and upper-cased.
                                objTransEntity.PFAC_StreetAddress = user.Address.Length > 25 ? user.Address.Substring(0, 25).ToUpper() : user.Address.ToUpper();
                                objTransEntity.PFAC_ZipCode = telnoTorInfo.MerchantZip;
                                // GetBit43data receives the entity after the PFAC name, city,
                                // state, street and zip have been filled, so it must stay after
                                // those assignments.
                                objTransEntity.AltMerchantNameOrLocation = GetBit43data(objTransEntity);

                            }

                        }




                    }

                    // The switch runs after the common block and relies on the values it set, such
                    // as UserSystemTrace, SystemTrace, TerminalId and MerchantCategoryCode. It
                    // also runs when userModel is null. Message types not listed here keep the
                    // common values and get no ProcessingCode from this method.
                    switch (objMsgType)
                    {
                        case MessageType.CreditSale:
                        case MessageType.CreditCashback:
                            // The first assignment is always replaced by the if and else that
                            // follow. A chip CreditCashback gets the credit reversal-sale
                            // processing code, and every other case gets the credit-sale code.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;

                            if (objTransRequest.ChipType == "chip" && objMsgType == MessageType.CreditCashback)
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditReversalSale;
                            else
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;

                            // A positive amount selects acquirer reference one, and zero or less
                            // selects reference zero. The restaurant branch below may replace this
                            // value again.
                            if (objTransRequest.TransactionAmount > 0)
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            else
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();

                            // The message type is compared by lower-cased name, so only
                            // CreditCashback stores the separate cashback amount. CreditSale
                            // leaves CashbackAmount at its starting value.
                            if (objMsgType.ToString().ToLower().Equals(MessageType.CreditCashback.ToString().ToLower()))
                                objTransEntity.CashbackAmount = objTransRequest.CashbackAmount;
                            if (mccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                            {
                                // For restaurant merchants a RestSaleCompletion of 1 marks the
                                // completion of an earlier open sale. It switches the acquirer
                                // reference to two and reloads the most recent stored transaction
                                // for this user and UserSystemTrace.
                                objTransEntity.RestSaleCompletion = objTransRequest.RestSaleCompletion;
                                if (!Object.Equals(objTransEntity.RestSaleCompletion, null) && objTransEntity.RestSaleCompletion.Equals(1))
                                {
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();

                                    var transInfoForRestSale = context.TransactionInfo.Where(p => p.UserId.Equals(userId) && p.SystemTrace.Equals(objTransEntity.UserSystemTrace)).OrderByDescending(p => p.TransactionDateTime);
                                    if (transInfoForRestSale != null)
                                    {
                                        var transactionInfoForRestSale = transInfoForRestSale.FirstOrDefault();
                                        // The response row is matched by TransactionID from the
                                        // latest stored transaction. If no stored row exists,
                                        // transactionInfoForRestSale is null, the lookup throws,
                                        // and the catch returns the partly filled entity.
                                        TransactionResponse transactionResponsesForRestSale = context.TransactionResponse.Where(p => p.TransactionID.Equals(transactionInfoForRestSale.TransactionID)).FirstOrDefault();

                                        // The stored auth code is used when present. Otherwise the
                                        // request's auth code is used, or an empty string if that
                                        // is missing too.
                                        if (string.IsNullOrEmpty(transactionResponsesForRestSale.AuthCode))
                                            objTransEntity.AuthIdentificationResponse = string.IsNullOrEmpty(objTransRequest.AuthCode) ? string.Empty : Convert.ToString(objTransRequest.AuthCode);
                                        else
                                            objTransEntity.AuthIdentificationResponse = Convert.ToString(transactionResponsesForRestSale.AuthCode);

                                        // The completion reuses the stored retrieval reference
                                        // number in place of the one just generated, and
                                        // OrderNumber follows it.
                                        objTransEntity.RetrievalRefNumber = Convert.ToString(transactionResponsesForRestSale.RetrievalRefNo);
                                        objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;


                                        // Request type 502 keeps the amount and tax fields built
                                        // above. Other completions rebuild the total as the stored
                                        // authorised amount plus the tip, so a stored 40 with a 6
                                        // tip becomes "46", and take the taxes from the stored
                                        // row.
                                        if (!objTransRequest.TalriVikRequesttype.Equals(502))
                                        {
                                            double finalRestaurantAmount = Convert.ToDouble(transactionResponsesForRestSale.AmountOfTransaction) + objTransRequest.TipAmount;
                                            objTransEntity.AmountOfTransaction = Convert.ToString(finalRestaurantAmount);
                                            objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoForRestSale.MuncipalTax);
                                            objTransEntity.SalesTax = Convert.ToDouble(transactionInfoForRestSale.SalesTax);
                                            objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfoForRestSale.ReducedStateTax);
                                            objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoForRestSale.ReducedStateTax);
                                            objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfoForRestSale.FoodTransactionAmount);
                                            objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoForRestSale.ServiceTax);
                                            objTransEntity.RequestTransactionAmount = Convert.ToString(transactionInfoForRestSale.TransactionAmount);
                                        }

                                        // Entry mode, condition code, PAN and expiry come from the
                                        // stored sale, and the PAN and expiry are decrypted
                                        // through EncryptManager. AVS data is carried over only
                                        // when the stored response has some.
                                        objTransEntity.PosEntryModePinCapability = Convert.ToString(transactionInfoForRestSale.PosEntryPinCapabilityMode);
                                        objTransEntity.PosConditionCode = Convert.ToString(transactionResponsesForRestSale.POSConditionCosde);
                                        objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfoForRestSale.AccountNumber));
                                        objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfoForRestSale.CardExpiryDate));
                                        if (!string.IsNullOrEmpty(transactionResponsesForRestSale.AVSResponse))
                                            objTransEntity.AdditionalResponseData = Convert.ToString(transactionResponsesForRestSale.AVSResponse);

                                        objTransEntity.ResponseCode = Convert.ToString(transactionResponsesForRestSale.ResponseCode);
                                        objTransEntity.ReversalBit63 = Convert.ToString(transactionResponsesForRestSale.Bit63);
                                        objTransEntity.TotalAuthAmount = Convert.ToString(transactionResponsesForRestSale.AmountOfTransaction);
                                        // Clearing Track 2 makes the completion go out with the
                                        // decrypted stored PAN and expiry, not with any track data
                                        // from the request.
                                        objTransEntity.Track2Data = string.Empty;

                                        //Sending time and date updated in db for rest sales
                                        objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                                        objTransEntity.TipAmount = objTransRequest.TipAmount;
                                        if (!string.IsNullOrEmpty(Convert.ToString(transactionInfoForRestSale.TransactionDateTime)) || !string.IsNullOrEmpty(Convert.ToString(transactionInfoForRestSale.SystemTrace)))
                                        {
                                            // OpenDate is the stored transaction time formatted as
                                            // month/day/year without leading zeros, and
                                            // OpenSystemTrace is its trace number.
                                            objTransEntity.OpenDate = Convert.ToString(string.Format("{0:M/d/yyyy}", transactionInfoForRestSale.TransactionDateTime));
                                            objTransEntity.OpenSystemTrace = Convert.ToString(transactionInfoForRestSale.SystemTrace);
                                        }

                                        //Added for EMV
                                        objTransEntity.EMVData = Convert.ToString(transactionResponsesForRestSale.EMVData);
                                        // Stored ICC data is decrypted only when present.
                                        // Otherwise the raw ICC data from the request stays. The
                                        // stored entry mode likewise replaces ChipType only when
                                        // non-empty.
                                        if (!string.IsNullOrEmpty(transactionInfoForRestSale.ICCData))
                                        {
                                            objTransEntity.ICCData = EncryptManager.Decrypt(Convert.ToString(transactionInfoForRestSale.ICCData));
                                        }
                                        if (!string.IsNullOrEmpty(transactionInfoForRestSale.CardEntryMode))
                                        {
                                            objTransEntity.ChipType = transactionInfoForRestSale.CardEntryMode;
                                        }
                                    }
                                }
                                else
                                {
                                    // A restaurant sale that is not a completion always gets
                                    // acquirer reference zero, whatever the amount check above
                                    // chose, and it carries the server ID.
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                                    objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                                }
                            }
                            break;

                        case MessageType.CreditReversalRequest:
                            // A credit reversal reloads the latest stored transaction for this
                            // user and UserSystemTrace. The later lines then replace amounts,
                            // taxes, cashback and card details with the stored values.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            var transactionBegin = context.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime);
                            if (transactionBegin != null)
                            {
                                var transactionInfo = transactionBegin.FirstOrDefault();
                                TransactionResponse transactionResponses = context.TransactionResponse.Where(p => p.TransactionID == transactionInfo.TransactionID).FirstOrDefault();

                                // SetEntitiesForReversalRefund returns the entity that all later
                                // lines write to, so its result must be assigned back before the
                                // overrides below.
                                objTransEntity = SetEntitiesForReversalRefund(objTransEntity, transactionInfo, transactionResponses);
                                // Unlike the debit reversal, the credit reversal reuses the stored
                                // retrieval reference number and amount, not the values generated
                                // for this request.
                                objTransEntity.RetrievalRefNumber = Convert.ToString(transactionResponses.RetrievalRefNo);
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                objTransEntity.AmountOfTransaction = Convert.ToString(transactionResponses.AmountOfTransaction);
                                objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfo.MuncipalTax);
                                objTransEntity.SalesTax = Convert.ToDouble(transactionInfo.SalesTax);
                                objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfo.ServiceTax);
                                objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfo.ReducedStateTax);
                                objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfo.ReducedStateTax);
                                // The stored food amount is written back into the request object,
                                // not into the entity, so the caller's request changes.
                                objTransRequest.FoodTransactionAmount = transactionInfo.FoodTransactionAmount;
                                objTransEntity.CashbackAmount = Convert.ToDouble(transactionInfo.AdditionalAmount);
                                objTransEntity.AdditionalAmount = Convert.ToString(transactionInfo.AdditionalAmount);
                                objTransEntity.RequestTransactionAmount = Convert.ToString(transactionInfo.TransactionAmount);
                                objTransEntity.Track2Data = string.Empty;

                                if (mccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                {
                                    // Only restaurant merchants have the stored PAN and expiry
                                    // decrypted into the reversal. Others keep whatever the
                                    // earlier steps set.
                                    objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfo.AccountNumber));
                                    objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfo.CardExpiryDate));
                                }

                                //Non taxable for print on receipt in refund
                                TicketDetail ticketDetails = context.TicketDetail.Where(x => x.TransactionId == transactionInfo.TransactionID).FirstOrDefault();
                                // The non-taxable amounts and descriptions are copied only when a
                                // ticket row exists for the stored transaction. Otherwise the
                                // request-based values stay.
                                if (!Object.Equals(ticketDetails, null))
                                {
                                    objTransEntity.NonTaxable1 = ticketDetails.NonTaxable1;
                                    objTransEntity.NonTaxable2 = ticketDetails.NonTaxable2;
                                    objTransEntity.NonTaxable3 = ticketDetails.NonTaxable3;
                                    objTransEntity.NonTaxable4 = ticketDetails.NonTaxable4;
                                    objTransEntity.NonTaxable5 = ticketDetails.NonTaxable5;
                                    objTransEntity.NonTaxable1desc = ticketDetails.NonTaxable1desc;
                                    objTransEntity.NonTaxable2desc = ticketDetails.NonTaxable2desc;
                                    objTransEntity.NonTaxable3desc = ticketDetails.NonTaxable3desc;
                                    objTransEntity.NonTaxable4desc = ticketDetails.NonTaxable4desc;
                                    objTransEntity.NonTaxable5desc = ticketDetails.NonTaxable5desc;
                                }
                                objTransEntity.OpenDate = Convert.ToString(string.Format("{0:M/d/yyyy}", transactionInfo.TransactionDateTime));


                                string AuthCode = Convert.ToString(transactionInfo.AuthCode);
                                // When the stored acquirer reference data equals 2,
                                // OpenSystemTrace is replaced by the trace of this user's stored
                                // transaction with the same auth code and the lowest
                                // TransactionID. No such row makes the next line throw.
                                int acqRefData = Convert.ToInt32(transactionInfo.AcquirerRefData);
                                objTransEntity.OpenSystemTrace = Convert.ToString(transactionInfo.SystemTrace);
                                if (acqRefData == 2)
                                {
                                    var VerifiedByVisa = context.TransactionInfo.Where(T => T.UserId == userId && T.AuthCode == AuthCode).OrderBy(T => T.TransactionID).FirstOrDefault();
                                    objTransEntity.OpenSystemTrace = Convert.ToString(VerifiedByVisa.SystemTrace);
                                }
                                // Issuer and actual card type come from the stored row. The stored
                                // entry mode replaces ChipType only when it is non-empty.
                                objTransEntity.CardIssuer = transactionInfo.CardIssuer;
                                objTransEntity.ActualCardIssuer = transactionInfo.ActualCardIssuer;
                                objTransEntity.ActualCardType = transactionInfo.ActualCardType;

                                if (!string.IsNullOrEmpty(transactionInfo.CardEntryMode))
                                {
                                    objTransEntity.ChipType = transactionInfo.CardEntryMode;
                                }
                            }



                            break;

                        case MessageType.CreditRefundRequest:
                            // A credit refund always uses the refund processing code and acquirer
                            // reference two. A positive UserSystemTrace links it to a stored sale,
                            // and zero or less runs the refund-without-sale branch.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditRefund;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                            objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                            if (objTransEntity.UserSystemTrace > 0)
                            {
                                var transactionBeginForrefund = context.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime);
                                if (transactionBeginForrefund != null)
                                {

                                    var transactionInfoforrefund = transactionBeginForrefund.FirstOrDefault();
                                    TransactionResponse transactionResponsesforrefund = context.TransactionResponse.Where(p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                    // A linked refund takes its total, taxes, food amount, names,
                                    // email and cashback from the stored sale and response,
                                    // replacing the values built from the request.
                                    objTransEntity.AmountOfTransaction = transactionResponsesforrefund.AmountOfTransaction.ToString();
                                    objTransEntity.ServiceTaxPercent = transactionInfoforrefund.ServiceTaxPercent;
                                    objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoforrefund.MuncipalTax);
                                    objTransEntity.SalesTax = Convert.ToDouble(transactionInfoforrefund.SalesTax);
                                    objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoforrefund.ServiceTax);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfoforrefund.TransactionAmount));
                                    // SystemTrace becomes the linked sale's trace as plain text
                                    // without padding, so 42 is sent as "42" and not as a
                                    // six-character value. The retrieval reference number built
                                    // earlier from the padded trace is kept.
                                    objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString();
                                    objTransEntity.FirstName = transactionInfoforrefund.FirstName;
                                    objTransEntity.LastName = transactionInfoforrefund.LastName;
                                    objTransEntity.EMailId = transactionInfoforrefund.EMailId;
                                    objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.FoodTransactionAmount = transactionInfoforrefund.FoodTransactionAmount;

                                    //Non taxable for print on receipt in refund
                                    objTransEntity.CashbackAmount = Convert.ToDouble(transactionInfoforrefund.AdditionalAmount);

                                    // The stored ServerId is copied only when it is not null.
                                    if (!Object.Equals(transactionInfoforrefund.ServerId, null))
                                    {
                                        objTransEntity.ServerId = transactionInfoforrefund.ServerId;
                                    }

                                    TicketDetail ticketDetails = context.TicketDetail.Where(x => x.TransactionId == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                    if (!Object.Equals(ticketDetails, null))
                                    {
                                        objTransEntity.NonTaxable1 = ticketDetails.NonTaxable1;
                                        objTransEntity.NonTaxable2 = ticketDetails.NonTaxable2;
                                        objTransEntity.NonTaxable3 = ticketDetails.NonTaxable3;
                                        objTransEntity.NonTaxable4 = ticketDetails.NonTaxable4;
                                        objTransEntity.NonTaxable5 = ticketDetails.NonTaxable5;
                                        objTransEntity.NonTaxable1desc = ticketDetails.NonTaxable1desc;
                                        objTransEntity.NonTaxable2desc = ticketDetails.NonTaxable2desc;
                                        objTransEntity.NonTaxable3desc = ticketDetails.NonTaxable3desc;
                                        objTransEntity.NonTaxable4desc = ticketDetails.NonTaxable4desc;
                                        objTransEntity.NonTaxable5desc = ticketDetails.NonTaxable5desc;
                                    }
                                    // The stored PAN and expiry are decrypted only when present.
                                    // Otherwise the values from Track 2 or the keyed card remain.
                                    if (!string.IsNullOrEmpty(transactionInfoforrefund.AccountNumber))
                                    {
                                        objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfoforrefund.AccountNumber));
                                    }

                                    if (!string.IsNullOrEmpty(transactionInfoforrefund.CardExpiryDate))
                                    {
                                        objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfoforrefund.CardExpiryDate));
                                    }
                                    objTransEntity.CardIssuer = transactionInfoforrefund.CardIssuer;
                                    objTransEntity.ActualCardIssuer = transactionInfoforrefund.ActualCardIssuer;
                                    objTransEntity.ActualCardType = transactionInfoforrefund.ActualCardType;

                                    if (!string.IsNullOrEmpty(transactionInfoforrefund.CardEntryMode))
                                    {
                                        objTransEntity.ChipType = transactionInfoforrefund.CardEntryMode;
                                    }

                                    // OpenDate and OpenSystemTrace record the linked sale's date,
                                    // as month/day/year without leading zeros, and its trace.
                                    if (!string.IsNullOrEmpty(Convert.ToString(transactionInfoforrefund.TransactionDateTime)) || !string.IsNullOrEmpty(Convert.ToString(transactionInfoforrefund.SystemTrace)))
                                    {
                                        objTransEntity.OpenDate = Convert.ToString(string.Format("{0:M/d/yyyy}", transactionInfoforrefund.TransactionDateTime));
                                        objTransEntity.OpenSystemTrace = Convert.ToString(transactionInfoforrefund.SystemTrace);
                                    }
                                }
                            }
                            else
                            {
                                //Refund without sale
                                double salesTaxRefund = 0.00;
                                // In a refund without a linked sale, the request's StateTax value
                                // ends in SalesTax and its MunicipalTax value in MunicipalTax. The
                                // local names do not match the entity fields they feed.
                                double stateTaxRefund = 0.00;
                                double serviceTaxAmountRefund = 0.00;
                                Decimal serviceTaxPercentRefund = 0.00m;
                                if (objTransRequest.StateTax > 0)
                                {
                                    // ManualTaxType "A" treats the value as a ready amount. Any
                                    // other type passes it to CalculateTaxes with the request
                                    // amount. A tax of 5 with type "A" on 100 adds exactly 5.
                                    if (objTransRequest.ManualTaxType.Equals("A"))
                                    {
                                        stateTaxRefund = objTransRequest.StateTax;
                                    }
                                    else
                                    {
                                        stateTaxRefund = CalculateTaxes(objTransRequest.TransactionAmount, objTransRequest.StateTax);
                                    }
                                }


                                if (objTransRequest.MunicipalTax > 0)
                                {
                                    if (objTransRequest.ManualTaxType.Equals("A"))
                                    {
                                        salesTaxRefund = objTransRequest.MunicipalTax;
                                    }
                                    else
                                    {
                                        salesTaxRefund = CalculateTaxes(objTransRequest.TransactionAmount, objTransRequest.MunicipalTax);
                                    }
                                }

                                // Here service tax is charged only when the request gives a
                                // positive rate and AllowServiceTax. There is no fallback to the
                                // user's stored rate, unlike the sale path.
                                if (userModel.FirstOrDefault().IsServiceTax)
                                {
                                    if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
                                    {
                                        serviceTaxAmountRefund = CalculateTaxes(objTransRequest.TransactionAmount, objTransRequest.ServiceTax);
                                        serviceTaxPercentRefund = Convert.ToDecimal(objTransRequest.ServiceTax);
                                    }
                                }

                                objTransEntity.ServiceTaxPercent = serviceTaxPercentRefund;
                                objTransEntity.MunicipalTax = salesTaxRefund;
                                objTransEntity.SalesTax = stateTaxRefund;
                                objTransEntity.ServiceTaxAmount = serviceTaxAmountRefund;
                                // The total is the request amount plus the three refund taxes. For
                                // example, 100 plus 5 state, 2 municipal and 0 service gives
                                // "107". This replaces any total built earlier, cashback and
                                // non-taxable items included.
                                objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(stateTaxRefund + salesTaxRefund + serviceTaxAmountRefund + objTransRequest.TransactionAmount));
                                objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);
                            }
                            break;

                        case MessageType.ReferralSale:
                            // Request type 508 is a capture-only referral built from the request
                            // itself. Every other referral reloads the stored transaction for this
                            // user and UserSystemTrace.
                            if (objTransRequest.TalriVikRequesttype.Equals(508))
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCaptureOnly;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                                objTransEntity.AuthIdentificationResponse = objTransRequest.AuthCode;
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;

                                var userModelForNonTaxable = userModel.FirstOrDefault();
                                objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                                // RequestTransactionAmount takes the running total as it stands
                                // after the common block, so any taxes, non-taxable items or
                                // cashback already added count as the base here.
                                objTransEntity.RequestTransactionAmount = objTransEntity.AmountOfTransaction;
                                double requestTransactionAmount = string.IsNullOrEmpty(objTransEntity.AmountOfTransaction) ? 0.0 : Convert.ToDouble(objTransEntity.AmountOfTransaction);
                                // Taxes are recomputed here without the IsTaxCalculative check.
                                // They run only when the user has taxes enabled and the entity
                                // allows the tax lines. Otherwise SalesTax, MunicipalTax and
                                // ReducedStateTax keep their earlier values.
                                if (userModel.FirstOrDefault().IsTaxesEnables && objTransEntity.AllowLotoGeneration == true)
                                {
                                    //StateTax
                                    StateTaxModel state = ElvaDor.Utility.ReturnTax.GetStateTax(objTransRequest, userModelForNonTaxable, objTransRequest.TransactionAmount);
                                    objTransEntity.SalesTax = state.salesTaxAmount;

                                    //MunicipalTax
                                    MunicipalTaxModel municipal = ElvaDor.Utility.ReturnTax.GetMunicipalTax(objTransRequest, userModelForNonTaxable, objTransRequest.TransactionAmount);
                                    objTransEntity.MunicipalTax = municipal.MunicipalTaxAmount;
                                    objTransEntity.MunicipalTaxPercent = municipal.MunicipalTaxPercent;

                                    ReduceTaxModel reducedTax = ElvaDor.Utility.ReturnTax.GetReduceTax(objTransRequest, userModelForNonTaxable);
                                    objTransEntity.ReducedStateTax = Math.Round(Convert.ToDecimal(reducedTax.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                                    objTransEntity.ReducedStateTaxAmount = Math.Round(Convert.ToDecimal(reducedTax.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                                }

                                double serviceTaxAmount = 0.00;
                                decimal serviceTaxPercent = 0.000m;
                                if (userModel.FirstOrDefault().IsServiceTax)
                                {
                                    if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
                                    {
                                        // The service tax base is requestTransactionAmount, the
                                        // running total parsed above, not the original pre-tax
                                        // request amount.
                                        serviceTaxAmount = CalculateTaxes(requestTransactionAmount, objTransRequest.ServiceTax);
                                        serviceTaxPercent = Convert.ToDecimal(objTransRequest.ServiceTax);
                                    }
                                    else
                                    {
                                        serviceTaxAmount = CalculateTaxes(requestTransactionAmount, userModel.FirstOrDefault().ServiceTax);
                                        serviceTaxPercent = Convert.ToDecimal(userModel.FirstOrDefault().ServiceTax);
                                    }
                                }
                                objTransEntity.ServiceTaxAmount = serviceTaxAmount;
                                objTransEntity.ServiceTaxPercent = serviceTaxPercent;

                                objTransEntity.NonTaxable1 = objTransRequest.NonTaxable1;
                                objTransEntity.NonTaxable2 = objTransRequest.NonTaxable2;
                                objTransEntity.NonTaxable3 = objTransRequest.NonTaxable3;
                                objTransEntity.NonTaxable4 = objTransRequest.NonTaxable4;
                                objTransEntity.NonTaxable5 = objTransRequest.NonTaxable5;

                                objTransEntity.NonTaxable1desc = objTransRequest.NonTaxable1desc;
                                objTransEntity.NonTaxable2desc = objTransRequest.NonTaxable2desc;
                                objTransEntity.NonTaxable3desc = objTransRequest.NonTaxable3desc;
                                objTransEntity.NonTaxable4desc = objTransRequest.NonTaxable4desc;
                                objTransEntity.NonTaxable5desc = objTransRequest.NonTaxable5desc;

                                // The referral total adds the taxes, the five non-taxable items
                                // and the reduced state tax to the running total. For example, 100
                                // with 6 sales, 1 municipal, 2 service, 3 non-taxable and 0
                                // reduced gives "112".
                                objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.SalesTax +
                                    objTransEntity.MunicipalTax + objTransEntity.ServiceTaxAmount + objTransEntity.NonTaxable1 + objTransEntity.NonTaxable2 +
                                    objTransEntity.NonTaxable3 + objTransEntity.NonTaxable4 + objTransEntity.NonTaxable5 + Convert.ToDouble(objTransEntity.ReducedStateTax));

                                // Track 2 is parsed into PAN and expiry here, using the same split
                                // as earlier, and then cleared so only the PAN and expiry go out.
                                if (!string.IsNullOrEmpty(objTransEntity.Track2Data))
                                {
                                    string[] cardArray = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals);
                                    objTransEntity.PrimaryAccountNumber = Convert.ToString(cardArray[0]).Trim();
                                    objTransEntity.CardExpirationDate = Convert.ToString(cardArray[1]).Substring(0, 4);
                                }
                                objTransEntity.Track2Data = string.Empty;
                            }
                            else
                            {
                                // The stored referral path takes the retrieval reference number,
                                // amounts and taxes from the latest stored transaction, and the
                                // auth code from the request.
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCaptureOnly;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                                objTransEntity.AuthIdentificationResponse = objTransRequest.AuthCode;
                                var transactionBeginForReferral = context.TransactionInfo.Where(p => p.UserId.Equals(userId) && p.SystemTrace.Equals(objTransEntity.UserSystemTrace)).OrderByDescending(p => p.TransactionDateTime);
                                if (transactionBeginForReferral != null)
                                {
                                    var transactionInfoForReferral = transactionBeginForReferral.FirstOrDefault();
                                    TransactionResponse transactionResponsesForReferral = context.TransactionResponse.Where(p => p.TransactionID.Equals(transactionInfoForReferral.TransactionID)).FirstOrDefault();

                                    objTransEntity.RequestTransactionAmount = Convert.ToString(transactionInfoForReferral.TransactionAmount);
                                    objTransEntity.RetrievalRefNumber = Convert.ToString(transactionResponsesForReferral.RetrievalRefNo);
                                    objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                    objTransEntity.AmountOfTransaction = Convert.ToString(transactionResponsesForReferral.AmountOfTransaction);
                                    objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoForReferral.MuncipalTax);
                                    objTransEntity.SalesTax = Convert.ToDouble(transactionInfoForReferral.SalesTax);
                                    objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoForReferral.ReducedStateTax);
                                    objTransEntity.FoodTransactionAmount = transactionInfoForReferral.FoodTransactionAmount;
                                    objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoForReferral.ServiceTax);

                                    if (!string.IsNullOrEmpty(objTransEntity.Track2Data))
                                    {
                                        string[] cardArray = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals);
                                        objTransEntity.PrimaryAccountNumber = Convert.ToString(cardArray[0]).Trim();
                                        objTransEntity.CardExpirationDate = Convert.ToString(cardArray[1]).Substring(0, 4);
                                    }

                                    if (mccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                    {
                                        // Restaurant referrals add the request tip to the stored
                                        // total, so a stored 40 with a tip of 5 becomes "45". They
                                        // also decrypt the stored PAN and expiry.
                                        double tipAmount = Convert.ToDouble(objTransEntity.AmountOfTransaction) + Convert.ToDouble(objTransRequest.TipAmount);
                                        objTransEntity.AmountOfTransaction = Convert.ToString(tipAmount);
                                        objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoForReferral.MuncipalTax);
                                        objTransEntity.SalesTax = Convert.ToDouble(transactionInfoForReferral.SalesTax);

                                        objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfoForReferral.AccountNumber));
                                        objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfoForReferral.CardExpiryDate));

                                        // Stored condition and entry mode codes are copied only
                                        // when the stored condition code is non-empty. Otherwise
                                        // the codes worked out earlier stay.
                                        if (!string.IsNullOrEmpty(transactionResponsesForReferral.POSConditionCosde))
                                        {
                                            objTransEntity.PosConditionCode = Convert.ToString(transactionResponsesForReferral.POSConditionCosde);
                                            objTransEntity.PosEntryModePinCapability = Convert.ToString(transactionInfoForReferral.PosEntryPinCapabilityMode);
                                        }
                                        objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                                        objTransEntity.TipAmount = objTransRequest.TipAmount;
                                    }

                                    objTransEntity.Track2Data = string.Empty;
                                }
                            }
                            break;

                        case MessageType.DebitSale:
                            // The PIN block comes from the request, which holds the default PIN
                            // block when none was supplied. SMID is copied even when empty,
                            // replacing any value set above.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();

                            //Added for Stage 2 High Availability changes
                            objTransEntity.SMID = objTransRequest.SMID;

                            // A restaurant debit completion, RestSaleCompletion equal to 1,
                            // reloads the stored sale and sets the total to the stored amount plus
                            // the tip. Unlike the credit completion, it keeps acquirer reference
                            // one and the current card data.
                            if (mccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                            {
                                objTransEntity.RestSaleCompletion = objTransRequest.RestSaleCompletion;
                                if (!Object.Equals(objTransEntity.RestSaleCompletion, null))
                                {
                                    if (objTransEntity.RestSaleCompletion.Equals(1))
                                    {


                                        var transInfoForRestDBSale = context.TransactionInfo.Where(p => p.UserId.Equals(userId) && p.SystemTrace.Equals(objTransEntity.UserSystemTrace)).OrderByDescending(p => p.TransactionDateTime);
                                        if (transInfoForRestDBSale != null)
                                        {
                                            var transactionInfoForRestDBSale = transInfoForRestDBSale.FirstOrDefault();
                                            TransactionResponse transResForRestDBSale = context.TransactionResponse.Where(p => p.TransactionID.Equals(transactionInfoForRestDBSale.TransactionID)).FirstOrDefault();
                                            double restDbTotalAmount = Convert.ToDouble(transResForRestDBSale.AmountOfTransaction) + objTransRequest.TipAmount;
                                            objTransEntity.AmountOfTransaction = Convert.ToString(restDbTotalAmount);
                                            objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoForRestDBSale.MuncipalTax);
                                            objTransEntity.SalesTax = Convert.ToDouble(transactionInfoForRestDBSale.SalesTax);
                                            objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoForRestDBSale.ReducedStateTax);
                                            objTransEntity.FoodTransactionAmount = transactionInfoForRestDBSale.FoodTransactionAmount;
                                            objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoForRestDBSale.ServiceTax);

                                            objTransEntity.RequestTransactionAmount = Convert.ToString(transactionInfoForRestDBSale.TransactionAmount);

                                            objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                                            objTransEntity.TipAmount = objTransRequest.TipAmount;
                                        }
                                    }

                                }
                            }

                            break;

                        case MessageType.DebitCashBack:
                            // Debit cashback sends the cashback both as AdditionalAmount text and
                            // as CashbackAmount. The running total already includes it from the
                            // common block.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitCashBack;
                            objTransEntity.AdditionalAmount = Convert.ToString(objTransRequest.CashbackAmount);
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();

                            //Added for Stage 2 High Availability changes
                            objTransEntity.SMID = objTransRequest.SMID;
                            objTransEntity.CashbackAmount = objTransRequest.CashbackAmount;
                            break;

                        case MessageType.DebitReversalRequest:
                            var debitEntryMode = context.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime);
                            if (debitEntryMode != null)
                            {
                                var transactiondebitReversal = debitEntryMode.FirstOrDefault();
                                TransactionResponse transactionResponses = context.TransactionResponse.Where(p => p.TransactionID == transactiondebitReversal.TransactionID).FirstOrDefault();

                                // The stored sale fills the entity first. Then a new retrieval
                                // reference number is built from the current trace and terminal,
                                // unlike the credit reversal, which reuses the stored one.
                                objTransEntity = SetEntitiesForReversalRefund(objTransEntity, transactiondebitReversal, transactionResponses);
                                objTransEntity.RetrievalRefNumber = SetRetrievalRefNumber(retrievalRefNo, objTransEntity.SystemTrace, objTransEntity.TerminalId);
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                                objTransEntity.AmountOfTransaction = Convert.ToString(transactionResponses.AmountOfTransaction);
                                objTransEntity.MunicipalTax = Convert.ToDouble(transactiondebitReversal.MuncipalTax);
                                objTransEntity.SalesTax = Convert.ToDouble(transactiondebitReversal.SalesTax);
                                objTransEntity.ReducedStateTax = Convert.ToDecimal(transactiondebitReversal.ReducedStateTax);
                                objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactiondebitReversal.FoodTransactionAmount);
                                objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactiondebitReversal.ServiceTax);
                                objTransEntity.RequestTransactionAmount = Convert.ToString(transactionResponses.AmountOfTransaction);
                                // The reversal replaces Bit 48 with the reversal-reason data built
                                // by GetBit48dataForReversalreason(false). Auth and response codes
                                // are cleared.
                                objTransEntity.FDPrivateUsageData48 = GetBit48dataForReversalreason(false);
                                objTransEntity.AuthIdentificationResponse = string.Empty;
                                objTransEntity.ResponseCode = string.Empty;
                                // A debit reversal always sends the reversal default PIN block and
                                // SMID, whatever the request carried.
                                objTransEntity.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPinForreversal;
                                objTransEntity.SMID = ParadigmStaticValue.DefaultSMIDForreversal;
                                // A missing expiry is filled with the default expiry so the
                                // reversal still carries one, and Track 2 is cleared.
                                if (string.IsNullOrEmpty(objTransEntity.CardExpirationDate))
                                   objTransEntity.CardExpirationDate = ParadigmStaticValue.DefaultCardExpiryDate;
                                objTransEntity.Track2Data = string.Empty;



                            }

                            break;

                        case MessageType.DebitrefundRequest:
                            // A debit refund always gets the refund processing code and acquirer
                            // reference two. Only a positive UserSystemTrace loads the stored
                            // sale. There is no separate refund-without-sale branch, so otherwise
                            // the amounts from the common block stay.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitRefund;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                            if (objTransEntity.UserSystemTrace > 0)
                            {
                                var transactionBeginForrefund = context.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime);
                                if (transactionBeginForrefund != null)
                                {

                                    var transactionInfoforrefund = transactionBeginForrefund.FirstOrDefault();
                                    TransactionResponse transactionResponsesforrefund = context.TransactionResponse.Where(p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                    objTransEntity.AmountOfTransaction = transactionResponsesforrefund.AmountOfTransaction.ToString();
                                    objTransEntity.ServiceTaxPercent = transactionInfoforrefund.ServiceTaxPercent;
                                    objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoforrefund.MuncipalTax);
                                    objTransEntity.SalesTax = Convert.ToDouble(transactionInfoforrefund.SalesTax);
                                    objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoforrefund.ServiceTax);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfoforrefund.TransactionAmount));
                                    objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString();
                                    objTransEntity.FirstName = transactionInfoforrefund.FirstName;
                                    objTransEntity.LastName = transactionInfoforrefund.LastName;
                                    objTransEntity.EMailId = transactionInfoforrefund.EMailId;
                                    objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.FoodTransactionAmount = transactionInfoforrefund.FoodTransactionAmount;

                                    //Non taxable for print on receipt in refund
                                    objTransEntity.CashbackAmount = Convert.ToDouble(transactionInfoforrefund.AdditionalAmount);

                                    TicketDetail ticketDetails = context.TicketDetail.Where(x => x.TransactionId == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                    if (!Object.Equals(ticketDetails, null))
                                    {
                                        objTransEntity.NonTaxable1 = ticketDetails.NonTaxable1;
                                        objTransEntity.NonTaxable2 = ticketDetails.NonTaxable2;
                                        objTransEntity.NonTaxable3 = ticketDetails.NonTaxable3;
                                        objTransEntity.NonTaxable4 = ticketDetails.NonTaxable4;
                                        objTransEntity.NonTaxable5 = ticketDetails.NonTaxable5;
                                        objTransEntity.NonTaxable1desc = ticketDetails.NonTaxable1desc;
                                        objTransEntity.NonTaxable2desc = ticketDetails.NonTaxable2desc;
                                        objTransEntity.NonTaxable3desc = ticketDetails.NonTaxable3desc;
                                        objTransEntity.NonTaxable4desc = ticketDetails.NonTaxable4desc;
                                        objTransEntity.NonTaxable5desc = ticketDetails.NonTaxable5desc;
                                    }

                                    // Issuer and card type come from the stored sale. Unlike the
                                    // credit refund, the stored PAN, expiry and server ID are not
                                    // copied.
                                    objTransEntity.CardIssuer = transactionInfoforrefund.CardIssuer;
                                    objTransEntity.ActualCardIssuer = transactionInfoforrefund.ActualCardIssuer;
                                    objTransEntity.ActualCardType = transactionInfoforrefund.ActualCardType;

                                    if (!string.IsNullOrEmpty(transactionInfoforrefund.CardEntryMode))
                                    {
                                        objTransEntity.ChipType = transactionInfoforrefund.CardEntryMode;
                                    }

                                    if (!string.IsNullOrEmpty(Convert.ToString(transactionInfoforrefund.TransactionDateTime)) || !string.IsNullOrEmpty(Convert.ToString(transactionInfoforrefund.SystemTrace)))
                                    {
                                        objTransEntity.OpenDate = Convert.ToString(string.Format("{0:M/d/yyyy}", transactionInfoforrefund.TransactionDateTime));
                                        objTransEntity.OpenSystemTrace = Convert.ToString(transactionInfoforrefund.SystemTrace);
                                    }
                                }
                            }
                            break;


                        //ADDED FOR RECURRING

                        case MessageType.CreditInitialRecurring:

                            // Initial recurring for e-commerce merchants starts from mail/phone
                            // order defaults. Visa then switches to the e-commerce condition code.
                            // MC and Elvibex get the recurring condition and processing codes. DCI
                            // stays at mail/phone order, and any other issuer keeps the defaults.
                            if (objTransEntity.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom)) //For Ecom,Merchent,COntinuity
                            {
                                CardIssuer cardIssued = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                switch (cardIssued)
                                {
                                    case CardIssuer.Visa:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeECom;
                                        break;

                                    case CardIssuer.DCI:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                        break;
                                    case CardIssuer.MC:
                                    case CardIssuer.Elvibex:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                        objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                        break;
                                }

                            }

                            // Initial recurring for direct-marketing merchants sets no processing
                            // code by default. Only Visa, DCI, MC and Elvibex get one from the
                            // issuer switch, and any other issuer leaves ProcessingCode unset.
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing) //For DM,Membership
                            {
                                CardIssuer CardIssue = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                switch (CardIssue)
                                {
                                    case CardIssuer.Visa:
                                    case CardIssuer.DCI:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                        objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                        break;

                                    case CardIssuer.MC:
                                    case CardIssuer.Elvibex:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                        objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                        break;
                                }
                            }
                            break;

                        case MessageType.CreditBillRecurring:

                            // Bill recurring ignores the issuer. Both merchant categories send the
                            // recurring processing and condition codes and an empty Bit 48. Other
                            // categories get no changes.
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)  //For DM,Membership
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                objTransEntity.FDPrivateUsageData48 = string.Empty;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                            }
                            else if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForECom) //For Ecom,Merchent,COntinuity
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.FDPrivateUsageData48 = string.Empty;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                            }
                            break;


                        case MessageType.CreditInitialInstallment:

                            // In installment setup, MC and Elvibex get the recurring condition code
                            // but keep the credit-sale processing code, unlike initial recurring.
                            if (objTransEntity.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom)) //for Ecom,Tradition,iso
                            {
                                // DCI here keeps the mail/phone order code that was already set.
                                CardIssuer card_Issuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                switch (card_Issuer)
                                {
                                    case CardIssuer.Visa:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeECom;
                                        break;

                                    case CardIssuer.DCI:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                        break;

                                    case CardIssuer.MC:
                                    case CardIssuer.Elvibex:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                        break;
                                }
                            }

                            // For direct-marketing installment setup, only Visa and DCI set
                            // condition and processing codes. MC, Elvibex and any other issuer
                            // leave ProcessingCode unset.
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing) //for DM,CRM
                            {
                                CardIssuer card_Issued = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                switch (card_Issued)
                                {
                                    case CardIssuer.Visa:
                                    case CardIssuer.DCI:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                        objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                        break;
                                }
                            }
                            break;

                        case MessageType.CreditBillInstallment:

                            // Bill installment for e-commerce merchants always uses the recurring
                            // processing code, with the condition code picked by issuer. Only DCI
                            // also clears Bit 48.
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                            {
                                CardIssuer card_IssuerVal = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                switch (card_IssuerVal)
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
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                        break;
                                }
                            }


                            // Bill installment for direct-marketing merchants uses the recurring
                            // processing code for every issuer. Visa and DCI get mail/phone order,
                            // MC and Elvibex the recurring condition code, and other issuers keep
                            // the earlier code.
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)  //for  DM,CRM
                            {
                                CardIssuer card_IssuedVal = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;

                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                switch (card_IssuedVal)
                                {
                                    case CardIssuer.Visa:
                                    case CardIssuer.DCI:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                        break;
                                    case CardIssuer.MC:
                                    case CardIssuer.Elvibex:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                        break;
                                }
                            }
                            break;
                    }


                }

                // The end trace is written only on success. An exception skips it and goes
                // straight to the error log.
                GenericHandler.CreateFunctionEndTrace("SetEntities");
            }
            catch (Exception ex)
            {
                // Any failure is logged here and not rethrown, including a missing row, a short
                // ICC segment or a malformed Track 2. Fields set before the failure stay on the
                // entity.
                ErrorLogging.LogError(ex);
            }
            // The returned entity may be partly filled, so callers cannot tell success from
            // failure by its presence alone.
            return objTransEntity;
        }
    }
}
