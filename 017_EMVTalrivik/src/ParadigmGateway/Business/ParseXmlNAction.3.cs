/*
 * Turns one terminal transaction request into a filled ISO 8583 style message entity, reading
 * merchant setup and earlier transactions through one data context. The work runs in two passes. A
 * common pass copies request data, picks entry mode and terminal IDs by chip and card type, grows
 * the amount from the base through taxes, non-taxable items and cashback, parses chip tags and
 * fills facilitator fields. A switch on the message type then overrides codes, and for
 * completions, reversals, refunds and referrals it reloads figures from the newest stored
 * transaction matching the user and the request's trace. Later steps read fields set earlier, so
 * their order matters.
 */
using EMVTalrivik.Business;
using EMVTalrivik.Entities;
using log4net;
using ParadigmGateway.Business;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using ParadigmStaticValue = PelbeTo.Utility.ParadigmStaticValue;
using UserModel = EMVRetail.Business.UserModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using WCFGlobalBinAPI;
using ElvaDor.Utility;
namespace ParadigmGateway.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Builds the outgoing message entity for one terminal request. The merchant settings come
        /// from MCCInfo, GetUserDetails and TelnoTorInfo, all looked up by userId. The common fields
        /// are filled first, and then the switch on objMsgType overrides them per message type. Any
        /// exception is logged and swallowed, so a caller can get back a partly filled entity
        /// instead of an error.
        /// </summary>
        private static Iso8583TransactionEntities SetEntitiesForContactless(TransactionRequest objTransRequest, int userId, MessageType objMsgType)
        {
            #region StartFunction Trace
            // Builds the start-trace text from all three arguments, one per line, with the request
            // and the message type written through their ToString forms. The matching end trace
            // sits inside the try, so a run that throws logs a start trace and an error but no end
            // trace.
            var strFunctionInfo = new StringBuilder();
            strFunctionInfo.Append("objTransRequest : ");
            strFunctionInfo.Append(objTransRequest);
            strFunctionInfo.Append(Environment.NewLine);

            strFunctionInfo.Append("userId : ");
            strFunctionInfo.Append(userId);
            strFunctionInfo.Append(Environment.NewLine);

            strFunctionInfo.Append("objMsgType : ");
            strFunctionInfo.Append(objMsgType);
            strFunctionInfo.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace("SetEntitiesForContactless", strFunctionInfo.ToString());
            #endregion
            // Created before the try so the catch can still hand it back. Fields assigned before
            // an exception stay on the returned object, and a failure at the very first query
            // returns an entity with only its default values.
            var objTransEntity = new Iso8583TransactionEntities();
            try
            {
                // One data context serves every query in the method: the merchant lookups here
                // and, in the switch, the stored TransactionInfo, TransactionResponse and
                // TicketDetail rows. It is disposed when this block ends, before the end trace is
                // written.
                using (var dataContext = new EMVTicketParadigmDataContext())
                {
                    // SingleOrDefault expects at most one active MCC row per user. Two active rows
                    // make it throw, and the method then returns the still-empty entity through
                    // the catch. With no active row the result is null, and the next line throws
                    // the same way. The merchant type read here also decides every restaurant-only
                    // branch later on.
                    MCCInfo objMccInfo = dataContext.MCCInfo.Where(E => E.UserId == userId && E.IsActive == true).SingleOrDefault();
                    objTransEntity.MerchantTypeId = objMccInfo.MerchantTypeId;
                    // The issuer merchant and terminal IDs are copied as a pair. If either one is
                    // null or empty, neither is set and both keep the entity's defaults.
                    if (!string.IsNullOrEmpty(objTransRequest.USissuerMID) && !string.IsNullOrEmpty(objTransRequest.USissuerTID))
                    {
                        objTransEntity.USissuerMID = objTransRequest.USissuerMID;
                        objTransEntity.USissuerTID = objTransRequest.USissuerTID;
                    }
                    var reAUTH = objTransEntity.IsReAuthAllowed;  //Added to check MX request tag  
                    objTransEntity.IsReAuthAllowed = objTransRequest.IsReAuthAllowed;
                    List<UserModel> userEntity = new List<UserModel>();
                    // The list from GetUserDetails is stored on the entity as a whole, but only
                    // its first element feeds the fields below. The refund, referral and tax
                    // branches in the switch read that same first element again.
                    userEntity = GetUserDetails(userId, dataContext);
                    objTransEntity.UserModel = userEntity;
                    // FirstOrDefault gives null when the user has no TelnoTorInfo row. The
                    // facilitator block further down dereferences it without a check, so that case
                    // ends in the catch after most fields are already set.
                    TelnoTorInfo telnoTorInfo = dataContext.TelnoTorInfo.Where(x => x.UserID == userId).FirstOrDefault();
                    // Both start at zero. pstSystemTrace is filled inside the block below and
                    // reused by the debit reversal case to rebuild the retrieval reference, so if
                    // the user list is null that case passes zero.
                    var pstSystemTrace = default(int);
                    var systemTrace = 0;
                    // Everything from here to the switch runs only when the user list is not null.
                    // Without it, the entity reaches the switch with little more than the merchant
                    // type, the issuer IDs, the re-auth flag and the user list, and the switch
                    // cases then work from those defaults.
                    if (userEntity != null)
                    {
                        var objuserentity = userEntity.FirstOrDefault();
                        // The user's stored system trace is kept to six digits: any value above
                        // 999999 restarts at 1. So 1000000 becomes 1, while 999999 passes through
                        // unchanged. Values at or below zero are not touched here.
                        systemTrace = objuserentity.SystemTrace;
                        if (systemTrace > 999999) //Changed for EV2 REQ
                            systemTrace = 1;

                        // Padding on the left with ParadigmStaticValue.Zero gives a fixed
                        // six-character trace, so 42 becomes four Zero characters followed by 42.
                        // SetRetrievalRefNumber receives this padded text further down, and the
                        // refund cases later replace it with the unpadded request trace.
                        var systemTraceValue = systemTrace.ToString().PadLeft(6, ParadigmStaticValue.Zero);
                        // pstSystemTrace takes the user's RetrievalRefNo, not the system trace. It
                        // is the first input to SetRetrievalRefNumber, both in this block and in
                        // the debit reversal case.
                        pstSystemTrace = objuserentity.RetrievalRefNo;
                        objTransEntity.DeviceModel = objTransRequest.DeviceModel;
                        objTransEntity.DeviceSerialNo = objTransRequest.DeviceSerialNo;

                        // The chip data elements and the PIN flag are passed through from the
                        // request unchanged. Nothing here checks or reformats them.
                        objTransEntity.AID = objTransRequest.AID;
                        objTransEntity.APPLabel = objTransRequest.APPLabel;
                        objTransEntity.IAD = objTransRequest.IAD;
                        objTransEntity.TVR = objTransRequest.TVR;
                        objTransEntity.TSI = objTransRequest.TSI;
                        objTransEntity.PinFlag = objTransRequest.PinFlag;

                        objTransEntity.RequestType = Convert.ToString(objTransRequest.RequestType);
                        objTransEntity.TransactionCardType = Convert.ToString(objTransRequest.TransactionCardType);

                        objTransEntity.TalriVikRequesttype = objTransRequest.TalriVikRequesttype;
                        // Bit 48 data is built once from the request here. Later steps may replace
                        // it: the debit reversal case swaps in reversal-reason data, and the bill
                        // recurring and bill installment cases can empty it.
                        objTransEntity.FDPrivateUsageData48 = GetBit48data(objTransRequest);
                        objTransEntity.RequestMessageType = objMsgType.ToString();
                        // AmountOfTransaction starts as the plain request amount in text form and
                        // then grows in stages: taxes, service tax, non-taxable items and finally
                        // cashback are added further down. RequestTransactionAmount keeps the
                        // original figure unless the auto-tax path or a switch case overwrites it.
                        objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);
                        if (objMsgType.Equals(MessageType.CreditCashback) || objMsgType.Equals(MessageType.DebitCashBack))
                            objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount);
                        else
                            objTransEntity.AmountOfTransaction = objTransRequest.TransactionAmount.ToString();

                        // The transmission date-time and the local transaction date are both
                        // formatted from this one UTC instant, so they always describe the same
                        // moment. The local transmission time two lines below reads the machine's
                        // local clock instead.
                        var trasmissionDateTime = DateTime.UtcNow;
                        objTransEntity.TransmissionDateTime = trasmissionDateTime.ToString(ParadigmStaticValue.DateTimeFormatMMddHHmmss);
                        objTransEntity.SystemTrace = systemTraceValue;
                        objTransEntity.TimeLocalTransmission = DateTime.Now.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                        objTransEntity.DateLocalTrans = trasmissionDateTime.ToString(ParadigmStaticValue.DateFormatMMdd);
                        objTransEntity.MerchantCategoryCode = Convert.ToString(objuserentity.MerchantCategoryCode);
                        // Every request starts with this default condition code. The keyed and
                        // swiped branches below can replace it for AVS or CVV checks, and the
                        // recurring and installment cases in the switch replace it per card
                        // issuer.
                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCode;
                        // The request's card type is matched case-insensitively against the enum
                        // names, so 'CREDIT', 'credit' and 'Credit' all map to CardType.Credit. A
                        // value that matches none of the three leaves the entity's CardType at its
                        // default. Because ToLower is called on it, a null card type throws here
                        // and ends in the catch.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                        {
                            objTransEntity.CardType = CardType.Credit;
                        }
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                        {
                            objTransEntity.CardType = CardType.Debit;
                        }
                        if (objTransRequest.CardType.ToLower().Equals(CardType.EBT.ToString().ToLower()))
                        {
                            objTransEntity.CardType = CardType.EBT;
                        }
                        // Entry mode and card data depend on ChipType and ChipInfo. 'emvctls' with
                        // chip data takes the tracks and the EMV contactless capability.
                        // 'chip_fallback' without chip data and every 'msrctls' request go to the
                        // next branch. A request with neither chip data nor chip type is treated
                        // as keyed or swiped. Any other combination, such as a ChipType of 'chip',
                        // sets no entry mode here.
                        if (!string.IsNullOrEmpty(objTransRequest.ChipInfo) && objTransRequest.ChipType == "emvctls")
                        {
                            objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForEMVContactless;
                            objTransEntity.Track2Data = objTransRequest.Track2Data;
                            objTransEntity.Track1Data = objTransRequest.Track1Data;
                        }
                        else if ((string.IsNullOrEmpty(objTransRequest.ChipInfo) && objTransRequest.ChipType == "chip_fallback") || objTransRequest.ChipType == "msrctls")
                        {
                            // A keyed card number wins over track data here: the number, expiry
                            // and CVV are taken and the manual entry capability is set.
                            // GetCardIssuer is handed the entity only after PrimaryAccountNumber
                            // has been assigned on it.
                            if (!string.IsNullOrEmpty(objTransRequest.CardNumber))
                            {
                                objTransEntity.PrimaryAccountNumber = objTransRequest.CardNumber;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManual;
                                objTransEntity.CardExpirationDate = objTransRequest.ExpiryDate;
                                objTransEntity.CVVCode = objTransRequest.CardCVV;
                                var cardIssuerName = ParadigmGateway.Utility.GenericHandler.GetCardIssuer(objTransEntity);
                                double cardAmount = 0;
                                // cardAmount is parsed from AmountOfTransaction, which at this
                                // point still holds the bare request amount, before any tax,
                                // non-taxable item or cashback is added. It stays 0 when that text
                                // is empty.
                                if (!string.IsNullOrEmpty(objTransEntity.AmountOfTransaction)) cardAmount = Convert.ToDouble(objTransEntity.AmountOfTransaction);
                                // With both ZIP and street given, a Visa card gets the Visa AVS
                                // condition code. Any amount of zero or less then switches the
                                // code to the AVS-check value whatever the issuer, because the
                                // second test runs after the first. Examples: a Visa request for 0
                                // ends with PosConditionCodeAVSCheck, a Visa request for 25 keeps
                                // the Visa AVS code, and a non-Visa request for 25 keeps the
                                // default.
                                if (!string.IsNullOrEmpty(objTransRequest.ZipCode) && !string.IsNullOrEmpty(objTransRequest.StreetAddress))
                                {
                                    if (cardIssuerName == CardIssuer.Visa) objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeVisaAvs;
                                    if (cardAmount <= 0) objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeAVSCheck;
                                }
                                else if (!string.IsNullOrEmpty(objTransRequest.CardCVV) && string.IsNullOrEmpty(objTransRequest.ZipCode) && string.IsNullOrEmpty(objTransRequest.StreetAddress))
                                {
                                    if (cardAmount <= 0) objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeCVV;
                                }
                            }
                            else if(objTransRequest.ChipType == "chip_fallback")
                            {
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForChipFallback;
                                objTransEntity.Track2Data = objTransRequest.Track2Data;
                                objTransEntity.Track1Data = objTransRequest.Track1Data;
                            }
                            else if(objTransRequest.ChipType == "msrctls") {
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
                            if (!string.IsNullOrEmpty(objTransRequest.CardNumber))
                            {
                                objTransEntity.PrimaryAccountNumber = objTransRequest.CardNumber;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManual;
                                objTransEntity.CardExpirationDate = objTransRequest.ExpiryDate;
                                objTransEntity.CVVCode = objTransRequest.CardCVV;
                            }
                            else
                            {
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForSwiped;
                                objTransEntity.Track2Data = objTransRequest.Track2Data;
                                objTransEntity.Track1Data = objTransRequest.Track1Data;
                                var cardIssuerName = ParadigmGateway.Utility.GenericHandler.GetCardIssuer(objTransEntity);
                                double cardAmount = 0;
                                if (!string.IsNullOrEmpty(objTransEntity.AmountOfTransaction)) cardAmount = Convert.ToDouble(objTransEntity.AmountOfTransaction);
                                if (!string.IsNullOrEmpty(objTransRequest.ZipCode) && !string.IsNullOrEmpty(objTransRequest.StreetAddress))
                                {
                                    if (cardIssuerName == CardIssuer.Visa) objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeVisaAvs;
                                    if (cardAmount <= 0) objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeAVSCheck;
                                }
                                else if (!string.IsNullOrEmpty(objTransRequest.CardCVV) && string.IsNullOrEmpty(objTransRequest.ZipCode) && string.IsNullOrEmpty(objTransRequest.StreetAddress))
                                {
                                    if (cardAmount <= 0) objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeCVV;
                                }
                            }

                        }

                        // Terminal and merchant IDs follow the card type: credit and an empty card
                        // type use the credit IDs, debit uses the debit IDs, and EBT sets neither.
                        // The merchant ZIP falls back to '1' when empty and is stretched to nine
                        // characters with ParadigmStaticValue.Zero. Credit adds the padding on the
                        // right, so a five-digit ZIP comes first. Debit adds it on the left, so
                        // the ZIP ends the string.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                        {
                            objTransEntity.TerminalId = objuserentity.CreditTerminalID;
                            objTransEntity.MerchantId = objuserentity.CreditMerchantID;
                            var zipCode = string.IsNullOrEmpty(Convert.ToString(objuserentity.MerchantZipCode)) ? "1" : Convert.ToString(objuserentity.MerchantZipCode);
                            objTransEntity.MerchantZipCode = zipCode.PadRight(9, ParadigmStaticValue.Zero);
                        }

                        if (objTransRequest.CardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                        {
                            objTransEntity.TerminalId = objuserentity.DebitTerminalID;
                            objTransEntity.MerchantId = objuserentity.DebitMerchantID;
                            var zipCode = string.IsNullOrEmpty(Convert.ToString(objuserentity.MerchantZipCode)) ? "1" : Convert.ToString(objuserentity.MerchantZipCode);
                            objTransEntity.MerchantZipCode = zipCode.PadLeft(9, ParadigmStaticValue.Zero);
                        }

                        if (string.IsNullOrEmpty(objTransRequest.CardType))
                        {
                            objTransEntity.TerminalId = objuserentity.CreditTerminalID;
                            objTransEntity.MerchantId = objuserentity.CreditMerchantID;
                            var zipCode = string.IsNullOrEmpty(Convert.ToString(objuserentity.MerchantZipCode)) ? "1" : Convert.ToString(objuserentity.MerchantZipCode);
                            objTransEntity.MerchantZipCode = zipCode.PadRight(9, ParadigmStaticValue.Zero);
                        }

                        // Only restaurant merchants get AdditionalPosData here, because the inner
                        // if-else belongs wholly to the outer if. A request without a chip type
                        // gets the plain value, and any chip type gets the EMV value. The debit
                        // sale case later sets the EMV value for every merchant type when a chip
                        // type is present.
                        if (objMccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                            if (string.IsNullOrEmpty(objTransRequest.ChipType))
                            {
                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;
                            }
                            else {
                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossDataForEMV;
                            }
                        objTransEntity.NetworkInternationId = ParadigmStaticValue.NetworkInternationId;
                        // Built after TerminalId is set, because the terminal ID is one of its
                        // inputs, together with the user's stored reference and the padded system
                        // trace. Moved above the card-type blocks, it would get an unset terminal
                        // ID. OrderNumber then copies the result, and several switch cases replace
                        // both with a stored value.
                        objTransEntity.RetrievalRefNumber = SetRetrievalRefNumber(pstSystemTrace, objTransEntity.SystemTrace, objTransEntity.TerminalId);

                        // UserSystemTrace is the key the switch uses to find the earlier
                        // transaction for restaurant completions, reversals, refunds and stored
                        // referrals. Each lookup picks the newest TransactionInfo row for this
                        // user with that trace.
                        objTransEntity.UserSystemTrace = objTransRequest.UserSystemTrace;
                        objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                        objTransEntity.CustomerNumber = objuserentity.CustomerNumber;
                        objTransEntity.EcomURL = objuserentity.EcomUrl;
                        objTransEntity.LaneNumber = Convert.ToString(objuserentity.LaneNumber);
                        objTransEntity.SellerID = Convert.ToString(objuserentity.SellerID); //Added for EV2 REQ
                        objTransEntity.InvoiceNumber = objTransRequest.InvoiceNumber;
                        objTransEntity.FirstName = objTransRequest.FirstName;
                        objTransEntity.LastName = objTransRequest.LastName;
                        objTransEntity.EMailId = objTransRequest.EMailId;
                        objTransEntity.Description = objTransRequest.Description;
                        objTransEntity.CompanyName = objTransRequest.CompanyName;
                        // The tax tests below read AllowLotoGeneration from the entity, so this
                        // copy must stay ahead of them.
                        objTransEntity.AllowLotoGeneration = objTransRequest.AllowLotoGeneration;
                        // amount is the pre-tax base: 0 for empty text, otherwise the parsed
                        // request amount. Service tax is calculated on it, and the manual-tax
                        // total further down is rebuilt from it rather than from the current
                        // AmountOfTransaction.
                        var amount = string.IsNullOrEmpty(objTransEntity.AmountOfTransaction) ? 0 : Convert.ToDouble(objTransEntity.AmountOfTransaction);
                        double salesTax = 0, municipalTax = 0;
                        decimal stateTaxPer = 0.000M, muniTaxPer = 0.000M;
                        objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                        // State, municipal and reduced state taxes are looked up only when the
                        // merchant has taxes enabled, IsTaxCalculative accepts the message type,
                        // and both the request and the merchant allow loto generation. If any of
                        // these fails, the tax fields keep their defaults and add nothing to the
                        // total below.
                        if ((objuserentity.IsTaxesEnables == true) && IsTaxCalculative(objMsgType) && (objTransEntity.AllowLotoGeneration == true) && (objuserentity.IsAllowLotoGeneration == true))
                        {
                            var stateTaxValue = ElvaDor.Utility.ReturnTax.GetStateTax(objTransRequest, objuserentity, objTransRequest.TransactionAmount);
                            salesTax = stateTaxValue.salesTaxAmount;
                            stateTaxPer = stateTaxValue.stateTaxPercent;
                            var municipalTaxValue = ElvaDor.Utility.ReturnTax.GetMunicipalTax(objTransRequest, objuserentity, objTransRequest.TransactionAmount);
                            municipalTax = municipalTaxValue.MunicipalTaxAmount;
                            muniTaxPer = municipalTaxValue.MunicipalTaxPercent;
                            var reduceTaxvalue = ElvaDor.Utility.ReturnTax.GetReduceTax(objTransRequest, objuserentity);
                            // The reduced tax is rounded to two places, with halves going away
                            // from zero, so 0.125 becomes 0.13 and -0.125 becomes -0.13. Both
                            // request fields get the same value. The assignment changes the
                            // caller's request object, not only this entity.
                            objTransRequest.ReducedStateTax = Math.Round(Convert.ToDecimal(reduceTaxvalue.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                            objTransRequest.ReducedStateTaxAmount = Math.Round(Convert.ToDecimal(reduceTaxvalue.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                            objTransEntity.MunicipalTax = municipalTax;
                            objTransEntity.SalesTax = salesTax;
                            objTransEntity.StateTaxPercent = stateTaxPer;
                            objTransEntity.MunicipalTaxPercent = muniTaxPer;
                            objTransEntity.ReducedStateTax = objTransRequest.ReducedStateTax;
                            objTransEntity.ReducedStateTaxAmount = objTransRequest.ReducedStateTaxAmount;
                        }
                        // Service tax applies when the merchant enables it and the message type is
                        // taxable. The request's own rate is used only when it is above zero and
                        // the request allows it; otherwise the merchant's stored rate is used. The
                        // amount and percent are written in every case, as 0 when service tax is
                        // off.
                        var serviceTax = 0.00;
                        var serviceTaxPer = 0.000M;
                        if (objuserentity.IsServiceTax && IsTaxCalculative(objMsgType))
                        {
                            if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
                            {
                                serviceTax = CalculateTaxes(amount, objTransRequest.ServiceTax);
                                serviceTaxPer = Convert.ToDecimal(objTransRequest.ServiceTax);
                            }
                            else
                            {
                                serviceTax = CalculateTaxes(amount, objuserentity.ServiceTax);
                                serviceTaxPer = Convert.ToDecimal(objuserentity.ServiceTax);
                            }
                        }
                        objTransEntity.ServiceTaxAmount = serviceTax;
                        objTransEntity.ServiceTaxPercent = serviceTaxPer;

                        // A null auto-calculate setting counts as false. The flag chooses between
                        // two ways of totalling: the auto path just below takes every figure from
                        // a helper, and the manual additions after it run only when the flag is
                        // false.
                        var isTaxAutoCalculate = objuserentity.IsTaxAutoCalculate == null ? false : objuserentity.IsTaxAutoCalculate;
                        if ((isTaxAutoCalculate == true) && (objTransEntity.AllowLotoGeneration == true) && (objuserentity.IsAllowLotoGeneration == true))
                        {
                            // The helper is chosen by two facts: whether the merchant charges
                            // service tax (if not, 0.0 is passed as the service rate) and how the
                            // food amount relates to the total. Example: a total of 20 with food 0
                            // uses the non-food helper; food 20 uses the food-only helper because
                            // 20 minus 20 is 0; food 5 uses the mixed helper.
                            double[] taxValueArray = new double[6];

                            if (!objuserentity.IsServiceTax)
                            {
                                if (objTransRequest.FoodTransactionAmount == 0.0M)
                                {
                                    taxValueArray = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0.0, objuserentity.MunicipalTaxs, objuserentity.SaleTax, objTransRequest.TransactionAmount);
                                }
                                else if ((objTransRequest.TransactionAmount - Convert.ToDouble(objTransRequest.FoodTransactionAmount)) == 0)
                                {
                                    taxValueArray = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0.0, (objuserentity.MunicipalTaxs), Convert.ToDouble(objuserentity.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                }
                                else
                                {
                                    taxValueArray = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0.0, objuserentity.MunicipalTaxs, objuserentity.SaleTax, objTransRequest.TransactionAmount, Convert.ToDouble(objuserentity.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                }
                            }
                            else
                            {
                                if (objTransRequest.FoodTransactionAmount == 0.0M)
                                {
                                    taxValueArray = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(objuserentity.ServiceTax, objuserentity.MunicipalTaxs, objuserentity.SaleTax, objTransRequest.TransactionAmount);
                                }
                                else if ((objTransRequest.TransactionAmount - Convert.ToDouble(objTransRequest.FoodTransactionAmount)) == 0)
                                {
                                    taxValueArray = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(objuserentity.ServiceTax, (objuserentity.MunicipalTaxs), Convert.ToDouble(objuserentity.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                }
                                else
                                {
                                    taxValueArray = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(objuserentity.ServiceTax, objuserentity.MunicipalTaxs, objuserentity.SaleTax, objTransRequest.TransactionAmount, Convert.ToDouble(objuserentity.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                }
                            }

                            objTransEntity.SalesTax = taxValueArray[0];  // for sale tax
                            objTransEntity.MunicipalTax = taxValueArray[1];  // for municipal tax
                            objTransEntity.ServiceTaxAmount = taxValueArray[2]; // for Service tax
                            // A reduced tax result of exactly 0.0 is stored as 0.0M directly, and
                            // any other value goes through Convert.ToDecimal. ReducedStateTax and
                            // ReducedStateTaxAmount always end up equal on this path.
                            objTransEntity.ReducedStateTax = taxValueArray[3] == 0.0 ? 0.0M : Convert.ToDecimal(taxValueArray[3]); // for Reduced state tax
                            objTransEntity.ReducedStateTaxAmount = taxValueArray[3] == 0.0 ? 0.0M : Convert.ToDecimal(taxValueArray[3]); // for Reduced state tax
                            // Index 4 of the helper result becomes the request amount recorded on
                            // the entity.
                            objTransEntity.RequestTransactionAmount = Convert.ToString(taxValueArray[4]);                         
                            objTransEntity.FoodTransactionAmount = Convert.ToDecimal(taxValueArray[5]); // For Food Transaction Amount
                            // AmountOfTransaction is reset to the raw request amount, discarding
                            // the total built so far. The manual tax and service tax additions
                            // below are skipped on this path, so only non-taxable items and
                            // cashback are added after this.
                            objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount);
                        }
                        // Manual totalling. With taxes enabled, a taxable message type and loto
                        // generation allowed on the request, the total becomes the pre-tax base
                        // plus municipal, sales and reduced state tax. Example: base 100,
                        // municipal 1.5, sales 6 and reduced 0 give '107.5'. Whatever
                        // AmountOfTransaction held before is replaced, not added to.
                        if ((objuserentity.IsTaxesEnables == true) && (IsTaxCalculative(objMsgType) == true) && (objTransEntity.AllowLotoGeneration == true))
                        {
                            if ((isTaxAutoCalculate == false))
                            {
                                objTransEntity.AmountOfTransaction = Convert.ToString(amount + objTransEntity.MunicipalTax +
                                 objTransEntity.SalesTax + Convert.ToDouble(objTransEntity.ReducedStateTax));
                            }
                        }
                        // Service tax is added on top of the total as it stands now, whether or
                        // not the tax step above ran. Continuing the example, a service tax of 2
                        // turns '107.5' into '109.5'; with taxes off, a base of 100 becomes '102'.
                        if ((objuserentity.IsServiceTax == true) && (isTaxAutoCalculate == false))
                        {
                            objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.ServiceTaxAmount);
                        }
                     
                        // For request types 501, 502 and 503, the five non-taxable items and their
                        // descriptions are copied from the request. Other types leave them at
                        // their defaults unless a switch case loads them from a stored ticket.
                        if (objTransRequest.TalriVikRequesttype.Equals(501) || objTransRequest.TalriVikRequesttype.Equals(502)
                           || objTransRequest.TalriVikRequesttype.Equals(503))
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
                            // The items are added to the total when RestSaleCompletion on the
                            // entity equals 0 or the type is 502. Example: a total of '50' with
                            // items 2, 3, 0, 0 and 0 becomes '55'.
                            if (objTransEntity.RestSaleCompletion.Equals(0) || (objTransRequest.TalriVikRequesttype.Equals(502))) //Captureonly
                            {
                                objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.NonTaxable1 + objTransEntity.NonTaxable2 + objTransEntity.NonTaxable3 + objTransEntity.NonTaxable4 + objTransEntity.NonTaxable5);
                            }
                        }
                        // Cashback is added last, for every message type that reaches this block,
                        // so a total of '55' with cashback 20 becomes '75'. The debit cashback
                        // case later also records the cashback on its own, but the total already
                        // contains it.
                        objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransRequest.CashbackAmount);
                        if (!string.IsNullOrEmpty(objTransRequest.ActualCardType))
                        {
                            objTransEntity.ActualCardType = objTransRequest.ActualCardType;
                        }
                        // ICCData and ChipType are copied as sent. The chip parsing below reads
                        // the entity's copy, and the restaurant completion, reversal and refund
                        // cases may replace both with stored values.
                        objTransEntity.ICCData = objTransRequest.ChipInfo;
                        objTransEntity.ChipType = objTransRequest.ChipType;
                        // Track 2 data overrides a keyed number. The text before the first
                        // ParadigmStaticValue.split_equals separator, trimmed, becomes the PAN,
                        // and the first four characters of the next segment become the expiry.
                        // Track data with no separator, or with fewer than four characters after
                        // it, throws and ends in the catch with the fields set so far.
                        if (!string.IsNullOrEmpty(objTransRequest.Track2Data))
                        {
                            String[] track2Tokens = objTransRequest.Track2Data.Split(ParadigmStaticValue.split_equals);
                            objTransEntity.PrimaryAccountNumber = Convert.ToString(track2Tokens[0]).Trim();
                            objTransEntity.CardExpirationDate = Convert.ToString(track2Tokens[1]).Substring(0, 4);
                        }
                        // A request PIN block is used when present. A debit request without one
                        // gets ParadigmStaticValue.DefaultEncryptedPIN on both the entity and the
                        // request. The debit sale and debit cashback cases later copy EncryptedPIN
                        // from the request, so they receive this default too. The comparison uses
                        // ToLower against 'debit', so any casing matches.
                        if (!string.IsNullOrEmpty(objTransRequest.EncryptedPIN))
                        {
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                        }
                        else if (objTransRequest.CardType.ToLower() == "debit") //Added for DEBITCARD
                        {
                            objTransEntity.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPIN;
                            objTransRequest.EncryptedPIN = ParadigmStaticValue.DefaultEncryptedPIN;
                        }
                        if (!string.IsNullOrEmpty(objTransRequest.SMID))
                        {
                            objTransEntity.SMID = objTransRequest.SMID;
                        }

                        // Chip data is searched by tag text with Regex.Split, and only the piece
                        // after the first occurrence of each tag is used. For the sequence number,
                        // the two characters after the tag are skipped as a length, the next two
                        // are kept, and they are padded on the left to four with
                        // ParadigmStaticValue.Zero. Example: '...5f340101...' keeps '01'. A
                        // missing tag gives an empty string. This tag search and the currency one
                        // are case-sensitive.
                        if (!string.IsNullOrEmpty(objTransEntity.ICCData))
                        {
                            var ccc034Values = System.Text.RegularExpressions.Regex.Split(objTransEntity.ICCData, "5f34");
                            if (ccc034Values.Length > 1)
                            {
                                var ccc034 = ccc034Values[1].Substring(2, 2);
                                objTransEntity.CardSequenceNumber = ccc034.PadLeft(4, ParadigmStaticValue.Zero);
                            }
                            else
                                objTransEntity.CardSequenceNumber = "";

                            // The currency code is the four characters after the tag's
                            // two-character length, so '5f2a02abcd' gives 'abcd'. Too few
                            // characters after the tag make Substring throw, which ends the method
                            // in the catch.
                            var ccc02aValues = System.Text.RegularExpressions.Regex.Split(objTransEntity.ICCData, "5f2a");
                            if (ccc02aValues.Length > 1)
                            {
                                objTransEntity.TransactionCurrencyCode = ccc02aValues[1].Substring(2, 4);
                            }
                            else
                            {
                                objTransEntity.TransactionCurrencyCode = "";
                            }
                            // The name tag is matched without regard to case. Its first two
                            // characters are a hex byte count, so '0a' means 10 bytes, or 20 hex
                            // characters, which ConvertHexToAscii turns into text. 'LAST/FIRST' is
                            // split at the slash: LastName gets the part before it and FirstName
                            // the part after, both trimmed. A name without a slash becomes
                            // FirstName, and LastName keeps the request value. A missing tag
                            // empties both, overwriting the request's names.
                            var ccc020Values = System.Text.RegularExpressions.Regex.Split(objTransEntity.ICCData, "5f20", RegexOptions.IgnoreCase);
                            if (ccc020Values.Length > 1)
                            {
                                var ccc020Length = ccc020Values[1].Substring(0, 2);
                                int nameLength = Convert.ToInt32(ccc020Length, 16);
                                var getName = ccc020Values[1].Substring(2, nameLength * 2);
                                var getOutputName = ParadigmGateway.Utility.GenericHandler.ConvertHexToAscii(getName);
                                if (getOutputName.Contains("/"))
                                {
                                    var getFNameLName = System.Text.RegularExpressions.Regex.Split(getOutputName, "/", RegexOptions.IgnoreCase);
                                    objTransEntity.FirstName = getFNameLName[1].Trim();
                                    objTransEntity.LastName = getFNameLName[0].Trim();
                                }
                                else
                                {
                                    objTransEntity.FirstName = getOutputName;
                                }
                            }
                            else {
                                objTransEntity.FirstName = "";
                                objTransEntity.LastName = "";
                            }
                        }

                        // The facilitator merchant name is sized for a 'PAR*' prefix. When the
                        // prefixed text is longer than 30, which means a name longer than 26
                        // characters, only the first 21 characters are kept. Example: a
                        // 28-character name gives 32 prefixed characters, so 21 are kept; a
                        // 26-character name fits exactly and stays whole. The prefix itself is not
                        // stored. Every value is upper-cased.
                        string pfac_MerchantName = "PAR*" + telnoTorInfo.MerchantName;
                        objTransEntity.PFAC_MerchantName = pfac_MerchantName.Length > 30 ? telnoTorInfo.MerchantName.Substring(0, 21).ToUpper() : telnoTorInfo.MerchantName.ToUpper(); //Added for PFAC_ID
                        // The plain merchant name is cut at 30 characters and the city at 20;
                        // shorter values pass through upper-cased. The state is set only when
                        // present, so an empty state leaves PFAC_State unset.
                        objTransEntity.MerchantName = telnoTorInfo.MerchantName.Length > 30 ? telnoTorInfo.MerchantName.Substring(0, 30).ToUpper() : telnoTorInfo.MerchantName.ToUpper(); //Added for PFAC_ID
                        objTransEntity.PFAC_City = telnoTorInfo.MerchantCity.Length > 20 ? telnoTorInfo.MerchantCity.Substring(0, 20).ToUpper() : telnoTorInfo.MerchantCity.ToUpper(); //Added for PFAC_ID
                        if (!string.IsNullOrEmpty(telnoTorInfo.MerchantState))
                            objTransEntity.PFAC_State = telnoTorInfo.MerchantState.ToUpper(); //Added for PFAC_ID
                        // A country code of exactly 'USVI' is reported as 'USA' for both the
                        // region and the facilitator country, and every other code is upper-cased
                        // as it is. The comparison is case-sensitive, so 'usvi' becomes 'USVI'.
                        objTransEntity.MerchantRegion = objuserentity.CountryCode == "USVI" ? "USA" : objuserentity.CountryCode.ToUpper(); //Added for PFAC_ID
                        objTransEntity.PFAC_CountryCode = objuserentity.CountryCode == "USVI" ? "USA" : objuserentity.CountryCode.ToUpper(); //Added for PFAC_ID
                        objTransEntity.MerchantEmail = objuserentity.EmailId; //Added for PFAC_ID
                        // A 20-character user merchant ID is cut down to 15 characters: zero-based
                        // positions 3 to 12 followed by positions 15 to 19. So
                        // 'AAABBBBBBBBBBCCDDDDD' gives 'BBBBBBBBBBDDDDD'. IDs of any other length
                        // are used whole, and an empty ID leaves SubMerchantId unset.
                        if (!string.IsNullOrEmpty(objuserentity.UserMerchantID))
                        {
                            if (objuserentity.UserMerchantID.Length == 20)
                                objTransEntity.SubMerchantId = objuserentity.UserMerchantID.Substring(3, 10) + objuserentity.UserMerchantID.Substring(15, 5); //Added for PFAC_ID
                            else
                                objTransEntity.SubMerchantId = objuserentity.UserMerchantID;
                        }
                        objTransEntity.ElvibexSellerId = telnoTorInfo.ELVIBEX_Seller_ID;
                        objTransEntity.MerchantPhone = objuserentity.PhoneNumber;//Added for PFAC_ID
                        objTransEntity.PFAC_SENumber = telnoTorInfo.Merchant_SE_Number;//Added for PFAC_ID
                        objTransEntity.IsPFACEnabled = objuserentity.IsPFACId; //Added for PFAC_ID 
                        objTransEntity.VISAMVV = objuserentity.VISAMVV;
                        objTransEntity.MasterCardAssignedID = objuserentity.MasterCardAssignedID;
                        // Street address, ZIP and bit 43 are added only for credit and debit sales
                        // and refunds from a facilitator-enabled merchant. GetBit43data is called
                        // last, so the entity it receives already carries every name, city, state,
                        // country and address field set above.
                        if (objMsgType.Equals(MessageType.CreditSale) || objMsgType.Equals(MessageType.DebitSale) || objMsgType.Equals(MessageType.CreditRefundRequest) || objMsgType.Equals(MessageType.DebitrefundRequest)) //Added for PFAC_ID
                        {
                            if (objuserentity.IsPFACId)
                            { //Added for PFAC_ID

                                // The street is cut at 25 characters and upper-cased. The ZIP
                                // comes from TelnoTorInfo, not from the user's ZIP that filled
                                // MerchantZipCode.
                                objTransEntity.PFAC_StreetAddress = objuserentity.Address.Length > 25 ? objuserentity.Address.Substring(0, 25).ToUpper() : objuserentity.Address.ToUpper();
                                objTransEntity.PFAC_ZipCode = telnoTorInfo.MerchantZip; 
                                objTransEntity.AltMerchantNameOrLocation = GetBit43data(objTransEntity); 
                            }




                        }
                    }


                    // The switch overrides the common values per message type. A message type
                    // without a case keeps what the common pass produced and gets no
                    // ProcessingCode here.
                    switch (objMsgType)
                    {
                        case MessageType.CreditSale:
                        case MessageType.CreditCashback:
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            // CreditCashback on a request whose ChipType is 'chip' gets
                            // ProcessingCodeForCreditReversalSale. Every other credit sale or
                            // cashback gets the credit sale code.
                            if ((objTransRequest.ChipType == "chip") && (objMsgType == MessageType.CreditCashback))
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditReversalSale;
                            else
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            // The acquirer reference is One for a positive request amount and Zero
                            // for zero or less. A restaurant merchant then overrides it below.
                            if (objTransRequest.TransactionAmount > 0)
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            else
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                            // Comparing the lower-cased names amounts to testing for
                            // CreditCashback, so only cashback messages store CashbackAmount. The
                            // cashback is already inside AmountOfTransaction from the common pass.
                            if (objMsgType.ToString().ToLower().Equals(MessageType.CreditCashback.ToString().ToLower()))
                                objTransEntity.CashbackAmount = objTransRequest.CashbackAmount;
                            // For restaurant merchants, a RestSaleCompletion of 1 rebuilds the
                            // message from the newest stored transaction for this user and
                            // UserSystemTrace, with acquirer reference Two. Any other value sets
                            // acquirer reference Zero and the server ID.
                            if (objMccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                            {
                                objTransEntity.RestSaleCompletion = objTransRequest.RestSaleCompletion;
                                if (!object.Equals(objTransEntity.RestSaleCompletion, null) && objTransEntity.RestSaleCompletion.Equals(1))
                                {
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                                    var result1 = dataContext.TransactionInfo.Where(p => (p.UserId.Equals(userId) && p.SystemTrace.Equals(objTransEntity.UserSystemTrace))).OrderByDescending(p => p.TransactionDateTime);
                                    if (result1 != null)
                                    {
                                        var transactionInfoForRestSale = result1.FirstOrDefault();
                                        var objTransResponse = dataContext.TransactionResponse.Where(p => p.TransactionID.Equals(transactionInfoForRestSale.TransactionID)).FirstOrDefault();
                                        // The auth code comes from the stored response when it has
                                        // one. Otherwise it comes from the request's AuthCode, or
                                        // is an empty string when that is empty too.
                                        if (string.IsNullOrEmpty(objTransResponse.AuthCode))
                                            objTransEntity.AuthIdentificationResponse = string.IsNullOrEmpty(objTransRequest.AuthCode) ? string.Empty : Convert.ToString(objTransRequest.AuthCode);
                                        else objTransEntity.AuthIdentificationResponse = Convert.ToString(objTransResponse.AuthCode);
                                        // The retrieval reference and order number reuse the
                                        // stored response's reference, replacing the one generated
                                        // in the common pass.
                                        objTransEntity.RetrievalRefNumber = Convert.ToString(objTransResponse.RetrievalRefNo);
                                        objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                        // For every request type except 502, the total is the
                                        // stored response amount plus the tip, and every tax
                                        // figure comes from the stored transaction. Example: a
                                        // stored amount of 40 and a tip of 6 give '46'. For type
                                        // 502, the total built in the common pass is kept.
                                        if (!objTransRequest.TalriVikRequesttype.Equals(502))
                                        {
                                            var transAmt = Convert.ToDouble(objTransResponse.AmountOfTransaction) + objTransRequest.TipAmount;
                                            objTransEntity.AmountOfTransaction = Convert.ToString(transAmt);
                                            objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoForRestSale.MuncipalTax);
                                            objTransEntity.SalesTax = Convert.ToDouble(transactionInfoForRestSale.SalesTax);
                                            objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoForRestSale.ReducedStateTax);
                                            objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfoForRestSale.ReducedStateTax);
                                            objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfoForRestSale.FoodTransactionAmount);
                                            objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoForRestSale.ServiceTax);
                                            objTransEntity.RequestTransactionAmount = Convert.ToString(transactionInfoForRestSale.TransactionAmount);

                                        }
                                        // Entry mode, condition code and card data are taken from
                                        // the stored records, with PAN and expiry read through
                                        // EncryptManager.Decrypt. Track2Data is emptied
                                        // afterwards, so the decrypted values are the card data
                                        // left on the entity.
                                        objTransEntity.PosEntryModePinCapability = Convert.ToString(transactionInfoForRestSale.PosEntryPinCapabilityMode);
                                        objTransEntity.PosConditionCode = Convert.ToString(objTransResponse.POSConditionCosde);
                                        objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfoForRestSale.AccountNumber));
                                        objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfoForRestSale.CardExpiryDate));
                                        if (!string.IsNullOrEmpty(objTransResponse.AVSResponse))
                                        objTransEntity.AdditionalResponseData = Convert.ToString(objTransResponse.AVSResponse);
                                        objTransEntity.ResponseCode = Convert.ToString(objTransResponse.ResponseCode);
                                        objTransEntity.ReversalBit63 = Convert.ToString(objTransResponse.Bit63);
                                        // TotalAuthAmount holds the stored response amount without
                                        // the tip, while AmountOfTransaction may include it.
                                        // TipAmount and ServerId come from the request.
                                        objTransEntity.TotalAuthAmount = Convert.ToString(objTransResponse.AmountOfTransaction);
                                        objTransEntity.Track2Data = string.Empty;
                                        objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                                        objTransEntity.TipAmount = objTransRequest.TipAmount;
                                        // OpenDate is written as month/day/year, with no leading
                                        // zeros and a four-digit year. OpenSystemTrace keeps the
                                        // stored trace. The test passes when either value has
                                        // text.
                                        if (!string.IsNullOrEmpty(Convert.ToString(transactionInfoForRestSale.TransactionDateTime))
                                        || !string.IsNullOrEmpty(Convert.ToString(transactionInfoForRestSale.SystemTrace)))
                                        {
                                            objTransEntity.OpenDate = Convert.ToString(string.Format("{0:M/d/yyyy}", transactionInfoForRestSale.TransactionDateTime));
                                            objTransEntity.OpenSystemTrace = Convert.ToString(transactionInfoForRestSale.SystemTrace);
                                        }
                                        objTransEntity.EMVData = Convert.ToString(objTransResponse.EMVData);
                                        // The stored chip data and entry mode replace the current
                                        // ones only when the stored values are not empty. The chip
                                        // data is decrypted the same way as the PAN.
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
                                    // A restaurant sale that is not a completion always ends with
                                    // acquirer reference Zero, whatever the amount test above
                                    // chose.
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                                    objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                                }
                            }
                            break;
                        case MessageType.CreditReversalRequest:
                            // A credit reversal uses the credit sale processing code and rebuilds
                            // the message from the newest stored transaction for this user and
                            // UserSystemTrace.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            var result = dataContext.TransactionInfo.Where(p => (p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace)).OrderByDescending(p => p.TransactionDateTime);
                            if (result != null)
                            {
                                var transactionInfo = result.FirstOrDefault();
                                var transactionResponse = dataContext.TransactionResponse.Where(p => p.TransactionID == transactionInfo.TransactionID).FirstOrDefault();
                                // SetEntitiesForReversalRefund returns the entity used from here
                                // on, and every assignment after it overrides what it set.
                                objTransEntity = SetEntitiesForReversalRefund(objTransEntity, transactionInfo, transactionResponse);
                                objTransEntity.RetrievalRefNumber = Convert.ToString(transactionResponse.RetrievalRefNo);
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                // Amounts come from storage: the total from the response, the base
                                // from TransactionInfo, and the cashback both as a number and as
                                // AdditionalAmount text. Track2Data is emptied.
                                objTransEntity.AmountOfTransaction = Convert.ToString(transactionResponse.AmountOfTransaction);
                                objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfo.MuncipalTax);
                                objTransEntity.SalesTax = Convert.ToDouble(transactionInfo.SalesTax);
                                objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfo.ReducedStateTax);
                                objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfo.ReducedStateTax);
                                objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfo.FoodTransactionAmount);
                                objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfo.ServiceTax);
                                objTransEntity.CashbackAmount = Convert.ToDouble(transactionInfo.AdditionalAmount);
                                objTransEntity.AdditionalAmount = Convert.ToString(transactionInfo.AdditionalAmount);
                                objTransEntity.RequestTransactionAmount = Convert.ToString(transactionInfo.TransactionAmount);
                                objTransEntity.Track2Data = string.Empty;
                                // Only restaurant merchants reload PAN and expiry from the stored
                                // transaction. Other merchants keep the card data from the common
                                // pass or from SetEntitiesForReversalRefund.
                                if (objMccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                {
                                    objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfo.AccountNumber));
                                    objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfo.CardExpiryDate));
                                }
                                // The non-taxable items come from the stored ticket only when a
                                // ticket row exists; otherwise they keep their earlier values.
                                var ticketDetails = dataContext.TicketDetail.Where(x => x.TransactionId == transactionInfo.TransactionID).FirstOrDefault(); //Non taxabled
                                if (!object.Equals(ticketDetails, null))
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
                                var AuthCode = Convert.ToString(transactionInfo.AuthCode);
                                int acquireRefData = Convert.ToInt32(transactionInfo.AcquirerRefData);
                                objTransEntity.OpenSystemTrace = Convert.ToString(transactionInfo.SystemTrace);
                                // OpenSystemTrace defaults to the stored transaction's trace. When
                                // the stored acquirer reference data equals 2, it is replaced by
                                // the trace of the oldest transaction, the one with the lowest
                                // TransactionID, for this user with the same auth code.
                                if (acquireRefData == 2)
                                {
                                    var tranInfo = dataContext.TransactionInfo.Where(T => T.UserId == userId && T.AuthCode == AuthCode).OrderBy(T => T.TransactionID).FirstOrDefault();
                                    objTransEntity.OpenSystemTrace = Convert.ToString(tranInfo.SystemTrace);
                                }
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
                            // reference Two, with OrderNumber taken from the common-pass retrieval
                            // reference. A positive UserSystemTrace refunds a stored transaction;
                            // zero or less builds a standalone refund from the request.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditRefund;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                            objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                            if (objTransEntity.UserSystemTrace > 0) {
                                var resultRefund = dataContext.TransactionInfo.Where(p => (p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace)).OrderByDescending(p => p.TransactionDateTime);
                                if (resultRefund != null)
                                {
                                    var transactionInfoforrefund = resultRefund.FirstOrDefault();
                                    var transactionResponseRefund = dataContext.TransactionResponse.Where(p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                    // The total, base, taxes, cashback and service tax percent
                                    // come from the stored transaction. PAN and expiry are
                                    // decrypted only when stored values exist; otherwise the card
                                    // data from the common pass stays.
                                    objTransEntity.AmountOfTransaction = Convert.ToString(transactionResponseRefund.AmountOfTransaction);
                                    objTransEntity.ServiceTaxPercent = transactionInfoforrefund.ServiceTaxPercent;
                                    objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoforrefund.MuncipalTax);
                                    objTransEntity.SalesTax = Convert.ToDouble(transactionInfoforrefund.SalesTax);
                                    objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoforrefund.ServiceTax);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfoforrefund.TransactionAmount));
                                    // SystemTrace becomes the request trace as plain number text,
                                    // not the six-character padded form, so a trace of 42 is sent
                                    // as '42'.
                                    objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString();
                                    objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfoforrefund.FoodTransactionAmount);
                                    objTransEntity.CashbackAmount = Convert.ToDouble(transactionInfoforrefund.AdditionalAmount);
                                    var ticketDetails = dataContext.TicketDetail.Where(x => x.TransactionId == transactionInfoforrefund.TransactionID).FirstOrDefault(); //Non taxabled
                                    if (!object.Equals(ticketDetails, null))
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
                                    if (!string.IsNullOrEmpty(Convert.ToString(transactionInfoforrefund.TransactionDateTime)) || !string.IsNullOrEmpty(Convert.ToString(transactionInfoforrefund.SystemTrace)))
                                    {
                                        objTransEntity.OpenDate = Convert.ToString(string.Format("{0:M/d/yyyy}", transactionInfoforrefund.TransactionDateTime));
                                        objTransEntity.OpenSystemTrace = Convert.ToString(transactionInfoforrefund.SystemTrace);
                                    }

                                }
                            }                          
                        else
                            {
                                var firsrRecord = userEntity.FirstOrDefault();
                                double municipalTax1 = 0, salesTax1 = 0, serviceTax1 = 0;
                                decimal serviceTaxPercent1 = 0.00M;
                                // A standalone refund takes its taxes from the request. A
                                // ManualTaxType of 'A' means the request figure is used as the tax
                                // itself; any other type passes it through CalculateTaxes with the
                                // request amount. A tax of zero or less stays at 0.
                                if (objTransRequest.StateTax > 0)
                                {
                                    if (objTransRequest.ManualTaxType.Equals("A"))
                                    {
                                        salesTax1 = objTransRequest.StateTax;
                                    }
                                    else
                                    {
                                        salesTax1 = CalculateTaxes(objTransRequest.TransactionAmount, objTransRequest.StateTax);
                                    }
                                }
                                if (objTransRequest.MunicipalTax > 0)
                                {
                                    if (objTransRequest.ManualTaxType.Equals("A"))
                                    {
                                        municipalTax1 = objTransRequest.MunicipalTax;
                                    }
                                    else
                                    {
                                        municipalTax1 = CalculateTaxes(objTransRequest.TransactionAmount, objTransRequest.MunicipalTax);
                                    }
                                }
                                // Service tax here uses only the request's rate, when it is above
                                // zero and allowed. Unlike the common pass there is no fallback to
                                // the merchant's rate, so the result stays 0 otherwise.
                                if (userEntity.FirstOrDefault().IsServiceTax)
                                {
                                    if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
                                    {
                                        serviceTax1 = CalculateTaxes(objTransRequest.TransactionAmount, objTransRequest.ServiceTax);
                                        serviceTaxPercent1 = Convert.ToDecimal(objTransRequest.ServiceTax);
                                    }
                                }
                                objTransEntity.ServiceTaxPercent = serviceTaxPercent1;
                                objTransEntity.MunicipalTax = municipalTax1;
                                objTransEntity.SalesTax = salesTax1;
                                objTransEntity.ServiceTaxAmount = serviceTax1;
                                // The total is rebuilt from scratch as the base plus the three
                                // taxes, replacing the common-pass total along with its cashback
                                // and non-taxable items. Example: base 100, an 'A' state tax of 7,
                                // an 'A' municipal tax of 1 and no service tax give '108'.
                                objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(salesTax1 + municipalTax1 + serviceTax1 + objTransRequest.TransactionAmount));
                                objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);
                            }
                            break;
                        case MessageType.ReferralSale:
                            // Referral sales always use the capture-only processing code, acquirer
                            // reference Two and the request's auth code. Request type 508 builds
                            // the amounts afresh from the request; any other type copies them from
                            // the newest stored transaction for this user and UserSystemTrace.
                            if (objTransRequest.TalriVikRequesttype.Equals(508))
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCaptureOnly;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                                objTransEntity.AuthIdentificationResponse = objTransRequest.AuthCode;
                                var firsrRecordr = userEntity.FirstOrDefault();
                                // RequestTransactionAmount and amt take the total as the common
                                // pass left it, and the service tax here is computed on that
                                // total.
                                objTransEntity.RequestTransactionAmount = objTransEntity.AmountOfTransaction;
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                var amt = string.IsNullOrEmpty(objTransEntity.AmountOfTransaction) ? 0 : Convert.ToDouble(objTransEntity.AmountOfTransaction);
                                // State, municipal and reduced taxes are recalculated only when
                                // the merchant has taxes enabled and the request allows loto
                                // generation. Otherwise the values from the common pass stay and
                                // are still added below.
                                if (userEntity.FirstOrDefault().IsTaxesEnables && objTransEntity.AllowLotoGeneration)
                                {
                                    objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                                    var stateTaxValue = ElvaDor.Utility.ReturnTax.GetStateTax(objTransRequest, firsrRecordr, objTransRequest.TransactionAmount);
                                    objTransEntity.SalesTax = stateTaxValue.salesTaxAmount;
                                    var municipalTaxValue = ElvaDor.Utility.ReturnTax.GetMunicipalTax(objTransRequest, firsrRecordr, objTransRequest.TransactionAmount);
                                    objTransEntity.MunicipalTax = municipalTaxValue.MunicipalTaxAmount;
                                    objTransEntity.MunicipalTaxPercent = municipalTaxValue.MunicipalTaxPercent;
                                    var reduceTaxvalue = ElvaDor.Utility.ReturnTax.GetReduceTax(objTransRequest, firsrRecordr);
                                    objTransRequest.ReducedStateTax = Math.Round(Convert.ToDecimal(reduceTaxvalue.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                                    objTransRequest.ReducedStateTaxAmount = Math.Round(Convert.ToDecimal(reduceTaxvalue.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                                    objTransEntity.ReducedStateTax = objTransRequest.ReducedStateTax;
                                    objTransEntity.ReducedStateTaxAmount = objTransRequest.ReducedStateTaxAmount;
                                }
                                var serviceTax2 = 0.00;
                                var serviceTaxPer2 = 0.000M;
                                if (userEntity.FirstOrDefault().IsServiceTax)
                                {
                                    if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
                                    {
                                        serviceTax2 = CalculateTaxes(amt, objTransRequest.ServiceTax);
                                        serviceTaxPer2 = Convert.ToDecimal(objTransRequest.ServiceTax);
                                    }
                                    else
                                    {
                                        serviceTax2 = CalculateTaxes(amt, userEntity.FirstOrDefault().ServiceTax);
                                        serviceTaxPer2 = Convert.ToDecimal(userEntity.FirstOrDefault().ServiceTax);
                                    }
                                }
                                objTransEntity.ServiceTaxAmount = serviceTax2;
                                objTransEntity.ServiceTaxPercent = serviceTaxPer2;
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
                                // Every tax, the service tax and each non-taxable item are added
                                // onto the current total. Example: a total of 100 with sales 6,
                                // municipal 1, service 2, items worth 3 and reduced 0 gives '112'.
                                objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.SalesTax +
                                 objTransEntity.MunicipalTax + objTransEntity.ServiceTaxAmount + objTransEntity.NonTaxable1 + objTransEntity.NonTaxable2 + objTransEntity.NonTaxable3 + objTransEntity.NonTaxable4 + objTransEntity.NonTaxable5 + Convert.ToDouble(objTransEntity.ReducedStateTax));
                                // Track data on the entity is split into PAN and expiry as in the
                                // common pass and then cleared, so the message carries the split
                                // fields instead of the track.
                                if (!string.IsNullOrEmpty(objTransEntity.Track2Data))
                                {
                                    String[] track2Tokens = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals);
                                    objTransEntity.PrimaryAccountNumber = Convert.ToString(track2Tokens[0]).Trim();
                                    objTransEntity.CardExpirationDate = Convert.ToString(track2Tokens[1]).Substring(0, 4);
                                }
                                objTransEntity.Track2Data = string.Empty;
                            }
                            else {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCaptureOnly;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                                objTransEntity.AuthIdentificationResponse = objTransRequest.AuthCode;
                                var resultReferral = dataContext.TransactionInfo.Where(p => p.UserId.Equals(userId) && p.SystemTrace.Equals(objTransEntity.UserSystemTrace)).OrderByDescending(p => p.TransactionDateTime);
                                if (resultReferral != null)
                                {
                                    var transactionInfoForReferral = resultReferral.FirstOrDefault();
                                    var objTransResponse = dataContext.TransactionResponse.Where(p => p.TransactionID.Equals(transactionInfoForReferral.TransactionID)).FirstOrDefault();
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(transactionInfoForReferral.TransactionAmount);
                                    objTransEntity.RetrievalRefNumber = Convert.ToString(objTransResponse.RetrievalRefNo);
                                    objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                    // The total, base and taxes come from the stored transaction
                                    // and its response, as do the retrieval reference and order
                                    // number.
                                    objTransEntity.AmountOfTransaction = Convert.ToString(objTransResponse.AmountOfTransaction);
                                    objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoForReferral.MuncipalTax);
                                    objTransEntity.SalesTax = Convert.ToDouble(transactionInfoForReferral.SalesTax);
                                    objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoForReferral.ReducedStateTax);
                                    objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfoForReferral.FoodTransactionAmount);
                                    objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoForReferral.ServiceTax);
                                    if (!string.IsNullOrEmpty(objTransEntity.Track2Data))
                                    {
                                        String[] track2Tokens = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals);
                                        objTransEntity.PrimaryAccountNumber = Convert.ToString(track2Tokens[0]).Trim();
                                        objTransEntity.CardExpirationDate = Convert.ToString(track2Tokens[1]).Substring(0, 4);
                                    }
                                    // Restaurant referrals add the request tip to the stored total
                                    // and reload PAN and expiry by decryption, overriding the
                                    // track-derived values just above. The condition code and
                                    // entry mode are copied from storage only when the stored
                                    // condition code is not empty.
                                    if (objMccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                    {
                                        var transAmt = Convert.ToDouble(objTransEntity.AmountOfTransaction) + Convert.ToDouble(objTransRequest.TipAmount);
                                        objTransEntity.AmountOfTransaction = Convert.ToString(transAmt);
                                        objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoForReferral.MuncipalTax);
                                        objTransEntity.SalesTax = Convert.ToDouble(transactionInfoForReferral.SalesTax);
                                        objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfoForReferral.AccountNumber));
                                        objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfoForReferral.CardExpiryDate));
                                        if (!string.IsNullOrEmpty(objTransResponse.POSConditionCosde))
                                        {
                                            objTransEntity.PosConditionCode = Convert.ToString(objTransResponse.POSConditionCosde);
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
                            // Debit sale copies the request's PIN block and SMID. When the common
                            // pass supplied the default PIN for a debit request without one, that
                            // default is what gets copied. A non-empty chip type sets the EMV
                            // additional POS data for every merchant type.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            objTransEntity.SMID = objTransRequest.SMID;
                            if (!string.IsNullOrEmpty(objTransRequest.ChipType))
                            {
                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossDataForEMV;
                            }
                            if (objMccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                            {
                                objTransEntity.RestSaleCompletion = objTransRequest.RestSaleCompletion;
                                // A restaurant completion takes the total (stored response amount
                                // plus tip), taxes and base from the newest stored transaction for
                                // this user and trace. Unlike the credit completion, it does not
                                // reload the card data, auth code or retrieval reference.
                                if (!object.Equals(objTransEntity.RestSaleCompletion, null) && objTransEntity.RestSaleCompletion.Equals(1))
                                {
                                    var result2 = dataContext.TransactionInfo.Where(p => p.UserId.Equals(userId) && p.SystemTrace.Equals(objTransEntity.UserSystemTrace)).OrderByDescending(p => p.TransactionDateTime);
                                    if (result2 != null)
                                    {
                                        var transInfoForRestDBSale = result2.FirstOrDefault();
                                        var objTransResponse = dataContext.TransactionResponse.Where(p => p.TransactionID.Equals(transInfoForRestDBSale.TransactionID)).FirstOrDefault();
                                        var transAmt = Convert.ToDouble(objTransResponse.AmountOfTransaction) + (objTransRequest.TipAmount);
                                        objTransEntity.AmountOfTransaction = Convert.ToString(transAmt);
                                        objTransEntity.MunicipalTax = Convert.ToDouble(transInfoForRestDBSale.MuncipalTax);
                                        objTransEntity.SalesTax = Convert.ToDouble(transInfoForRestDBSale.SalesTax);
                                        objTransEntity.ReducedStateTax = Convert.ToDecimal(transInfoForRestDBSale.ReducedStateTax);
                                        objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transInfoForRestDBSale.FoodTransactionAmount);
                                        objTransEntity.ServiceTaxAmount = Convert.ToDouble(transInfoForRestDBSale.ServiceTax);
                                        objTransEntity.RequestTransactionAmount = Convert.ToString(transInfoForRestDBSale.TransactionAmount);
                                        objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                                        objTransEntity.TipAmount = objTransRequest.TipAmount;
                                    }
                                }
                            }
                            break;
                        case MessageType.DebitCashBack:
                            // Debit cashback stores the cashback twice, as AdditionalAmount text
                            // and as CashbackAmount. The total already includes it from the common
                            // pass, so a base of 30 with cashback 20 is sent as '50' with an
                            // additional amount of '20'.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitCashBack;
                            objTransEntity.AdditionalAmount = Convert.ToString(objTransRequest.CashbackAmount);
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            objTransEntity.SMID = objTransRequest.SMID;
                            objTransEntity.CashbackAmount = objTransRequest.CashbackAmount;
                            break;
                        case MessageType.DebitReversalRequest:
                            // A debit reversal sets no processing code until a stored transaction
                            // is found. It then rebuilds the message from the newest one for this
                            // user and UserSystemTrace.
                            var resultDebit = dataContext.TransactionInfo.Where(p => (p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace)).OrderByDescending(p => p.TransactionDateTime);
                            if (resultDebit != null)
                            {
                                var transactiondebitReversal = resultDebit.FirstOrDefault();
                                var transactionResponseDebit = dataContext.TransactionResponse.Where(p => p.TransactionID == transactiondebitReversal.TransactionID).FirstOrDefault();
                                objTransEntity = SetEntitiesForReversalRefund(objTransEntity, transactiondebitReversal, transactionResponseDebit);
                                // Unlike the credit reversal, the retrieval reference is generated
                                // again from pstSystemTrace and the entity's SystemTrace and
                                // TerminalId, read after SetEntitiesForReversalRefund has returned
                                // the entity.
                                objTransEntity.RetrievalRefNumber = SetRetrievalRefNumber(pstSystemTrace, objTransEntity.SystemTrace, objTransEntity.TerminalId);
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                                objTransEntity.AmountOfTransaction = Convert.ToString(transactionResponseDebit.AmountOfTransaction);
                                objTransEntity.MunicipalTax = Convert.ToDouble(transactiondebitReversal.MuncipalTax);
                                objTransEntity.SalesTax = Convert.ToDouble(transactiondebitReversal.SalesTax);
                                objTransEntity.ReducedStateTax = Convert.ToDecimal(transactiondebitReversal.ReducedStateTax);
                                objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactiondebitReversal.FoodTransactionAmount);
                                objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactiondebitReversal.ServiceTax);
                                // RequestTransactionAmount is the stored response total, not the
                                // stored base amount that the credit reversal uses.
                                objTransEntity.RequestTransactionAmount = Convert.ToString(transactionResponseDebit.AmountOfTransaction);
                                // Reversal messages replace bit 48 with
                                // GetBit48dataForReversalreason(false), clear the auth and
                                // response codes, and send the reversal defaults for the PIN block
                                // and SMID. A missing expiry gets
                                // ParadigmStaticValue.DefaultCardExpiryDate, and the track is
                                // emptied.
                                objTransEntity.FDPrivateUsageData48 = GetBit48dataForReversalreason(false);
                                objTransEntity.AuthIdentificationResponse = string.Empty;
                                objTransEntity.ResponseCode = string.Empty;
                                objTransEntity.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPinForreversal;
                                objTransEntity.SMID = ParadigmStaticValue.DefaultSMIDForreversal;
                                if (string.IsNullOrEmpty(objTransEntity.CardExpirationDate))
                                    objTransEntity.CardExpirationDate = ParadigmStaticValue.DefaultCardExpiryDate;
                                objTransEntity.Track2Data = string.Empty;
                            }
                            break;
                        case MessageType.DebitrefundRequest:
                            // A debit refund with a positive UserSystemTrace copies the stored
                            // transaction much as the credit refund does. With zero or less,
                            // nothing here changes the amounts, so the common-pass total is sent
                            // with the refund processing code.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitRefund;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                            if (objTransEntity.UserSystemTrace > 0) { 
                            var resultDebitRefund = dataContext.TransactionInfo.Where(p => (p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace)).OrderByDescending(p => p.TransactionDateTime);
                            if (resultDebitRefund != null)
                            {
                                var transactionInfoforrefund = resultDebitRefund.FirstOrDefault();
                                var transactionResponseforrefund = dataContext.TransactionResponse.Where(p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                objTransEntity.AmountOfTransaction = Convert.ToString(transactionResponseforrefund.AmountOfTransaction);
                                objTransEntity.ServiceTaxPercent = transactionInfoforrefund.ServiceTaxPercent;
                                objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoforrefund.MuncipalTax);
                                objTransEntity.SalesTax = Convert.ToDouble(transactionInfoforrefund.SalesTax);
                                objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoforrefund.ServiceTax);
                                objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfoforrefund.TransactionAmount));
                                // As in the credit refund, SystemTrace becomes the unpadded
                                // request trace.
                                objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString();
                                objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                objTransEntity.FoodTransactionAmount = transactionInfoforrefund.FoodTransactionAmount;
                                objTransEntity.CashbackAmount = Convert.ToDouble(transactionInfoforrefund.AdditionalAmount);
                                var ticketDetails = dataContext.TicketDetail.Where(x => x.TransactionId == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                if (!object.Equals(ticketDetails, null))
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
                        case MessageType.CreditInitialRecurring:
                            // MC and Elvibex get the recurring condition and processing codes. Visa
                            // gets the e-commerce condition code. Other issuers keep the
                            // mail/phone order defaults set just above.
                            if (objTransEntity.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                var creditInitialRecurringCardIssuerName = ParadigmGateway.Utility.GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                switch (creditInitialRecurringCardIssuerName)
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

                            // MCCForDirectMarketing merchants take the DM entry mode, acquirer One
                            // and the retrieval reference as order number. Visa and DCI get the
                            // mail/phone order code with the credit sale processing code, and MC
                            // and Elvibex get the recurring codes. Any other issuer keeps the
                            // default condition code and gets no processing code. A category
                            // matching neither constant leaves the common values untouched.
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                            {
                                var creditInitialRecurringCardIssuerName = ParadigmGateway.Utility.GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                switch (creditInitialRecurringCardIssuerName)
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
                            // Bill recurring sends the recurring processing and condition codes,
                            // acquirer One and an empty bit 48 for both MCCForDirectMarketing and
                            // MCCForECom merchants; only the entry mode differs. Merchants in any
                            // other category get no processing code from this case.
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                objTransEntity.FDPrivateUsageData48 = string.Empty;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                            }
                            else if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.FDPrivateUsageData48 = string.Empty;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                            }
                            break;
                        case MessageType.CreditInitialInstallment:
                            // Initial installment on MCCForECom follows initial recurring, except
                            // that MC and Elvibex get only the recurring condition code and keep
                            // the credit sale processing code.
                            if (objTransEntity.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                var creditInitialInstallmentCardIssuerName = ParadigmGateway.Utility.GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                switch (creditInitialInstallmentCardIssuerName)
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
                            // MCCForDirectMarketing installments set the DM entry mode, acquirer
                            // One and the order number from the retrieval reference before the
                            // issuer switch.
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                            {
                                var creditInitialInstallmentCardIssuerName = ParadigmGateway.Utility.GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                // Only Visa and DCI are handled here. MC, Elvibex and other issuers
                                // keep the condition and processing codes from the shared section.
                                switch (creditInitialInstallmentCardIssuerName)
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
                            // Bill installment uses the recurring processing code for every issuer
                            // in both categories. On MCCForECom, DCI also empties bit 48, while
                            // the MCCForDirectMarketing branch leaves bit 48 as the common pass
                            // built it.
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                            {
                                var CreditBillInstallmentCardIssuerName = ParadigmGateway.Utility.GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                switch (CreditBillInstallmentCardIssuerName)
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
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                            {
                                var CreditBillInstallmentCardIssuerName = ParadigmGateway.Utility.GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                switch (CreditBillInstallmentCardIssuerName)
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
                // Reached only when nothing above threw.
                GenericHandler.CreateFunctionEndTrace("SetEntitiesForContactless");
            }
            catch (Exception ex)
            {
                // The catch wraps the data context as well, so database, parsing and lookup errors
                // all end here.
                ParadigmGateway.Utility.ErrorLogging.LogError(ex);
            }
            return objTransEntity;
        }
    }
}
