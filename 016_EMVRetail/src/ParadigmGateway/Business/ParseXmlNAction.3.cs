/*
 * Builds the ISO 8583 transaction entity for one payment request by merging the TransactionRequest
 * with the user's stored settings. SetEntities reads the active MCC row, GetUserDetails and the
 * TelnoTor row through one data context. It then fills entry mode and card data, terminal and
 * merchant IDs, taxes, surcharge, EMV tag values and PFAC merchant fields, in an order where later
 * steps read amounts and IDs set earlier. A closing switch on the message type sets processing and
 * condition codes and, for reversals and refunds, reloads the original sale's amounts. Exceptions
 * are logged and the partly filled entity is returned.
 */
using EMVRetail.Business;
using EMVRetail.Entities;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ElvaDor.Utility;

namespace ParadigmGateway.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Returns a new entity on each call. The request is mostly read, but it is written back in
        /// two places: EncryptedPIN for a debit card sent without a PIN, and the reduced tax fields
        /// for referral sales. authCode is assigned only in the debit reversal case, and only when
        /// an original debit sale is found. It receives the AuthIdentificationResponse left on the
        /// entity by SetEntitiesForReversalRefund. For every other message type the caller's value
        /// is left unchanged.
        /// </summary>
        private static Iso8583TransactionEntities SetEntities(TransactionRequest objTransRequest, int userId, MessageType objMsgType, ref String authCode)
        {
            #region FunctionStartTrace

            // The trace text lists the three inputs with their ToString output, one per line. It
            // is written before any work starts, so the start trace exists even if the body later
            // fails.
            StringBuilder stbInput = new StringBuilder();
            stbInput.Append("objTransRequest : ");
            stbInput.Append(objTransRequest);
            stbInput.Append(Environment.NewLine);
            stbInput.Append("userId : ");
            stbInput.Append(userId);
            stbInput.Append(Environment.NewLine);
            stbInput.Append("objMsgType : ");
            stbInput.Append(objMsgType);
            stbInput.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SetEntities", stbInput.ToString());

            #endregion

            // Created outside the try so it can be returned at the end of the method even when a
            // step throws. Callers then get only the fields that were set before the failure.
            Iso8583TransactionEntities objTransEntity = new Iso8583TransactionEntities();
            
            // Every exception in the body, including null lookups from the database and failed
            // conversions, goes to the single catch below. The catch logs it and skips the end
            // trace.
            try
            {
                // Serever ID 
                if (!String.IsNullOrEmpty(objTransRequest.EmployeeId))
                    objTransEntity.EmployeeId = Convert.ToInt32(objTransRequest.EmployeeId);

                // ServerId is copied as given. EmployeeId above is parsed with Convert.ToInt32
                // only when present, and a non-numeric value throws into the catch.
                objTransEntity.ServerId = objTransRequest.ServerId;

                // One context serves every query in the method, including the original-transaction
                // lookups in the switch. It is disposed when the block ends.
                using (EMVRetailParadigmDataContext dataContext = new EMVRetailParadigmDataContext())
                {
                    // SingleOrDefault returns null when the user has no active MCC row, and the
                    // next line then throws. Two active rows make SingleOrDefault itself throw.
                    // Either way, the catch returns an entity holding only EmployeeId and
                    // ServerId.
                    MCCInfo mccInfo = dataContext.MCCInfo.Where(E => E.UserId == userId && E.IsActive == true).SingleOrDefault();

                    // MerchantTypeId is read again from mccInfo later and compared with
                    // MCCForRetail, MCCForECom and MCCForDirectMarketing. Those comparisons pick
                    // the additional POS data and the recurring and installment codes.
                    objTransEntity.MerchantTypeId = mccInfo.MerchantTypeId; 
                    
                    // The US issuer MID and TID are copied only as a pair. If either one is
                    // missing, both stay unset.
                    if (!String.IsNullOrEmpty(objTransRequest.USissuerMID) && !String.IsNullOrEmpty(objTransRequest.USissuerTID))
                    {
                        objTransEntity.USissuerMID = objTransRequest.USissuerMID;
                        objTransEntity.USissuerTID = objTransRequest.USissuerTID;
                    }

                    List<UserModel> userModels = new List<UserModel>();

                    // Only the first element of this list is used below: as model in the prepare
                    // block and through userModels.FirstOrDefault() in the referral case.
                    userModels = GetUserDetails(userId, dataContext);

                    objTransEntity.UserModel = userModels;
                   
                    #region TelnoTor

                    // Get Telnotor
                    var telnotor = dataContext.TelnoTorInfo.Where(x => x.UserID == userId).FirstOrDefault();

                    #endregion
                    

                    // Get Retrieval Ref No from UserMaster
                    int retrievalRefNo = 0;
                    // retrievalRefNo and systemTrace stay 0 if the block below is skipped.
                    // retrievalRefNo is also passed to SetRetrievalRefNumber again in the debit
                    // reversal case.
                    int systemTrace = 0;
                    // Only a null list skips this block. An empty list makes FirstOrDefault return
                    // null, and reading SystemTrace then throws into the catch.
                    if (userModels != null)
                    {
                        UserModel model = userModels.FirstOrDefault();
                        systemTrace = model.SystemTrace;

                        // Keeps the trace within six digits: a stored value of 1000000 restarts at
                        // 1, while 999999 is kept. The value is then padded on the left to six
                        // characters with ParadigmStaticValue.Zero.
                        if (systemTrace > 999999)
                            systemTrace = 1;

                        String strSystemTrace = systemTrace.ToString().PadLeft(6, ParadigmStaticValue.Zero);
                        // RetrievalRefNo is read here but is combined with the padded system trace
                        // and the terminal ID only after the terminal ID has been chosen further
                        // down.
                        retrievalRefNo = model.RetrievalRefNo;

                        #region Prepare Entity

                        // IsIxdaRaRequest is read again in the tax section. There it selects the
                        // branch that takes tax amounts from the request as given.
                        objTransEntity.IsIxdaRaRequest = objTransRequest.IsIxdaRaRequest;

                        objTransEntity.MerchantCategoryCode = Convert.ToString(model.MerchantCategoryCode);
                        objTransEntity.DeviceModel = objTransRequest.DeviceModel;
                        objTransEntity.DeviceSerialNo = objTransRequest.DeviceSerialNo;
                        objTransEntity.SurchargePrefix = objTransRequest.SurchargePrefix;
                        objTransEntity.AID = Convert.ToString(objTransRequest.AID);
                        objTransEntity.APPLabel = Convert.ToString(objTransRequest.APPLabel);
                        objTransEntity.IAD = Convert.ToString(objTransRequest.IAD);
                        objTransEntity.TVR = Convert.ToString(objTransRequest.TVR);
                        objTransEntity.TSI = Convert.ToString(objTransRequest.TSI);
                        objTransEntity.PinFlag = Convert.ToInt32(objTransRequest.PinFlag);
                        objTransEntity.RequestType = Convert.ToString(objTransRequest.RequestType);
                        objTransEntity.DebitType = Convert.ToString(objTransRequest.DebitType);
                        objTransEntity.ReducedStateTax = objTransRequest.ReducedStateTax;
                        objTransEntity.IsTaxesEnables = model.IsTaxesEnables;

                        // Bit 48 data is built once from the request here. The debit reversal case
                        // replaces it later, and the bill recurring paths and the DCI e-commerce
                        // bill installment path clear it.
                        objTransEntity.FDPrivateUsageData48 = GetBit48data(objTransRequest);

                        // The enum name is stored as the request message type text. The refund
                        // lookups compare stored TransactionType values with these same enum
                        // names.
                        objTransEntity.RequestMessageType = objMsgType.ToString();
                       
                        // RequestTransactionAmount starts as the raw request amount and may be
                        // recomputed in the tax section as the pre-tax base. AmountOfTransaction
                        // gets the same request amount in both branches below. It then grows as
                        // taxes, the untaxed amount, cashback and surcharge are added.
                        objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);
                        if (objMsgType.Equals(MessageType.CreditCashback) || objMsgType.Equals(MessageType.DebitCashBack))
                        {
                            objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount);
                        }
                        else
                            objTransEntity.AmountOfTransaction = objTransRequest.TransactionAmount.ToString();

                        // Date, Time, Ref No
                        DateTime dateTime = DateTime.UtcNow;
                        // TransmissionDateTime and DateLocalTrans both come from the single UTC
                        // stamp taken above, so the two fields agree with each other.
                        // TimeLocalTransmission instead uses the local clock's time of day.
                        objTransEntity.TransmissionDateTime = dateTime.ToString(ParadigmStaticValue.DateTimeFormatMMddHHmmss);
                        // SystemTrace holds the padded string here. Both refund cases later
                        // overwrite it with UserSystemTrace converted with ToString, which is not
                        // padded.
                        objTransEntity.SystemTrace = strSystemTrace;
                        objTransEntity.TimeLocalTransmission = DateTime.Now.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                        objTransEntity.DateLocalTrans = dateTime.ToString(ParadigmStaticValue.DateFormatMMdd);
                        // Default Requests
                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCode;
                        

                        // The three checks compare case-insensitively against the enum names. A
                        // value matching none of them leaves CardType unset, and a null CardType
                        // throws in ToLower.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                            objTransEntity.CardType = CardType.Credit;

                        if (objTransRequest.CardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                            objTransEntity.CardType = CardType.Debit;

                        if (objTransRequest.CardType.ToLower().Equals(CardType.EBT.ToString().ToLower()))
                            objTransEntity.CardType = CardType.EBT;

                        // Dynamic Changes
                         
                        // Chip
                        if (!String.IsNullOrEmpty(objTransRequest.ChipInfo) && objTransRequest.ChipType == ChipTypes.chip.ToString())
                        {
                           // Normal Chip Transaction

                            objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForChip;
                            // For a chip read, both tracks are passed through and the entry mode
                            // is the chip value. The PAN is set only when a card number is sent,
                            // and the Track 2 parse further down may replace it.
                            objTransEntity.Track2Data = objTransRequest.Track2Data;
                            objTransEntity.Track1Data = objTransRequest.Track1Data;

                            if (!String.IsNullOrEmpty(objTransRequest.CardNumber))
                            {
                                objTransEntity.PrimaryAccountNumber = objTransRequest.CardNumber;
                            }

                        }
                        else if ((String.IsNullOrEmpty(objTransRequest.ChipInfo) && objTransRequest.ChipType == ChipTypes.chip_fallback.ToString()) || (objTransRequest.ChipType == ChipTypes.mag_swipe.ToString()))
                        {
                            // Chip Fall Back

                            if (!String.IsNullOrEmpty(objTransRequest.CardNumber))
                            {
                                // In this branch a keyed card number takes priority over track
                                // data, even when ChipType is chip_fallback or mag_swipe, and
                                // marks the entry as manual.
                                objTransEntity.PrimaryAccountNumber = objTransRequest.CardNumber;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManual;

                                // ExpiryDate is taken as month then year and reordered, so "0927"
                                // gives month "09" and year "27" and is stored as "2709". An empty
                                // value gives an empty expiration date, and a value shorter than
                                // four characters throws in Substring.
                                string strExpiryYear = objTransRequest.ExpiryDate;
                                string strMonth = string.Empty;
                                string strYear = string.Empty;
                                if (!string.IsNullOrEmpty(strExpiryYear))
                                {
                                     strMonth = strExpiryYear.Substring(0, 2);
                                     strYear = strExpiryYear.Substring(2, 2);
                                }

                                objTransEntity.CardExpirationDate = strYear + strMonth;

                                // The issuer comes from the entity as filled so far. The amount is
                                // parsed from the AmountOfTransaction text, and an empty amount
                                // counts as zero.
                                objTransEntity.CVVCode = objTransRequest.CardCVV;
                                CardIssuer cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                double dubAmount = 0.0;
                                if (!string.IsNullOrEmpty(objTransEntity.AmountOfTransaction))
                                    dubAmount = Convert.ToDouble(objTransEntity.AmountOfTransaction);

                                // With both zip and street address, a Visa card gets the Visa AVS
                                // code. A zero or negative amount then overrides it with the AVS
                                // check code, so a zero-amount Visa with an address ends with
                                // PosConditionCodeAVSCheck. With a CVV and no address at all, a
                                // zero amount gets the CVV code. Every other case keeps the
                                // default PosConditionCode set above.
                                if (!String.IsNullOrEmpty(objTransRequest.ZipCode) && !String.IsNullOrEmpty(objTransRequest.StreetAddress))
                                {
                                    if (cardIssuer == CardIssuer.Visa)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeVisaAvs;

                                    if (dubAmount <= 0.0)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeAVSCheck;
                                }
                                else if (!String.IsNullOrEmpty(objTransRequest.CardCVV) && String.IsNullOrEmpty(objTransRequest.ZipCode) && String.IsNullOrEmpty(objTransRequest.StreetAddress))
                                {
                                    if (dubAmount <= 0.0)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeCVV;
                                }
                            }
                            else
                            {
                                // Without a card number, chip fallback and swipe differ only in
                                // the entry mode value. Both pass both tracks through unchanged.
                                if (objTransRequest.ChipType == ChipTypes.chip_fallback.ToString())
                                {
                                    objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForChipFallback;
                                    objTransEntity.Track2Data = objTransRequest.Track2Data;
                                    objTransEntity.Track1Data = objTransRequest.Track1Data;
                                }
                                else if(objTransRequest.ChipType == "mag_swipe")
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
                        else if (String.IsNullOrEmpty(objTransRequest.ChipInfo) && String.IsNullOrEmpty(objTransRequest.ChipType))
                        {

                            // This branch is reached only when both ChipInfo and ChipType are
                            // empty. A request that matches none of the three branches gets no
                            // entry mode or track data from this section, for example ChipInfo
                            // sent with chip_fallback, or ChipType chip without ChipInfo. Here a
                            // card number means a keyed entry, and ExpiryDate is stored as sent,
                            // unlike the fallback branch, which reorders it.
                            if (!String.IsNullOrEmpty(objTransRequest.CardNumber))
                            {
                                objTransEntity.PrimaryAccountNumber = objTransRequest.CardNumber;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManual;
                                objTransEntity.CardExpirationDate = objTransRequest.ExpiryDate;
                                objTransEntity.CVVCode = objTransRequest.CardCVV;
                            }
                            else
                            {
                                // Without a card number the request is treated as swiped. The same
                                // AVS and CVV condition-code rules as the keyed fallback path then
                                // apply.
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForSwiped;
                                objTransEntity.Track2Data = objTransRequest.Track2Data;
                                objTransEntity.Track1Data = objTransRequest.Track1Data;

                                CardIssuer cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                double dubAmount = 0.0;
                                if (!string.IsNullOrEmpty(objTransEntity.AmountOfTransaction))
                                    dubAmount = Convert.ToDouble(objTransEntity.AmountOfTransaction);

                                if (!String.IsNullOrEmpty(objTransRequest.ZipCode) && !String.IsNullOrEmpty(objTransRequest.StreetAddress))
                                {
                                    if (cardIssuer == CardIssuer.Visa)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeVisaAvs;

                                    if (dubAmount <= 0.0)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeAVSCheck;
                                }
                                else if (!String.IsNullOrEmpty(objTransRequest.CardCVV) && String.IsNullOrEmpty(objTransRequest.ZipCode) && String.IsNullOrEmpty(objTransRequest.StreetAddress))
                                {
                                    if (dubAmount <= 0.0)
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeCVV;
                                }
                            }
                            
                        }


                        // Credit requests take the credit terminal and merchant IDs. The merchant
                        // zip falls back to "1" when empty and is padded on the right to nine
                        // characters with ParadigmStaticValue.Zero.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                        {

                            objTransEntity.TerminalId = model.CreditTerminalID;

                            objTransEntity.MerchantId = model.CreditMerchantID;

                            string MerchantZipCode = String.IsNullOrEmpty(Convert.ToString(model.MerchantZipCode)) ? "1" : Convert.ToString(model.MerchantZipCode);

                            objTransEntity.MerchantZipCode = MerchantZipCode.PadRight(9, ParadigmStaticValue.Zero);

                            // Only retail merchants get AdditionalPosData here. An empty ChipType
                            // or mag_swipe uses the standard value. Any other chip type, including
                            // chip and chip_fallback, uses the EMV value.
                            if (mccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRetail))
                            {
                                if (string.IsNullOrEmpty(objTransRequest.ChipType))
                                {
                                    objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;
                                }
                                else if (objTransRequest.ChipType == "mag_swipe")
                                {
                                    objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;
                                }
                                else
                                {
                                    objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossDataForEMV;
                                }    
                            }
                             
                            
                            
                        }
                        
                        // Debit takes the debit IDs. Unlike the credit block, mag_swipe counts as
                        // EMV for AdditionalPosData, because only an empty ChipType gets the
                        // standard value. EBT matches neither block, so it gets terminal and
                        // merchant IDs only from the message-type check below.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                        {
                            objTransEntity.TerminalId = model.DebitTerminalID;

                            objTransEntity.MerchantId = model.DebitMerchantID;

                            // AdditionPossdata
                            if (mccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForRetail))
                                if (string.IsNullOrEmpty(objTransRequest.ChipType))
                                {
                                    objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;
                                }
                                else
                                {
                                    objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossDataForEMV;
                                }


                            string MerchantZipCode = String.IsNullOrEmpty(Convert.ToString(model.MerchantZipCode)) ? "1" : Convert.ToString(model.MerchantZipCode);

                            objTransEntity.MerchantZipCode = MerchantZipCode.PadRight(9, ParadigmStaticValue.Zero);
                        }

                        // The negated conjunction holds when the numeric request message type
                        // equals CreditReversalRequest, CreditRefundRequest or
                        // DebitReversalRequest, and the second part adds DebitrefundRequest. Those
                        // four types always use the credit terminal, merchant ID and zip,
                        // overriding the debit values set just above.
                        if (!(objTransRequest.MessageType != Convert.ToInt32(MessageType.CreditReversalRequest)
                                && objTransRequest.MessageType != Convert.ToInt32(MessageType.CreditRefundRequest)
                                && objTransRequest.MessageType != Convert.ToInt32(MessageType.DebitReversalRequest))
                                || objTransRequest.MessageType == Convert.ToInt32(MessageType.DebitrefundRequest))
                        {
                            objTransEntity.TerminalId = model.CreditTerminalID;
                            objTransEntity.MerchantId = model.CreditMerchantID;

                            string MerchantZipCode = String.IsNullOrEmpty(Convert.ToString(model.MerchantZipCode)) ? "1" : Convert.ToString(model.MerchantZipCode);

                            objTransEntity.MerchantZipCode = MerchantZipCode.PadRight(9, ParadigmStaticValue.Zero);
                        }

                        // Network Id
                        objTransEntity.NetworkInternationId = ParadigmStaticValue.NetworkInternationId;

                        // Retrieval Ref No
                        objTransEntity.RetrievalRefNumber = SetRetrievalRefNumber(retrievalRefNo, objTransEntity.SystemTrace, objTransEntity.TerminalId);

                        // Product Code
                        objTransEntity.UserSystemTrace = objTransRequest.UserSystemTrace;
                        // OrderNumber copies the retrieval reference number. That number was built
                        // from the stored reference, the padded system trace and the terminal ID
                        // chosen above, so it depends on those steps running first.
                        objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;

                        // For Telnotor-Informative Data
                        objTransEntity.CustomerNumber = model.CustomerNumber;
                        objTransEntity.EcomURL = model.EcomUrl;
                        objTransEntity.LaneNumber = Convert.ToString(model.LaneNumber);
                        // telnotor is null when the user has no TelnoTor row, and this read then
                        // throws into the catch. The surcharge check and the PFAC block also read
                        // telnotor.
                        objTransEntity.SellerID = telnotor.ELVIBEX_Seller_ID;

                        objTransEntity.InvoiceNumber = objTransRequest.InvoiceNumber;

                        #region Customer Details

                        // Names and email from the request may later be replaced by the cardholder
                        // name parsed from ICC tag 5F20, or by stored values in the refund cases.
                        objTransEntity.FirstName = objTransRequest.FirstName;

                        objTransEntity.LastName = objTransRequest.LastName;

                        objTransEntity.EMailId = objTransRequest.EMailId;

                        #endregion

                        #region EXTENDED DATA

                        objTransEntity.Description = objTransRequest.Description;

                        #endregion

                        #region  Company Name

                        objTransEntity.CompanyName = objTransRequest.CompanyName;

                        #endregion

                        #region TAX CALCULATION
                        // Lotto generation follows the request only when the merchant has taxes
                        // enabled; otherwise it is false. IsAllowLotoGeneration is the merchant's
                        // own setting, copied separately.
                        objTransEntity.AllowLotoGeneration = model.IsTaxesEnables ? objTransRequest.AllowLotoGeneration : false;
                        objTransEntity.IsAllowLotoGeneration = model.IsAllowLotoGeneration;

                        if (objTransRequest.IsIxdaRaRequest)
                        {
                            // IxdaRa devices send their own tax amounts, so these are added to
                            // the request amount as given, without any calculation here.
                            objTransEntity.AmountOfTransaction = Convert.ToString((Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransRequest.StateTax + objTransRequest.MunicipalTax + Convert.ToDouble(objTransRequest.ReducedStateTax) + objTransRequest.ServiceTax));

                            // The stored tax breakdown is copied from the same request values that
                            // were just added, so it matches the new total.
                            objTransEntity.SalesTax = objTransRequest.StateTax;
                            objTransEntity.MunicipalTax = objTransRequest.MunicipalTax;
                            objTransEntity.ReducedStateTaxAmount = objTransRequest.ReducedStateTax;
                            objTransEntity.ServiceTaxAmount = objTransRequest.ServiceTax;
                            objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                        }
                        else if (objTransRequest.DeviceModel.ToLower() == "clover dspread" || objTransRequest.DeviceModel.ToLower() == "android" || objTransRequest.DeviceModel.ToLower() == "ios")
                        {
                            double beforeadd = Convert.ToDouble(objTransEntity.AmountOfTransaction);
                            objTransEntity.AmountOfTransaction = Convert.ToString((Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransRequest.StateTax + objTransRequest.MunicipalTax + Convert.ToDouble(objTransRequest.ReducedStateTax) + objTransRequest.ServiceTax));

                            objTransEntity.SalesTax = objTransRequest.StateTax;
                            objTransEntity.MunicipalTax = objTransRequest.MunicipalTax;
                            objTransEntity.ReducedStateTaxAmount = objTransRequest.ReducedStateTax;
                            objTransEntity.ServiceTaxAmount = objTransRequest.ServiceTax;
                            objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;

                            if (beforeadd == Convert.ToDouble(objTransEntity.AmountOfTransaction))
                            {
                                objTransEntity.AllowLotoGeneration = false;
                            }

                        }
                        else
                        {

                            // Server-side tax calculation. dubAmount is the pre-tax amount, parsed
                            // once here and used for the service tax calculations below. The whole
                            // calculation runs only when UserSystemTrace is 0. A request carrying
                            // a user system trace leaves this section with its amount unchanged.
                            double dubAmount = string.IsNullOrEmpty(objTransEntity.AmountOfTransaction) ? 0.0 : Convert.ToDouble(objTransEntity.AmountOfTransaction);
                            double salesTaxAmount = 0.0;
                            double muniTaxAmount = 0.0;
                            decimal salesTaxPercentage = 0.000m;
                            decimal  muniTaxPercentage = 0.000m;
                            if (objTransEntity.UserSystemTrace == 0)
                            {
                                //Check Is Tax Calculative for Message Type
                                if (model.IsTaxesEnables && IsTaxCalculative(objMsgType) && objTransEntity.AllowLotoGeneration)
                                {
                                    ElvaDor.Utility.StateTaxModel stateTaxModel = ReturnTax.GetStateTax(objTransRequest, model, objTransRequest.TransactionAmount);
                                    salesTaxAmount = stateTaxModel.salesTaxAmount;
                                    salesTaxPercentage = stateTaxModel.stateTaxPercent;

                                    ElvaDor.Utility.MunicipalTaxModel municipalTaxModel = ReturnTax.GetMunicipalTax(objTransRequest, model, objTransRequest.TransactionAmount);
                                    muniTaxAmount = municipalTaxModel.MunicipalTaxAmount;
                                    muniTaxPercentage = municipalTaxModel.MunicipalTaxPercent;

                                    // Reduced Tax
                                    ElvaDor.Utility.ReduceTaxModel reduceTaxModel = ReturnTax.GetReduceTax(objTransRequest, model);
                                    // Both reduced-tax fields take the same computed amount,
                                    // replacing the request value copied earlier in the prepare
                                    // block.
                                    objTransEntity.ReducedStateTax = Convert.ToDecimal(reduceTaxModel.reducedTaxAmount);
                                    objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(reduceTaxModel.reducedTaxAmount);

                                    // Sales Taxes
                                    objTransEntity.MunicipalTax = muniTaxAmount;
                                    objTransEntity.SalesTax = salesTaxAmount;
                                    objTransEntity.StateTaxPercent = salesTaxPercentage;
                                    objTransEntity.MunicipalTaxPercent = muniTaxPercentage;
                                    objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                                }


                                // Service Tax
                                double servicetaxAmount = 0.0;
                                decimal servicetaxPercentage = 0.000m;
                                // Service tax needs only the merchant flag and a tax-calculative
                                // message type, not lotto generation. A positive request
                                // percentage is used when the request allows service tax;
                                // otherwise the merchant's percentage applies. Either percentage
                                // is applied to dubAmount through CalculateTaxes.
                                if (model.IsServiceTax && IsTaxCalculative(objMsgType))
                                {
                                    if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
                                    {
                                        servicetaxAmount = CalculateTaxes(dubAmount, objTransRequest.ServiceTax);
                                        servicetaxPercentage = Convert.ToDecimal(objTransRequest.ServiceTax);
                                    }
                                    else
                                    {
                                        servicetaxAmount = CalculateTaxes(dubAmount, model.ServiceTax);
                                        servicetaxPercentage = Convert.ToDecimal(model.ServiceTax);
                                    }
                                }

                                // Service Tax Amount
                                objTransEntity.ServiceTaxAmount = servicetaxAmount;
                                // Both service tax fields are written even when no service tax
                                // applies, so they hold 0 in that case.
                                objTransEntity.ServiceTaxPercent = servicetaxPercentage;

                                // A null IsTaxAutoCalculate counts as false, so auto calculation
                                // runs only for an explicit true.
                                bool? taxCalculation = model.IsTaxAutoCalculate;
                                taxCalculation = taxCalculation == null ? false : model.IsTaxAutoCalculate;
                                // Auto calculation treats the request amount as tax-inclusive and
                                // splits it with the CalculateTaxes helpers. The helper depends on
                                // whether service tax is enabled and on the food share. No food
                                // amount uses the non-food helper, and a food amount equal to the
                                // whole amount uses the food helper. Anything in between uses the
                                // mixed helper. With service tax disabled, the helpers receive 0.0
                                // as the service rate.
                                if (taxCalculation == true && IsTaxCalculative(objMsgType) && objTransEntity.AllowLotoGeneration)
                                {
                                    double[] taxes = new double[6];
                                    if (!model.IsServiceTax)
                                    {

                                        if (objTransRequest.FoodTransactionAmount == 0)
                                        {
                                            taxes = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0.0, model.MunicipalTaxs, model.SaleTax, objTransRequest.TransactionAmount);
                                        }
                                        else if (objTransRequest.TransactionAmount - Convert.ToDouble(objTransRequest.FoodTransactionAmount) == 0d)
                                        {
                                            taxes = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0.0, model.MunicipalTaxs, Convert.ToDouble(model.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                        }
                                        else
                                        {
                                            taxes = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0.0, model.MunicipalTaxs, model.SaleTax, objTransRequest.TransactionAmount, Convert.ToDouble(model.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                        }
                                    }
                                    else
                                    {
                                        if (objTransRequest.FoodTransactionAmount == 0)
                                        {
                                            taxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(model.ServiceTax, model.MunicipalTaxs, model.SaleTax, objTransRequest.TransactionAmount);
                                        }
                                        else if (objTransRequest.TransactionAmount - Convert.ToDouble(objTransRequest.FoodTransactionAmount) == 0d)
                                        {
                                            taxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(model.ServiceTax, model.MunicipalTaxs, Convert.ToDouble(model.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                        }
                                        else
                                        {
                                            taxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(model.ServiceTax, model.MunicipalTaxs, model.SaleTax, objTransRequest.TransactionAmount, Convert.ToDouble(model.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));

                                        }
                                    }
                                    // The result slots are read as: 0 sales tax, 1 municipal tax,
                                    // 2 service tax, 3 reduced state tax and 5 food amount. Slot 4
                                    // is not read. A zero reduced tax is stored as decimal 0
                                    // without conversion.
                                    objTransEntity.SalesTax = taxes[0];
                                    objTransEntity.MunicipalTax = taxes[1];
                                    objTransEntity.ServiceTaxAmount = taxes[2];
                                    objTransEntity.ReducedStateTax = taxes[3] == 0 ? 0 : Convert.ToDecimal(taxes[3]);
                                    objTransEntity.ReducedStateTaxAmount = taxes[3] == 0 ? 0 : Convert.ToDecimal(taxes[3]);
                                    // The base is the request amount minus all four taxes. For
                                    // example, a 10.80 request with 0.60 sales tax, 0.20 municipal
                                    // tax and no other tax gives 10.00. AmountOfTransaction then
                                    // keeps the full request amount plus the entity's
                                    // NonTaxableAmount as it stands at this point.
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount - (objTransEntity.SalesTax + objTransEntity.MunicipalTax + objTransEntity.ServiceTaxAmount + Convert.ToDouble(objTransEntity.ReducedStateTax)));
                                    objTransEntity.FoodTransactionAmount = Convert.ToDecimal(taxes[5]);
                                    objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount + Convert.ToDouble(objTransEntity.NonTaxableAmount));
                                }

                                // Without auto calculation, the computed taxes are added on top of
                                // the base, so 10.00 with 0.70 sales tax and 0.10 municipal tax
                                // becomes 10.80. This runs only under the same three conditions as
                                // the tax lookup above.
                                if (model.IsTaxesEnables && IsTaxCalculative(objMsgType) && objTransEntity.AllowLotoGeneration && taxCalculation == false)
                                {
                                    objTransEntity.AmountOfTransaction = Convert.ToString((dubAmount + objTransEntity.MunicipalTax + objTransEntity.SalesTax + Convert.ToDouble(objTransEntity.ReducedStateTax)));
                                }

                                // Service tax is added separately because it depends only on the
                                // merchant flag. With 0.20 service tax, the 10.80 above becomes
                                // 11.00.
                                if (model.IsServiceTax && taxCalculation == false)
                                {
                                    objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.ServiceTaxAmount);
                                }

                                // Runs in both modes and recovers the pre-tax base by subtracting
                                // every tax from the total, so 11.00 minus 1.00 of taxes gives
                                // 10.00. In auto mode this replaces the base set inside that
                                // block.
                                objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) - (objTransEntity.SalesTax + objTransEntity.MunicipalTax + Convert.ToDouble(objTransEntity.ReducedStateTax) + objTransEntity.ServiceTaxAmount));

                            }

                        }

                        // Runs for every request after the tax section, so no tax is computed on
                        // the untaxed amount or the cashback. A 10.80 taxed total with 2.00
                        // untaxed and 20.00 cashback becomes 32.80.
                        objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransRequest.TransAmtWithoutTax + objTransRequest.CashbackAmount);

                        //Manual Tax Amount update  
                        if (objTransRequest.ManualTaxType == "A" && ((objTransRequest.DeviceModel.ToLower() == "clover dspread" || objTransRequest.DeviceModel.ToLower() == "android" || objTransRequest.DeviceModel.ToLower() == "ios") == false))
                        {
                            if (!objTransRequest.AllowLotoGeneration)
                            {
                                objTransEntity.AmountOfTransaction = Convert.ToString((objTransRequest.MunicipalTax + objTransRequest.StateTax + Convert.ToDouble(objTransRequest.ReducedStateTax) + objTransEntity.ServiceTaxAmount + objTransRequest.TransactionAmount + objTransRequest.CashbackAmount));

                                // Reduced Tax
                                objTransEntity.ReducedStateTax = objTransRequest.ReducedStateTax;
                                objTransEntity.ReducedStateTaxAmount = objTransRequest.ReducedStateTax;

                                // Sales Taxes
                                objTransEntity.MunicipalTax = objTransRequest.MunicipalTax;
                                objTransEntity.SalesTax = objTransRequest.StateTax;

                                objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                            }
                        }

                        #endregion

                        // EMV Chip Transaction
                        objTransEntity.ICCData = objTransRequest.ChipInfo;

                        // For Chip Fallback Transaction Details
                        objTransEntity.ChipType = objTransRequest.ChipType;

                        // Surcharge
                        if (!String.IsNullOrEmpty(objTransRequest.Track2Data))
                        {
                            // Track 2 data, when sent, replaces any PAN and expiry set earlier.
                            // The part before the separator becomes the trimmed PAN, and the first
                            // four characters after it become the expiration date. Track data
                            // without a separator makes index 1 throw into the catch.
                            String[] track2DataArray = objTransRequest.Track2Data.Split(ParadigmStaticValue.split_equals);
                            objTransEntity.PrimaryAccountNumber = Convert.ToString(track2DataArray[0]).Trim();
                            objTransEntity.CardExpirationDate = Convert.ToString(track2DataArray[1]).Substring(0, 4);
                        }

                        // Surcharge is evaluated only for numeric request message type 1. For
                        // every other type the prefix is cleared, so no surcharge amount is
                        // computed here.
                        bool boolSurcharge = false;
                        if (objTransRequest.MessageType == 1)
                        {
                            boolSurcharge = IsSurchage(model.CountryCode, telnotor.MerchantState, objTransEntity.PrimaryAccountNumber, objTransRequest.ZipCode, objTransRequest.ChipType);
                        }

                        if (!boolSurcharge)
                        {
                            objTransEntity.SurchargePrefix = string.Empty;
                        }

                        if (!String.IsNullOrEmpty(objTransEntity.SurchargePrefix))
                        {
                            // The surcharge percentage is applied to the total including taxes,
                            // untaxed amount and cashback, then rounded to two places. For
                            // example, a 100.00 total at 3 gives 3.00.
                            objTransEntity.SurchargeAmount = Math.Round(((Convert.ToDouble(objTransEntity.AmountOfTransaction) * objTransRequest.Surcharge) / 100), 2);
                        }

                        // The surcharge amount is added without a condition. When no prefix is
                        // set, it adds whatever SurchargeAmount already holds.
                        objTransEntity.AmountOfTransaction =Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction)+objTransEntity.SurchargeAmount);


                        // NonTaxableAmount is recorded from the request only at this point, after
                        // the totals above were built.
                        objTransEntity.NonTaxableAmount = objTransRequest.TransAmtWithoutTax;

                        // A debit card without a PIN gets the default encrypted PIN on both the
                        // entity and the request. Writing it back to the request matters because
                        // the DebitSale and DebitCashBack cases copy EncryptedPIN from the request
                        // again.
                        if (!String.IsNullOrEmpty(objTransRequest.EncryptedPIN))
                        {
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                        }
                        else if (objTransRequest.CardType.ToLower() == "debit")
                        {
                            //Telnotor Supportive Debit Card Stripe
                            objTransEntity.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPIN;
                            objTransRequest.EncryptedPIN = ParadigmStaticValue.DefaultEncryptedPIN;
                        }

                        /*--Start :for static debitcard failureresponse issue on 01-08-2018 --*/
                        if (!String.IsNullOrEmpty(objTransRequest.SMID))
                        {
                            // SMID is copied here only when present. The DebitSale and
                            // DebitCashBack cases assign it from the request regardless.
                            objTransEntity.SMID = objTransRequest.SMID;
                        }
                        /*--End :for static debitcard failureresponse issue on 01-08-2018 --*/


                        if (!String.IsNullOrEmpty(objTransEntity.ICCData))
                        {
                            // Regex.Split on the tag text, and the code uses the part after the
                            // first occurrence. For 5F34, the two hex characters after the
                            // one-byte length are the card sequence number, padded on the left to
                            // four characters; "5f340101" yields "01" before padding. The match is
                            // case-sensitive, so an upper-case tag is not found and the field is
                            // set empty.
                            string[] iccDataFor5F34 = Regex.Split(objTransEntity.ICCData, "5f34");
                            if (iccDataFor5F34.Length > 1)
                            {
                                string iccDataWith5F34OnLength = iccDataFor5F34[1].Substring(2, 2);
                                objTransEntity.CardSequenceNumber = iccDataWith5F34OnLength.PadLeft(4, ParadigmStaticValue.Zero);
                            }
                            else
                                objTransEntity.CardSequenceNumber = "";

                            string[] iccDataFor5F2A = Regex.Split(objTransEntity.ICCData, "5f2a");
                            if (iccDataFor5F2A.Length > 1)
                            {
                                // For 5F2A, the four hex characters after the length byte become
                                // the currency code, so "5f2a021234" yields "1234". This match is
                                // also case-sensitive.
                                objTransEntity.TransactionCurrencyCode = iccDataFor5F2A[1].Substring(2, 4);
                            }
                            else
                            {
                                objTransEntity.TransactionCurrencyCode = "";
                            }

                            // 5F20 is matched in any case. Its first two hex characters give the
                            // byte length, so "0a" means 10 bytes, read as 20 hex characters and
                            // converted to ASCII. A name containing a slash is split into last
                            // name before it and first name after it, as in LAST/FIRST. Without a
                            // slash, the whole text becomes the first name and LastName keeps its
                            // earlier value.
                            string[] iccDataFor5F20 = Regex.Split(objTransEntity.ICCData, "5f20", RegexOptions.IgnoreCase);
                            if (iccDataFor5F20.Length > 1)
                            {
                                string tempPan = iccDataFor5F20[1].Substring(0, 2);
                                int panlength = Convert.ToInt32(tempPan, 16);
                                string panDataHex = iccDataFor5F20[1].Substring(2, (panlength * 2));
                                string panDataAscii = GenericHandler.ConvertHexToAscii(panDataHex);

                                // Since Name Might be having '/'(Self ) and '-' (Server).
                                if (panDataAscii.Contains("/"))
                                {
                                    string[] panData = Regex.Split(panDataAscii, "/", RegexOptions.IgnoreCase);
                                    objTransEntity.FirstName = panData[1].Trim();
                                    objTransEntity.LastName = panData[0].Trim();
                                }
                                else
                                {
                                    objTransEntity.FirstName = panDataAscii;
                                }
                            }
                            else
                            {
                                // Without tag 5F20, both names are cleared, discarding any names
                                // sent in the request.
                                objTransEntity.FirstName = "";
                                objTransEntity.LastName = "";
                            }

                        }

                        if (!String.IsNullOrEmpty(objTransRequest.ActualCardType))
                        {
                            // ActualCardType is copied only when present. The debit reversal case
                            // may later set it to Debit.
                            objTransEntity.ActualCardType = objTransRequest.ActualCardType;
                        }

                        #region PFAC

                        // The PFAC name is limited with a four-character prefix in mind. When
                        // prefix plus name exceeds 30 characters, that is a name over 26, only the
                        // first 21 characters are kept. The prefixed text is used only for this
                        // length test. MerchantName is cut to 30. Both are upper-cased, and a null
                        // merchant name throws.
                        string strMechName = "PAR*" + telnotor.MerchantName;
                        objTransEntity.PFAC_MerchantName = (strMechName.Length > 30 ? telnotor.MerchantName.Substring(0, 21).ToUpper() : telnotor.MerchantName.ToUpper());
                        objTransEntity.MerchantName = telnotor.MerchantName.Length > 30 ? telnotor.MerchantName.Substring(0, 30).ToUpper() : telnotor.MerchantName.ToUpper();


                        // The city is cut to 20 characters and upper-cased. The state is set only
                        // when the TelnoTor row has one.
                        objTransEntity.PFAC_City = telnotor.MerchantCity.Length > 20 ? telnotor.MerchantCity.Substring(0, 20).ToUpper() : telnotor.MerchantCity.ToUpper();
                        // State Code should be always visa compliance
                        if (!string.IsNullOrEmpty(telnotor.MerchantState))
                            objTransEntity.PFAC_State = telnotor.MerchantState.ToUpper();

                        // Country code USVI, compared case-sensitively, is reported as USA for
                        // both fields. Any other code is upper-cased as stored.
                        objTransEntity.MerchantRegion = (model.CountryCode == "USVI" ? "USA" : model.CountryCode.ToUpper());
                        objTransEntity.PFAC_CountryCode = (model.CountryCode == "USVI" ? "USA" : model.CountryCode.ToUpper());

                        objTransEntity.MerchantEmail = model.EmailId;

                        if (!String.IsNullOrEmpty(model.UserMerchantID))
                        {
                            // FDs/Visa/DCI needs SubMerchant ID Last 15 , Visa Scoring needs first 10 Numeric
                            if (model.UserMerchantID.Length == 20)
                                objTransEntity.SubMerchantId = model.UserMerchantID.Substring(3, 10) + model.UserMerchantID.Substring(15, 5);
                            else
                                objTransEntity.SubMerchantId = model.UserMerchantID;
                        }

                        objTransEntity.ElvibexSellerId = telnotor.ELVIBEX_Seller_ID;

                        objTransEntity.MerchantPhone = model.PhoneNumber;

                        objTransEntity.PFAC_SENumber = telnotor.Merchant_SE_Number;

                        // The same IsPFACId flag later decides whether the alternate merchant name
                        // is built.
                        objTransEntity.IsPFACEnabled = model.IsPFACId;

                        objTransEntity.VISAMVV = model.VISAMVV;

                        objTransEntity.MasterCardAssignedID = model.MasterCardAssignedID;

                        // The street address is cut to 25 characters and upper-cased. A null
                        // address throws into the catch.
                        objTransEntity.PFAC_StreetAddress = model.Address.Length > 25 ? model.Address.Substring(0, 25).ToUpper() : model.Address.ToUpper();

                        objTransEntity.PFAC_ZipCode = telnotor.MerchantZip;

                        // ZipCode is the customer's zip from the request, while PFAC_ZipCode above
                        // comes from the TelnoTor row.
                        objTransEntity.ZipCode = objTransRequest.ZipCode;

                        objTransEntity.LevelFlag = objTransRequest.LevelFlag;
                        objTransEntity.TaxAmount = objTransRequest.TaxAmount;
                        objTransEntity.PurchaseIdentifier = objTransRequest.PurchaseIndentifier;
                        objTransEntity.CustomerReferenceIdentifier = objTransRequest.CustomerReferenceIdentifier;
                        objTransEntity.DiscountAmount = objTransRequest.DiscountAmount;
                        objTransEntity.FreightAmount = objTransRequest.FreightAmount;
                        objTransEntity.DutyAmount = objTransRequest.DutyAmount ;
                        objTransEntity.DestinationCountryCode = objTransRequest.DestinationCountryCode;
                        // Bit 43 is built only for credit and debit sales and refunds of PFAC
                        // merchants. It is built after all the PFAC fields above are set, since
                        // GetBit43data receives the whole entity.
                        if (objMsgType.Equals(MessageType.CreditSale) || objMsgType.Equals(MessageType.DebitSale) || objMsgType.Equals(MessageType.CreditRefundRequest) || objMsgType.Equals(MessageType.DebitrefundRequest))
                        {
                            if (model.IsPFACId)
                            {
                                objTransEntity.AltMerchantNameOrLocation = GetBit43data(objTransEntity);
                            }
                        }

                        #endregion

                        #endregion
                    }

                    // The switch runs after the prepare block and overrides codes and, for
                    // reversals and refunds, amounts. If the user list was null, the prepare block
                    // was skipped and these cases work on a mostly empty entity. Message types not
                    // listed here get no processing code in this method.
                    switch (objMsgType)
                    {
                        case MessageType.CreditSale:
                        case MessageType.CreditCashback:
                            // A chip credit cashback uses the credit reversal sale processing
                            // code; other credit sales and cashbacks use the credit sale code. A
                            // positive final amount sets acquirer reference one, and a zero or
                            // negative amount sets reference zero.
                            if (objTransRequest.ChipType == "chip" && objMsgType == MessageType.CreditCashback)
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditReversalSale;
                            else
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            if (Convert.ToDouble(objTransEntity.AmountOfTransaction) > 0)
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            else
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();

                            // CashbackAmount is stored only for CreditCashback, comparing the enum
                            // names case-insensitively.
                            if (objMsgType.ToString().ToLower().Equals(MessageType.CreditCashback.ToString().ToLower()))
                                objTransEntity.CashbackAmount = objTransRequest.CashbackAmount;
                            break;

                        case MessageType.CreditReversalRequest:
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            // Get Last Transaction Info 
                            IOrderedQueryable<TransactionInfo> transactionInfoForCreditSale = dataContext.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime);
                            // The original is the newest TransactionInfo for this user whose
                            // system trace equals UserSystemTrace, of any transaction type.
                            // Count() and FirstOrDefault() each run their own query. If no row
                            // matches, the entity keeps the values built above with the credit
                            // sale processing code.
                            if (transactionInfoForCreditSale != null && transactionInfoForCreditSale.Count() > 0)
                            {
                                TransactionInfo transactionInfo = transactionInfoForCreditSale.FirstOrDefault();

                                // A missing response row leaves transactionResponse null, and
                                // reading its fields below throws into the catch.
                                TransactionResponse transactionResponse = dataContext.TransactionResponse.Where(p => p.TransactionID == transactionInfo.TransactionID).FirstOrDefault();

                                //Added to asadjust special offer at the backend Inside SetEntitiesForReversalRefund
                                objTransEntity = SetEntitiesForReversalRefund(objTransEntity, transactionInfo, transactionResponse);

                                // The original response's retrieval reference number replaces the
                                // one generated earlier, so the reversal refers to the original
                                // transaction.
                                objTransEntity.RetrievalRefNumber = Convert.ToString(transactionResponse.RetrievalRefNo);

                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;

                                // Amounts and taxes are copied from the original rather than
                                // recomputed, so the reversal carries the original totals.
                                // Track2Data is then cleared, dropping the track sent with this
                                // request.
                                objTransEntity.AmountOfTransaction = Convert.ToString(transactionResponse.AmountOfTransaction);

                                // Reversal & Refund should be same amount as Sales.
                                objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfo.MuncipalTax);
                                objTransEntity.SalesTax = Convert.ToDouble(transactionInfo.SalesTax);
                                objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfo.ServiceTax);
                                objTransEntity.NonTaxableAmount = Convert.ToDouble(transactionInfo.NonTaxableTransAmount);
                                objTransEntity.CashbackAmount = Convert.ToDouble(transactionInfo.AdditionalAmount);

                                objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfo.TransactionAmount));
                                objTransEntity.Track2Data = String.Empty;

                                objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfo.ReducedStateTax);
                                objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfo.ReducedStateTax);
                                objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfo.FoodTransactionAmount);


                                // A stored surcharge restores prefix C along with the original
                                // surcharge amount.
                                if(transactionInfo.SurchargeAmount > 0)
                                    objTransEntity.SurchargePrefix = "C";

                                objTransEntity.SurchargeAmount = transactionInfo.SurchargeAmount;


                                // #12141  Reversal Transaction failed when doing PAN reverse after offline approved by Visa/MC/DFS
                                if (!string.IsNullOrEmpty(transactionInfo.AccountNumber))
                                {
                                    // The stored PAN and expiry are decrypted back when present,
                                    // replacing the values taken from the request.
                                    objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfo.AccountNumber));
                                }

                                if (!string.IsNullOrEmpty(transactionInfo.CardExpiryDate))
                                {
                                    objTransEntity.CardExpirationDate =EncryptManager.Decrypt(Convert.ToString(transactionInfo.CardExpiryDate));
                                }

                                // #12375  Reversal REST Response code is always "N3" in Message Record , when doing a Reversal
                                if (transactionInfo.PaymentMode.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                                    objTransEntity.CardType = CardType.Credit;
                                else if (transactionInfo.PaymentMode.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                                    objTransEntity.CardType = CardType.Credit;
                                else if (transactionInfo.PaymentMode.ToLower().Equals(CardType.EBT.ToString().ToLower()))
                                    objTransEntity.CardType = CardType.EBT;

                            }
                            break;

                        case MessageType.CreditRefundRequest:
                            // Credit refunds use acquirer reference two. They look up an original
                            // only when UserSystemTrace is positive; a refund without one keeps
                            // the request's own amounts and card data.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditRefund;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                            if (objTransEntity.UserSystemTrace > 0)
                            {
                                // Unlike the reversal lookup, this one matches only CreditSale or
                                // CreditCashback transactions, newest first.
                                IOrderedQueryable<TransactionInfo> transactionInfo = dataContext.TransactionInfo.Where(p => p.UserId == userId &&
                                          p.SystemTrace == objTransEntity.UserSystemTrace && (p.TransactionType.Equals(MessageType.CreditSale.ToString()) || p.TransactionType.Equals(MessageType.CreditCashback.ToString()))).OrderByDescending(p => p.TransactionDateTime);
                                if (transactionInfo != null && transactionInfo.Count() > 0)
                                {
                                    TransactionInfo transactionInfoforrefund = transactionInfo.FirstOrDefault();
                                    TransactionResponse transactionResponse = dataContext.TransactionResponse.Where(p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                    objTransEntity.AmountOfTransaction = Convert.ToString(transactionResponse.AmountOfTransaction);
                                    objTransEntity.StateTaxPercent = Convert.ToDecimal(transactionInfoforrefund.StateTaxPercent);
                                    objTransEntity.MunicipalTaxPercent = Convert.ToDecimal(transactionInfoforrefund.MunicipalTaxPercent);
                                    objTransEntity.ServiceTaxPercent = transactionInfoforrefund.ServiceTaxPercent;
                                    objTransEntity.NonTaxableAmount = Convert.ToDouble(transactionInfoforrefund.NonTaxableTransAmount);
                                    objTransEntity.CashbackAmount = transactionInfoforrefund.AdditionalAmount;
                                    objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoforrefund.MuncipalTax);
                                    objTransEntity.SalesTax = Convert.ToDouble(transactionInfoforrefund.SalesTax);
                                    objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoforrefund.ServiceTax);
                                    objTransEntity.RequestTransactionAmount =Convert.ToString( Convert.ToDecimal(transactionInfoforrefund.TransactionAmount));
                                    // SystemTrace is replaced by the original's trace as a plain
                                    // integer string, not padded to six characters.
                                    objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString();

                                    objTransEntity.NonTaxableAmount = Convert.ToDouble(transactionInfoforrefund.NonTaxableTransAmount);

                                    objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfoforrefund.FoodTransactionAmount);


                                    if (transactionInfoforrefund.SurchargeAmount > 0)
                                        objTransEntity.SurchargePrefix = "C";

                                    objTransEntity.SurchargeAmount = transactionInfoforrefund.SurchargeAmount;

                                   
                                    // Customer names, email and server ID come from the original,
                                    // replacing the values from the request and the ICC data.
                                    objTransEntity.FirstName = transactionInfoforrefund.FirstName;
                                    objTransEntity.LastName = transactionInfoforrefund.LastName;
                                    objTransEntity.EMailId = transactionInfoforrefund.EMailId;
                                    objTransEntity.ServerId = transactionInfoforrefund.ServerId;

                                    // For International Refund - ACI MMDDYYYY Validation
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
                            break;

                        case MessageType.ReferralSale:
                            // Referral sales are capture-only and carry the auth code given in the
                            // request.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCaptureOnly;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                            objTransEntity.AuthIdentificationResponse = objTransRequest.AuthCode;

                            UserModel userModel1 = userModels.FirstOrDefault();
                            double dubAmount1 = string.IsNullOrEmpty(objTransEntity.AmountOfTransaction) ? 0.0 : Convert.ToDouble(objTransEntity.AmountOfTransaction);
                            // Taxes are recomputed here under only the taxes-enabled and lotto
                            // conditions, without the tax-calculative message check used in the
                            // main tax section.
                            if (userModels.FirstOrDefault().IsTaxesEnables && objTransEntity.AllowLotoGeneration)
                            {
                                ElvaDor.Utility.StateTaxModel stateTaxModel1 = ReturnTax.GetStateTax(objTransRequest, userModel1, objTransRequest.TransactionAmount);
                                objTransEntity.SalesTax = stateTaxModel1.salesTaxAmount;
                                objTransEntity.StateTaxPercent = stateTaxModel1.stateTaxPercent;
                                objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;


                                ElvaDor.Utility.MunicipalTaxModel municipalTaxModel1 = ReturnTax.GetMunicipalTax(objTransRequest, userModel1, objTransRequest.TransactionAmount);
                                objTransEntity.MunicipalTax = municipalTaxModel1.MunicipalTaxAmount;
                                objTransEntity.MunicipalTaxPercent = municipalTaxModel1.MunicipalTaxPercent;

                                // Reduced Tax
                                ElvaDor.Utility.ReduceTaxModel reduceTaxModel = ReturnTax.GetReduceTax(objTransRequest, userModel1);
                                // The reduced tax is written into the request object as well as
                                // the entity, so the caller's request holds the computed values
                                // afterwards.
                                objTransRequest.ReducedStateTax = Convert.ToDecimal(reduceTaxModel.reducedTaxAmount);
                                objTransRequest.ReducedStateTaxAmount = Convert.ToDecimal(reduceTaxModel.reducedTaxAmount);

                                objTransEntity.ReducedStateTax = objTransRequest.ReducedStateTax;
                                objTransEntity.ReducedStateTaxAmount = objTransRequest.ReducedStateTaxAmount;
                            }


                            // Service Tax
                            double servicetaxAmount1 = 0.0;
                            decimal servicetaxPercentage1 = 0.000m;
                            // Same service tax rule as the main tax section: a positive request
                            // percentage is used when the request allows it, and the merchant
                            // percentage otherwise. No message-type check is made here.
                            if (userModels.FirstOrDefault().IsServiceTax)
                            {
                                if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
                                {
                                    servicetaxAmount1 = CalculateTaxes(dubAmount1, objTransRequest.ServiceTax);
                                    servicetaxPercentage1 = Convert.ToDecimal(objTransRequest.ServiceTax);
                                }
                                else
                                {
                                    servicetaxAmount1 = CalculateTaxes(dubAmount1, userModels.FirstOrDefault().ServiceTax);
                                    servicetaxPercentage1 = Convert.ToDecimal(userModels.FirstOrDefault().ServiceTax);
                                }
                            }

                            // Service Tax Amount
                            objTransEntity.ServiceTaxAmount = servicetaxAmount1;
                            objTransEntity.ServiceTaxPercent = servicetaxPercentage1;

                            // The four taxes are added to AmountOfTransaction as the prepare block
                            // left it.
                            objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.SalesTax + objTransEntity.MunicipalTax + objTransEntity.ServiceTaxAmount + Convert.ToDouble(objTransEntity.ReducedStateTax));


                            // Track 2 is split again from the entity and then cleared, so the
                            // message carries PAN and expiry instead of track data.
                            if (!string.IsNullOrEmpty(objTransEntity.Track2Data))
                            {
                                String[] track2DataArray = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals);
                                objTransEntity.PrimaryAccountNumber = Convert.ToString(track2DataArray[0]).Trim();
                                objTransEntity.CardExpirationDate = Convert.ToString(track2DataArray[1]).Substring(0, 4);
                            }
                            objTransEntity.Track2Data = string.Empty;
                            break;

                        case MessageType.DebitSale:
                            // Debit sales send the request PIN and SMID. Any non-empty ChipType
                            // switches AdditionalPosData to the EMV value here, whatever the
                            // merchant type.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            objTransEntity.SMID = objTransRequest.SMID;
                            if (!string.IsNullOrEmpty(objTransRequest.ChipType))
                            {
                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossDataForEMV;
                            }
                            break;

                        case MessageType.DebitCashBack:
                            // Cashback is sent both as the AdditionalAmount text and as the
                            // numeric CashbackAmount.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitCashBack;
                            objTransEntity.AdditionalAmount = Convert.ToString(objTransRequest.CashbackAmount);
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            objTransEntity.SMID = objTransRequest.SMID;
                            objTransEntity.CashbackAmount = objTransRequest.CashbackAmount;
                            break;

                        case MessageType.DebitReversalRequest:
                            // Only the newest DebitSale with this user system trace is reversed.
                            // If none is found, the request is sent with its track data cleared
                            // but otherwise as built above.
                            IOrderedQueryable<TransactionInfo> transactiondebitReversal = dataContext.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace && p.TransactionType.Equals(MessageType.DebitSale.ToString())).OrderByDescending(p => p.TransactionDateTime);
                            if (transactiondebitReversal != null && transactiondebitReversal.Count() > 0)
                            {
                                TransactionInfo transactiondebitReversalinfo = transactiondebitReversal.FirstOrDefault();
                                TransactionResponse transactionResponse = dataContext.TransactionResponse.Where(p => p.TransactionID == transactiondebitReversalinfo.TransactionID).FirstOrDefault();

                                // Reversal & Refund should be same amount as Sales.
                                objTransEntity = SetEntitiesForReversalRefund(objTransEntity, transactiondebitReversalinfo, transactionResponse);
                                // After SetEntitiesForReversalRefund, a retrieval reference is
                                // generated again from the stored reference, the entity's system
                                // trace and its terminal ID. The credit reversal instead reuses
                                // the original's reference.
                                objTransEntity.RetrievalRefNumber = SetRetrievalRefNumber(retrievalRefNo, objTransEntity.SystemTrace, objTransEntity.TerminalId);

                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;

                                objTransEntity.AmountOfTransaction = Convert.ToString(transactionResponse.AmountOfTransaction);
                                objTransEntity.RequestTransactionAmount = Convert.ToString(transactiondebitReversalinfo.TransactionAmount);

                                // Bit 48 is replaced by the reversal-reason data from
                                // GetBit48dataForReversalreason(false).
                                objTransEntity.FDPrivateUsageData48 = GetBit48dataForReversalreason(false);
                                // The auth code on the entity is handed to the caller through the
                                // ref parameter before it is cleared together with the response
                                // code.
                                authCode = objTransEntity.AuthIdentificationResponse;

                                objTransEntity.AuthIdentificationResponse = string.Empty;
                                objTransEntity.ResponseCode = string.Empty;

                                objTransEntity.StateTaxPercent = Convert.ToDecimal(transactiondebitReversalinfo.StateTaxPercent);
                                objTransEntity.MunicipalTaxPercent = Convert.ToDecimal(transactiondebitReversalinfo.MunicipalTaxPercent);
                                objTransEntity.ServiceTaxPercent = transactiondebitReversalinfo.ServiceTaxPercent;
                                objTransEntity.NonTaxableAmount = Convert.ToDouble(transactiondebitReversalinfo.NonTaxableTransAmount);
                                objTransEntity.MunicipalTax = Convert.ToDouble(transactiondebitReversalinfo.MuncipalTax);
                                objTransEntity.SalesTax = Convert.ToDouble(transactiondebitReversalinfo.SalesTax);
                                objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactiondebitReversalinfo.ServiceTax);

                                // Reduced Tax
                                objTransEntity.ReducedStateTax = Convert.ToDecimal(transactiondebitReversalinfo.ReducedStateTax);
                                objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactiondebitReversalinfo.ReducedStateTax);
                                objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactiondebitReversalinfo.FoodTransactionAmount);

                                // The debit reversal case sends the default reversal PIN and SMID
                                // instead of the request's values.
                                objTransEntity.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPinForreversal;
                                objTransEntity.SMID = ParadigmStaticValue.DefaultSMIDForreversal;
                                // For Debit Reversal - Reason IS Native Transaction not Allowed
                                if (!string.IsNullOrEmpty(transactiondebitReversalinfo.AccountNumber))
                                {
                                    objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactiondebitReversalinfo.AccountNumber));
                                }

                                if (!string.IsNullOrEmpty(transactiondebitReversalinfo.CardExpiryDate))
                                {
                                    objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactiondebitReversalinfo.CardExpiryDate));
                                }

                                // CardType and ActualCardType are set to Debit only when the
                                // stored payment mode is debit, compared case-insensitively.
                                if (transactiondebitReversalinfo.PaymentMode.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                                {
                                    objTransEntity.CardType = CardType.Debit;
                                    objTransEntity.ActualCardType = CardType.Debit.ToString();
                                }
                            }

                            objTransEntity.Track2Data = string.Empty;
                            break;

                        case MessageType.DebitrefundRequest:
                            // Debit refunds use acquirer reference one. Only a positive
                            // UserSystemTrace triggers the lookup of an original DebitSale or
                            // DebitCashBack.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitRefund;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            if (objTransEntity.UserSystemTrace > 0)
                            {
                                IOrderedQueryable<TransactionInfo> transactioninfoforrefund = dataContext.TransactionInfo.Where(p => p.UserId == userId &&
                                                  p.SystemTrace == objTransEntity.UserSystemTrace && (p.TransactionType.Equals(MessageType.DebitSale.ToString()) || p.TransactionType.Equals(MessageType.DebitCashBack.ToString()))).OrderByDescending(p => p.TransactionDateTime);
                                if (transactioninfoforrefund != null && transactioninfoforrefund.Count() > 0)
                                {
                                    TransactionInfo transactionInfoforrefund = transactioninfoforrefund.FirstOrDefault();
                                    TransactionResponse transactionResponse = dataContext.TransactionResponse.Where(p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                    objTransEntity.AmountOfTransaction = Convert.ToString(transactionResponse.AmountOfTransaction);
                                    objTransEntity.StateTaxPercent = Convert.ToDecimal(transactionInfoforrefund.StateTaxPercent);

                                    objTransEntity.FirstName = transactionInfoforrefund.FirstName;
                                    objTransEntity.LastName = transactionInfoforrefund.LastName;
                                    objTransEntity.EMailId = transactionInfoforrefund.EMailId;
                                    objTransEntity.ServerId = transactionInfoforrefund.ServerId;

                                    objTransEntity.MunicipalTaxPercent = Convert.ToDecimal(transactionInfoforrefund.MunicipalTaxPercent);
                                    objTransEntity.ServiceTaxPercent = transactionInfoforrefund.ServiceTaxPercent;
                                    objTransEntity.NonTaxableAmount = Convert.ToDouble(transactionInfoforrefund.NonTaxableTransAmount);
                                    objTransEntity.CashbackAmount = transactionInfoforrefund.AdditionalAmount;
                                    objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoforrefund.MuncipalTax);
                                    objTransEntity.SalesTax = Convert.ToDouble(transactionInfoforrefund.SalesTax);
                                    objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoforrefund.ServiceTax);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfoforrefund.TransactionAmount));
                                    // As in the credit refund, the system trace becomes the
                                    // original's unpadded trace.
                                    objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString();
                                    objTransEntity.NonTaxableAmount = Convert.ToDouble(transactionInfoforrefund.NonTaxableTransAmount);

                                    objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfoforrefund.FoodTransactionAmount);

                                    objTransEntity.SurchargeAmount = transactionInfoforrefund.SurchargeAmount;

                                }

                            }
                            break;
                        // Recurring and installment codes depend on the merchant type. E-commerce
                        // and direct-marketing merchants each get their own entry mode, and the
                        // issuer from GetCardIssuer picks the condition code and sometimes the
                        // processing code. Merchants of any other type get nothing from this case.
                        case MessageType.CreditInitialRecurring:
                            // Filter based on Merchant Type and Card Issuer
                            // Merchant Type Wise
                            if (mccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                // For e-commerce, the mail or phone order condition and the credit
                                // sale processing code are defaults. Visa switches to the
                                // e-commerce condition, and MC and Elvibex switch to the recurring
                                // condition and processing code. Other issuers keep the defaults.
                                CardIssuer cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                //ECommerce
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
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
                                        objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                        break;
                                }
                            }
                            if (mccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                            {
                                // Direct marketing sets no default condition or processing code.
                                // An issuer outside the switch keeps the condition code from the
                                // prepare block and gets no processing code.
                                CardIssuer cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);

                                //Direct Marketing
                                //POS condition code - CC59 4, moto
                                //Pos Entry Mode - 05.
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
                        case MessageType.CreditBillRecurring:
                            //An avs status of “None” can be returned by merchants who submit bill pay
                            //authorization requests without the recurring/installment bill pay supplemental data
                            //message. Visa does not publish avs for bill pay transactions.   
                            if (mccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                            {
                                // Bill recurring for direct-marketing merchants uses the recurring
                                // processing and condition codes and clears the bit 48 data built
                                // earlier.
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                // A bill pay transaction is identified by the Message Reason Code field (MTI 1240, DE 24),
                                // code value 4051=Figure 5-1 shows a bill pay MTI with an 4051 Reason Code.
                                objTransEntity.FDPrivateUsageData48 = string.Empty;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                            }
                            else if (mccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                // The e-commerce bill recurring path uses the same codes as direct
                                // marketing but the recurring entry mode, and also clears bit 48.
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                //Otherwise Invalid message error Rasied
                                objTransEntity.FDPrivateUsageData48 = string.Empty;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                            }
                             
                        break;
                        case MessageType.CreditInitialInstallment:
                            if (mccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                // Same as the recurring e-commerce path, except that MC and
                                // Elvibex keep the credit sale processing code.
                                CardIssuer cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                //ECommerce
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
                            if (mccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                            {
                                CardIssuer cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);

                                //Direct Marketing
                                //POS condition code - CC59 4, moto
                                //Pos Entry Mode - 05.
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;


                                // For initial installments, MC and Elvibex direct-marketing cards
                                // keep only the entry mode and acquirer values set above, and get
                                // no condition code or processing code here.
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
                        case MessageType.CreditBillInstallment:
                            if (mccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                // For e-commerce bill installments the processing code is
                                // recurring for every issuer. Only DCI also clears bit 48.
                                CardIssuer cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                //ECommerce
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
                                        objTransEntity.FDPrivateUsageData48 = string.Empty; //Otherwise Invalid message error Rasied
                                        break;
                                    case CardIssuer.MC:
                                    case CardIssuer.Elvibex:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                        break;
                                }
                            }
                            if (mccInfo.MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                            {
                                CardIssuer cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);

                                //Direct Marketing
                                //POS condition code - CC59 4, moto
                                //Pos Entry Mode - 05.
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                // Direct-marketing bill installments get the recurring processing
                                // code for every issuer. The issuer then picks the condition code.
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

               

                #region Function End Trace

                // Reached only when no step threw, so a failed call writes no end trace.
                GenericHandler.CreateFunctionEndTrace("SetEntities");

                #endregion
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller receives the entity as
                // built so far.
                ErrorLogging.LogError(ex);
            }

            // Returns the same instance created at the start in every case, filled as far as the
            // method got.
            return objTransEntity;
        }

        }

    }
