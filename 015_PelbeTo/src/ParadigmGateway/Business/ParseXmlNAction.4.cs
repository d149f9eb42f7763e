/*
 * Builds the Iso8583TransactionEntities for one outgoing card message from a terminal
 * TransactionRequest, the user's stored settings and, for follow-up messages, an earlier stored
 * transaction. SetEntities first copies device, EMV and card fields and picks entry-mode and
 * condition codes from how the card was read. It then chooses credit or debit terminal and
 * merchant IDs and adds taxes by one of three paths that depend on the request's source. Next it
 * parses the ICC data and fills merchant descriptor fields from the TelnoTorInfo row. Last, a
 * switch on MessageType sets processing codes and, for completions, reversals and refunds,
 * overwrites amounts and card data from the newest TransactionInfo and TransactionResponse rows
 * matching the user and UserSystemTrace. All queries share one data context, later assignments
 * overwrite earlier ones, and any exception is logged while the entity built so far is still
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text;
using EMVRestaurant.Business;
using EMVRestaurant.Entities;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using ElvaDor.Utility;

namespace ParadigmGateway.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// This method builds the outgoing message entity from a terminal request. The user's MCC,
        /// user model and TelnoTor rows must exist. Completion, reversal and refund types reload the
        /// latest stored sale matched by UserId and UserSystemTrace.
        /// </summary>
        private static Iso8583TransactionEntities SetEntities(TransactionRequest objTransRequest, int userId, MessageType objMsgType)
        {
            // Builds a trace string of the three inputs, one "name : value" line each, and opens
            // the function trace. The matching end trace near the bottom runs only when no
            // exception escapes the body.
            var parameters = new StringBuilder();
            parameters.Append("objTransRequest : ");
            parameters.Append(objTransRequest);
            parameters.Append(Environment.NewLine);
            parameters.Append("userId : ");
            parameters.Append(userId);
            parameters.Append(Environment.NewLine);
            parameters.Append("objMsgType : ");
            parameters.Append(objMsgType);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SetEntities", parameters.ToString());

            // object of Iso8583Transaction request
            Iso8583TransactionEntities objTransEntity = new Iso8583TransactionEntities();

            // Every step below sits in this one try block. Any exception, such as a failed Convert
            // call or a SingleOrDefault conflict, is logged by the catch. The entity is then
            // returned with whatever fields were filled up to that point, so callers can receive a
            // partly built message.
            try
            {
                // EmployeeId is optional: null or empty leaves the entity default in place. A
                // non-numeric value makes Convert.ToInt32 throw into the catch below.
                if (!string.IsNullOrEmpty(objTransRequest.EmployeeId))
                    objTransEntity.EmployeeId = Convert.ToInt32(objTransRequest.EmployeeId);

                // One data context serves every query in the method, including the lookups of
                // earlier transactions inside the switch, and is disposed when this block ends.
                using (EMVRestParadigmDataContext objdata = new EMVRestParadigmDataContext())
                {
                    // Only the user's active MCCInfo row is read, and SingleOrDefault throws when
                    // more than one active row matches. Its MerchantTypeId drives the restaurant
                    // and retail checks later. The separate MerchantCategoryCode from the user
                    // model drives the recurring and instalment cases.
                    MCCInfo user = objdata.MCCInfo.Where(E => E.UserId == userId && E.IsActive == true).SingleOrDefault();
                    objTransEntity.MerchantTypeId = user.MerchantTypeId;

                    // The issuer MID and TID are copied only as a pair; if either is null, both
                    // keep their defaults.
                    if (!Equals(objTransRequest.USissuerMID, null) && !Equals(objTransRequest.USissuerTID, null))
                    {
                        objTransEntity.USissuerMID = objTransRequest.USissuerMID;
                        objTransEntity.USissuerTID = objTransRequest.USissuerTID;
                    }

                    // GetUserDetails receives the shared context. The whole list is kept on the
                    // entity, but only its first element is read for settings in this method.
                    List<UserModel> User = new List<UserModel>();
                    User = GetUserDetails(userId, objdata);
                    objTransEntity.UserModel = User;
                    // First TelnoTorInfo row for the user. Its merchant name, city, state, zip,
                    // seller ID and SE number fill the descriptor and PFAC fields further down.
                    TelnoTorInfo telnoTorResult = objdata.TelnoTorInfo.Where(x => x.UserID == userId).FirstOrDefault();
                    // Both counters start at zero and are filled from the first user model. They
                    // feed SetRetrievalRefNumber later, both in the general step and in the debit
                    // reversal recomputation.
                    int RetrievalRefNumber = 0;
                    int systemTrace = 0;

                    // All request-derived fields from here through the PFAC block depend on the
                    // user model being present. The message-type switch after this block runs in
                    // either case.
                    if (User != null)
                    {
                        UserModel objUser = User.FirstOrDefault();
                        systemTrace = objUser.SystemTrace;
                        // The trace counter is kept to six digits: any stored value above 999999
                        // restarts at 1. For example, a stored 1000000 is sent as 1 and 42 stays
                        // 42. The result is then left-padded to six characters with
                        // ParadigmStaticValue.Zero.
                        if (systemTrace > 999999)
                            systemTrace = 1;
                        string systemTraceCount = systemTrace.ToString().PadLeft(6, ParadigmStaticValue.Zero);
                        // The stored retrieval reference counter is only read here. It becomes the
                        // sent value later through SetRetrievalRefNumber, once the terminal ID is
                        // known.
                        RetrievalRefNumber = objUser.RetrievalRefNo;
                        // Device data, the surcharge prefix and the EMV values (AID, application
                        // label, IAD, TVR, TSI, PIN flag) are copied from the request as given,
                        // with no checks.
                        objTransEntity.IsIxdaRaRequest = objTransRequest.IsIxdaRaRequest;
                        objTransEntity.DeviceModel = objTransRequest.DeviceModel;
                        objTransEntity.DeviceSerialNo = objTransRequest.DeviceSerialNo;
                        objTransEntity.SurchargePrefix = objTransRequest.SurchargePrefix;
                        objTransEntity.AID = objTransRequest.AID;
                        objTransEntity.APPLabel = objTransRequest.APPLabel;
                        objTransEntity.IAD = objTransRequest.IAD;
                        objTransEntity.TVR = objTransRequest.TVR;
                        objTransEntity.TSI = objTransRequest.TSI;
                        objTransEntity.PinFlag = objTransRequest.PinFlag;

                        // Reduced state tax starts as the request's value and IsTaxesEnables as
                        // the user's setting. The server-side tax path below may replace the
                        // reduced tax.
                        objTransEntity.ReducedStateTax = objTransRequest.ReducedStateTax;
                        objTransEntity.IsTaxesEnables = objUser.IsTaxesEnables;

                        objTransEntity.RequestType = Convert.ToString(objTransRequest.RequestType);
                        objTransEntity.TransactionCardType = Convert.ToString(objTransRequest.TransactionCardType);
                        // Bit 48 private data is built by GetBit48data from the request. The debit
                        // reversal replaces it, and some recurring and instalment cases clear it.
                        objTransEntity.FDPrivateUsageData48 = GetBit48data(objTransRequest);
                        // RequestMessageType stores the enum name of objMsgType.
                        // RequestTransactionAmount starts as the bare request amount; the auto-tax
                        // path and the completion, reversal and refund cases overwrite it.
                        objTransEntity.RequestMessageType = objMsgType.ToString();
                        objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);
                        // For credit and debit cashback the sent amount already includes the
                        // cashback, so a 20.00 purchase with 5.00 cashback is sent as 25. Other
                        // types send TransactionAmount alone. Later tax and surcharge steps add to
                        // this string by converting it back to double.
                        if (objMsgType.Equals(MessageType.CreditCashback) || objMsgType.Equals(MessageType.DebitCashBack))
                            objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount + objTransRequest.CashbackAmount);
                        else
                            objTransEntity.AmountOfTransaction = objTransRequest.TransactionAmount.ToString();
                        // The transmission date-time and the local date both come from one UTC
                        // reading. TimeLocalTransmission instead takes the server's local clock,
                        // so the time field and the date fields come from different readings.
                        DateTime dateTimeNow = DateTime.UtcNow;
                        objTransEntity.TransmissionDateTime = dateTimeNow.ToString(ParadigmStaticValue.DateTimeFormatMMddHHmmss);
                        objTransEntity.SystemTrace = systemTraceCount;
                        objTransEntity.TimeLocalTransmission = DateTime.Now.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                        objTransEntity.DateLocalTrans = dateTimeNow.ToString(ParadigmStaticValue.DateFormatMMdd);
                        // The merchant category code is stored as text. The recurring and
                        // instalment cases compare this string against the MCC constants.
                        objTransEntity.MerchantCategoryCode = Convert.ToString(objUser.MerchantCategoryCode);
                        // This is the default POS condition code. The AVS and CVV checks below,
                        // the stored-sale cases and the recurring cases may each replace it, and
                        // the last assignment wins.
                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCode;
                        // Card type matching is case-insensitive against the enum names Credit,
                        // Debit and EBT. The three checks are independent, and a value that
                        // matches none leaves CardType at its default.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                            objTransEntity.CardType = CardType.Credit;
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                            objTransEntity.CardType = CardType.Debit;
                        if (objTransRequest.CardType.ToLower().Equals(CardType.EBT.ToString().ToLower()))
                            objTransEntity.CardType = CardType.EBT;
                        // Entry path 1 is a chip read with ICC data present. Only track data is
                        // copied here; the PAN and expiry are taken from Track2 further down.
                        if (!string.IsNullOrEmpty(objTransRequest.ChipInfo) && objTransRequest.ChipType == ChipTypes.chip.ToString())
                        {
                            // EMV Physical Card
                            objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForChip;
                            objTransEntity.Track2Data = objTransRequest.Track2Data;
                            objTransEntity.Track1Data = objTransRequest.Track1Data;
                        }
                        else if ((string.IsNullOrEmpty(objTransRequest.ChipInfo) && objTransRequest.ChipType == ChipTypes.chip_fallback.ToString()) || objTransRequest.ChipType == ChipTypes.mag_swipe.ToString())
                        {
                            // EMV Swiped or Fallback Card
                            if (!string.IsNullOrEmpty(objTransRequest.CardNumber))
                            {
                                // Entry path 2 covers a fallback read with no ICC data, or any
                                // mag_swipe read. When a card number is supplied, the card is
                                // treated as keyed: PAN, expiry and CVV come from the request and
                                // the manual entry mode is used.
                                objTransEntity.PrimaryAccountNumber = objTransRequest.CardNumber;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManual;
                                objTransEntity.CardExpirationDate = objTransRequest.ExpiryDate;
                                objTransEntity.CVVCode = objTransRequest.CardCVV;
                                // The issuer is looked up only after the card fields above are on
                                // the entity, because GetCardIssuer is passed the entity itself.
                                // The amount read here is AmountOfTransaction before any tax or
                                // surcharge, so a zero-amount request counts as 0.
                                CardIssuer cardIssuercheck = GenericHandler.GetCardIssuer(objTransEntity);
                                double totalTransactionAmount = 0;
                                if (!string.IsNullOrEmpty(objTransEntity.AmountOfTransaction))
                                    totalTransactionAmount = Convert.ToDouble(objTransEntity.AmountOfTransaction);

                                // With both zip and street present, Visa gets the Visa AVS code,
                                // and then any amount of zero or less switches to the plain
                                // AVS-check code, so the zero-amount check wins even for Visa.
                                // With only a CVV and no zip or street, a zero amount selects the
                                // CVV code. A positive amount keeps the default except for Visa
                                // with AVS.
                                if (!string.IsNullOrEmpty(objTransRequest.ZipCode) && !string.IsNullOrEmpty(objTransRequest.StreetAddress))
                                {
                                    if (cardIssuercheck == CardIssuer.Visa)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeVisaAvs;
                                    if (totalTransactionAmount <= 0)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeAVSCheck;
                                }
                                else
                                    if (!string.IsNullOrEmpty(objTransRequest.CardCVV) && string.IsNullOrEmpty(objTransRequest.ZipCode) && string.IsNullOrEmpty(objTransRequest.StreetAddress))
                                    {
                                        if (totalTransactionAmount <= 0)
                                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeCVV;
                                    }
                            }
                            else
                            {
                                // With no card number on this path, the entry mode follows
                                // ChipType: chip_fallback gets the fallback entry mode and
                                // mag_swipe the swiped mode. Track data is copied in both cases
                                // for the PAN and expiry parsing below.
                                if (objTransRequest.ChipType == ChipTypes.chip_fallback.ToString())
                                {
                                    objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForChipFallback;
                                    objTransEntity.Track2Data = objTransRequest.Track2Data;
                                    objTransEntity.Track1Data = objTransRequest.Track1Data;
                                }
                                else if (objTransRequest.ChipType == ChipTypes.mag_swipe.ToString())
                                {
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
                        }
                        else
                        {
                            // Swiped Card or Manual Card
                            if (string.IsNullOrEmpty(objTransRequest.ChipInfo) && string.IsNullOrEmpty(objTransRequest.ChipType))
                            {
                                //Manual card
                                if (!string.IsNullOrEmpty(objTransRequest.CardNumber))
                                {
                                    // Entry path 3 acts only when both ChipInfo and ChipType are
                                    // empty. A card number makes it a keyed entry; no card number
                                    // makes it a swipe. Other combinations, such as ChipType chip
                                    // without ICC data, reach this else but set no entry mode.
                                    objTransEntity.PrimaryAccountNumber = objTransRequest.CardNumber;
                                    objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManual;
                                    objTransEntity.CardExpirationDate = objTransRequest.ExpiryDate;
                                    objTransEntity.CVVCode = objTransRequest.CardCVV;
                                }
                                else
                                {
                                    // Swiped card
                                    objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForSwiped;
                                    // A swiped card with no chip fields gets the same AVS and CVV
                                    // condition-code rules as the keyed branch above. The
                                    // difference is that track data, not a PAN, is on the entity
                                    // when the issuer is looked up.
                                    objTransEntity.Track2Data = objTransRequest.Track2Data;
                                    objTransEntity.Track1Data = objTransRequest.Track1Data;

                                    CardIssuer cardIssuercheck = GenericHandler.GetCardIssuer(objTransEntity);
                                    double totalTransactionAmount = 0;
                                    if (!string.IsNullOrEmpty(objTransEntity.AmountOfTransaction))
                                        totalTransactionAmount = Convert.ToDouble(objTransEntity.AmountOfTransaction);

                                    if (!string.IsNullOrEmpty(objTransRequest.ZipCode) && !string.IsNullOrEmpty(objTransRequest.StreetAddress))
                                    {
                                        if (cardIssuercheck == CardIssuer.Visa)
                                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeVisaAvs;
                                        if (totalTransactionAmount <= 0)
                                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeAVSCheck;
                                    }
                                    else
                                        if (!string.IsNullOrEmpty(objTransRequest.CardCVV) && string.IsNullOrEmpty(objTransRequest.ZipCode) && string.IsNullOrEmpty(objTransRequest.StreetAddress))
                                    {
                                        if (totalTransactionAmount <= 0)
                                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeCVV;
                                    }
                                }
                            }
                        }
                        // Terminal and merchant IDs follow the card type. Credit and empty (void)
                        // requests use the credit pair, debit uses the debit pair, and EBT or an
                        // unknown type sets neither. In each branch a null or empty merchant zip
                        // becomes "1" and is left-padded to nine characters; a longer zip is not
                        // cut.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                        {
                            objTransEntity.TerminalId = objUser.CreditTerminalID;
                            objTransEntity.MerchantId = objUser.CreditMerchantID;
                            //Merchant zip code should always be 9 length
                            string merchantZipCode = string.IsNullOrEmpty(Convert.ToString(objUser.MerchantZipCode)) ? "1" : Convert.ToString(objUser.MerchantZipCode);
                            objTransEntity.MerchantZipCode = merchantZipCode.PadLeft(9, ParadigmStaticValue.Zero);
                        }
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                        {
                            objTransEntity.TerminalId = objUser.DebitTerminalID;
                            objTransEntity.MerchantId = objUser.DebitMerchantID;
                            string merchantZipCode = string.IsNullOrEmpty(Convert.ToString(objUser.MerchantZipCode)) ? "1" : Convert.ToString(objUser.MerchantZipCode);
                            objTransEntity.MerchantZipCode = merchantZipCode.PadLeft(9, ParadigmStaticValue.Zero);
                        }
                        if (string.IsNullOrEmpty(objTransRequest.CardType))// For void request
                        {
                            objTransEntity.TerminalId = objUser.CreditTerminalID;
                            objTransEntity.MerchantId = objUser.CreditMerchantID;
                            string merchantZipCode = string.IsNullOrEmpty(Convert.ToString(objUser.MerchantZipCode)) ? "1" : Convert.ToString(objUser.MerchantZipCode);
                            objTransEntity.MerchantZipCode = merchantZipCode.PadLeft(9, ParadigmStaticValue.Zero);
                        }

                        // AdditionalPosData is set only for the restaurant merchant type. No chip
                        // type or mag_swipe gets the standard value, and any other chip type, such
                        // as chip or chip_fallback, gets the EMV value. Other merchant types leave
                        // it unset.
                        if (objTransEntity.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                        {
                            if (string.IsNullOrEmpty(objTransRequest.ChipType))
                            {
                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;
                            }
                            else if (objTransRequest.ChipType == ChipTypes.mag_swipe.ToString())
                            {
                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;
                            }
                            else
                            {
                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossDataForEMV;
                            }
                        }
                        objTransEntity.NetworkInternationId = ParadigmStaticValue.NetworkInternationId;
                        // The retrieval reference is built from the stored counter, the
                        // six-character trace and the terminal ID, so it must run after both are
                        // set above. OrderNumber copies the result. The credit completion and
                        // credit reversal cases replace both with the stored sale's reference.
                        objTransEntity.RetrievalRefNumber = SetRetrievalRefNumber(RetrievalRefNumber, objTransEntity.SystemTrace, objTransEntity.TerminalId);
                        // UserSystemTrace names an earlier transaction by its trace number, and
                        // zero means none. It decides whether taxes are computed below, and it is
                        // the key for every stored-transaction lookup in the switch.
                        objTransEntity.UserSystemTrace = objTransRequest.UserSystemTrace;
                        objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                        objTransEntity.CustomerNumber = objUser.CustomerNumber;
                        objTransEntity.EcomURL = objUser.EcomUrl;
                        objTransEntity.LaneNumber = Convert.ToString(objUser.LaneNumber);
                        objTransEntity.SellerID = Convert.ToString(objUser.SellerID);
                        objTransEntity.InvoiceNumber = objTransRequest.InvoiceNumber;
                        objTransEntity.FirstName = objTransRequest.FirstName;
                        objTransEntity.LastName = objTransRequest.LastName;
                        objTransEntity.EMailId = objTransRequest.EMailId;
                        objTransEntity.Description = objTransRequest.Description;
                        objTransEntity.CompanyName = objTransRequest.CompanyName;
                        // AllowLotoGeneration is taken from the request here. The mobile branch
                        // can switch it off, and every server-side state tax step requires it to
                        // be true.
                        objTransEntity.AllowLotoGeneration = objTransRequest.AllowLotoGeneration;

                        // Tax handling is split by source. IxdaRa and the listed mobile models
                        // send taxes already computed, and these are added to the amount. Other
                        // devices have taxes computed here, and only when UserSystemTrace is 0,
                        // meaning the request references no earlier transaction.
                        if (objTransRequest.IsIxdaRaRequest)
                        {
                            // The request sends tax amounts, not percents, and they are added as
                            // given. For example, 10.00 with state 0.70, municipal 0.30, reduced 0
                            // and service 1.00 becomes 12. Each value is also stored unchanged on
                            // the entity.
                            objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransRequest.StateTax + objTransRequest.MunicipalTax + Convert.ToDouble(objTransRequest.ReducedStateTax) + objTransRequest.ServiceTax);
                            objTransEntity.SalesTax = objTransRequest.StateTax;
                            objTransEntity.MunicipalTax = objTransRequest.MunicipalTax;
                            objTransEntity.ReducedStateTax = objTransRequest.ReducedStateTax;
                            objTransEntity.ServiceTaxAmount = objTransRequest.ServiceTax;
                            objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                        }
                        else if (objTransRequest.DeviceModel.ToLower() == "clover dspread" || objTransRequest.DeviceModel.ToLower() == "android" || objTransRequest.DeviceModel.ToLower() == "ios")
                        {
                            // actualTrxAmt keeps the pre-tax amount so the check below can tell
                            // whether any tax was added.
                            double actualTrxAmt = Convert.ToDouble(objTransEntity.AmountOfTransaction);
                            objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransRequest.StateTax + objTransRequest.MunicipalTax + Convert.ToDouble(objTransRequest.ReducedStateTax) + objTransRequest.ServiceTax);
                            objTransEntity.SalesTax = objTransRequest.StateTax;
                            objTransEntity.MunicipalTax = objTransRequest.MunicipalTax;
                            objTransEntity.ReducedStateTax = objTransRequest.ReducedStateTax;
                            objTransEntity.ServiceTaxAmount = objTransRequest.ServiceTax;
                            objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                            // When the four taxes add nothing, as in 15 + 0 + 0 + 0 + 0 = 15, loto
                            // generation is turned off for this message. Any nonzero tax leaves
                            // the request's setting as it was.
                            if (actualTrxAmt == Convert.ToDouble(objTransEntity.AmountOfTransaction))
                            {
                                objTransEntity.AllowLotoGeneration = false;
                            }
                        }
                        else
                        {
                            // Server-side tax path. transactionAmount is the amount before taxes,
                            // including cashback for cashback types, and is the base for the
                            // service tax and the manual totals below. An empty string counts as
                            // 0.
                            double transactionAmount = string.IsNullOrEmpty(objTransEntity.AmountOfTransaction) ? 0.0 : Convert.ToDouble(objTransEntity.AmountOfTransaction);
                            double stateTaxAmount = 0.0;
                            double MunicipalTaxAmount = 0.0;
                            decimal stateTaxPercent = 0.000m;
                            decimal municipalTaxPercent = 0.000m;
                            // Taxes are computed only for a new transaction. With a nonzero
                            // UserSystemTrace the amount is sent as built above, and follow-up
                            // types take their taxes from the stored sale in the switch.
                            if (objTransEntity.UserSystemTrace == 0)
                            {
                                #region Tax Calculation

                                #region State And Municipal Tax
                                // State, reduced-state and municipal taxes need four conditions:
                                // taxes enabled for the user, a taxable message type per
                                // IsTaxCalculative, loto allowed on the request, and loto allowed
                                // for the user (null counts as false). ReturnTax works from the
                                // request's TransactionAmount. The reduced amount is stored in
                                // both reduced fields, and only ReducedStateTaxAmount is added in
                                // the manual total.
                                if (objUser.IsTaxesEnables == true && IsTaxCalculative(objMsgType) && objTransEntity.AllowLotoGeneration == true && (objUser.IsAllowLotoGeneration ?? false))
                                {
                                    var taxCalculate = ReturnTax.GetStateTax(objTransRequest, objUser, objTransRequest.TransactionAmount);
                                    stateTaxAmount = taxCalculate.salesTaxAmount;
                                    stateTaxPercent = taxCalculate.stateTaxPercent;
                                    var calculateMunicipalTax = ReturnTax.GetMunicipalTax(objTransRequest, objUser, objTransRequest.TransactionAmount);
                                    MunicipalTaxAmount = calculateMunicipalTax.MunicipalTaxAmount;
                                    municipalTaxPercent = calculateMunicipalTax.MunicipalTaxPercent;
                                    var calculateReduceTax = ReturnTax.GetReduceTax(objTransRequest, objUser);
                                    objTransEntity.ReducedStateTax = Convert.ToDecimal(calculateReduceTax.reducedTaxAmount);
                                    objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(calculateReduceTax.reducedTaxAmount);
                                    objTransEntity.MunicipalTax = MunicipalTaxAmount;
                                    objTransEntity.SalesTax = stateTaxAmount;
                                    objTransEntity.StateTaxPercent = stateTaxPercent;
                                    objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                                }
                                #endregion
                                // Service tax needs the user's flag and a taxable message type,
                                // but not the loto flags. A positive request percent is used when
                                // the request allows service tax; otherwise the user's percent is
                                // used. CalculateTaxes applies the chosen percent to
                                // transactionAmount, and both values stay 0 when service tax is
                                // off.
                                double serviceTaxAmount = 0.0;
                                decimal serviceTaxPercent = 0.000m;
                                if (objUser.IsServiceTax == true && IsTaxCalculative(objMsgType))
                                {
                                    if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
                                    {
                                        serviceTaxAmount = CalculateTaxes(transactionAmount, objTransRequest.ServiceTax);
                                        serviceTaxPercent = Convert.ToDecimal(objTransRequest.ServiceTax);
                                    }
                                    else
                                    {
                                        serviceTaxAmount = CalculateTaxes(transactionAmount, objUser.ServiceTax);
                                        serviceTaxPercent = Convert.ToDecimal(objUser.ServiceTax);
                                    }
                                }
                                objTransEntity.ServiceTaxAmount = serviceTaxAmount;
                                objTransEntity.ServiceTaxPercent = serviceTaxPercent;

                                // A null auto-calculate setting counts as false, which also
                                // selects the manual totals further down.
                                bool? isTaxautocalculate = objUser.IsTaxAutoCalculate == null ? false : objUser.IsTaxAutoCalculate;

                                // Auto-calculation has its own gate (no user taxes flag, but both
                                // loto flags) and overwrites the sales, municipal, service and
                                // reduced values set above. The ElvaDor helper is chosen by
                                // whether the user's service tax is on and by the food split. When
                                // service tax is off, 0.0 is passed in place of the service
                                // percent.
                                if (isTaxautocalculate == true && IsTaxCalculative(objMsgType) && objTransEntity.AllowLotoGeneration == true && (objUser.IsAllowLotoGeneration??false) == true)
                                {
                                    var taxArray = new double[6];
                                    if (objUser.IsServiceTax == false)
                                    {
                                        // Each triple uses the same food rule. Amount 50 with food
                                        // 0 takes the non-food helper; amount 50 with food 50
                                        // gives 50 - 50 = 0 and takes the food helper with the
                                        // reduced state rate; amount 50 with food 20 takes the
                                        // combined helper. The difference is compared exactly as a
                                        // double.
                                        if (objTransRequest.FoodTransactionAmount == decimal.Zero)
                                        {
                                            taxArray = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0.0, objUser.MunicipalTaxs, objUser.SaleTax, objTransRequest.TransactionAmount);
                                        }
                                        else if ((objTransRequest.TransactionAmount - Convert.ToDouble(objTransRequest.FoodTransactionAmount)) == 0)
                                        {
                                            taxArray = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0.0, objUser.MunicipalTaxs, Convert.ToDouble(objUser.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                        }
                                        else
                                        {
                                            taxArray = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0.0, objUser.MunicipalTaxs, objUser.SaleTax, objTransRequest.TransactionAmount, Convert.ToDouble(objUser.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                        }
                                    }
                                    else
                                    {
                                        if (objTransRequest.FoodTransactionAmount == decimal.Zero)
                                        {
                                            taxArray = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(objUser.ServiceTax, objUser.MunicipalTaxs, objUser.SaleTax, objTransRequest.TransactionAmount);
                                        }
                                        else if ((objTransRequest.TransactionAmount - Convert.ToDouble(objTransRequest.FoodTransactionAmount)) == 0)
                                        {
                                            taxArray = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(objUser.ServiceTax, objUser.MunicipalTaxs, Convert.ToDouble(objUser.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                        }
                                        else
                                        {
                                            taxArray = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(objUser.ServiceTax, objUser.MunicipalTaxs, objUser.SaleTax, objTransRequest.TransactionAmount, Convert.ToDouble(objUser.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                        }
                                    }
                                    // The six result slots map in a fixed order: 0 sales, 1
                                    // municipal, 2 service, 3 reduced state, 4 request amount, 5
                                    // food amount. A zero reduced value becomes decimal zero. The
                                    // sent amount is reset to the bare TransactionAmount, so no
                                    // tax is added to AmountOfTransaction on this path.
                                    objTransEntity.SalesTax = taxArray[0];
                                    objTransEntity.MunicipalTax = taxArray[1];
                                    objTransEntity.ServiceTaxAmount = taxArray[2];
                                    objTransEntity.ReducedStateTax = taxArray[3] == 0 ? decimal.Zero : Convert.ToDecimal(taxArray[3]);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(taxArray[4]);
                                    objTransEntity.FoodTransactionAmount = Convert.ToDecimal(taxArray[5]);
                                    objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount);
                                }
                                // Manual totals are used only when auto-calculation is off. With
                                // taxes enabled, a taxable type and loto allowed on the request,
                                // municipal, sales and ReducedStateTaxAmount are added to the
                                // pre-tax amount. For example, 100 with sales 6, municipal 1 and
                                // reduced 0 gives 107.
                                if (objUser.IsTaxesEnables == true && IsTaxCalculative(objMsgType) && objTransEntity.AllowLotoGeneration == true && isTaxautocalculate == false)
                                {
                                    objTransEntity.AmountOfTransaction = Convert.ToString(transactionAmount + objTransEntity.MunicipalTax + objTransEntity.SalesTax + Convert.ToDouble(objTransEntity.ReducedStateTaxAmount));
                                }

                                // Service tax is then added on top of whatever amount the step
                                // above left, so 107 plus a service tax amount of 10 gives 117.
                                // ServiceTaxAmount is 0 when the service tax block did not run,
                                // and then this add changes nothing.
                                if (objUser.IsServiceTax == true && isTaxautocalculate == false)
                                {
                                    objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.ServiceTaxAmount);
                                }

                                #endregion
                            }
                        }
                        // The user's loto flag is copied only when it is true; false or null
                        // leaves the entity default.
                        if (objUser.IsAllowLotoGeneration == true)
                        {
                            objTransEntity.IsAllowLotoGeneration = (objUser.IsAllowLotoGeneration ?? false);
                        }

                        if (!string.IsNullOrEmpty(objTransRequest.ActualCardType))
                        {
                            objTransEntity.ActualCardType = objTransRequest.ActualCardType;
                        }
                        // ICCData and ChipType mirror the request here. The completion, reversal
                        // and refund cases may replace them with the decrypted stored ICC data and
                        // the stored card entry mode.
                        objTransEntity.ICCData = objTransRequest.ChipInfo;
                        objTransEntity.ChipType = objTransRequest.ChipType;

                        // Any Track2 data overrides the PAN and expiry. The text is split on
                        // ParadigmStaticValue.split_equals, and the trimmed first piece becomes
                        // the PAN. The first four characters of the second piece become the expiry
                        // when there are at least four; otherwise any keyed expiry stays.
                        if (!string.IsNullOrEmpty(objTransRequest.Track2Data))
                        {
                            string[] track2Data = objTransRequest.Track2Data.Split(ParadigmStaticValue.split_equals);
                            objTransEntity.PrimaryAccountNumber = Convert.ToString(track2Data[0]).Trim();
                            if (track2Data.Length > 1 && track2Data[1].Length >= 4)
                                objTransEntity.CardExpirationDate = Convert.ToString(track2Data[1]).Substring(0, 4);
                        }

                        // A supplied encrypted PIN is always used. A debit request without one
                        // gets the default PIN, written to the request as well. The DebitSale and
                        // DebitCashBack cases copy the request's EncryptedPIN again, so they send
                        // that same default.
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

                        // ICC data is searched as text for three tags. Each tag is split on, and
                        // only what follows its first occurrence is read. For the sequence number,
                        // the two characters after the tag are skipped and the next two are taken,
                        // so a tail starting "0101" yields "01", left-padded to four characters. A
                        // tail under four characters gives an empty value, and this split is
                        // case-sensitive.
                        if (!string.IsNullOrEmpty(objTransEntity.ICCData))
                        {
                            string[] extractedTerminalCicData = Regex.Split(objTransEntity.ICCData, "5f34");
                            if (extractedTerminalCicData.Length > 1 && extractedTerminalCicData[1].Length >= 4)
                            {
                                string SequenceNumber = extractedTerminalCicData[1].Substring(2, 2);
                                objTransEntity.CardSequenceNumber = SequenceNumber.PadLeft(4, ParadigmStaticValue.Zero);
                            }
                            else
                                objTransEntity.CardSequenceNumber = "";

                            //to extract transaction currency code from ICC data
                            string[] extractedCICData = Regex.Split(objTransEntity.ICCData, "5f2a");
                            // The currency code is the four characters after a two-character skip,
                            // taken only when at least six characters follow the tag. Otherwise it
                            // is set to an empty string, replacing nothing earlier.
                            if (extractedCICData.Length > 1 && extractedCICData[1].Length >= 6)
                            {
                                objTransEntity.TransactionCurrencyCode = extractedCICData[1].Substring(2, 4);
                            }
                            else
                            {
                                objTransEntity.TransactionCurrencyCode = "";
                            }
                            //To get Cardholder name
                            string[] cardholderNameextractedCICData = Regex.Split(objTransEntity.ICCData, "5f20", RegexOptions.IgnoreCase);
                            int length = 0;
                            // The name tag is matched case-insensitively. The two characters after
                            // it are parsed as a hex byte count, and twice that many hex
                            // characters are converted to ASCII, so a count of "0a" reads 10
                            // bytes, or 20 hex characters. A missing tag, an unparsable count or
                            // too short a tail clears both names, replacing any names the request
                            // sent.
                            if (cardholderNameextractedCICData.Length > 1 && cardholderNameextractedCICData[1].Length >= 2
                                && int.TryParse(cardholderNameextractedCICData[1].Substring(0, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out length)
                                && cardholderNameextractedCICData[1].Length >= 2 + (length * 2))
                            {
                                string hex_name = cardholderNameextractedCICData[1].Substring(2, (length * 2));
                                string Name = GenericHandler.ConvertHexToAscii(hex_name);
                                // A name with "/" is read as LAST/FIRST: the part before the first
                                // slash becomes LastName and the next part FirstName, both
                                // trimmed. Without a slash, the whole text becomes FirstName and
                                // LastName keeps the request's value.
                                if (Name.Contains("/"))
                                {
                                    string[] splitName_First_Last = Regex.Split(Name, "/", RegexOptions.IgnoreCase);
                                    objTransEntity.FirstName = splitName_First_Last[1].Trim();
                                    objTransEntity.LastName = splitName_First_Last[0].Trim();
                                }
                                else
                                {
                                    objTransEntity.FirstName = Name;
                                }
                            }
                            else
                            {
                                objTransEntity.FirstName = "";
                                objTransEntity.LastName = "";
                            }
                        }

                        // "PAR*" is used only for the length test. Names over 26 characters make
                        // the prefixed text exceed 30, so a 28-character name gives 32 and its
                        // PFAC name is cut to the first 21 characters. Shorter names are kept
                        // whole. MerchantName is cut at 30 characters, and both are upper-cased.
                        string merchantName = "PAR*" + telnoTorResult.MerchantName;
                        objTransEntity.PFAC_MerchantName = merchantName.Length > 30 ? telnoTorResult.MerchantName.Substring(0, 21).ToUpper() : telnoTorResult.MerchantName.ToUpper();
                        objTransEntity.MerchantName = telnoTorResult.MerchantName.Length > 30 ? telnoTorResult.MerchantName.Substring(0, 30).ToUpper() : telnoTorResult.MerchantName.ToUpper();

                        // City is limited to 20 characters and upper-cased. The state is copied
                        // only when present, otherwise PFAC_State keeps its default.
                        objTransEntity.PFAC_City = telnoTorResult.MerchantCity.Length > 20 ? telnoTorResult.MerchantCity.Substring(0, 20).ToUpper() : telnoTorResult.MerchantCity.ToUpper();
                        if (!string.IsNullOrEmpty(telnoTorResult.MerchantState)) objTransEntity.PFAC_State = telnoTorResult.MerchantState.ToUpper();
                        // A country code of "USVI" is sent as "USA" for both region and PFAC
                        // country; any other code is upper-cased as it is.
                        objTransEntity.MerchantRegion = objUser.CountryCode == "USVI" ? "USA" : objUser.CountryCode.ToUpper();
                        objTransEntity.PFAC_CountryCode = objUser.CountryCode == "USVI" ? "USA" : objUser.CountryCode.ToUpper();

                        objTransEntity.MerchantEmail = objUser.EmailId;
                        // The shopper zip, the level flag and the level data (tax, purchase and
                        // customer references, discount, freight, duty and destination country)
                        // pass through unchanged from the request.
                        objTransEntity.ZipCode = objTransRequest.ZipCode;
                        objTransEntity.LevelFlag = objTransRequest.LevelFlag;
                        objTransEntity.TaxAmount = objTransRequest.TaxAmount;
                        objTransEntity.PurchaseIdentifier = objTransRequest.PurchaseIndentifier;
                        objTransEntity.CustomerReferenceIdentifier = objTransRequest.CustomerReferenceIdentifier;
                        objTransEntity.DiscountAmount = objTransRequest.DiscountAmount;
                        objTransEntity.FreightAmount = objTransRequest.FreightAmount;
                        objTransEntity.DutyAmount = objTransRequest.DutyAmount;
                        objTransEntity.DestinationCountryCode = objTransRequest.DestinationCountryCode;

                        //SubmerchantID
                        if (!string.IsNullOrEmpty(objUser.UserMerchantID))
                        {
                            // A 20-character merchant ID is reduced to 15 characters: zero-based
                            // positions 3 to 12 followed by positions 15 to 19. An ID of any other
                            // length is used whole, and an empty one sets no sub-merchant ID.
                            if (objUser.UserMerchantID.Length == 20)
                                objTransEntity.SubMerchantId = objUser.UserMerchantID.Substring(3, 10) + objUser.UserMerchantID.Substring(15, 5);
                            else
                                objTransEntity.SubMerchantId = objUser.UserMerchantID;
                        }
                        objTransEntity.ElvibexSellerId = telnoTorResult.ELVIBEX_Seller_ID;
                        objTransEntity.MerchantPhone = objUser.PhoneNumber;
                        objTransEntity.PFAC_SENumber = telnoTorResult.Merchant_SE_Number;
                        // IsPFACEnabled mirrors the same user flag that gates the PFAC address
                        // block below.
                        objTransEntity.IsPFACEnabled = objUser.IsPFACId;
                        objTransEntity.VISAMVV = objUser.VISAMVV;
                        objTransEntity.MasterCardAssignedID = objUser.MasterCardAssignedID;

                        // PFAC address data is added only for credit and debit sales and refunds,
                        // and only for PFAC users. The street is cut to 25 characters and
                        // upper-cased, and the zip comes from TelnoTorInfo. GetBit43data runs
                        // last, after the PFAC name, city, state, country, street and zip are
                        // already on the entity it receives.
                        if (objMsgType.Equals(MessageType.CreditSale) || objMsgType.Equals(MessageType.DebitSale) || objMsgType.Equals(MessageType.CreditRefundRequest) || objMsgType.Equals(MessageType.DebitrefundRequest))
                        {
                            if (objUser.IsPFACId)
                            {
                                objTransEntity.PFAC_StreetAddress = objUser.Address.Length > 25 ? objUser.Address.Substring(0, 25).ToUpper() : objUser.Address.ToUpper();
                                objTransEntity.PFAC_ZipCode = telnoTorResult.MerchantZip;
                                objTransEntity.AltMerchantNameOrLocation = GetBit43data(objTransEntity);
                            }
                        }
                    }
                    // The switch sets codes for each message type and, for follow-up messages,
                    // overwrites the general values above with data from the stored sale. Message
                    // types without a case keep only the general values.
                    switch (objMsgType)
                    {
                        case MessageType.CreditSale:
                        case MessageType.CreditCashback:
                            #region CreditSale
                            // Credit sale and cashback start with the credit sale processing code.
                            // A chip cashback swaps it for the credit reversal sale code.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            if (objTransRequest.ChipType == ChipTypes.chip.ToString() && objMsgType == MessageType.CreditCashback)
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditReversalSale; // processing code changed for chip on 02-05-2019
                            else
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            // The acquirer reference is the One value for a positive request
                            // amount and the Zero value otherwise. Every branch of the check below
                            // overwrites it, so only merchant types that fail that check keep this
                            // value.
                            if (objTransRequest.TransactionAmount > 0)
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            else
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                            // The cashback amount is recorded separately only for credit cashback;
                            // the check compares enum names in lower case.
                            if (objMsgType.ToString().ToLower().Equals(MessageType.CreditCashback.ToString().ToLower()))
                                objTransEntity.CashbackAmount = objTransRequest.CashbackAmount;
                            // True for the restaurant type and for any type that is not retail.
                            // RestSaleCompletion then picks the flow. A value of 1 completes an
                            // earlier sale and 3 is a ticket-only request. Anything else,
                            // including null, is a plain sale with an optional surcharge.
                            if (objTransEntity.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) || (!objTransEntity.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRetail)))
                            {
                                objTransEntity.RestSaleCompletion = objTransRequest.RestSaleCompletion;
                                if (!Equals(objTransEntity.RestSaleCompletion, null) && objTransEntity.RestSaleCompletion.Equals(1))
                                {
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                                    // The earlier sale is matched by user and the request's
                                    // UserSystemTrace, newest first, so a reused trace resolves to
                                    // the latest row. With no match, only the Track2 clearing,
                                    // ServerId and tip steps below apply.
                                    List<TransactionInfo> TransactionIDsForRestSale = objdata.TransactionInfo.Where
                                         (p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(x => x.TransactionDateTime).
                                         ToList();
                                    if (TransactionIDsForRestSale.Count > 0)
                                    {
                                        TransactionInfo transactionInfoForRestSale = TransactionIDsForRestSale.FirstOrDefault();
                                        TransactionResponse responseForRestSale = objdata.TransactionResponse.Where
                                            (p => p.TransactionID.Equals(transactionInfoForRestSale.TransactionID)).FirstOrDefault();
                                        if (!Equals(responseForRestSale, null))
                                        {
                                            if (string.IsNullOrEmpty(responseForRestSale.AuthCode))//for clover devices, auth code is not coming in original sale
                                                objTransEntity.AuthIdentificationResponse = string.IsNullOrEmpty(objTransRequest.AuthCode) ? string.Empty : Convert.ToString(objTransRequest.AuthCode);
                                            else
                                                objTransEntity.AuthIdentificationResponse = Convert.ToString(responseForRestSale.AuthCode);
                                            objTransEntity.RetrievalRefNumber = Convert.ToString(responseForRestSale.RetrievalRefNo);
                                            objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                            // With tipping enabled on the request, the stored
                                            // authorised amount is sent unchanged; otherwise the
                                            // request tip is added to it. For example, stored 50
                                            // and tip 8 give 50 when tips are enabled and 58 when
                                            // they are not.
                                            double transactionAmount = objTransRequest.IsTipEnabled ? Convert.ToDouble(responseForRestSale.AmountOfTransaction) : Convert.ToDouble(responseForRestSale.AmountOfTransaction) + objTransRequest.TipAmount;
                                            objTransEntity.AmountOfTransaction = Convert.ToString(transactionAmount);
                                            // Taxes, food amount, surcharge, card type and service
                                            // tax are copied from the stored TransactionInfo
                                            // rather than recomputed, so the completion carries
                                            // the same tax split as the stored sale.
                                            objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoForRestSale.MuncipalTax);
                                            objTransEntity.SalesTax = Convert.ToDouble(transactionInfoForRestSale.SalesTax);
                                            objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoForRestSale.ReducedStateTax);
                                            objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfoForRestSale.FoodTransactionAmount);
                                            objTransEntity.SurchargeAmount = transactionInfoForRestSale.SurchargeAmount;
                                            objTransEntity.ActualCardType = transactionInfoForRestSale.ActualCardType;
                                            objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoForRestSale.ServiceTax);
                                            objTransEntity.EMVData = Convert.ToString(responseForRestSale.EMVData);
                                            objTransEntity.PosEntryModePinCapability = Convert.ToString(transactionInfoForRestSale.PosEntryPinCapabilityMode);
                                            objTransEntity.PosConditionCode = Convert.ToString(responseForRestSale.POSConditionCosde);
                                            // Card number and expiry are stored encrypted and are
                                            // decrypted here. TotalAuthAmount keeps the stored
                                            // authorised amount next to the possibly tipped
                                            // AmountOfTransaction.
                                            objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfoForRestSale.AccountNumber));
                                            objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfoForRestSale.CardExpiryDate));
                                            objTransEntity.RequestTransactionAmount = Convert.ToString(transactionInfoForRestSale.TransactionAmount);
                                            if (!string.IsNullOrEmpty(responseForRestSale.AVSResponse))
                                                objTransEntity.AdditionalResponseData = Convert.ToString(responseForRestSale.AVSResponse);
                                            objTransEntity.ResponseCode = Convert.ToString(responseForRestSale.ResponseCode);
                                            objTransEntity.ReversalBit63 = Convert.ToString(responseForRestSale.Bit63);
                                            objTransEntity.TotalAuthAmount = Convert.ToString(responseForRestSale.AmountOfTransaction);
                                            objTransEntity.TxnCaptureId = responseForRestSale.TransactionID;
                                        }

                                        // Stored ICC data and card entry mode, when present,
                                        // replace the values copied from this request.
                                        if (!string.IsNullOrEmpty(transactionInfoForRestSale.ICCData))
                                        {
                                            objTransEntity.ICCData = EncryptManager.Decrypt(Convert.ToString(transactionInfoForRestSale.ICCData));
                                        }
                                        if (!string.IsNullOrEmpty(transactionInfoForRestSale.CardEntryMode))
                                        {
                                            objTransEntity.ChipType = transactionInfoForRestSale.CardEntryMode;
                                        }
                                    }
                                    // Track2 is cleared for every completion, matched or not.
                                    // ServerId and tip always come from the current request.
                                    objTransEntity.Track2Data = string.Empty;
                                    objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                                    objTransEntity.TipAmount = objTransRequest.TipAmount;
                                }//for rest sale complition request
                                else if (!Equals(objTransEntity.RestSaleCompletion, null) && objTransEntity.RestSaleCompletion.Equals(3))
                                {
                                    // The ticket-only lookup adds a filter on the CreditSale
                                    // transaction type to the user and trace match, newest first.
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                                    var ListTransIDsForTalriVik = objdata.TransactionInfo.Where
                                         (p => p.UserId.Equals(userId) && p.SystemTrace.Equals(objTransEntity.UserSystemTrace) && p.TransactionType.Equals(MessageType.CreditSale.ToString())).OrderByDescending(p => p.TransactionDateTime);

                                    if (ListTransIDsForTalriVik != null)
                                    {
                                        TransactionInfo transactionInfoFortalrivik = ListTransIDsForTalriVik.FirstOrDefault();
                                        TransactionResponse responseFortalrivik = objdata.TransactionResponse.Where
                                       (p => p.TransactionID.Equals(transactionInfoFortalrivik.TransactionID)).FirstOrDefault();
                                        if (string.IsNullOrEmpty(responseFortalrivik.AuthCode))//for clover devices, auth code is not coming in original sale
                                            objTransEntity.AuthIdentificationResponse = string.IsNullOrEmpty(objTransRequest.AuthCode) ? string.Empty : Convert.ToString(objTransRequest.AuthCode);
                                        else
                                        {
                                            objTransEntity.AuthIdentificationResponse = Convert.ToString(responseFortalrivik.AuthCode);
                                        }
                                        // Reference and order number reuse the stored sale's
                                        // retrieval reference instead of the one generated in the
                                        // general step.
                                        objTransEntity.RetrievalRefNumber = Convert.ToString(responseFortalrivik.RetrievalRefNo);
                                        objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                        // Each tax uses the stored amount when it is above zero.
                                        // Otherwise it is recomputed from the request amount:
                                        // sales and municipal with the user's percents, service
                                        // with the stored service percent.
                                        objTransEntity.SalesTax = transactionInfoFortalrivik.SalesTax > 0.0 ? (double)transactionInfoFortalrivik.SalesTax : CalculateTaxes(objTransRequest.TransactionAmount, User.FirstOrDefault().SaleTax);
                                        objTransEntity.MunicipalTax = transactionInfoFortalrivik.MuncipalTax > 0.0 ? (double)transactionInfoFortalrivik.MuncipalTax : CalculateTaxes(objTransRequest.TransactionAmount, User.FirstOrDefault().MunicipalTaxs);
                                        objTransEntity.ServiceTaxAmount = transactionInfoFortalrivik.ServiceTax > 0.0 ? (double)transactionInfoFortalrivik.ServiceTax : CalculateTaxes(objTransRequest.TransactionAmount, Convert.ToDouble(transactionInfoFortalrivik.ServiceTaxPercent));
                                        objTransEntity.ServiceTaxPercent = transactionInfoFortalrivik.ServiceTaxPercent;
                                        // The total is the request amount plus the five
                                        // non-taxable amounts and the three taxes. For example, 20
                                        // + 2 (NonTaxable1) + 0 four times + sales 1.20 +
                                        // municipal 0.40 + service 0 = 23.60. Reduced state tax is
                                        // not part of this total.
                                        double totalTransactionAmount = objTransRequest.TransactionAmount + objTransRequest.NonTaxable1 + objTransRequest.NonTaxable2 + objTransRequest.NonTaxable3 + objTransRequest.NonTaxable4 + objTransRequest.NonTaxable5 + objTransEntity.SalesTax + objTransEntity.MunicipalTax + objTransEntity.ServiceTaxAmount;
                                        objTransEntity.NonTaxable1 = objTransRequest.NonTaxable1;
                                        objTransEntity.NonTaxable2 = objTransRequest.NonTaxable2;
                                        objTransEntity.NonTaxable3 = objTransRequest.NonTaxable3;
                                        objTransEntity.NonTaxable4 = objTransRequest.NonTaxable4;
                                        objTransEntity.NonTaxable5 = objTransRequest.NonTaxable5;
                                        objTransEntity.AmountOfTransaction = Convert.ToString(totalTransactionAmount);
                                        // Entry mode, condition code, card data and response
                                        // details come from the stored sale.
                                        // RequestTransactionAmount, however, is the new request
                                        // amount, not the stored one.
                                        objTransEntity.PosEntryModePinCapability = Convert.ToString(transactionInfoFortalrivik.PosEntryPinCapabilityMode);
                                        objTransEntity.PosConditionCode = Convert.ToString(responseFortalrivik.POSConditionCosde);
                                        objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfoFortalrivik.AccountNumber));
                                        objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfoFortalrivik.CardExpiryDate));
                                        objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);
                                        if (!string.IsNullOrEmpty(responseFortalrivik.AVSResponse))
                                            objTransEntity.AdditionalResponseData = Convert.ToString(responseFortalrivik.AVSResponse);
                                        objTransEntity.ResponseCode = Convert.ToString(responseFortalrivik.ResponseCode);
                                        objTransEntity.ReversalBit63 = Convert.ToString(responseFortalrivik.Bit63);
                                        objTransEntity.TotalAuthAmount = Convert.ToString(responseFortalrivik.AmountOfTransaction);
                                    }
                                    objTransEntity.Track2Data = string.Empty;
                                    objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                                } // for ticket only request
                                else
                                {
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();// no need of this condition for Rest Sale
                                    //Log srurcharge
                                    objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                                    // A plain sale gets a surcharge only when a prefix was sent:
                                    // the amount times the request's Surcharge percent, divided by
                                    // 100 and rounded to two decimals. For example, 100 with 3.5
                                    // gives 3.5 and a sent amount of 103.5. Whatever
                                    // SurchargeAmount holds is added in either case.
                                    if (!string.IsNullOrEmpty(objTransEntity.SurchargePrefix))
                                    {
                                        objTransEntity.SurchargeAmount = Math.Round((Convert.ToDouble(objTransEntity.AmountOfTransaction) * objTransRequest.Surcharge / 100), 2);
                                    }
                                    objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.SurchargeAmount);
                                }
                            }
                            #endregion
                            break;
                        case MessageType.CreditReversalRequest:
                            #region CreditReversalRequest
                            // Credit reversals use the credit sale processing code and rebuild the
                            // message from the newest stored row for the user and trace. With no
                            // row, the message keeps the general values.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            var ListTransIDsForCreditReversal = objdata.TransactionInfo.Where
                                (p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime).AsQueryable();
                            if (ListTransIDsForCreditReversal != null && ListTransIDsForCreditReversal.Count() > 0)
                            {
                                TransactionInfo transactionInfo = ListTransIDsForCreditReversal.FirstOrDefault();
                                TransactionResponse response = objdata.TransactionResponse.Where
                                     (p => p.TransactionID == transactionInfo.TransactionID).FirstOrDefault();
                                // SetEntitiesForReversalRefund returns the entity used from here
                                // on. The assignments after it overwrite its retrieval reference,
                                // amounts, taxes, cashback, surcharge and tip with stored values,
                                // so those take precedence over what the helper set.
                                objTransEntity = SetEntitiesForReversalRefund(objTransEntity, transactionInfo, response);
                                objTransEntity.RetrievalRefNumber = Convert.ToString(response.RetrievalRefNo);
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                // The sent amount is the stored authorised total. Cashback is
                                // restored from the stored AdditionalAmount, and both
                                // reduced-state fields get the same stored value.
                                objTransEntity.AmountOfTransaction = Convert.ToString(response.AmountOfTransaction);
                                objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfo.MuncipalTax);
                                objTransEntity.SalesTax = Convert.ToDouble(transactionInfo.SalesTax);
                                objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfo.ServiceTax);
                                objTransEntity.CashbackAmount = Convert.ToDouble(transactionInfo.AdditionalAmount);
                                objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfo.ReducedStateTax);
                                objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfo.ReducedStateTax);
                                objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfo.FoodTransactionAmount);
                                objTransEntity.SurchargeAmount = transactionInfo.SurchargeAmount;
                                objTransEntity.RequestTransactionAmount = Convert.ToString(transactionInfo.TransactionAmount);
                                objTransEntity.TipAmount = Convert.ToDouble(transactionInfo.TipAmount);
                                objTransEntity.Track2Data = string.Empty;
                                //for restaurant only
                                if (objTransEntity.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                {
                                    // Only the restaurant merchant type gets the decrypted stored
                                    // PAN and expiry here. Other types keep whatever the helper or
                                    // the general step left.
                                    objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfo.AccountNumber));
                                    objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfo.CardExpiryDate));
                                }
                                objTransEntity.CardIssuer = transactionInfo.CardIssuer;
                                objTransEntity.ActualCardIssuer = transactionInfo.ActualCardIssuer;
                                objTransEntity.ActualCardType = transactionInfo.ActualCardType;
                                if (!string.IsNullOrEmpty(transactionInfo.CardEntryMode))
                                {
                                    objTransEntity.ChipType = transactionInfo.CardEntryMode;
                                }
                            }
                            #endregion
                            break;
                        case MessageType.CreditRefundRequest:
                            #region CreditRefundRequest
                            // Credit refunds always use the refund processing code and the Two
                            // acquirer reference. OrderNumber repeats the retrieval reference
                            // generated in the general step.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditRefund;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                            objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                            // Only a positive UserSystemTrace loads the stored sale; a refund
                            // without one is sent with the request data built above.
                            if (objTransEntity.UserSystemTrace > 0)
                            {
                                var ListTransIDsForCreditRefund = objdata.TransactionInfo.Where
                                     (p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime).AsQueryable();
                                if (ListTransIDsForCreditRefund != null && ListTransIDsForCreditRefund.Count() > 0)
                                {
                                    TransactionInfo transactionInfoforrefund = ListTransIDsForCreditRefund.FirstOrDefault();
                                    TransactionResponse response = objdata.TransactionResponse.Where
                                        (p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                    // The refund carries the stored total, tax split, surcharge
                                    // and tip. SystemTrace is replaced by UserSystemTrace as plain
                                    // text, without the six-character padding used above, so trace
                                    // 42 is sent as "42".
                                    objTransEntity.AmountOfTransaction = Convert.ToString(response.AmountOfTransaction);
                                    objTransEntity.ServiceTaxPercent = transactionInfoforrefund.ServiceTaxPercent;
                                    objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoforrefund.MuncipalTax);
                                    objTransEntity.SalesTax = Convert.ToDouble(transactionInfoforrefund.SalesTax);
                                    objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoforrefund.ServiceTax);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfoforrefund.TransactionAmount));
                                    objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString();
                                    objTransEntity.ServerId = transactionInfoforrefund.ServerId;
                                    objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfoforrefund.FoodTransactionAmount);
                                    objTransEntity.SurchargeAmount = transactionInfoforrefund.SurchargeAmount;
                                    objTransEntity.TipAmount = Convert.ToDouble(transactionInfoforrefund.TipAmount);
                                    // The stored PAN and expiry are decrypted only when present;
                                    // empty values keep the card data derived from the request.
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
                                }
                            }
                            #endregion
                            break;
                        case MessageType.ReferralSale:
                            #region ReferralSale
                            // A referral sale is sent with the capture-only processing code, the
                            // Two acquirer reference and the request's AuthCode.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCaptureOnly;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                            objTransEntity.AuthIdentificationResponse = objTransRequest.AuthCode;
                            objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;

                            UserModel objUserForReferrelSale = User.FirstOrDefault();
                            double transactionAmountForRefSale = string.IsNullOrEmpty(objTransEntity.AmountOfTransaction) ? 0.0 : Convert.ToDouble(objTransEntity.AmountOfTransaction);
                            objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                            // State, municipal and reduced taxes are computed here under the
                            // user's taxes flag and both loto flags, with no message-type check.
                            // Reduced tax is rounded to two places with midpoints away from zero,
                            // so 0.125 becomes 0.13.
                            if (User.FirstOrDefault().IsTaxesEnables == true && objTransEntity.AllowLotoGeneration == true && (User.FirstOrDefault().IsAllowLotoGeneration ?? false))
                            {
                                var taxCalculate = ReturnTax.GetStateTax(objTransRequest, objUserForReferrelSale, objTransRequest.TransactionAmount);
                                objTransEntity.SalesTax = taxCalculate.salesTaxAmount;
                                objTransEntity.StateTaxPercent = taxCalculate.stateTaxPercent;
                                var calculateMunicipalTax = ReturnTax.GetMunicipalTax(objTransRequest, objUserForReferrelSale, objTransRequest.TransactionAmount);
                                objTransEntity.MunicipalTax = calculateMunicipalTax.MunicipalTaxAmount;
                                objTransEntity.MunicipalTaxPercent = calculateMunicipalTax.MunicipalTaxPercent;
                                var calculateReduceTax = ReturnTax.GetReduceTax(objTransRequest, objUserForReferrelSale);
                                objTransEntity.ReducedStateTax = Math.Round(Convert.ToDecimal(calculateReduceTax.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                                objTransEntity.ReducedStateTaxAmount = Math.Round(Convert.ToDecimal(calculateReduceTax.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                            }
                            // Service tax uses the same request-over-user percent rule as the
                            // general block. It is applied to the amount captured at the start of
                            // this case.
                            double serviceTaxAmt = 0.0; decimal serviceTaxPerc = 0.000m;
                            if (User.FirstOrDefault().IsServiceTax == true)
                            {
                                if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
                                {
                                    serviceTaxAmt = CalculateTaxes(transactionAmountForRefSale, objTransRequest.ServiceTax);
                                    serviceTaxPerc = Convert.ToDecimal(objTransRequest.ServiceTax);
                                }
                                else
                                {
                                    serviceTaxAmt = CalculateTaxes(transactionAmountForRefSale, User.FirstOrDefault().ServiceTax);
                                    serviceTaxPerc = Convert.ToDecimal(User.FirstOrDefault().ServiceTax);
                                }
                            }
                            objTransEntity.ServiceTaxAmount = serviceTaxAmt;
                            objTransEntity.ServiceTaxPercent = serviceTaxPerc;
                            // The total is the current amount plus sales, municipal, service, the
                            // request tip and the reduced state tax. For example, 40 + 2.40 + 0.40
                            // + 0 + 5 + 0 = 47.80.
                            objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.SalesTax + objTransEntity.MunicipalTax + objTransEntity.ServiceTaxAmount + Convert.ToDouble(objTransRequest.TipAmount) + Convert.ToDouble(objTransEntity.ReducedStateTax));

                            // Track2 is parsed for PAN and expiry as in the general step and then
                            // cleared, so the capture sends the card number instead of track data.
                            if (!string.IsNullOrEmpty(objTransEntity.Track2Data))
                            {
                                string[] track2Data = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals);
                                objTransEntity.PrimaryAccountNumber = Convert.ToString(track2Data[0]).Trim();
                                if (track2Data.Length > 1 && track2Data[1].Length >= 4)
                                    objTransEntity.CardExpirationDate = Convert.ToString(track2Data[1]).Substring(0, 4);
                            }
                            objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                            objTransEntity.TipAmount = objTransRequest.TipAmount;
                            objTransEntity.Track2Data = string.Empty;
                            #endregion
                            break;
                        case MessageType.DebitSale:
                            #region DebitSale
                            // A debit sale sends the PIN and SMID from the request. Both already
                            // hold the defaults when a debit request arrived without a PIN.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            objTransEntity.SMID = objTransRequest.SMID;
                            // Debit completions apply only to the restaurant merchant type, not to
                            // every non-retail type as the credit case does. The amount always
                            // adds the tip, whatever IsTipEnabled says: stored 30 plus tip 4 gives
                            // 34.
                            if (objTransEntity.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                            {
                                objTransEntity.RestSaleCompletion = objTransRequest.RestSaleCompletion;
                                if (!Equals(objTransEntity.RestSaleCompletion, null) && objTransEntity.RestSaleCompletion.Equals(1))
                                {
                                    List<TransactionInfo> transactionIdsForRestDebitSale = objdata.TransactionInfo.Where
                                        (p => p.UserId.Equals(userId) && p.SystemTrace.Equals(objTransEntity.UserSystemTrace)).OrderByDescending(p => p.TransactionDateTime).ToList();
                                    if (transactionIdsForRestDebitSale != null)
                                    {
                                        TransactionInfo transInfoForRestDBSale = transactionIdsForRestDebitSale.FirstOrDefault();
                                        TransactionResponse responseForRestDBSale = objdata.TransactionResponse.Where
                                            (p => p.TransactionID.Equals(transInfoForRestDBSale.TransactionID)).FirstOrDefault();
                                        double transactionAmount = Convert.ToDouble(responseForRestDBSale.AmountOfTransaction) + objTransRequest.TipAmount;
                                        objTransEntity.AmountOfTransaction = Convert.ToString(transactionAmount);
                                        objTransEntity.MunicipalTax = Convert.ToDouble(transInfoForRestDBSale.MuncipalTax);
                                        objTransEntity.SalesTax = Convert.ToDouble(transInfoForRestDBSale.SalesTax);
                                        objTransEntity.ReducedStateTax = Convert.ToDecimal(transInfoForRestDBSale.ReducedStateTax);
                                        objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transInfoForRestDBSale.FoodTransactionAmount);
                                        objTransEntity.ServiceTaxAmount = Convert.ToDouble(transInfoForRestDBSale.ServiceTax);
                                        objTransEntity.RequestTransactionAmount = Convert.ToString(transInfoForRestDBSale.TransactionAmount);
                                        objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                                        objTransEntity.TipAmount = Convert.ToDouble(objTransRequest.TipAmount);
                                        if (!string.IsNullOrEmpty(transInfoForRestDBSale.ICCData))
                                        {
                                            objTransEntity.ICCData = EncryptManager.Decrypt(Convert.ToString(transInfoForRestDBSale.ICCData));
                                        }
                                    }
                                }
                            }
                            #endregion
                            break;
                        case MessageType.DebitCashBack:
                            #region DebitCashBack
                            // Debit cashback also sends the cashback as AdditionalAmount text,
                            // while AmountOfTransaction already includes it from the general step.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitCashBack;
                            objTransEntity.AdditionalAmount = Convert.ToString(objTransRequest.CashbackAmount);
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            objTransEntity.SMID = objTransRequest.SMID;
                            objTransEntity.CashbackAmount = objTransRequest.CashbackAmount;
                            #endregion
                            break;
                        case MessageType.DebitReversalRequest:
                            #region DebitReversalRequest
                            // A debit reversal loads the newest stored row for the user and trace.
                            // With no row, nothing in this case runs.
                            var ListTransIDsForDebitReversal = objdata.TransactionInfo.Where
                                (p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime).AsQueryable();
                            if (ListTransIDsForDebitReversal != null && ListTransIDsForDebitReversal.Count() > 0)
                            {
                                TransactionInfo transactiondebitReversal = ListTransIDsForDebitReversal.FirstOrDefault();
                                TransactionResponse responsedebitReversal = objdata.TransactionResponse.Where
                                   (p => p.TransactionID == transactiondebitReversal.TransactionID).FirstOrDefault();
                                objTransEntity = SetEntitiesForReversalRefund(objTransEntity, transactiondebitReversal, responsedebitReversal);
                                // The retrieval reference is recomputed from the stored counter
                                // and the entity's SystemTrace and TerminalId as they stand after
                                // the helper. The debit sale processing code is also set after the
                                // helper, so the helper's values for these two fields do not
                                // survive.
                                objTransEntity.RetrievalRefNumber = SetRetrievalRefNumber(RetrievalRefNumber, objTransEntity.SystemTrace, objTransEntity.TerminalId);
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                                objTransEntity.AmountOfTransaction = Convert.ToString(responsedebitReversal.AmountOfTransaction);
                                objTransEntity.MunicipalTax = Convert.ToDouble(transactiondebitReversal.MuncipalTax);
                                objTransEntity.SalesTax = Convert.ToDouble(transactiondebitReversal.SalesTax);
                                objTransEntity.TipAmount = Convert.ToDouble(transactiondebitReversal.TipAmount);
                                objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactiondebitReversal.ServiceTax);
                                objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactiondebitReversal.TransactionAmount));
                                // Bit 48 is rebuilt as reversal-reason data, with false passed in.
                                // The reversal default PIN and SMID replace any values taken from
                                // the request.
                                objTransEntity.FDPrivateUsageData48 = GetBit48dataForReversalreason(false);
                                objTransEntity.AuthIdentificationResponse = string.Empty; // These changes are done because vx520 null reference exception is coming
                                objTransEntity.ResponseCode = string.Empty;// These changes are done because vx520 null reference exception is coming 
                                objTransEntity.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPinForreversal;
                                objTransEntity.SMID = ParadigmStaticValue.DefaultSMIDForreversal;

                                // A default expiry is used only if none is set yet. A stored
                                // expiry, when present, then replaces it after decryption.
                                if (string.IsNullOrEmpty(objTransEntity.CardExpirationDate))
                                    objTransEntity.CardExpirationDate = ParadigmStaticValue.DefaultCardExpiryDate;

                                if (!string.IsNullOrEmpty(transactiondebitReversal.AccountNumber))
                                {
                                    objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactiondebitReversal.AccountNumber));
                                }

                                if (!string.IsNullOrEmpty(transactiondebitReversal.CardExpiryDate))
                                {
                                    objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactiondebitReversal.CardExpiryDate));
                                }
                                objTransEntity.Track2Data = string.Empty;
                                // A stored payment mode of debit, in any case, fixes both the card
                                // type and the actual card type to Debit.
                                if (transactiondebitReversal.PaymentMode.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                                {
                                    objTransEntity.CardType = CardType.Debit;
                                    objTransEntity.ActualCardType = CardType.Debit.ToString();
                                }
                            }
                            #endregion
                            break;
                        case MessageType.DebitrefundRequest:
                            #region DebitrefundRequest
                            // Debit refunds use the refund processing code and the One acquirer
                            // reference. As with credit, only a positive UserSystemTrace pulls in
                            // stored amounts, taxes, tip, server and issuer data, and SystemTrace
                            // becomes the unpadded trace text. The stored PAN, expiry and
                            // surcharge are not copied in this case.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitRefund;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            if (objTransEntity.UserSystemTrace > 0)
                            {
                                var ListTransIDsForDebitRefund = objdata.TransactionInfo.Where
                                     (p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime).AsQueryable();
                                if (ListTransIDsForDebitRefund != null && ListTransIDsForDebitRefund.Count() > 0)
                                {
                                    TransactionInfo transactionInfoforrefund = ListTransIDsForDebitRefund.FirstOrDefault();
                                    TransactionResponse response = objdata.TransactionResponse.Where
                                        (p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                    objTransEntity.AmountOfTransaction = Convert.ToString(response.AmountOfTransaction);
                                    objTransEntity.ServiceTaxPercent = transactionInfoforrefund.ServiceTaxPercent;
                                    objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoforrefund.MuncipalTax);
                                    objTransEntity.SalesTax = Convert.ToDouble(transactionInfoforrefund.SalesTax);
                                    objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoforrefund.ServiceTax);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfoforrefund.TransactionAmount));
                                    objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString();
                                    objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfoforrefund.FoodTransactionAmount);
                                    objTransEntity.TipAmount = Convert.ToDouble(transactionInfoforrefund.TipAmount);
                                    objTransEntity.ServerId = transactionInfoforrefund.ServerId;
                                    objTransEntity.CardIssuer = transactionInfoforrefund.CardIssuer;
                                    objTransEntity.ActualCardIssuer = transactionInfoforrefund.ActualCardIssuer;
                                    objTransEntity.ActualCardType = transactionInfoforrefund.ActualCardType;
                                }
                            }
                            #endregion
                            break;
                        case MessageType.CreditInitialRecurring:
                            #region CreditInitialRecurring
                            // Initial recurring charges are coded by merchant category and issuer.
                            // E-commerce starts with the mail/phone condition, which Visa switches
                            // to e-commerce and MC or Elvibex switch to recurring. Direct marketing
                            // uses mail/phone for Visa and DCI and recurring for MC and Elvibex.
                            // Other issuers keep the defaults set before the switch.
                            if (objTransEntity.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                // The issuer is taken from the entity after the PAN and expiry
                                // parsing in the general step, so it reflects the card data this
                                // message will send.
                                CardIssuer objCardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                switch (objCardIssuer)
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
                            // This is a separate if, not an else. OrderNumber is copied again from
                            // the retrieval reference, and only the four named issuers get a
                            // ProcessingCode here. Other issuers leave ProcessingCode as the
                            // entity held it.
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                            {
                                CardIssuer objCardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                switch (objCardIssuer)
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
                            #endregion
                            break;
                        case MessageType.CreditBillRecurring:
                            #region CreditBillRecurring
                            // Later recurring bills send the recurring processing and condition
                            // codes and an empty bit 48 for both direct marketing and e-commerce;
                            // only the entry mode constant differs. Other categories get no codes
                            // from this case.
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
                            #endregion
                            break;
                        case MessageType.CreditInitialInstallment:
                            #region CreditInitialInstallment
                            if (objTransEntity.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                // E-commerce instalments start from credit sale and mail/phone
                                // codes. The issuer switch then changes only the condition code,
                                // so the processing code stays credit sale for every issuer.
                                CardIssuer objCardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                switch (objCardIssuer)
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
                            // For direct-marketing initial instalments, only Visa and DCI set a
                            // condition and processing code. MC and Elvibex keep the condition and
                            // processing codes from the general section.
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                            {
                                CardIssuer objCardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                switch (objCardIssuer)
                                {
                                    case CardIssuer.Visa:
                                    case CardIssuer.DCI:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                        objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                        break;
                                }
                            }
                            #endregion
                            break;
                        case MessageType.CreditBillInstallment:
                            #region CreditBillInstallment
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                            {
                                // Later e-commerce instalment bills send the recurring processing
                                // code with a condition code chosen by issuer. Only DCI also
                                // clears bit 48.
                                CardIssuer objCardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                switch (objCardIssuer)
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
                                // Direct-marketing instalment bills always send the recurring
                                // processing code. Visa and DCI get the mail/phone condition code,
                                // and MC and Elvibex the recurring one.
                                CardIssuer objCardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                switch (objCardIssuer)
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
                            #endregion
                            break;
                    }
                }
                // Reached only when no exception was thrown. The error path logs instead and skips
                // this end trace.
                GenericHandler.CreateFunctionEndTrace("SetEntities");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // Returned on both paths, so after a logged error the caller receives the entity as
            // filled up to the failing step.
            return objTransEntity;
        }
    }
}
