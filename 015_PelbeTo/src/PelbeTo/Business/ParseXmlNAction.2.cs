/*
 * Builds the Iso8583TransactionEntities message object for a card transaction from a
 * TransactionRequest, the merchant's stored settings and, for follow-up messages, the stored
 * original transaction. SetEntitiesForContactless first copies request fields and merchant
 * configuration. It then picks POS entry-mode and condition codes from the chip type and card
 * data, totals the amount with taxes, non-taxable amounts and cashback, and reads the PAN, expiry
 * and EMV tags out of track 2 and the ICC data. A switch on the MessageType then sets the
 * processing code and acquirer reference. For completions, reversals and refunds, that switch
 * reloads amounts, references and decrypted card data from the original TransactionInfo and
 * TransactionResponse rows. Every database read shares one EMVRestParadigmDataContext opened for
 * the call. Failures are logged and the partly filled entity is returned instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml.XPath;
using System.Xml.Serialization;

using EMVRestaurant.Business;
using EMVRestaurant.Entities;
using PelbeTo;
using PelbeTo.Business;
using PelbeTo.Entities;
using PelbeTo.Utility;
using System.Text.RegularExpressions;
using ElvaDor.Utility;

using WCFGlobalBinAPI;
using ErrorLogging = PelbeTo.Utility.ErrorLogging;
using EncryptManager = ParadigmGateway.Business.EncryptManager;
using Iso8583TransactionEntities = ParadigmGateway.Entities.Iso8583TransactionEntities;
using UserModel = EMVRetail.Business.UserModel;
using CardType = ParadigmGateway.Utility.CardType;




namespace PelbeTo.Business
{
    public partial class ParseXmlNAction
    {
        #region Private Methods

        #region SetEntitiesForContactless

        /// <summary>
        /// Returns a new entity for the given request, user and message type. userId selects the
        /// merchant rows (MCCInfo, TelnoTorInfo and the user details) and, for follow-up messages,
        /// the original TransactionInfo rows. The caller's request is changed in one case: a debit
        /// request without a PIN block gets the default one written back. Any exception inside is
        /// logged, and the entity filled so far is returned, so the result is never null.
        /// </summary>
        internal static Iso8583TransactionEntities SetEntitiesForContactless(TransactionRequest objTransRequest, int userId, MessageType objMsgType)
        {
            // Gathers the three inputs as text for the start trace. Each Append uses the
            // argument's ToString, so the request shows up as whatever its ToString produces.
            StringBuilder sbInputData = new StringBuilder();
            sbInputData.Append("objTransRequest : "); sbInputData.Append(objTransRequest);
            sbInputData.Append(Environment.NewLine);
            sbInputData.Append("userId : "); sbInputData.Append(userId);
            sbInputData.Append(Environment.NewLine);
            sbInputData.Append("objMsgType : "); sbInputData.Append(objMsgType);
            sbInputData.Append(Environment.NewLine);
            // The start trace and end trace are paired by the function name. The end trace at the
            // bottom runs only when nothing inside the try has thrown.
            GenericHandler.CreateFunctionStartTrace("SetEntitiesForContactless", sbInputData.ToString());

            // Created before the try so that the catch path can still return it.
            Iso8583TransactionEntities objTransEntity = new Iso8583TransactionEntities();
            try
            {
             

                // EmployeeId is optional. A value that is not numeric makes Convert.ToInt32 throw,
                // and the catch then returns an entity that is almost empty.
                if (!string.IsNullOrEmpty(objTransRequest.EmployeeId)) objTransEntity.EmployeeId =
                    Convert.ToInt32(objTransRequest.EmployeeId);
                // This single data context serves every query below, including those inside the
                // message-type switch. It is disposed when the block ends.
                using (EMVRestParadigmDataContext objDataContext = new EMVRestParadigmDataContext())
                {
                    // One active MCCInfo row per user is expected. SingleOrDefault throws when
                    // more than one row is active, and that exception ends in the catch.
                    MCCInfo merchant = objDataContext.MCCInfo.Where(E => E.UserId == userId && E.IsActive == true).SingleOrDefault();
                    // MerchantTypeId later decides the retail and restaurant choices of
                    // AdditionalPosData and whether the restaurant completion logic runs.
                    objTransEntity.MerchantTypeId = merchant.MerchantTypeId;
                    List<UserModel> lstUsers = new List<UserModel>();
                    // GetUserDetails supplies the merchant configuration used throughout: terminal
                    // and merchant IDs, the trace and retrieval counters, tax settings, address
                    // and country. Only the first element of the list is ever read.
                    lstUsers = GetUserDetails(userId, objDataContext);
                    // The entity keeps the whole list. The referral-sale tax lookup further down
                    // also passes the list rather than a single row.
                    objTransEntity.UserModel = lstUsers;
                    objTransEntity.USissuerMID = objTransRequest.USissuerMID;
                    objTransEntity.USissuerTID = objTransRequest.USissuerTID;

                    // FirstOrDefault may give null. objtelnotorinfo is dereferenced later with no
                    // check, while the merchant name and city are being set.
                    TelnoTorInfo objtelnotorinfo = objDataContext.TelnoTorInfo.Where(x => x.UserID == userId).FirstOrDefault();

                    // Both counters stay at zero when the user list is null.
                    // retrievalReferenceNumber is read again by the debit reversal case after this
                    // block.
                    int retrievalReferenceNumber = 0, systemTrace = 0;
                    // Everything up to the switch depends on the user row. When the list is null,
                    // the switch still runs against an entity that is mostly empty.
                    if (lstUsers != null)
                    {
                        var data = lstUsers.FirstOrDefault();
                        // Takes the stored trace counter. Any value above 999999 restarts at 1, so
                        // the number always fits six digits; for example, 1000000 becomes 1.
                        systemTrace = data.SystemTrace;
                        if (systemTrace > 999999) systemTrace = 1;
                        // Left-padded to six characters with ParadigmStaticValue.Zero. A value
                        // that already has six digits, such as 999999, is unchanged.
                        var strSystemTrace = systemTrace.ToString().PadLeft(6, ParadigmStaticValue.Zero);
                        // The stored retrieval counter is passed to SetRetrievalRefNumber once the
                        // terminal ID is known.
                        retrievalReferenceNumber = data.RetrievalRefNo;

                        // These device, EMV and tax fields pass straight through from the request.
                        // The cases below do not change them, except ReducedStateTax, which the
                        // tax paths replace.
                        objTransEntity.IsIxdaRaRequest = objTransRequest.IsIxdaRaRequest;
                        objTransEntity.DeviceModel = objTransRequest.DeviceModel;
                        objTransEntity.DeviceSerialNo = objTransRequest.DeviceSerialNo;
                        objTransEntity.SurchargePrefix = objTransRequest.SurchargePrefix;
                        objTransEntity.AID = Convert.ToString(objTransRequest.AID);
                        objTransEntity.APPLabel = Convert.ToString(objTransRequest.APPLabel);
                        objTransEntity.IAD = Convert.ToString(objTransRequest.IAD);
                        objTransEntity.TVR = Convert.ToString(objTransRequest.TVR);
                        objTransEntity.TSI = Convert.ToString(objTransRequest.TSI);
                        // PinFlag is stored as an int converted from the request value.
                        objTransEntity.PinFlag = Convert.ToInt32(objTransRequest.PinFlag);
                        objTransEntity.RequestType = Convert.ToString(objTransRequest.RequestType);
                        objTransEntity.TransactionCardType = Convert.ToString(objTransRequest.TransactionCardType);
                        objTransEntity.ReducedStateTax = objTransRequest.ReducedStateTax;
                        objTransEntity.IsTaxesEnables = data.IsTaxesEnables;
                        // Bit 48 data is built by GetBit48data from the request alone. The debit
                        // reversal and the bill recurring and installment cases later replace or
                        // clear it.
                        objTransEntity.FDPrivateUsageData48 = GetBit48data(objTransRequest);

                        // set Request message type base on the value of  MessageType enum
                        objTransEntity.RequestMessageType = objMsgType.ToString();
                        // RequestTransactionAmount keeps the amount as sent, before taxes,
                        // non-taxable amounts and cashback are added to AmountOfTransaction. The
                        // auto-tax path and the follow-up cases overwrite it.
                        objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);
                        // AmountOfTransaction starts as the plain request amount. Each later total
                        // is built on top of this string by converting it to double, adding, and
                        // converting back.
                        if (objMsgType.Equals(MessageType.CreditCashback) || objMsgType.Equals(MessageType.DebitCashBack))
                            objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount);
                        else
                            objTransEntity.AmountOfTransaction = objTransRequest.TransactionAmount.ToString();


                        // One UTC instant feeds both the transmission date-time and the local
                        // transaction date, so the two agree even across midnight.
                        DateTime todays = DateTime.UtcNow;
                        objTransEntity.TransmissionDateTime = todays.ToString(ParadigmStaticValue.DateTimeFormatMMddHHmmss);
                        // The six-character trace prepared above. Refunds later replace it with
                        // the original sale's trace.
                        objTransEntity.SystemTrace = strSystemTrace;
                        // The time of day comes from the local clock, not from the UTC instant
                        // above. Near midnight it can therefore belong to a different day than
                        // DateLocalTrans.
                        objTransEntity.TimeLocalTransmission = DateTime.Now.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                        objTransEntity.DateLocalTrans = todays.ToString(ParadigmStaticValue.DateFormatMMdd);
                        objTransEntity.MerchantCategoryCode = Convert.ToString(data.MerchantCategoryCode);
                        // This is the default POS condition code. The AVS and CVV checks,
                        // restaurant completions and recurring cases below may replace it.
                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCode;
                        // CardType is matched case-insensitively against the enum names. A value
                        // matching none of the three leaves the entity's default, and a null
                        // CardType throws here and ends in the catch.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                            objTransEntity.CardType = CardType.Credit;
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                            objTransEntity.CardType = CardType.Debit;
                        if (objTransRequest.CardType.ToLower().Equals(CardType.EBT.ToString().ToLower()))
                            objTransEntity.CardType = CardType.EBT;

                        // EMV contactless needs both chip data and the emvctls chip type. Only the
                        // track data is copied; the PAN and expiry come from track 2 further down.
                        if (!string.IsNullOrEmpty(objTransRequest.ChipInfo) && objTransRequest.ChipType == "emvctls")
                        {
                            // The entry-mode code for this branch, sent as POS entry mode with PIN
                            // capability.
                            objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForEMVContactless;
                            objTransEntity.Track2Data = objTransRequest.Track2Data;
                            objTransEntity.Track1Data = objTransRequest.Track1Data;
                        }

                        else if (string.IsNullOrEmpty(objTransRequest.ChipInfo) && objTransRequest.ChipType == ChipTypes.chip_fallback.ToString() || objTransRequest.ChipType == "msrctls")
                        {
                            // A card number means keyed entry. The PAN, expiry and CVV come from
                            // the request, and the POS condition code may switch to an address or
                            // CVV verification code.
                            if (!string.IsNullOrEmpty(objTransRequest.CardNumber))
                            {
                                objTransEntity.PrimaryAccountNumber = objTransRequest.CardNumber;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManual;
                                objTransEntity.CardExpirationDate = objTransRequest.ExpiryDate;
                                objTransEntity.CVVCode = objTransRequest.CardCVV;
                                // GetCardIssuer is handed the entity after the PAN has been set on
                                // it.
                                CardIssuer cardIssuer = new CardIssuer();
                                cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                double dbTransAmount = 0;
                                // An empty amount counts as zero, so a zero-amount request with
                                // address data takes the AVS check code.
                                if (!string.IsNullOrEmpty(objTransEntity.AmountOfTransaction))
                                    dbTransAmount = Convert.ToDouble(objTransEntity.AmountOfTransaction);
                                // With both zip and street present, Visa gets the Visa AVS code
                                // first, and then any amount of zero or less overrides it with the
                                // AVS check code whatever the issuer. Example: Visa at 0.00 ends
                                // with PosConditionCodeAVSCheck; Visa at 12.00 keeps
                                // PosConditionCodeVisaAvs; another issuer at 12.00 keeps the
                                // default code.
                                if (!string.IsNullOrEmpty(objTransRequest.ZipCode) && !string.IsNullOrEmpty(objTransRequest.StreetAddress))
                                {
                                    if (cardIssuer == CardIssuer.Visa)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeVisaAvs;
                                    if (dbTransAmount <= 0)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeAVSCheck;
                                }
                                else if (!string.IsNullOrEmpty(objTransRequest.CardCVV)
                                     && string.IsNullOrEmpty(objTransRequest.ZipCode)
                                     && string.IsNullOrEmpty(objTransRequest.StreetAddress))
                                {
                                    if (dbTransAmount <= 0)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeCVV;
                                }
                            }
                            else if (objTransRequest.ChipType == ChipTypes.chip_fallback.ToString())
                            {
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForChipFallback;
                                objTransEntity.Track2Data = objTransRequest.Track2Data;
                                objTransEntity.Track1Data = objTransRequest.Track1Data;
                            }
                            else if (objTransRequest.ChipType == "msrctls")
                            {
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForMSRContactless;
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
                            // Keyed entry here copies the card fields but, unlike the keyed branch
                            // above, runs no AVS or CVV check.
                            if (!string.IsNullOrEmpty(objTransRequest.CardNumber))
                            {
                                objTransEntity.PrimaryAccountNumber = objTransRequest.CardNumber;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManual;
                                objTransEntity.CardExpirationDate = objTransRequest.ExpiryDate;
                                objTransEntity.CVVCode = objTransRequest.CardCVV;
                            }
                            else
                            {
                                // A swipe runs the same address and CVV verification rules as
                                // keyed entry above, using the issuer found from the entity as
                                // filled so far.
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForSwiped;
                                objTransEntity.Track2Data = objTransRequest.Track2Data;
                                objTransEntity.Track1Data = objTransRequest.Track1Data;
                                CardIssuer cardIssuer = new CardIssuer();
                                cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                double dbTransAmount = 0;
                                if (!string.IsNullOrEmpty(objTransEntity.AmountOfTransaction))
                                    dbTransAmount = Convert.ToDouble(objTransEntity.AmountOfTransaction);
                                if (!string.IsNullOrEmpty(objTransRequest.ZipCode) && !string.IsNullOrEmpty(objTransRequest.StreetAddress))
                                {
                                    if (cardIssuer == CardIssuer.Visa)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeVisaAvs;
                                    if (dbTransAmount <= 0)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeAVSCheck;
                                }
                                else if (!string.IsNullOrEmpty(objTransRequest.CardCVV)
                                     && string.IsNullOrEmpty(objTransRequest.ZipCode)
                                     && string.IsNullOrEmpty(objTransRequest.StreetAddress))
                                {
                                    if (dbTransAmount <= 0)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeCVV;
                                }
                            }
                           
                        }

                        // Credit cards use the credit terminal and merchant IDs and the merchant
                        // zip.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                        {
                            objTransEntity.TerminalId = data.CreditTerminalID;
                            objTransEntity.MerchantId = data.CreditMerchantID;
                          // An empty stored zip becomes "1". The result is right-padded to nine
                          // characters with ParadigmStaticValue.Zero, so a five-character zip
                          // gains four padding characters.
                          string   strMerchantZip = string.IsNullOrEmpty(Convert.ToString(data.MerchantZipCode)) ? "1" : Convert.ToString(data.MerchantZipCode);
                            objTransEntity.MerchantZipCode = strMerchantZip.PadRight(9, ParadigmStaticValue.Zero);
                            // The nested if has no braces, so it covers only the inner if/else:
                            // AdditionalPosData is set only for retail merchants, and any chip
                            // type at all selects the EMV form.
                            if (objTransEntity.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRetail))
                                if (string.IsNullOrEmpty(objTransRequest.ChipType))
                                {
                                    objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;
                                }
                                else
                                {
                                    objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossDataForEMV;
                                }
                        }
                        // Debit cards use the debit IDs, with the same retail rule and the same
                        // zip handling as credit.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                        {
                            objTransEntity.TerminalId = data.DebitTerminalID;
                            objTransEntity.MerchantId = data.DebitMerchantID;
                            if (objTransEntity.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRetail))
                                if (string.IsNullOrEmpty(objTransRequest.ChipType))
                                {
                                    objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;
                                }
                                else
                                {
                                    objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossDataForEMV;
                                }
                           string strMerchantZip = string.IsNullOrEmpty(Convert.ToString(data.MerchantZipCode)) ? "1" : Convert.ToString(data.MerchantZipCode);
                            objTransEntity.MerchantZipCode = strMerchantZip.PadRight(9, ParadigmStaticValue.Zero);
                        }
                        // Reversals and credit refunds always take the credit terminal and
                        // merchant IDs. For a debit reversal this overwrites the debit IDs set
                        // just above, so the order of these blocks matters.
                        if (objTransRequest.MessageType == Convert.ToInt32(MessageType.CreditReversalRequest) ||
                            objTransRequest.MessageType == Convert.ToInt32(MessageType.CreditRefundRequest) ||
                            objTransRequest.MessageType == Convert.ToInt32(MessageType.DebitReversalRequest))
                        {
                            objTransEntity.TerminalId = data.CreditTerminalID;
                            objTransEntity.MerchantId = data.CreditMerchantID;
                           string strMerchantZip = string.IsNullOrEmpty(Convert.ToString(data.MerchantZipCode)) ? "1" : Convert.ToString(data.MerchantZipCode);
                            objTransEntity.MerchantZipCode = strMerchantZip.PadRight(9, ParadigmStaticValue.Zero);
                        }
                        // Debit refunds also take the credit IDs and the padded zip.
                        if (objTransRequest.MessageType == Convert.ToInt32(MessageType.DebitrefundRequest))
                        {
                            objTransEntity.TerminalId = data.CreditTerminalID;
                            objTransEntity.MerchantId = data.CreditMerchantID;
                            string strMerchantZip = string.IsNullOrEmpty(Convert.ToString(data.MerchantZipCode)) ? "1" : Convert.ToString(data.MerchantZipCode);
                            objTransEntity.MerchantZipCode = strMerchantZip.PadRight(9, ParadigmStaticValue.Zero);
                        }
                        // Restaurant merchants get AdditionalPosData after the card-type blocks,
                        // by the same chip-type rule as retail.
                        if (objTransEntity.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                            if (string.IsNullOrEmpty(objTransRequest.ChipType))
                            {
                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;
                            }

                            else
                            {
                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossDataForEMV;
                            }
                        objTransEntity.NetworkInternationId = ParadigmStaticValue.NetworkInternationId;
                        // Built only after TerminalId is final, because the terminal ID is one of
                        // its inputs, together with the stored counter and the padded trace.
                        objTransEntity.RetrievalRefNumber = SetRetrievalRefNumber(
                            retrievalReferenceNumber, objTransEntity.SystemTrace,
                            objTransEntity.TerminalId);
                        // UserSystemTrace identifies the earlier transaction a follow-up refers
                        // to. Zero means a new transaction, which is what enables the tax
                        // calculation below.
                        objTransEntity.UserSystemTrace = objTransRequest.UserSystemTrace;
                        // OrderNumber mirrors the retrieval reference. Completions and reversals
                        // later reset both from the original response.
                        objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                        objTransEntity.CustomerNumber = data.CustomerNumber;
                        objTransEntity.EcomURL = data.EcomUrl;
                        objTransEntity.LaneNumber = Convert.ToString(data.LaneNumber);
                        objTransEntity.SellerID = Convert.ToString(data.SellerID);
                        // The invoice and customer details come from the request. Chip data or an
                        // original refund can replace the names.
                        objTransEntity.InvoiceNumber = objTransRequest.InvoiceNumber;
                        objTransEntity.FirstName = objTransRequest.FirstName;
                        objTransEntity.LastName = objTransRequest.LastName;
                        objTransEntity.EMailId = objTransRequest.EMailId;
                        objTransEntity.Description = objTransRequest.Description;
                        objTransEntity.CompanyName = objTransRequest.CompanyName;
                        // The request's loto flag counts only when the merchant has taxes enabled.
                        // It then gates the state, municipal and auto-tax calculations below.
                        objTransEntity.AllowLotoGeneration = data.IsTaxesEnables ? objTransRequest.AllowLotoGeneration : false;
                        objTransEntity.IsAllowLotoGeneration = data.IsAllowLotoGeneration == null ? false : true;

                        // Three ways of totalling. IxdaRa and the listed mobile devices send
                        // their taxes already computed, and those are added to the amount as sent.
                        // Every other device has its taxes computed here from merchant settings.
                        if (objTransRequest.IsIxdaRaRequest)
                        {
                            // The sent taxes are added to the amount. Example: amount 10.00, state
                            // 0.70, municipal 0.10, reduced 0 and service 0.20 give a new
                            // AmountOfTransaction of 11. The parts are also kept separately for
                            // the message.
                            objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransRequest.StateTax
                                + objTransRequest.MunicipalTax + Convert.ToDouble(objTransRequest.ReducedStateTax) + objTransRequest.ServiceTax);
                            objTransEntity.SalesTax = objTransRequest.StateTax;
                            objTransEntity.MunicipalTax = objTransRequest.MunicipalTax;
                            objTransEntity.ReducedStateTax = objTransRequest.ReducedStateTax;
                            objTransEntity.ServiceTaxAmount = objTransRequest.ServiceTax;
                            // The food amount passes through unchanged on this path.
                            objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                        }
                        else if (objTransRequest.DeviceModel.ToLower() == "clover dspread" || objTransRequest.DeviceModel.ToLower() == "android" || objTransRequest.DeviceModel.ToLower() == "ios")
                        {
                            // Keeps the untaxed amount so it can be compared after the taxes are
                            // added.
                            double transAmount = Convert.ToDouble(objTransEntity.AmountOfTransaction);
                            objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransRequest.StateTax
                                + objTransRequest.MunicipalTax + Convert.ToDouble(objTransRequest.ReducedStateTax) + objTransRequest.ServiceTax);
                            objTransEntity.SalesTax = objTransRequest.StateTax;
                            objTransEntity.MunicipalTax = objTransRequest.MunicipalTax;
                            objTransEntity.ReducedStateTax = objTransRequest.ReducedStateTax;
                            objTransEntity.ServiceTaxAmount = objTransRequest.ServiceTax;
                            objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                            // When the sent taxes sum to zero, the total equals the base amount
                            // and loto generation is switched off for this transaction. Example:
                            // 10.00 plus four zero taxes stays 10, so AllowLotoGeneration becomes
                            // false.
                            if (transAmount == Convert.ToDouble(objTransEntity.AmountOfTransaction))
                            {
                                objTransEntity.AllowLotoGeneration = false;
                            }
                        }
                        else
                        {


                            // This is the base amount for every tax calculated here; an empty
                            // string counts as zero.
                            double dbTransAmount = string.IsNullOrEmpty(objTransEntity.AmountOfTransaction) ? 0 : Convert.ToDouble(objTransEntity.AmountOfTransaction);




                            double dbMunicipalTax = 0;
                            decimal municipalTax = 0.000M;
                            // The request's food amount is kept unless the auto-tax calculator
                            // returns its own value.
                            objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                            // Taxes are computed only for a new transaction. A request carrying a
                            // UserSystemTrace refers to an earlier one and keeps its amount as
                            // sent, apart from the additions after this block.
                            if (objTransEntity.UserSystemTrace == 0)
                            {
                                if (data.IsTaxesEnables && IsTaxCalculative(objMsgType) &&
                                    objTransEntity.AllowLotoGeneration)
                                {
                                    
                                    // State tax is computed from the parsed base amount, but
                                    // municipal tax from the request's raw TransactionAmount; both
                                    // use the merchant row.
                                    var strStateTax = ElvaDor.Utility.ReturnTax.GetStateTax(objTransRequest, data, dbTransAmount);
                                    var municp_TaxModel = ElvaDor.Utility.ReturnTax.GetMunicipalTax(objTransRequest, data, objTransRequest.TransactionAmount);
                                    dbMunicipalTax = municp_TaxModel.MunicipalTaxAmount;
                                    municipalTax = municp_TaxModel.MunicipalTaxPercent;

                                    // The reduced tax model also comes from the request and the
                                    // merchant row.
                                    var reduceTaxModel = ElvaDor.Utility.ReturnTax.GetReduceTax(objTransRequest, data);
                                    objTransEntity.MunicipalTax = dbMunicipalTax;
                                    objTransEntity.MunicipalTaxPercent = municipalTax;
                                    // A null state tax model leaves SalesTax and StateTaxPercent
                                    // at their earlier values.
                                    if (!object.Equals(strStateTax, null))
                                    {
                                        objTransEntity.SalesTax = strStateTax.salesTaxAmount;
                                        objTransEntity.StateTaxPercent = strStateTax.stateTaxPercent;
                                    }
                                  
                                    // The reduced amount fills both ReducedStateTaxAmount, which
                                    // the manual total adds later, and ReducedStateTax.
                                    if (!object.Equals(reduceTaxModel, null))
                                    {
                                        objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(reduceTaxModel.reducedTaxAmount);
                                        objTransEntity.ReducedStateTax = Convert.ToDecimal(reduceTaxModel.reducedTaxAmount);
                                    }
                                }

                                double dbServiceTax = 0;
                                decimal dbServiceTaxPercent = 0.000M;
                                // For the service tax percent, the request's own value wins when
                                // it is positive and AllowServiceTax is set; otherwise the
                                // merchant's stored percent is used. Either way CalculateTaxes
                                // applies it to the base amount.
                                if (data.IsServiceTax && IsTaxCalculative(objMsgType))
                                {
                                    if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
                                    {
                                        dbServiceTax = CalculateTaxes(dbTransAmount, objTransRequest.ServiceTax);
                                        dbServiceTaxPercent = Convert.ToDecimal(objTransRequest.ServiceTax);
                                    }
                                    else
                                    {
                                        dbServiceTax = CalculateTaxes(dbTransAmount, data.ServiceTax);
                                        dbServiceTaxPercent = Convert.ToDecimal(data.ServiceTax);
                                    }

                                }
                                // Written even when no service tax applies, so these fields hold
                                // zero instead of earlier values.
                                objTransEntity.ServiceTaxAmount = dbServiceTax;
                                objTransEntity.ServiceTaxPercent = dbServiceTaxPercent;
                                // A null auto-calculate setting counts as off.
                                bool? isAutoTaxCalculated = data.IsTaxAutoCalculate == null ? false : data.IsTaxAutoCalculate;
                                // Auto-calculation replaces the separate results above with the
                                // output of one of six ElvaDor calculators, and sets every tax
                                // part from that output.
                                if (isAutoTaxCalculated == true && IsTaxCalculative(objMsgType) && objTransEntity.AllowLotoGeneration)
                                {
                                    double[] nontaxAndTax = new double[6];
                                    // The calculator is chosen by two things: whether service tax
                                    // is enabled, and the food share. No food amount uses the
                                    // non-food calculator; a food amount equal to the whole amount
                                    // uses the food calculator; anything between uses the mixed
                                    // one. Example: amount 20 with food 20 gives 20 - 20 = 0, so
                                    // the food-only calculator runs; food 5 runs the mixed one.
                                    if (!data.IsServiceTax)
                                    {
                                        if (objTransRequest.FoodTransactionAmount == 0)
                                        {
                                           
                                            // With service tax disabled, a zero service percent is
                                            // passed to each of these three calculators.
                                            nontaxAndTax = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0, data.MunicipalTaxs, data.SaleTax, objTransRequest.TransactionAmount);
                                        }
                                        else if ((objTransRequest.TransactionAmount
                                            - Convert.ToDouble(objTransRequest.FoodTransactionAmount)) == 0)
                                        {
                                           
                                            nontaxAndTax = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0, data.MunicipalTaxs, Convert.ToDouble(data.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                        }
                                        else
                                        {
                                           
                                            nontaxAndTax = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0, data.MunicipalTaxs, data.SaleTax, objTransRequest.TransactionAmount, Convert.ToDouble(data.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                        }
                                    }
                                    else
                                    {
                                        // With service tax enabled, the merchant's service percent
                                        // is passed together with the municipal and sale rates.
                                        if (objTransRequest.FoodTransactionAmount == 0)
                                        {
                                           
                                            nontaxAndTax = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(data.ServiceTax, data.MunicipalTaxs, data.SaleTax, objTransRequest.TransactionAmount);
                                        }
                                        else if ((objTransRequest.TransactionAmount
                                            - Convert.ToDouble(objTransRequest.FoodTransactionAmount)) == 0)
                                        {
                                           
                                            nontaxAndTax = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(data.ServiceTax, data.MunicipalTaxs, Convert.ToDouble(data.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                        }
                                        else
                                        {
                                           
                                            nontaxAndTax = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(data.ServiceTax, data.MunicipalTaxs, data.SaleTax, objTransRequest.TransactionAmount, Convert.ToDouble(data.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                        }
                                    }
                                    // newSaleTax + newMunicipalTax + newServiceTax + newReducedTax + totalWithTax + foodTransactionAmount
                                    objTransEntity.SalesTax = nontaxAndTax[0];
                                    objTransEntity.MunicipalTax = nontaxAndTax[1];
                                    objTransEntity.ServiceTaxAmount = nontaxAndTax[2];
                                    // A zero reduced tax is stored as 0.00M; any other value is
                                    // converted from double.
                                    objTransEntity.ReducedStateTax = nontaxAndTax[3] == 0 ? 0.00M : Convert.ToDecimal(nontaxAndTax[3]);
                                    // On this path RequestTransactionAmount takes the taxed total
                                    // from the calculator, while AmountOfTransaction goes back to
                                    // the raw request amount. The manual totals below are skipped
                                    // because auto-calculation is on.
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(nontaxAndTax[4]);
                                    // The food amount is replaced by the calculator's value.
                                    objTransEntity.FoodTransactionAmount = Convert.ToDecimal(nontaxAndTax[5]);
                                    objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount);
                                }
                                // The same setting is read again. A null value counts as false, so
                                // the manual totals below run.
                                bool? autoCalculateTax = data.IsTaxAutoCalculate == null ? false : data.IsTaxAutoCalculate;
                                // Without auto-calculation, the municipal, sales and reduced tax
                                // amounts are added to the base amount, replacing
                                // AmountOfTransaction. Example: base 100, municipal 1, sales 7 and
                                // reduced 0 give 108.
                                if (data.IsTaxesEnables && IsTaxCalculative(objMsgType) && objTransEntity.AllowLotoGeneration && autoCalculateTax == false)
                                {
                                    objTransEntity.AmountOfTransaction = Convert.ToString(dbTransAmount + objTransEntity.MunicipalTax + objTransEntity.SalesTax
                                                                                           + Convert.ToDouble(objTransEntity.ReducedStateTaxAmount));
                                }
                                // Service tax is added whenever auto-calculation is off, even when
                                // the tax settings are disabled, in which case it is zero.
                                // Continuing the example, a service tax of 10 makes 118.
                                if (autoCalculateTax == false)
                                {
                                    objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.ServiceTaxAmount);
                                }
                            }
                        }
                        // Applies on every path, including follow-ups: the non-taxable amount and
                        // cashback are added last. Example: 118 plus 5 non-taxable plus 20
                        // cashback gives 143.
                        objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction)
                            + objTransRequest.TransAmtWithoutTax + objTransRequest.CashbackAmount);
                        objTransEntity.NonTaxableAmount = objTransRequest.TransAmtWithoutTax;
                        // Copies the stored loto flag only when it holds true.
                        if (data.IsAllowLotoGeneration != null && data.IsAllowLotoGeneration == true)
                        {
                            objTransEntity.IsAllowLotoGeneration = (bool)data.IsAllowLotoGeneration;
                        }
                        if (!string.IsNullOrEmpty(objTransRequest.ActualCardType))
                        {
                            objTransEntity.ActualCardType = objTransRequest.ActualCardType;
                        }
                        // The chip data and chip type are kept as sent. The restaurant and
                        // reversal cases may replace them from the original transaction.
                        objTransEntity.ICCData = objTransRequest.ChipInfo;
                        objTransEntity.ChipType = objTransRequest.ChipType;

                        /*
                         * To Get Card Number, Expiry Date From Track2Data
                         */

                        if (!string.IsNullOrEmpty(objTransRequest.Track2Data))
                        {
                            string[] arrTrackData = objTransRequest.Track2Data.Split(ParadigmStaticValue.split_equals);
                            objTransEntity.PrimaryAccountNumber = Convert.ToString(arrTrackData[0]).Trim();
                            objTransEntity.CardExpirationDate = Convert.ToString(arrTrackData[1]).Substring(0, 4);
                        }


                        // A PIN block that was sent is used as it is. A debit request without one
                        // gets the default block on both the entity and the request; the request
                        // copy matters because the DebitSale case reads EncryptedPIN from the
                        // request again.
                        if (!string.IsNullOrEmpty(objTransRequest.EncryptedPIN))
                        {
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                        }
                        else if (objTransRequest.CardType.ToLower() == "debit")
                        {
                            objTransEntity.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPIN; // hard coded Data given from TelnoTor 
                            objTransRequest.EncryptedPIN = ParadigmStaticValue.DefaultEncryptedPIN; // hard coded Data given from TelnoTor 
                        }

                        // SMID and TransactionCardType are copied only when present, so empty
                        // values do not overwrite anything.
                        if (!string.IsNullOrEmpty(objTransRequest.SMID))
                        {
                            objTransEntity.SMID = objTransRequest.SMID;
                        }

                        if (!string.IsNullOrEmpty(objTransRequest.TransactionCardType))
                        {
                            objTransEntity.TransactionCardType = objTransRequest.TransactionCardType;
                        }


                        /*
                         * To Get CardSequenceNumber  CardSequenceNumber From ICCData
                         */
                        if (!string.IsNullOrEmpty(objTransEntity.ICCData))
                        {
                            var arrTrackData = Regex.Split(objTransEntity.ICCData, "5F34");
                            if (arrTrackData.Length > 1)
                            {
                                // Skips the two-character length and takes one value byte, written
                                // as two characters, then left-pads it to four with
                                // ParadigmStaticValue.Zero. Example: ...5F340101... splits to
                                // 0101..., which gives 01 before padding.
                                var strValue = arrTrackData[1].Substring(2, 2);

                                objTransEntity.CardSequenceNumber = strValue.PadLeft(4, ParadigmStaticValue.Zero);
                            }
                            else
                                objTransEntity.CardSequenceNumber = "";
                            /*
                             *To Get TransactionCurrencyCode From ICCData
                             */
                            var arrTrackData1 = Regex.Split(objTransEntity.ICCData, "5F2A");
                            if (arrTrackData1.Length > 1)
                            {
                                // Skips the length byte and keeps the next four characters, which
                                // are two value bytes. Example: 5F2A021234 yields 1234.
                                objTransEntity.TransactionCurrencyCode = arrTrackData1[1].Substring(2, 4);
                            }
                            else
                            {
                                objTransEntity.TransactionCurrencyCode = "";
                            }

                            /* 
                             * To Get CardholderName From ICCData
                             */
                            var arrTrackData2 = Regex.Split(objTransEntity.ICCData, "5f20",
                                RegexOptions.IgnoreCase);
                            if (arrTrackData2.Length > 1)
                            {
                                // The first two characters are a hex length in bytes, and twice
                                // that many characters follow. Example: a length of 0A is 10
                                // bytes, so 20 hex characters are taken and converted to ASCII.
                                var strLengthValue = arrTrackData2[1].Substring(0, 2);
                                var iLength = Convert.ToInt32(strLengthValue, 16);
                                var strHexValue = arrTrackData2[1].Substring(2, iLength * 2);
                                var strValue = GenericHandler.ConvertHexToAscii(strHexValue);
                                // A slash separates surname and given name. For LAST/FIRST,
                                // element 0 goes to LastName and element 1 to FirstName, both
                                // trimmed.
                                if (strValue.Contains("/"))
                                {
                                    var arrTracks = Regex.Split(strValue, "/",
                                        RegexOptions.IgnoreCase);
                                    objTransEntity.FirstName = arrTracks[1].Trim();
                                    objTransEntity.LastName = arrTracks[0].Trim();
                                }
                                else
                                {
                                    // Without a slash, the whole value goes to FirstName, and
                                    // LastName keeps the value copied from the request.
                                    objTransEntity.FirstName = (strValue);

                                }

                            }
                            else
                            {
                                // When the ICC data has no name tag, both names are cleared,
                                // overwriting those copied from the request.
                                objTransEntity.FirstName = "";
                                objTransEntity.LastName = "";
                            }









                        }

                        if (!string.IsNullOrEmpty(objTransRequest.ActualCardType))
                        {
                            objTransEntity.ActualCardType = objTransRequest.ActualCardType;
                        }
                        // The PFAC length limit is tested on the name with the PAR* prefix. A name
                        // longer than 26 characters pushes the prefixed text past 30 and is cut to
                        // 21 characters; shorter names are kept whole. Example: a 27-character
                        // name becomes its first 21 characters, upper-cased.
                        string strTempValue = "PAR*" + objtelnotorinfo.MerchantName;
                        objTransEntity.PFAC_MerchantName = (strTempValue.Length > 30) ? objtelnotorinfo.MerchantName.Substring(0, 21).ToUpper() : objtelnotorinfo.MerchantName.ToUpper();
                        // The other merchant fields are cut to fixed widths and upper-cased: 30
                        // characters for the merchant name and 20 for the city.
                        objTransEntity.MerchantName = (objtelnotorinfo.MerchantName.Length > 30) ? objtelnotorinfo.MerchantName.Substring(0, 30).ToUpper() : objtelnotorinfo.MerchantName.ToUpper();
                        objTransEntity.PFAC_City = (objtelnotorinfo.MerchantCity.Length > 20) ? objtelnotorinfo.MerchantCity.Substring(0, 20).ToUpper() : objtelnotorinfo.MerchantCity.ToUpper();
                        // The state is set only when the merchant row has one.
                        if (!string.IsNullOrEmpty(objtelnotorinfo.MerchantState)) objTransEntity.PFAC_State = objtelnotorinfo.MerchantState.ToUpper();

                        // A country of USVI is sent as USA for both the region and the PFAC
                        // country code; other codes are upper-cased.
                        objTransEntity.MerchantRegion = data.CountryCode == "USVI" ? "USA" : data.CountryCode.ToUpper();
                        objTransEntity.PFAC_CountryCode = data.CountryCode == "USVI" ? "USA" : data.CountryCode.ToUpper();

                        objTransEntity.MerchantEmail = data.EmailId;
                        // The level data fields are copied as sent for the message builder.
                        objTransEntity.ZipCode = objTransRequest.ZipCode;
                        objTransEntity.LevelFlag = objTransRequest.LevelFlag;
                        objTransEntity.TaxAmount = objTransRequest.TaxAmount;
                        objTransEntity.PurchaseIdentifier = objTransRequest.PurchaseIndentifier;
                        objTransEntity.CustomerReferenceIdentifier = objTransRequest.CustomerReferenceIdentifier;
                        objTransEntity.DiscountAmount = objTransRequest.DiscountAmount;
                        objTransEntity.FreightAmount = objTransRequest.FreightAmount;
                        objTransEntity.DutyAmount = objTransRequest.DutyAmount;
                        objTransEntity.DestinationCountryCode = objTransRequest.DestinationCountryCode;

                        // A 20-character user merchant ID is shortened to 15 characters: the ten
                        // from index 3 plus the five from index 15. Characters 0 to 2 and 13 to 14
                        // are dropped. An ID of any other length is used whole.
                        if (!string.IsNullOrEmpty(data.UserMerchantID))
                        {
                            if (data.UserMerchantID.Length == 20)
                                objTransEntity.SubMerchantId = data.UserMerchantID.Substring(3, 10) + data.UserMerchantID.Substring(15, 5);
                            else
                                objTransEntity.SubMerchantId = data.UserMerchantID;
                        }

                        // The network-specific merchant identifiers come from the TelnoTorInfo row
                        // and the user row.
                        objTransEntity.ElvibexSellerId = objtelnotorinfo.ELVIBEX_Seller_ID;
                        objTransEntity.MerchantPhone = data.PhoneNumber;
                        objTransEntity.PFAC_SENumber = objtelnotorinfo.Merchant_SE_Number;
                        objTransEntity.IsPFACEnabled = data.IsPFACId;
                        objTransEntity.VISAMVV = data.VISAMVV;
                        objTransEntity.MasterCardAssignedID = data.MasterCardAssignedID;

                        // Only sales and refunds with PFAC enabled carry the PFAC street address,
                        // the zip and the bit 43 data. GetBit43data runs last because it is given
                        // the entity after these fields are set.
                        if (objMsgType.Equals(MessageType.CreditSale) || objMsgType.Equals(MessageType.DebitSale) ||
                            objMsgType.Equals(MessageType.CreditRefundRequest) || objMsgType.Equals(MessageType.DebitrefundRequest))
                        {
                            if (data.IsPFACId)
                            {
                                // The street address is cut to 25 characters and upper-cased.
                                objTransEntity.PFAC_StreetAddress = data.Address.Length > 25 ? data.Address.Substring(0, 25).ToUpper() : data.Address.ToUpper();
                                objTransEntity.PFAC_ZipCode = objtelnotorinfo.MerchantZip;
                                objTransEntity.AltMerchantNameOrLocation = GetBit43data(objTransEntity);
                            }
                        }
                    }

                    // The switch runs even when the user list was null. It sets the processing
                    // code, the acquirer reference and any values taken from the original
                    // transaction, and it can overwrite the amounts and card data set above.
                    switch (objMsgType)
                    {
                        case MessageType.CreditSale:
                        case MessageType.CreditCashback:
                            // Credit sale and credit cashback share this case. A chip cashback
                            // gets the credit reversal-sale processing code; every other request
                            // keeps the credit sale code.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            if(objTransRequest.ChipType =="chip" && objMsgType==MessageType.CreditCashback)
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditReversalSale;
                            else
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            // The acquirer reference is ID one for a positive request amount and
                            // ID zero for zero or less. The restaurant handling below can change
                            // it.
                            if (objTransRequest.TransactionAmount > 0)
                            {
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            }
                            else
                            {
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                            }
                            // Only cashback records the cashback amount here; it was already added
                            // into AmountOfTransaction above.
                            if (objMsgType.ToString().ToLower().
                                Equals(MessageType.CreditCashback.ToString().ToLower()))
                                objTransEntity.CashbackAmount = objTransRequest.CashbackAmount;
                            // For restaurant merchants, completion values 1 and 3 reload the
                            // earlier transaction found by UserSystemTrace. Any other value is
                            // handled as a fresh sale with an optional surcharge.
                            if (objTransEntity.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                            {
                                objTransEntity.RestSaleCompletion = objTransRequest.RestSaleCompletion;
                                if (!object.Equals(objTransEntity.RestSaleCompletion, null) && objTransEntity.RestSaleCompletion.Equals(1))
                                {
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                                    // The original is the newest TransactionInfo row for this user
                                    // with the sent trace. Ordering by TransactionDateTime
                                    // descending makes FirstOrDefault pick the latest row.
                                    List<TransactionInfo> lstTransactionInfo =
                                        objDataContext.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(x => x.TransactionDateTime).ToList();
                                    // With no matching row, only the acquirer reference, cleared
                                    // track, server and tip are set, and the amounts stay as
                                    // computed above.
                                    if (lstTransactionInfo.Count > 0)
                                    {
                                        TransactionInfo transactionInfoForRestSale = lstTransactionInfo.FirstOrDefault();

                                        TransactionResponse objResponse =
                                            objDataContext.TransactionResponse.Where(p => p.TransactionID.Equals(transactionInfoForRestSale.TransactionID)).FirstOrDefault();
                                        // The stored auth code wins. When it is empty, the
                                        // request's auth code is used, or an empty string if that
                                        // is missing too.
                                        if (string.IsNullOrEmpty(objResponse.AuthCode))
                                            objTransEntity.AuthIdentificationResponse = string.IsNullOrEmpty(objTransRequest.AuthCode) ? string.Empty : Convert.ToString(objTransRequest.AuthCode);
                                        else
                                            objTransEntity.AuthIdentificationResponse = Convert.ToString(objResponse.AuthCode);
                                        // The RRN and order number come from the original
                                        // response, so the completion carries the same reference.
                                        objTransEntity.RetrievalRefNumber = Convert.ToString(objResponse.RetrievalRefNo);
                                        objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                        // With tips enabled, the stored authorized amount is used
                                        // as it is; otherwise the request tip is added. Example:
                                        // stored 50.00 with tip 5.00 gives 55 when IsTipEnabled is
                                        // false, and 50 when it is true.
                                        double dbTransAmount = objTransRequest.IsTipEnabled ? Convert.ToDouble(objResponse.AmountOfTransaction)
                                            : Convert.ToDouble(objResponse.AmountOfTransaction) + objTransRequest.TipAmount;
                                        objTransEntity.AmountOfTransaction = Convert.ToString(dbTransAmount);
                                        // The tax, surcharge and card-type parts are copied from
                                        // the original row, not recomputed.
                                        objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoForRestSale.MuncipalTax);
                                        objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoForRestSale.ReducedStateTax);
                                        objTransEntity.SalesTax = Convert.ToDouble(transactionInfoForRestSale.SalesTax);

                                        objTransEntity.SurchargeAmount = transactionInfoForRestSale.SurchargeAmount;
                                        objTransEntity.ActualCardType = transactionInfoForRestSale.ActualCardType;
                                        objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoForRestSale.ServiceTax);
                                        objTransEntity.EMVData = Convert.ToString(objResponse.EMVData);
                                        // The original's POS entry mode and condition code are
                                        // reused, and the stored PAN and expiry are decrypted with
                                        // EncryptManager.
                                        objTransEntity.PosEntryModePinCapability =
                                            Convert.ToString(transactionInfoForRestSale.PosEntryPinCapabilityMode);
                                        objTransEntity.PosConditionCode =
                                            Convert.ToString(objResponse.POSConditionCosde);
                                        objTransEntity.PrimaryAccountNumber =
                                            EncryptManager.Decrypt(Convert.ToString(transactionInfoForRestSale.AccountNumber));
                                        objTransEntity.CardExpirationDate =
                                            EncryptManager.Decrypt(Convert.ToString(transactionInfoForRestSale.CardExpiryDate));

                                        // RequestTransactionAmount is the original row's amount on
                                        // this path.
                                        objTransEntity.RequestTransactionAmount = Convert.ToString(transactionInfoForRestSale.TransactionAmount);
                                        if (!string.IsNullOrEmpty(objResponse.AVSResponse))
                                            objTransEntity.AdditionalResponseData = Convert.ToString(objResponse.AVSResponse);
                                        objTransEntity.ResponseCode = Convert.ToString(objResponse.ResponseCode);
                                        objTransEntity.ReversalBit63 = Convert.ToString(objResponse.Bit63);
                                        // TotalAuthAmount keeps the original authorized amount
                                        // next to the new AmountOfTransaction.
                                        objTransEntity.TotalAuthAmount = Convert.ToString(objResponse.AmountOfTransaction);

                                        // TxnCaptureId links this message to the original
                                        // response's TransactionID.
                                        objTransEntity.TxnCaptureId = objResponse.TransactionID;

                                        // The stored ICC data and entry mode replace those sent,
                                        // when they exist.
                                        if (!string.IsNullOrEmpty(transactionInfoForRestSale.ICCData))
                                        {
                                            objTransEntity.ICCData = EncryptManager.Decrypt(Convert.ToString(transactionInfoForRestSale.ICCData));
                                        }
                                        if (!string.IsNullOrEmpty(transactionInfoForRestSale.CardEntryMode))
                                        {
                                            objTransEntity.ChipType = transactionInfoForRestSale.CardEntryMode;
                                        }
                                    }
                                    // Track 2 is cleared so the message relies on the PAN and
                                    // expiry. This is done after the lookup, so track 2 is empty
                                    // even when no original was found.
                                    objTransEntity.Track2Data = string.Empty;
                                    objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                                    objTransEntity.TipAmount = objTransRequest.TipAmount;
                                }
                                else if (!object.Equals(objTransEntity.RestSaleCompletion, null) && objTransEntity.RestSaleCompletion.Equals(3))
                                {
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();


                                    // Completion 3 looks only at earlier CreditSale rows for the
                                    // same user and trace, newest first.
                                    var transactioninfo = objDataContext.TransactionInfo
                                    .Where(p => p.UserId.Equals(userId) && p.SystemTrace.Equals(objTransEntity.UserSystemTrace)
                                     && p.TransactionType.Equals(MessageType.CreditSale.ToString()))
                                      .OrderByDescending(p => p.TransactionDateTime);


                                    if (transactioninfo != null)
                                    {
                                        TransactionInfo transactionInfoFortalrivik =
                                         transactioninfo.FirstOrDefault();
                                        TransactionResponse objResponse =
                                            objDataContext.TransactionResponse.Where(p => p.TransactionID.Equals(transactionInfoFortalrivik.TransactionID)).FirstOrDefault();
                                        // The auth code follows the same rule as completion 1: the
                                        // stored code wins, then the request's code, then an empty
                                        // string.
                                        if (string.IsNullOrEmpty(objResponse.AuthCode))
                                            objTransEntity.AuthIdentificationResponse = string.IsNullOrEmpty(objTransRequest.AuthCode) ? string.Empty : Convert.ToString(objTransRequest.AuthCode);
                                        else
                                        {
                                            objTransEntity.AuthIdentificationResponse = Convert.ToString(objResponse.AuthCode);

                                        }
                                        objTransEntity.RetrievalRefNumber =
                                            Convert.ToString(objResponse.RetrievalRefNo);
                                        objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                        // Each tax is recomputed on the new request amount with
                                        // the merchant's percentages, but only when the original
                                        // charged that tax. Example: an original sales tax above
                                        // zero gives CalculateTaxes(amount, merchant SaleTax); an
                                        // original sales tax of zero gives 0.
                                        objTransEntity.SalesTax = transactionInfoFortalrivik.SalesTax > 0 ?
                                             CalculateTaxes(objTransRequest.TransactionAmount, lstUsers.FirstOrDefault().SaleTax) : 0;
                                        objTransEntity.MunicipalTax = transactionInfoFortalrivik.MuncipalTax > 0 ? CalculateTaxes(objTransRequest.TransactionAmount, lstUsers.FirstOrDefault().MunicipalTaxs) : 0;
                                        // Service tax uses the percent stored on the original row,
                                        // not the merchant's current setting.
                                        objTransEntity.ServiceTaxAmount = transactionInfoFortalrivik.ServiceTax > 0 ? CalculateTaxes(objTransRequest.TransactionAmount, Convert.ToDouble(transactionInfoFortalrivik.ServiceTaxPercent)) : 0;
                                        objTransEntity.ServiceTaxPercent = transactionInfoFortalrivik.ServiceTaxPercent;
                                        // The new total is the request amount plus the five
                                        // non-taxable amounts plus the three recomputed taxes.
                                        // Example: 40 + 2 + 0 + 0 + 0 + 0 + 3 + 0.4 + 4 = 49.4.
                                        double nontaxAmount = objTransRequest.TransactionAmount + objTransRequest.NonTaxable1 + objTransRequest.NonTaxable2 + objTransRequest.NonTaxable3 + objTransRequest.NonTaxable4 +
                                            objTransRequest.NonTaxable5 + objTransEntity.SalesTax + objTransEntity.MunicipalTax + objTransEntity.ServiceTaxAmount;
                                        objTransEntity.NonTaxable1 = objTransRequest.NonTaxable1;
                                        objTransEntity.NonTaxable2 = objTransRequest.NonTaxable2;
                                        objTransEntity.NonTaxable3 = objTransRequest.NonTaxable3;
                                        objTransEntity.NonTaxable4 = objTransRequest.NonTaxable4;
                                        objTransEntity.NonTaxable5 = objTransRequest.NonTaxable5;
                                        objTransEntity.AmountOfTransaction = Convert.ToString(nontaxAmount);

                                        // The original's entry mode, condition code and decrypted
                                        // card data are reused.
                                        objTransEntity.PosEntryModePinCapability =
                                             Convert.ToString(transactionInfoFortalrivik.PosEntryPinCapabilityMode);
                                        objTransEntity.PosConditionCode =
                                            Convert.ToString(objResponse.POSConditionCosde);
                                        objTransEntity.PrimaryAccountNumber =
                                               EncryptManager.Decrypt(Convert.ToString(transactionInfoFortalrivik.AccountNumber));
                                        objTransEntity.CardExpirationDate =
                                            EncryptManager.Decrypt(Convert.ToString(transactionInfoFortalrivik.CardExpiryDate));
                                        // Unlike completion 1, RequestTransactionAmount here is
                                        // the new request amount.
                                        objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);
                                        if (!string.IsNullOrEmpty(objResponse.AVSResponse))
                                            objTransEntity.AdditionalResponseData = Convert.ToString(objResponse.AVSResponse);
                                        objTransEntity.ResponseCode = Convert.ToString(objResponse.ResponseCode);
                                        objTransEntity.ReversalBit63 = Convert.ToString(objResponse.Bit63);
                                        objTransEntity.TotalAuthAmount = Convert.ToString(objResponse.AmountOfTransaction);
                                    }
                                    objTransEntity.Track2Data = string.Empty;
                                    objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                                }

                                else
                                {
                                    // A restaurant sale that is not a completion uses acquirer
                                    // reference zero whatever the amount.
                                    objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                                    objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                                    if (!string.IsNullOrEmpty(objTransEntity.SurchargePrefix))
                                    {
                                        // A surcharge is computed only when a prefix was sent: a
                                        // percent of the running total, rounded to two places.
                                        // Example: 103.40 at 3 percent gives 3.102, rounded to
                                        // 3.1, making 106.5.
                                        objTransEntity.SurchargeAmount =
                                       Math.Round(Convert.ToDouble(objTransEntity.AmountOfTransaction)
                                         * objTransRequest.Surcharge / 100, 2);
                                    }

                                    objTransEntity.AmountOfTransaction = Convert.ToString(
                                        Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.SurchargeAmount);


                                }


                            }

                            break;

                        // A credit reversal keeps the credit sale processing code and rebuilds the
                        // message from the newest row for the user and trace. With no matching
                        // row, the entity keeps the values set above.
                        case MessageType.CreditReversalRequest:
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            List<TransactionInfo> lstTransactionInfoForReversal = objDataContext.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime).ToList();
                            if (lstTransactionInfoForReversal != null)
                            {
                                if (lstTransactionInfoForReversal.Count > 0)
                                {
                                    TransactionInfo transactionInfo = lstTransactionInfoForReversal.FirstOrDefault();
                                    TransactionResponse objResponse =
                                         objDataContext.TransactionResponse.Where(p => p.TransactionID == transactionInfo.TransactionID).FirstOrDefault();
                                    // SetEntitiesForReversalRefund fills fields from the original
                                    // first. The assignments after it then overwrite the amounts,
                                    // taxes, RRN and card data.
                                    objTransEntity = SetEntitiesForReversalRefund(objTransEntity, lstTransactionInfoForReversal.FirstOrDefault(), objResponse);
                                    objTransEntity.RetrievalRefNumber = Convert.ToString(objResponse.RetrievalRefNo);
                                    objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                    // The amount is the original authorized amount from the
                                    // response. Every tax, surcharge, cashback and tip part comes
                                    // from the stored row.
                                    objTransEntity.AmountOfTransaction = Convert.ToString(objResponse.AmountOfTransaction);
                                    objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfo.MuncipalTax);
                                    objTransEntity.SalesTax = Convert.ToDouble(transactionInfo.SalesTax);
                                    objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfo.ServiceTax);
                                    objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfo.ReducedStateTax);
                                    objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfo.ReducedStateTax);
                                    objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfo.FoodTransactionAmount);
                                    objTransEntity.SurchargeAmount = transactionInfo.SurchargeAmount;
                                    objTransEntity.CashbackAmount = Convert.ToDouble(transactionInfo.AdditionalAmount);
                                    objTransEntity.TipAmount = Convert.ToDouble(transactionInfo.TipAmount);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(transactionInfo.TransactionAmount);
                                    // Track 2 is cleared; the reversal uses the stored PAN and
                                    // expiry instead.
                                    objTransEntity.Track2Data = string.Empty;
                                    // The stored PAN and expiry are decrypted only when present,
                                    // so empty stored values leave those set earlier.
                                    if (!string.IsNullOrEmpty(transactionInfo.AccountNumber))
                                    {
                                        objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfo.AccountNumber));
                                    }


                                    if (!string.IsNullOrEmpty(transactionInfo.CardExpiryDate))
                                    {
                                        objTransEntity.CardExpirationDate =
                                            EncryptManager.Decrypt(Convert.ToString(transactionInfo.CardExpiryDate));
                                    }
                                    // Restaurant merchants decrypt both values again, without the
                                    // empty checks.
                                    if (objTransEntity.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                    {
                                        objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfo.AccountNumber));
                                        objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfo.CardExpiryDate));
                                    }

                                    // The issuer, actual issuer, card type and entry mode come
                                    // from the original, so the reversal matches it.
                                    objTransEntity.CardIssuer = transactionInfo.CardIssuer;
                                    objTransEntity.ActualCardIssuer = transactionInfo.ActualCardIssuer;
                                    objTransEntity.ActualCardType = transactionInfo.ActualCardType;
                                    if (!string.IsNullOrEmpty(transactionInfo.CardEntryMode))
                                    {
                                        objTransEntity.ChipType = transactionInfo.CardEntryMode;
                                    }
                                }
                            }

                            break;

                        // A credit refund uses the refund processing code and acquirer reference
                        // two. Without a UserSystemTrace, the refund keeps the amounts computed
                        // above.
                        case MessageType.CreditRefundRequest:
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditRefund;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                            objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                            if (objTransEntity.UserSystemTrace > 0)
                            {
                                // Only CreditSale or CreditCashback rows with the sent trace
                                // qualify, newest first.
                                var transactionInfoforRefund = objDataContext.TransactionInfo
                                    .Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace
                                        && (p.TransactionType.Equals(MessageType.CreditSale.ToString())
                                        || p.TransactionType.Equals(MessageType.CreditCashback.ToString())))
                                        .OrderByDescending(p => p.TransactionDateTime);
                                if (transactionInfoforRefund != null)
                                {
                                    TransactionInfo transactionInfoforrefund =
                                    transactionInfoforRefund.FirstOrDefault();

                                    TransactionResponse objResponse =
                                         objDataContext.TransactionResponse.Where(p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                    // The refund amount is the original authorized amount, not the
                                    // amount in the request.
                                    objTransEntity.AmountOfTransaction = Convert.ToString(objResponse.AmountOfTransaction);
                                    objTransEntity.ServiceTaxPercent = transactionInfoforrefund.ServiceTaxPercent;

                                    // The tax parts, food amount, surcharge and cashback are
                                    // copied from the original row.
                                    objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoforrefund.MuncipalTax);
                                    objTransEntity.SalesTax = Convert.ToDouble(transactionInfoforrefund.SalesTax);
                                    objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfoforrefund.FoodTransactionAmount);

                                    objTransEntity.SurchargeAmount = transactionInfoforrefund.SurchargeAmount;

                                    objTransEntity.CashbackAmount = transactionInfoforrefund.AdditionalAmount;


                                    // The customer name and email come from the original sale,
                                    // replacing the request or chip values.
                                    objTransEntity.FirstName = transactionInfoforrefund.FirstName;
                                    objTransEntity.LastName = transactionInfoforrefund.LastName;
                                    objTransEntity.EMailId = transactionInfoforrefund.EMailId;

                                    objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoforrefund.ServiceTax);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfoforrefund.TransactionAmount));
                                    // The trace is the integer written as text, without the
                                    // six-character padding used for new transactions; 42 gives
                                    // "42".
                                    objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString(); // to set the same systemtrace as in org sale transaction for refund

                                    objTransEntity.TipAmount = Convert.ToDouble(transactionInfoforrefund.TipAmount);
                                    objTransEntity.ServerId = transactionInfoforrefund.ServerId;



                                    // The PAN and expiry are decrypted only when the original row
                                    // stores them.
                                    if (!string.IsNullOrEmpty(transactionInfoforrefund.AccountNumber))
                                    {
                                        objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfoforrefund.AccountNumber));
                                    }

                                    if (!string.IsNullOrEmpty(transactionInfoforrefund.CardExpiryDate))
                                    {
                                        objTransEntity.CardExpirationDate =
                                            EncryptManager.Decrypt(Convert.ToString(transactionInfoforrefund.CardExpiryDate));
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
                            break;

                        // A referral sale sends a capture-only processing code with the auth code
                        // the request supplies.
                        case MessageType.ReferralSale:
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCaptureOnly;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                            objTransEntity.AuthIdentificationResponse = objTransRequest.AuthCode;
                            objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                            // The base amount here is AmountOfTransaction after the earlier
                            // additions, so it already includes the non-taxable amount and
                            // cashback.
                            double dbTransactionAmtRefSale = string.IsNullOrEmpty(objTransEntity.AmountOfTransaction) ? 0 : Convert.ToDouble(objTransEntity.AmountOfTransaction);
                            // Sales and municipal taxes apply only when the merchant has taxes and
                            // loto generation enabled and the request's loto flag survived.
                            if (lstUsers.FirstOrDefault().IsTaxesEnables && objTransEntity.AllowLotoGeneration && lstUsers.FirstOrDefault().IsAllowLotoGeneration == true)
                            {
                                // A positive request StateTax overrides the merchant rate.
                                // ManualTaxType A treats it as an amount; any other type treats it
                                // as a percent passed to CalculateTaxes.
                                if (objTransRequest.StateTax > 0)
                                {
                                    if (objTransRequest.ManualTaxType.Equals("A"))
                                    {
                                        objTransEntity.SalesTax = objTransRequest.StateTax;
                                    }
                                    else
                                    {
                                        objTransEntity.SalesTax = CalculateTaxes(dbTransactionAmtRefSale, objTransRequest.StateTax);
                                    }
                                }
                                else
                                {
                                    // Without a request StateTax, the merchant's SaleTax percent
                                    // is applied to the base amount.
                                    objTransEntity.SalesTax = CalculateTaxes(dbTransactionAmtRefSale, lstUsers.FirstOrDefault().SaleTax);
                                }
                                // This ReturnTax overload takes the whole user list instead of a
                                // single row.
                                var municp_TaxModel = ElvaDor.Utility.ReturnTax.GetMunicipalTax(objTransRequest, lstUsers, objTransRequest.TransactionAmount);
                                objTransEntity.MunicipalTax = municp_TaxModel.MunicipalTaxAmount;
                                objTransEntity.MunicipalTaxPercent = municp_TaxModel.MunicipalTaxPercent;
                            }
                            double dbServiceTaxReferredSale = 0;
                            decimal serviceTaxPerReferredSale = 0.000M;
                            // Service tax follows the same rule as a new sale: the request percent
                            // when positive and allowed, otherwise the merchant percent.
                            if (lstUsers.FirstOrDefault().IsServiceTax)
                            {
                                if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
                                {
                                    dbServiceTaxReferredSale = CalculateTaxes(dbTransactionAmtRefSale, objTransRequest.ServiceTax);
                                    serviceTaxPerReferredSale = Convert.ToDecimal(objTransRequest.ServiceTax);
                                }
                                else
                                {
                                    dbServiceTaxReferredSale = CalculateTaxes(dbTransactionAmtRefSale,
                                        lstUsers.FirstOrDefault().ServiceTax);
                                    serviceTaxPerReferredSale = Convert.ToDecimal(lstUsers.FirstOrDefault().ServiceTax);
                                }

                            }
                            objTransEntity.ServiceTaxAmount = dbServiceTaxReferredSale;
                            objTransEntity.ServiceTaxPercent = serviceTaxPerReferredSale;
                            // Sales, municipal and service tax and the tip are added to the
                            // running amount. Example: 50 + 3.5 + 0.5 + 5 + 2 = 61.
                            objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction)
                                + objTransEntity.SalesTax + objTransEntity.MunicipalTax + objTransEntity.ServiceTaxAmount + Convert.ToDouble(objTransRequest.TipAmount));

                            // Track 2 is read from the entity, where only swipe and contactless
                            // paths set it. It is split as above and then cleared.
                            if (!string.IsNullOrEmpty(objTransEntity.Track2Data))
                            {
                                string[] arrTrackData = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals);
                                objTransEntity.PrimaryAccountNumber = Convert.ToString(arrTrackData[0]).Trim();
                                objTransEntity.CardExpirationDate = Convert.ToString(arrTrackData[1]).Substring(0, 4);
                            }

                            objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                            objTransEntity.TipAmount = objTransRequest.TipAmount;
                            objTransEntity.Track2Data = string.Empty;
                            break;

                        // The debit sale takes its PIN from the request, which already holds the
                        // default block if a debit request arrived without one.
                        case MessageType.DebitSale:
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            objTransEntity.SMID = objTransRequest.SMID;

                            // Any chip type switches AdditionalPosData to the EMV form, for every
                            // merchant type.
                            if (!string.IsNullOrEmpty(objTransRequest.ChipType))
                            {
                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossDataForEMV;
                            }
                            // Restaurant completion 1 reloads the newest row for the user and
                            // trace, as in the credit case.
                            if (objTransEntity.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                            {
                                objTransEntity.RestSaleCompletion = objTransRequest.RestSaleCompletion;
                                if (!object.Equals(objTransEntity.RestSaleCompletion, null))
                                {
                                    if (objTransEntity.RestSaleCompletion.Equals(1))
                                    {
                                        // A list from ToList is never null; an empty list leaves
                                        // transInfoForRestDBSale null.
                                        List<TransactionInfo> lstTransactionInfoRestDBSale =
                                            objDataContext.TransactionInfo.Where(p => p.UserId.Equals(userId) && p.SystemTrace.Equals(objTransEntity.UserSystemTrace)).OrderByDescending(p => p.TransactionDateTime).ToList();
                                        if (lstTransactionInfoRestDBSale != null)
                                        {
                                            TransactionInfo transInfoForRestDBSale =
                                                 lstTransactionInfoRestDBSale.FirstOrDefault();
                                            TransactionResponse objResponse =
                                                objDataContext.TransactionResponse.Where(p => p.TransactionID.Equals(transInfoForRestDBSale.TransactionID)).FirstOrDefault();
                                            // Unlike the credit case, the tip is always added
                                            // here: a stored 50 plus a tip of 5 gives 55.
                                            double transactionAmount = Convert.ToDouble(objResponse.AmountOfTransaction) + objTransRequest.TipAmount;
                                            objTransEntity.AmountOfTransaction = Convert.ToString(transactionAmount);
                                            objTransEntity.MunicipalTax = Convert.ToDouble(transInfoForRestDBSale.MuncipalTax);
                                            objTransEntity.SalesTax = Convert.ToDouble(transInfoForRestDBSale.SalesTax);
                                            objTransEntity.ServiceTaxAmount = Convert.ToDouble(transInfoForRestDBSale.ServiceTax);
                                            // RequestTransactionAmount takes the original row's
                                            // amount, and the stored ICC data is decrypted when
                                            // present.
                                            objTransEntity.RequestTransactionAmount = Convert.ToString(transInfoForRestDBSale.TransactionAmount);
                                            objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                                            objTransEntity.TipAmount = objTransRequest.TipAmount;

                                            if (!string.IsNullOrEmpty(transInfoForRestDBSale.ICCData))
                                            {
                                                objTransEntity.ICCData = EncryptManager.Decrypt(Convert.ToString(transInfoForRestDBSale.ICCData));
                                            }

                                        }

                                    }
                                }
                            }
                            break;

                        // A debit cashback sends the cashback amount as text in AdditionalAmount
                        // as well as in CashbackAmount.
                        case MessageType.DebitCashBack:
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitCashBack;
                            objTransEntity.AdditionalAmount = Convert.ToString(objTransRequest.CashbackAmount);
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            objTransEntity.SMID = objTransRequest.SMID;
                            objTransEntity.CashbackAmount = objTransRequest.CashbackAmount;
                            break;

                        // A debit reversal reloads the newest row for the user and trace. If none
                        // matches, the entity keeps the values set above, and no processing code
                        // is set in this case.
                        case MessageType.DebitReversalRequest:
                            var transactiondebitreversal =
                            objDataContext.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime);
                            if (transactiondebitreversal != null)
                            {
                                if (transactiondebitreversal.Count() > 0)
                                {
                                    TransactionInfo transactionInfo = transactiondebitreversal.FirstOrDefault();
                                    TransactionResponse objResponse =
                                        objDataContext.TransactionResponse.Where(p => p.TransactionID == transactionInfo.TransactionID).FirstOrDefault();
                                    // SetEntitiesForReversalRefund runs first, so every assignment
                                    // after it takes precedence.
                                    objTransEntity = SetEntitiesForReversalRefund(objTransEntity, transactionInfo, objResponse);
                                    // Unlike the credit reversal, a new retrieval reference is
                                    // built from the stored counter, trace and terminal, replacing
                                    // any reference from the original.
                                    objTransEntity.RetrievalRefNumber = SetRetrievalRefNumber(
                                    retrievalReferenceNumber, objTransEntity.SystemTrace, objTransEntity.TerminalId);
                                    // The processing code is set after the helper, so the debit
                                    // sale code is what gets sent.
                                    objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                                    objTransEntity.AmountOfTransaction = Convert.ToString(objResponse.AmountOfTransaction);
                                    objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfo.MuncipalTax);
                                    objTransEntity.SalesTax = Convert.ToDouble(transactionInfo.SalesTax);
                                    objTransEntity.TipAmount = Convert.ToDouble(transactionInfo.TipAmount);
                                    objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfo.ServiceTax);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfo.TransactionAmount));
                                    // Bit 48 is rebuilt by GetBit48dataForReversalreason with
                                    // false, replacing the request-based value. The auth and
                                    // response codes are then cleared.
                                    objTransEntity.FDPrivateUsageData48 = GetBit48dataForReversalreason(false);
                                    objTransEntity.AuthIdentificationResponse = string.Empty;
                                    objTransEntity.ResponseCode = string.Empty;
                                    // The reversal always sends the default reversal PIN block and
                                    // SMID constants, not the sale's values.
                                    objTransEntity.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPinForreversal; // hard coded Data given from TelnoTor 
                                    objTransEntity.SMID = ParadigmStaticValue.DefaultSMIDForreversal; // hard coded Data given from TelnoTor 
                                    // The default expiry only fills a gap left by the helper; a
                                    // stored encrypted expiry then replaces it.
                                    if (string.IsNullOrEmpty(objTransEntity.CardExpirationDate))
                                        objTransEntity.CardExpirationDate = ParadigmStaticValue.DefaultCardExpiryDate;
                                    if (!string.IsNullOrEmpty(transactionInfo.AccountNumber))
                                    {
                                        objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfo.AccountNumber));
                                    }

                                    if (!string.IsNullOrEmpty(transactionInfo.CardExpiryDate))
                                    {
                                        objTransEntity.CardExpirationDate =
                                            EncryptManager.Decrypt(Convert.ToString(transactionInfo.CardExpiryDate));
                                    }
                                    objTransEntity.Track2Data = string.Empty;

                                }
                            }
                            break;

                        // A debit refund uses acquirer reference one. There is no transaction-type
                        // filter, so the newest row with the trace is used whatever its type.
                        case MessageType.DebitrefundRequest:
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitRefund;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            if (objTransEntity.UserSystemTrace > 0)
                            {
                                var transactionInforefund = objDataContext.TransactionInfo
                                    .Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace)
                                        .OrderByDescending(p => p.TransactionDateTime);
                                if (transactionInforefund != null)
                                {
                                    if (transactionInforefund.Count() > 0)
                                    {
                                        TransactionInfo transactionInfoforrefund = transactionInforefund.FirstOrDefault();
                                        TransactionResponse objResponse =
                                             objDataContext.TransactionResponse.Where(p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();

                                        // The amount, taxes, names, trace and tip are copied from
                                        // the original, as in the credit refund. The PAN and
                                        // expiry are left as set above.
                                        objTransEntity.AmountOfTransaction = Convert.ToString(objResponse.AmountOfTransaction);
                                        objTransEntity.ServiceTaxPercent = transactionInfoforrefund.ServiceTaxPercent;
                                        objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoforrefund.MuncipalTax);
                                        objTransEntity.SalesTax = Convert.ToDouble(transactionInfoforrefund.SalesTax);
                                        objTransEntity.FirstName = transactionInfoforrefund.FirstName;
                                        objTransEntity.LastName = transactionInfoforrefund.LastName;
                                        objTransEntity.EMailId = transactionInfoforrefund.EMailId;
                                        objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoforrefund.ServiceTax);
                                        objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfoforrefund.TransactionAmount));
                                        objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString(); // set the same systemtrace as org sale transaction for refund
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
                            }
                            break;

                        // Recurring and installment cases depend on MerchantCategoryCode. Codes
                        // other than the e-commerce and direct-marketing constants leave the
                        // values set above.
                        case MessageType.CreditInitialRecurring:
                            // For e-commerce, the card issuer decides the codes: Visa gets the
                            // e-commerce condition code, DCI mail/phone order, and MC and Elvibex
                            // the recurring condition and processing codes. Other issuers keep
                            // mail/phone order with the credit sale code.
                            if (objTransEntity.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                // GetCardIssuer works on the entity, whose PAN came from keyed or
                                // track data above.
                                CardIssuer recurringCardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                switch (recurringCardIssuer)
                                {
                                    case CardIssuer.Visa:
                                        objTransEntity.PosConditionCode =
                                            ParadigmStaticValue.PosConditionCodeECom;
                                        break;
                                    case CardIssuer.DCI:
                                        objTransEntity.PosConditionCode =
                                            ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                        break;
                                    case CardIssuer.MC:
                                    case CardIssuer.Elvibex:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                        objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                        break;
                                }
                            }
                            // For direct marketing, Visa and DCI get mail/phone order with the
                            // credit sale code, and MC and Elvibex get the recurring codes. Other
                            // issuers get no processing code from this case.
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                            {
                                CardIssuer cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                switch (cardIssuer)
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
                        // A bill recurring needs no issuer: both merchant categories send the
                        // recurring processing and condition codes and an empty bit 48. They
                        // differ only in the entry-mode code.
                        case MessageType.CreditBillRecurring:
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                objTransEntity.FDPrivateUsageData48 = String.Empty;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                            }
                            else if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.FDPrivateUsageData48 = String.Empty;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                            }
                            break;

                        // The initial installment differs from the initial recurring: for
                        // e-commerce, MC and Elvibex change only the condition code and keep the
                        // credit sale processing code.
                        case MessageType.CreditInitialInstallment:
                            if (objTransEntity.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                CardIssuer cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                switch (cardIssuer)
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

                            // For direct marketing, only Visa and DCI get codes. Other issuers
                            // keep the entry mode and acquirer reference without a processing code
                            // from this case.
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                            {
                                CardIssuer cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                switch (cardIssuer)
                                {
                                    case CardIssuer.Visa:
                                    case CardIssuer.DCI:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                        objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                        break;

                                }
                            }
                            break;
                        // A bill installment always sends the recurring processing code, and the
                        // issuer picks the condition code. For e-commerce DCI, bit 48 is also
                        // cleared.
                        case MessageType.CreditBillInstallment:
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                            {
                                CardIssuer cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                switch (cardIssuer)
                                {
                                    case CardIssuer.Visa:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeECom;
                                        break;
                                    case CardIssuer.DCI:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                        objTransEntity.FDPrivateUsageData48 = String.Empty;
                                        break;
                                    case CardIssuer.MC:
                                    case CardIssuer.Elvibex:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                        break;
                                }
                            }
                            // For direct marketing, the processing code is the recurring one for
                            // every issuer; Visa and DCI get mail/phone order, MC and Elvibex the
                            // recurring condition code.
                            if (objTransEntity.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                            {
                                CardIssuer cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                switch (cardIssuer)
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

                // Reached only when nothing has thrown; it closes the start trace.
                GenericHandler.CreateFunctionEndTrace("SetEntitiesForContactless");
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown. The returned entity then holds only the fields
                // set before the failure.
                ErrorLogging.LogError(ex);
            }
            return objTransEntity;
        }

        #endregion

       
        #endregion
    }
}
