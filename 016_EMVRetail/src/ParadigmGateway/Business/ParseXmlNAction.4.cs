/*
 * Builds the Iso8583TransactionEntities object for one card transaction. Its inputs are a
 * TransactionRequest, the user's active MCC row, the user detail rows and the TelnoTor merchant
 * row, all read through one data context. A common pass sets identity and EMV fields, picks the
 * POS entry mode from the chip and card data, and assigns terminal and merchant IDs. It then
 * builds the total from the base amount, taxes, non-taxable amount, cashback and surcharge, and
 * copies the PFAC merchant details. A switch on the message type sets processing, condition and
 * acquirer codes, and for reversals and refunds reloads amounts and taxes from the stored original
 * transaction. The authCode ref parameter is written only for debit reversals, and an exception is
 * logged while the partly built entity is still returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Xml.Serialization;
using System.Data.SqlClient;
using EMVRetail.Entities;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using EMVRetail.Business;
using log4net;
using ElvaDor.Utility;
namespace ParadigmGateway.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// This method Sets all entities for the transaction based on the Tags we have received from the request.Also set entities for the entities which we should release as the part of the request.
        /// </summary>
        private static Iso8583TransactionEntities SetEntitiesForContactless(TransactionRequest objTransRequest, int userId, MessageType objMsgType, ref string authCode)
        {
            // The start trace records the request, user ID and message type through their ToString
            // forms. The matching end trace at the end of the try block runs only when nothing
            // throws, so a failed build leaves a start entry followed by the logged error.
            StringBuilder sbSetEntitiesForContactless = new StringBuilder();
            sbSetEntitiesForContactless.Append("objTransRequest : ");
            sbSetEntitiesForContactless.Append(objTransRequest);
            sbSetEntitiesForContactless.Append(Environment.NewLine);
            sbSetEntitiesForContactless.Append("userId : ");
            sbSetEntitiesForContactless.Append(userId);
            sbSetEntitiesForContactless.Append(Environment.NewLine);
            sbSetEntitiesForContactless.Append("objMsgType : ");
            sbSetEntitiesForContactless.Append(objMsgType);
            sbSetEntitiesForContactless.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SetEntitiesForContactless", sbSetEntitiesForContactless.ToString());
            // The entity is created before the try so the catch can still return it. An exception
            // leaves it holding whatever fields were assigned up to that point, not null.
            Iso8583TransactionEntities objTransEntity = new Iso8583TransactionEntities();
            try
            {
                // EmployeeId keeps its default when the request value is null or empty. A
                // non-numeric string makes Convert.ToInt32 throw, which sends control to the catch
                // with almost nothing set.
                if (!String.IsNullOrEmpty(objTransRequest.EmployeeId))
                    objTransEntity.EmployeeId = Convert.ToInt32(objTransRequest.EmployeeId);

                objTransEntity.ServerId = objTransRequest.ServerId;
                objTransEntity.SurchargePrefix = objTransRequest.SurchargePrefix;

                // One data context serves every lookup in the method, including the
                // original-transaction queries in the reversal and refund cases. It is disposed
                // when the block ends, before the end trace is written.
                using (EMVRetailParadigmDataContext objEmvCreditParadigmDataContext = new EMVRetailParadigmDataContext())
                {
                    // SingleOrDefault expects at most one active MCC row per user. Two active rows
                    // make it throw, and no row yields null, whose MerchantTypeId access throws;
                    // both end in the catch. The value is kept in a local because the retail
                    // checks and the recurring and installment cases below all branch on it.
                    int merchant_type_id = objEmvCreditParadigmDataContext.MCCInfo.Where(E => E.UserId == userId && E.IsActive == true).SingleOrDefault().MerchantTypeId;
                    objTransEntity.MerchantTypeId = merchant_type_id;
                    // The issuer MID and TID are copied only as a pair, so if either is missing
                    // neither is set.
                    if (!String.IsNullOrEmpty(objTransRequest.USissuerMID) && !String.IsNullOrEmpty(objTransRequest.USissuerTID))
                    {
                        objTransEntity.USissuerMID = objTransRequest.USissuerMID;
                        objTransEntity.USissuerTID = objTransRequest.USissuerTID;
                    }

                    // The list from GetUserDetails is also stored on the entity, and its first
                    // element drives everything inside the following block. The message-type
                    // switch after that block still runs when the list is null.
                    List<UserModel> lstUserModels = new List<UserModel>();
                    lstUserModels = GetUserDetails(userId, objEmvCreditParadigmDataContext);
                    objTransEntity.UserModel = lstUserModels;
                    // The TelnoTor row supplies the merchant name, city, state, zip, seller ID and
                    // SE number used later. The surcharge check also reads its MerchantState.
                    var res_telnoTorInfo = objEmvCreditParadigmDataContext.TelnoTorInfo.Where(x => x.UserID == userId).FirstOrDefault();
                    // Both counters stay 0 when the user list is null. Otherwise they come from
                    // the first user row and feed the system trace and the retrieval reference
                    // number.
                    int retrievalRefNumber = 0, nextTraceNo = 0;
                    if (lstUserModels != null)
                    {
                        var userModel = lstUserModels.FirstOrDefault();
                        nextTraceNo = userModel.SystemTrace;

                        // The system trace is kept to six digits, so a stored value above 999999
                        // restarts at 1. For example, 42 becomes "000042" after padding, and
                        // 1000000 becomes "000001".
                        if (nextTraceNo > 999999)
                            nextTraceNo = 1;

                        String systemTrace = nextTraceNo.ToString().PadLeft(6, ParadigmStaticValue.Zero);
                        retrievalRefNumber = userModel.RetrievalRefNo;
                        objTransEntity.IsIxdaRaRequest = objTransRequest.IsIxdaRaRequest;

                        objTransEntity.MerchantCategoryCode = Convert.ToString(userModel.MerchantCategoryCode);
                        objTransEntity.DeviceModel = objTransRequest.DeviceModel;
                        objTransEntity.DeviceSerialNo = objTransRequest.DeviceSerialNo;
                        objTransEntity.AID = Convert.ToString(objTransRequest.AID);
                        objTransEntity.APPLabel = Convert.ToString(objTransRequest.APPLabel);
                        objTransEntity.IAD = Convert.ToString(objTransRequest.IAD);
                        objTransEntity.TVR = Convert.ToString(objTransRequest.TVR);
                        objTransEntity.TSI = Convert.ToString(objTransRequest.TSI);
                        objTransEntity.PinFlag = Convert.ToInt32(objTransRequest.PinFlag);
                        objTransEntity.RequestType = Convert.ToString(objTransRequest.RequestType);
                        // Bit 48 data is built from the request by GetBit48data. The recurring,
                        // installment and debit reversal cases below may later clear or replace
                        // it.
                        objTransEntity.FDPrivateUsageData48 = GetBit48data(objTransRequest);
                        objTransEntity.DebitType = Convert.ToString(objTransRequest.DebitType);
                        objTransEntity.ReducedStateTax = objTransRequest.ReducedStateTax;
                        objTransEntity.IsTaxesEnables = userModel.IsTaxesEnables;
                        // RequestMessageType stores the enum name, and RequestTransactionAmount
                        // starts as the request amount. The auto-calculate tax path later rewrites
                        // it to the amount with its taxes taken out.
                        objTransEntity.RequestMessageType = objMsgType.ToString();
                        objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);

                        // Both branches produce the request amount's default string form. This is
                        // the base amount that the tax, non-taxable, cashback and surcharge steps
                        // below add to.
                        if (objMsgType.Equals(MessageType.CreditCashback) || objMsgType.Equals(MessageType.DebitCashBack))
                        {
                            objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount);
                        }
                        else
                            objTransEntity.AmountOfTransaction = objTransRequest.TransactionAmount.ToString();

                        // UtcNow is read once so the transmission date-time and the local date
                        // agree. The local time field instead comes from DateTime.Now, so it
                        // follows the server's local zone.
                        var today = DateTime.UtcNow;
                        objTransEntity.TransmissionDateTime = today.ToString(ParadigmStaticValue.DateTimeFormatMMddHHmmss);
                        objTransEntity.SystemTrace = systemTrace;
                        objTransEntity.TimeLocalTransmission = DateTime.Now.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                        objTransEntity.DateLocalTrans = today.ToString(ParadigmStaticValue.DateFormatMMdd);
                        // This is the default POS condition code. The AVS and CVV logic below and
                        // the recurring and installment cases may replace it.
                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCode;
                        // Card type matching ignores case, so "CREDIT" and "credit" both give
                        // CardType.Credit. A value matching none of the three leaves the entity's
                        // default card type.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Credit.ToString().ToLower())) objTransEntity.CardType = CardType.Credit;
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Debit.ToString().ToLower())) objTransEntity.CardType = CardType.Debit;
                        if (objTransRequest.CardType.ToLower().Equals(CardType.EBT.ToString().ToLower())) objTransEntity.CardType = CardType.EBT;
                        // Entry mode is chosen from ChipInfo and ChipType, and the chip type
                        // strings are compared with exact case. EMV contactless needs both ICC
                        // data and ChipType "emvctls". A fallback with no ICC data, or an MSR
                        // contactless read, goes to the next branch. A request with neither value
                        // is treated as keyed or swiped. Any other combination, such as a contact
                        // chip read, sets no entry mode or track data in this block.
                        if (!String.IsNullOrEmpty(objTransRequest.ChipInfo) && objTransRequest.ChipType == "emvctls")
                        {
                            objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForEMVContactless;
                            objTransEntity.Track2Data = objTransRequest.Track2Data;
                            objTransEntity.Track1Data = objTransRequest.Track1Data;
                        }
                        else
                        {
                            if ((String.IsNullOrEmpty(objTransRequest.ChipInfo) && objTransRequest.ChipType == ChipTypes.chip_fallback.ToString()) || objTransRequest.ChipType == "msrctls")
                            {
                                // In the fallback and MSR contactless branch, a keyed card number
                                // takes priority over track data. The PAN, expiry and CVV come
                                // from the request and the entry mode is manual.
                                if (!String.IsNullOrEmpty(objTransRequest.CardNumber))
                                {
                                    objTransEntity.PrimaryAccountNumber = objTransRequest.CardNumber;
                                    objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManual;
                                    objTransEntity.CardExpirationDate = objTransRequest.ExpiryDate;
                                    objTransEntity.CVVCode = objTransRequest.CardCVV;
                                    // The issuer is looked up from the entity as filled so far.
                                    // The amount is parsed from the base amount string, with an
                                    // empty string read as 0. Both feed the condition-code choice
                                    // just below.
                                    var avsCardType = GenericHandler.GetCardIssuer(objTransEntity);
                                    double amount = 0;
                                    if (!string.IsNullOrEmpty(objTransEntity.AmountOfTransaction))
                                        amount = Convert.ToDouble(objTransEntity.AmountOfTransaction);
                                    // With both zip and street present, a Visa card gets the Visa
                                    // AVS condition code. Any card with a zero or negative amount
                                    // then gets the AVS-check code, which wins for Visa too, so a
                                    // Visa at 0.00 with both fields ends with
                                    // PosConditionCodeAVSCheck. With only a CVV and no address
                                    // fields, a zero amount gets the CVV code. Otherwise the
                                    // default set above stays.
                                    if (!String.IsNullOrEmpty(objTransRequest.ZipCode) && !String.IsNullOrEmpty(objTransRequest.StreetAddress))
                                    {
                                        if (avsCardType == CardIssuer.Visa) objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeVisaAvs;
                                        if (amount <= 0) objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeAVSCheck;
                                    }
                                    else if (!String.IsNullOrEmpty(objTransRequest.CardCVV) && String.IsNullOrEmpty(objTransRequest.ZipCode) && String.IsNullOrEmpty(objTransRequest.StreetAddress))
                                    {
                                        if (amount <= 0) objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeCVV;
                                    }
                                }
                                else if (objTransRequest.ChipType == ChipTypes.chip_fallback.ToString())
                                {
                                    // Without a keyed number the track data is forwarded, and the
                                    // entry mode tells a chip fallback apart from an MSR
                                    // contactless read.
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
                            else
                            {
                                // This branch handles requests that carry neither ICC data nor a
                                // chip type. A keyed number is sent as manual entry, and otherwise
                                // the tracks are sent as a swipe.
                                if (String.IsNullOrEmpty(objTransRequest.ChipInfo) && String.IsNullOrEmpty(objTransRequest.ChipType))
                                {
                                    if (!String.IsNullOrEmpty(objTransRequest.CardNumber))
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
                                        // Here the AVS and CVV condition codes are chosen on the
                                        // swiped path rather than the keyed one. The rules and
                                        // their precedence match the fallback branch above.
                                        var avsCardType = GenericHandler.GetCardIssuer(objTransEntity);
                                        double amount = 0;
                                        if (!string.IsNullOrEmpty(objTransEntity.AmountOfTransaction))
                                            amount = Convert.ToDouble(objTransEntity.AmountOfTransaction);
                                        if (!String.IsNullOrEmpty(objTransRequest.ZipCode) && !String.IsNullOrEmpty(objTransRequest.StreetAddress))
                                        {
                                            if (avsCardType == CardIssuer.Visa) objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeVisaAvs;
                                            if (amount <= 0) objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeAVSCheck;
                                        }
                                        else if (!String.IsNullOrEmpty(objTransRequest.CardCVV) && String.IsNullOrEmpty(objTransRequest.ZipCode) && String.IsNullOrEmpty(objTransRequest.StreetAddress))
                                        {
                                            if (amount <= 0) objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeCVV;
                                        }
                                    }
                                }
                            }
                        }
                        // Credit cards use the credit terminal and merchant IDs. An empty merchant
                        // zip falls back to "1", and the zip is then padded on the right to nine
                        // characters with ParadigmStaticValue.Zero, so a five-character zip gains
                        // four of them.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Credit.ToString().ToLower()))
                        {
                            objTransEntity.TerminalId = userModel.CreditTerminalID;
                            objTransEntity.MerchantId = userModel.CreditMerchantID;
                            var merchantZipCode = String.IsNullOrEmpty(Convert.ToString(userModel.MerchantZipCode)) ? "1" : Convert.ToString(userModel.MerchantZipCode);
                            objTransEntity.MerchantZipCode = merchantZipCode.PadRight(9, ParadigmStaticValue.Zero);
                            //If merchant category code is retail.
                            if (merchant_type_id.Equals(ParadigmStaticValue.MCCForRetail))
                            {
                                // For retail merchants the additional POS data depends only on
                                // whether a chip type was sent, not on which one.
                                if (String.IsNullOrEmpty(objTransRequest.ChipType))
                                {
                                    objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;

                                }
                                else
                                {
                                    objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossDataForEMV;
                                }
                            }
                        }

                        // Debit cards get the debit IDs, with the same retail additional POS data
                        // rule and the same zip fallback and nine-character padding as credit.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                        {
                            objTransEntity.TerminalId = userModel.DebitTerminalID;
                            objTransEntity.MerchantId = userModel.DebitMerchantID;
                            //If merchant category code is retail.
                            if (merchant_type_id.Equals(ParadigmStaticValue.MCCForRetail))
                            {
                                if (String.IsNullOrEmpty(objTransRequest.ChipType))
                                {
                                    objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;
                                }
                                else
                                {
                                    objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossDataForEMV;
                                }
                            }
                            var merchantZipCode = String.IsNullOrEmpty(Convert.ToString(userModel.MerchantZipCode)) ? "1" : Convert.ToString(userModel.MerchantZipCode);
                            objTransEntity.MerchantZipCode = merchantZipCode.PadRight(9, ParadigmStaticValue.Zero);
                        }

                        // Reversals and refunds of either card type switch to the credit terminal
                        // and merchant IDs. For debit reversal and debit refund requests this
                        // overrides the debit IDs set just above. The check uses the request's
                        // numeric MessageType, not objMsgType.
                        if ((objTransRequest.MessageType == Convert.ToInt32(MessageType.CreditReversalRequest)) || (objTransRequest.MessageType == Convert.ToInt32(MessageType.CreditRefundRequest)) || (objTransRequest.MessageType == Convert.ToInt32(MessageType.DebitReversalRequest)) || (objTransRequest.MessageType == Convert.ToInt32(MessageType.DebitrefundRequest)))
                        {
                            objTransEntity.TerminalId = userModel.CreditTerminalID;
                            objTransEntity.MerchantId = userModel.CreditMerchantID;
                            var merchantZipCode = String.IsNullOrEmpty(Convert.ToString(userModel.MerchantZipCode)) ? "1" : Convert.ToString(userModel.MerchantZipCode);
                            objTransEntity.MerchantZipCode = merchantZipCode.PadRight(9, ParadigmStaticValue.Zero);
                        }

                        objTransEntity.NetworkInternationId = ParadigmStaticValue.NetworkInternationId;
                        // The retrieval reference number is built from the stored counter, the
                        // six-digit system trace and the terminal ID, so it must come after both
                        // are set. The order number reuses it. The credit reversal case later
                        // replaces both with the original transaction's values.
                        objTransEntity.RetrievalRefNumber = SetRetrievalRefNumber(retrievalRefNumber, objTransEntity.SystemTrace, objTransEntity.TerminalId);
                        objTransEntity.UserSystemTrace = objTransRequest.UserSystemTrace;
                        objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                        objTransEntity.CustomerNumber = userModel.CustomerNumber;
                        objTransEntity.EcomURL = userModel.EcomUrl;
                        objTransEntity.LaneNumber = Convert.ToString(userModel.LaneNumber);
                        // The seller ID is read without a null check on the TelnoTor row. A user
                        // with no TelnoTor row throws here, and the catch returns the partly built
                        // entity.
                        objTransEntity.SellerID = res_telnoTorInfo.ELVIBEX_Seller_ID;
                        // Customer names come from the request here. Cardholder names parsed from
                        // the ICC data further down can replace FirstName and LastName, and
                        // refunds restore them from the original transaction.
                        objTransEntity.InvoiceNumber = objTransRequest.InvoiceNumber;
                        objTransEntity.FirstName = objTransRequest.FirstName;
                        objTransEntity.LastName = objTransRequest.LastName;
                        objTransEntity.EMailId = objTransRequest.EMailId;
                        objTransEntity.Description = objTransRequest.Description;
                        objTransEntity.CompanyName = objTransRequest.CompanyName;
                        // Loto generation for taxes is allowed only when the user has taxes
                        // enabled. With taxes off, the request's flag is ignored and the value is
                        // false.
                        objTransEntity.AllowLotoGeneration = userModel.IsTaxesEnables ? objTransRequest.AllowLotoGeneration : false;
                        // IsAllowLotoGeneration keeps the user's own setting, separate from the
                        // per-transaction AllowLotoGeneration decided on the line above.
                        objTransEntity.IsAllowLotoGeneration = userModel.IsAllowLotoGeneration;

                        // IxdaRa requests carry tax amounts already calculated. They are added
                        // to the base amount as sent. For example, 10.00 + 0.70 state + 0.10
                        // municipal + 0 reduced + 0 service = 10.80.
                        if (objTransRequest.IsIxdaRaRequest)
                        {
                            objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransRequest.StateTax + objTransRequest.MunicipalTax + Convert.ToDouble(objTransRequest.ReducedStateTax) + objTransRequest.ServiceTax);
                            objTransEntity.SalesTax = objTransRequest.StateTax;
                            objTransEntity.MunicipalTax = objTransRequest.MunicipalTax;
                            objTransEntity.ReducedStateTaxAmount = objTransRequest.ReducedStateTax;
                            objTransEntity.ServiceTaxAmount = objTransRequest.ServiceTax;
                            objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                        }
                        else if (objTransRequest.DeviceModel.ToLower() == "clover dspread" || objTransRequest.DeviceModel.ToLower() == "android" || objTransRequest.DeviceModel.ToLower() == "ios")
                        {
                            // Mobile and Clover devices also send their taxes already calculated.
                            // The total from before the additions is kept so that loto generation
                            // can be turned off when every sent tax is zero. For example, 10.00
                            // plus four zero taxes stays 10.00, which sets AllowLotoGeneration to
                            // false.
                            double previousAmount = Convert.ToDouble(objTransEntity.AmountOfTransaction);
                            objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransRequest.StateTax + objTransRequest.MunicipalTax + Convert.ToDouble(objTransRequest.ReducedStateTax) + objTransRequest.ServiceTax);
                            objTransEntity.SalesTax = objTransRequest.StateTax;
                            objTransEntity.MunicipalTax = objTransRequest.MunicipalTax;
                            objTransEntity.ReducedStateTaxAmount = objTransRequest.ReducedStateTax;
                            objTransEntity.ServiceTaxAmount = objTransRequest.ServiceTax;
                            objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                            if (previousAmount == Convert.ToDouble(objTransEntity.AmountOfTransaction))
                            {
                                objTransEntity.AllowLotoGeneration = false;

                            }

                        }
                        else
                        {
                            // Server-side tax calculation runs only when the request does not
                            // point at an earlier transaction, that is when UserSystemTrace is 0.
                            // Otherwise the base amount gets no taxes in this branch. amt is the
                            // base amount, with an empty string read as 0.
                            double amt = string.IsNullOrEmpty(objTransEntity.AmountOfTransaction) ? 0 : Convert.ToDouble(objTransEntity.AmountOfTransaction);
                            double muncipalTaxAmount = 0; decimal municipalTaxPercent = 0.000M;
                            objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                            if (objTransEntity.UserSystemTrace == 0)
                            {
                                // ISO tax tables are used only for a tax-enabled user, on a
                                // message type that IsTaxCalculative accepts, with loto generation
                                // allowed. The state tax is given the parsed base amount and the
                                // municipal tax the raw request amount. The state and reduced
                                // results are used only when not null, while the municipal result
                                // is used as returned.
                                if (userModel.IsTaxesEnables && IsTaxCalculative(objMsgType) && objTransEntity.AllowLotoGeneration)
                                {
                                    //Tax calculation from iso
                                    StateTaxModel TaxModelobj = ReturnTax.GetStateTax(objTransRequest, userModel, amt);
                                    ReduceTaxModel reduceTaxModelobj = ReturnTax.GetReduceTax(objTransRequest, userModel);
                                    MunicipalTaxModel munucipalStateTaxModelobj = ReturnTax.GetMunicipalTax(objTransRequest, userModel, objTransRequest.TransactionAmount);
                                    muncipalTaxAmount = munucipalStateTaxModelobj.MunicipalTaxAmount;
                                    municipalTaxPercent = munucipalStateTaxModelobj.MunicipalTaxPercent;
                                    objTransEntity.MunicipalTax = muncipalTaxAmount;
                                    objTransEntity.MunicipalTaxPercent = municipalTaxPercent;
                                    if (!object.Equals(TaxModelobj, null))
                                    {
                                        objTransEntity.SalesTax = TaxModelobj.salesTaxAmount;
                                        objTransEntity.StateTaxPercent = TaxModelobj.stateTaxPercent;
                                    }
                                    if (!object.Equals(reduceTaxModelobj, null))
                                    {
                                        objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(reduceTaxModelobj.reducedTaxAmount);
                                        objTransEntity.ReducedStateTax = Convert.ToDecimal(reduceTaxModelobj.reducedTaxAmount);
                                    }
                                }
                                // Service tax applies to users with service tax enabled, on
                                // calculable message types. A rate sent by the POS is used when it
                                // is above zero and AllowServiceTax is set; otherwise the user's
                                // stored rate is used. CalculateTaxes applies the rate to amt, and
                                // the rate itself is kept as a decimal percent.
                                double serviceTaxAmount = 0; decimal serviceTaxPercent = 0.000M;
                                if (userModel.IsServiceTax && IsTaxCalculative(objMsgType))
                                {
                                    if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)// if coming from POS
                                    {
                                        serviceTaxAmount = CalculateTaxes(amt, objTransRequest.ServiceTax);
                                        serviceTaxPercent = Convert.ToDecimal(objTransRequest.ServiceTax);
                                    }
                                    else
                                    {
                                        serviceTaxAmount = CalculateTaxes(amt, userModel.ServiceTax);
                                        serviceTaxPercent = Convert.ToDecimal(userModel.ServiceTax);
                                    }
                                }
                                objTransEntity.ServiceTaxAmount = serviceTaxAmount;
                                objTransEntity.ServiceTaxPercent = serviceTaxPercent;
                                // A null IsTaxAutoCalculate counts as false, so the auto-calculate
                                // block is skipped and the two additive steps after it run.
                                bool? isTaxAutoCalculate = userModel.IsTaxAutoCalculate == null ? false : userModel.IsTaxAutoCalculate;
                                // Auto-calculation treats the request amount as already including
                                // tax and splits it apart. The calculator is chosen first by
                                // whether service tax is enabled; when it is disabled, a 0 service
                                // rate is passed. It is then chosen by the food portion: no food
                                // amount, all food (amount minus food equals 0), or a mix.
                                if (isTaxAutoCalculate == true && IsTaxCalculative(objMsgType) && objTransEntity.AllowLotoGeneration)
                                {
                                    double[] taxAmountSplit = new double[6];

                                    if (!userModel.IsServiceTax)
                                    {
                                        if (objTransRequest.FoodTransactionAmount == 0)
                                        {
                                            taxAmountSplit = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0, userModel.MunicipalTaxs,
                                                                                            userModel.SaleTax, objTransRequest.TransactionAmount);
                                        }
                                        else if ((objTransRequest.TransactionAmount - Convert.ToDouble(objTransRequest.FoodTransactionAmount)) == 0)
                                        {
                                            taxAmountSplit = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0, userModel.MunicipalTaxs,
                                                                                            Convert.ToDouble(userModel.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                        }
                                        else
                                        {
                                            taxAmountSplit = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0, userModel.MunicipalTaxs, userModel.SaleTax,
                                                                                        objTransRequest.TransactionAmount, Convert.ToDouble(userModel.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                        }
                                    }
                                    else
                                    {
                                        if (objTransRequest.FoodTransactionAmount == 0)
                                        {
                                            taxAmountSplit = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(userModel.ServiceTax, userModel.MunicipalTaxs,
                                                                                            userModel.SaleTax, objTransRequest.TransactionAmount);
                                        }
                                        else if ((objTransRequest.TransactionAmount - Convert.ToDouble(objTransRequest.FoodTransactionAmount)) == 0)
                                        {
                                            taxAmountSplit = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(userModel.ServiceTax, userModel.MunicipalTaxs,
                                                                                            Convert.ToDouble(userModel.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                        }
                                        else
                                        {
                                            taxAmountSplit = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(userModel.ServiceTax, userModel.MunicipalTaxs, userModel.SaleTax,
                                                                                        objTransRequest.TransactionAmount, Convert.ToDouble(userModel.ReducedStateTax), Convert.ToDouble(objTransRequest.FoodTransactionAmount));
                                        }
                                    }
                                    // The six-slot result is read by index: 0 state, 1 municipal,
                                    // 2 service, 3 reduced and 5 food, and slot 4 is not read.
                                    // These values replace the ISO and service tax results
                                    // computed above. RequestTransactionAmount becomes the request
                                    // amount minus the four taxes, so 10.80 split into 0.70 state
                                    // and 0.10 municipal gives 10.00. The total becomes the
                                    // request amount plus NonTaxableAmount as it stands at this
                                    // point.
                                    objTransEntity.SalesTax = taxAmountSplit[0];
                                    objTransEntity.MunicipalTax = taxAmountSplit[1];
                                    objTransEntity.ServiceTaxAmount = taxAmountSplit[2];
                                    objTransEntity.ReducedStateTax = taxAmountSplit[3] == 0 ? 0 : Convert.ToDecimal(taxAmountSplit[3]);
                                    objTransEntity.ReducedStateTaxAmount = taxAmountSplit[3] == 0 ? 0 : Convert.ToDecimal(taxAmountSplit[3]);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount - (objTransEntity.SalesTax + objTransEntity.MunicipalTax + objTransEntity.ServiceTaxAmount + Convert.ToDouble(objTransEntity.ReducedStateTax)));
                                    objTransEntity.FoodTransactionAmount = Convert.ToDecimal(taxAmountSplit[5]);
                                    objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount + Convert.ToDouble(objTransEntity.NonTaxableAmount));
                                }
                                // Without auto-calculation, the taxes found above are added on top
                                // of amt: 10.00 + 0.10 municipal + 0.70 state + 0 reduced gives
                                // 10.80. This needs the same three conditions as the tax lookup,
                                // so with loto generation off the total here stays the base
                                // amount.
                                if (userModel.IsTaxesEnables && IsTaxCalculative(objMsgType) && objTransEntity.AllowLotoGeneration && isTaxAutoCalculate == false)
                                {
                                    objTransEntity.AmountOfTransaction = Convert.ToString(amt + objTransEntity.MunicipalTax + objTransEntity.SalesTax + Convert.ToDouble(objTransEntity.ReducedStateTax));
                                }
                                // Service tax is added whenever auto-calculation is off, even if
                                // the state and municipal step above was skipped. Continuing the
                                // example, 10.80 + 0.20 service gives 11.00. With auto-calculation
                                // on, the service tax is already inside the split amount.
                                if (isTaxAutoCalculate == false)
                                {
                                    objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.ServiceTaxAmount);
                                }
                            }
                        }

                        // Applies to every path, including IxdaRa and mobile devices. The
                        // non-taxable amount and the cashback are added after the taxes.
                        objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransRequest.TransAmtWithoutTax + objTransRequest.CashbackAmount);

                        // A manual tax type "A" from a non-mobile device, with loto generation
                        // off, rebuilds the total from the request's own tax fields plus the
                        // service tax, request amount and cashback. This replaces the total built
                        // so far, so the non-taxable amount added just above is not part of it.
                        // The tax fields are also overwritten with the request values.
                        if (objTransRequest.ManualTaxType == "A" && objTransRequest.DeviceModel.ToLower() != "clover dspread" && objTransRequest.DeviceModel.ToLower() != "android" && objTransRequest.DeviceModel.ToLower() != "ios")
                        {
                            if (!objTransRequest.AllowLotoGeneration)
                            {
                                objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.MunicipalTax + objTransRequest.StateTax + Convert.ToDouble(objTransRequest.ReducedStateTax) + objTransEntity.ServiceTaxAmount + objTransRequest.TransactionAmount + objTransRequest.CashbackAmount);
                                objTransEntity.ReducedStateTax = objTransRequest.ReducedStateTax;
                                objTransEntity.ReducedStateTaxAmount = objTransRequest.ReducedStateTax;
                                objTransEntity.MunicipalTax = objTransRequest.MunicipalTax;
                                objTransEntity.SalesTax = objTransRequest.StateTax;
                                objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                            }

                        }

                        // ICC data and chip type are copied as sent. The EMV tag parsing further
                        // down reads ICCData from the entity, not from the request.
                        objTransEntity.ICCData = objTransRequest.ChipInfo;
                        objTransEntity.ChipType = objTransRequest.ChipType;

                        // When track 2 data is present, it supplies the PAN and expiry at this
                        // point, replacing a keyed number set above. The text is split on
                        // ParadigmStaticValue.split_equals. The first part is the PAN, and the
                        // first four characters after the separator are the expiry, so
                        // "PAN=2512101..." gives "2512". A track with no separator, or a second
                        // part under four characters, throws and ends in the catch.
                        if (!String.IsNullOrEmpty(objTransRequest.Track2Data))
                        {
                            string[] variable1 = objTransRequest.Track2Data.Split(ParadigmStaticValue.split_equals);
                            objTransEntity.PrimaryAccountNumber = Convert.ToString(variable1[0]).Trim();
                            objTransEntity.CardExpirationDate = Convert.ToString(variable1[1]).Substring(0, 4);
                        }

                        // Surcharge is off unless the check below turns it on. When it stays off,
                        // the prefix is cleared, no surcharge amount is computed, and
                        // SurchargeAmount keeps its default when it is added to the total.
                        bool isSurchargeApplied = false;

                        if (objTransRequest.MessageType == 1)
                        {
                            // Reads MerchantState from the TelnoTor row and uses the PAN already
                            // worked out above, so this must run after the track 2 parsing.
                            isSurchargeApplied = IsSurchage(userModel.CountryCode, res_telnoTorInfo.MerchantState, objTransEntity.PrimaryAccountNumber, objTransRequest.ZipCode, objTransRequest.ChipType);

                        }

                        // Clearing the prefix is how a failed surcharge check cancels a prefix
                        // sent in the request. Only a non-empty prefix leads to a surcharge
                        // amount.
                        if (!isSurchargeApplied)
                        {
                            objTransEntity.SurchargePrefix = string.Empty;
                        }
                        // The surcharge is a percentage of the full total built so far, rounded to
                        // two places with Math.Round's default midpoint-to-even rule. For example,
                        // 11.00 at 3 gives 0.33 and a new total of 11.33. The non-taxable amount
                        // is stored on the entity only after this, taken from the request.
                        if (!string.IsNullOrEmpty(objTransEntity.SurchargePrefix))
                        {
                            objTransEntity.SurchargeAmount = Math.Round(Convert.ToDouble(objTransEntity.AmountOfTransaction) * objTransRequest.Surcharge / 100, 2);

                        }

                        objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.SurchargeAmount);
                        objTransEntity.NonTaxableAmount = objTransRequest.TransAmtWithoutTax;

                        // A non-empty PIN block from the request is used here. A debit request
                        // without one gets the default PIN block, which is also written back into
                        // the request object. As a result, the DebitSale and DebitCashBack cases
                        // below, which copy objTransRequest.EncryptedPIN, pick up the default too.
                        if (!string.IsNullOrEmpty(objTransRequest.EncryptedPIN))
                        {
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;

                        }
                        else if (objTransRequest.CardType.ToLower() == CardType.Debit.ToString().ToLower())
                        {
                            objTransEntity.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPIN;
                            objTransRequest.EncryptedPIN = ParadigmStaticValue.DefaultEncryptedPIN;
                        }

                        // SMID and transaction card type are copied only when present, so empty
                        // values leave the entity's defaults. The DebitSale and DebitCashBack
                        // cases copy SMID again without this check.
                        if (!string.IsNullOrEmpty(objTransRequest.SMID))
                        {
                            objTransEntity.SMID = objTransRequest.SMID;
                        }
                        if (!string.IsNullOrEmpty(objTransRequest.TransactionCardType))
                        {
                            objTransEntity.TransactionCardType = objTransRequest.TransactionCardType;
                        }
                        // Three EMV tags are pulled from the ICC hex string by splitting on the
                        // tag text and reading the part after the first match. After 5F34, the two
                        // characters that follow the length are padded to four and stored as the
                        // card sequence number, so "5F340101" gives "0001". A missing tag gives an
                        // empty string.
                        if (!string.IsNullOrEmpty(objTransEntity.ICCData))
                        {
                            string[] str2 = System.Text.RegularExpressions.Regex.Split(objTransEntity.ICCData, "5F34");

                            if (str2.Length > 1)
                            {
                                var beginning = str2[1].Substring(2, 2);
                                objTransEntity.CardSequenceNumber = beginning.PadLeft(4, ParadigmStaticValue.Zero);
                            }
                            else
                                objTransEntity.CardSequenceNumber = "";

                            // After 5F2A, the two length characters are skipped and the next four
                            // hex characters are kept as the currency code, so "5F2A020840" gives
                            // "0840".
                            string[] strarr = System.Text.RegularExpressions.Regex.Split(objTransEntity.ICCData, "5F2A");
                            if (strarr.Length > 1)
                            {

                                objTransEntity.TransactionCurrencyCode = strarr[1].Substring(2, 4);

                            }

                            else
                            {
                                objTransEntity.TransactionCurrencyCode = "";
                            }

                            // The 5f20 search ignores case. The first two hex characters after the
                            // tag give the value length in bytes, and that many bytes are
                            // converted from hex to ASCII. With a slash, the text before it
                            // becomes the first name and the text after it the last name, so
                            // "5F2003412F42" gives "A/B", first name "A" and last name "B".
                            // Without a slash, the whole value becomes the first name. With ICC
                            // data but no such tag, both names end up empty.
                            string[] strarr2 = System.Text.RegularExpressions.Regex.Split(objTransEntity.ICCData, "5f20", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            if (strarr2.Length > 1)
                            {
                                var lenHex = strarr2[1].Substring(0, 2);
                                var len = Convert.ToInt32(lenHex, 16);
                                var valueHex = strarr2[1].Substring(2, len * 2);
                                var value = GenericHandler.ConvertHexToAscii(valueHex);
                                if (value.Contains("/"))
                                {
                                    string[] name = System.Text.RegularExpressions.Regex.Split(value, "/", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                                    objTransEntity.FirstName = name[0].Trim();
                                    objTransEntity.LastName = name[1].Trim();
                                }
                                else
                                {
                                    objTransEntity.FirstName = value;

                                }


                            }
                            else
                            {
                                objTransEntity.FirstName = "";
                                objTransEntity.LastName = "";
                            }


                        }

                        if (!string.IsNullOrEmpty(objTransRequest.ActualCardType))
                        {
                            objTransEntity.ActualCardType = objTransRequest.ActualCardType;
                        }
                        // The PFAC name limit leaves room for a four-character prefix. When "PAR*"
                        // plus the name exceeds 30 characters, meaning a name over 26, only the
                        // first 21 characters of the name are kept; otherwise the whole name is
                        // used. The prefix itself is not stored, and all merchant text is
                        // upper-cased.
                        var merchantName = "PAR*" + res_telnoTorInfo.MerchantName;

                        objTransEntity.PFAC_MerchantName = merchantName.Length > 30 ? res_telnoTorInfo.MerchantName.Substring(0, 21).ToUpper() : res_telnoTorInfo.MerchantName.ToUpper();
                        // The merchant name is cut to 30 characters and the city to 20. The state
                        // is copied only when present.
                        objTransEntity.MerchantName = res_telnoTorInfo.MerchantName.Length > 30 ? res_telnoTorInfo.MerchantName.Substring(0, 30).ToUpper() : res_telnoTorInfo.MerchantName.ToUpper();
                        objTransEntity.PFAC_City = res_telnoTorInfo.MerchantCity.Length > 20 ? res_telnoTorInfo.MerchantCity.Substring(0, 20).ToUpper() : res_telnoTorInfo.MerchantCity.ToUpper();
                        if (!string.IsNullOrEmpty(res_telnoTorInfo.MerchantState))
                            objTransEntity.PFAC_State = res_telnoTorInfo.MerchantState.ToUpper();

                        // Country code "USVI", in exactly that case, maps to "USA" for both the
                        // region and the PFAC country. Any other code is only upper-cased.
                        objTransEntity.MerchantRegion = userModel.CountryCode == "USVI" ? "USA" : userModel.CountryCode.ToUpper();
                        objTransEntity.PFAC_CountryCode = userModel.CountryCode == "USVI" ? "USA" : userModel.CountryCode.ToUpper();

                        objTransEntity.MerchantEmail = userModel.EmailId;
                        // A 20-character user merchant ID is reduced to 15 characters: ten from
                        // index 3 and five from index 15. For example, "ABC0123456789XY12345"
                        // gives "012345678912345". Any other length is copied whole, and an empty
                        // ID leaves SubMerchantId unset.
                        if (!string.IsNullOrEmpty(userModel.UserMerchantID))
                        {
                            if (userModel.UserMerchantID.Length == 20)
                                objTransEntity.SubMerchantId = userModel.UserMerchantID.Substring(3, 10) + userModel.UserMerchantID.Substring(15, 5);
                            else
                                objTransEntity.SubMerchantId = userModel.UserMerchantID;
                        }
                        objTransEntity.ElvibexSellerId = res_telnoTorInfo.ELVIBEX_Seller_ID;
                        objTransEntity.MerchantPhone = userModel.PhoneNumber;
                        objTransEntity.PFAC_SENumber = res_telnoTorInfo.Merchant_SE_Number;
                        objTransEntity.IsPFACEnabled = userModel.IsPFACId;
                        objTransEntity.VISAMVV = userModel.VISAMVV;
                        objTransEntity.MasterCardAssignedID = userModel.MasterCardAssignedID;

                        // The street address is cut to 25 characters and upper-cased. The PFAC zip
                        // comes from the TelnoTor row, while ZipCode keeps the cardholder zip from
                        // the request.
                        objTransEntity.PFAC_StreetAddress = userModel.Address.Length > 25 ? userModel.Address.Substring(0, 25).ToUpper() : userModel.Address.ToUpper();
                        objTransEntity.PFAC_ZipCode = res_telnoTorInfo.MerchantZip;
                        objTransEntity.ZipCode = objTransRequest.ZipCode;
                        // The level data fields, such as purchase identifier, discount, freight,
                        // duty and destination country, are passed through unchanged.
                        objTransEntity.LevelFlag = objTransRequest.LevelFlag;
                        objTransEntity.TaxAmount = objTransRequest.TaxAmount;
                        objTransEntity.PurchaseIdentifier = objTransRequest.PurchaseIndentifier;
                        objTransEntity.CustomerReferenceIdentifier = objTransRequest.CustomerReferenceIdentifier;
                        objTransEntity.DiscountAmount = objTransRequest.DiscountAmount;
                        objTransEntity.FreightAmount = objTransRequest.FreightAmount;
                        objTransEntity.DutyAmount = objTransRequest.DutyAmount;
                        objTransEntity.DestinationCountryCode = objTransRequest.DestinationCountryCode;
                        // Bit 43 alternate name and location data is built by GetBit43data only
                        // for PFAC users, and only on sales and refunds. It is given the entity
                        // after all the PFAC fields above are set.
                        if (objMsgType.Equals(MessageType.CreditSale) || objMsgType.Equals(MessageType.DebitSale) || objMsgType.Equals(MessageType.CreditRefundRequest) || objMsgType.Equals(MessageType.DebitrefundRequest))
                        {
                            if (userModel.IsPFACId)
                            {
                                objTransEntity.AltMerchantNameOrLocation = GetBit43data(objTransEntity);
                            }
                        }
                    }
                    // The switch runs after the common fields, so each case can override them. The
                    // sale cases keep the amounts built above, while the reversal and refund cases
                    // replace them with the stored original. The recurring and installment cases
                    // change only codes, and only for e-commerce or direct marketing MCC types.
                    // Message types with no case keep just the common fields.
                    switch (objMsgType)
                    {
                        #region credit_request
                        #region credit_sale

                        case MessageType.CreditSale:
                        case MessageType.CreditCashback:
                            // A chip credit cashback takes the processing code named for credit
                            // reversal sale, and every other credit sale or cashback uses the
                            // credit sale code. The acquirer reference is ID one for a positive
                            // total and ID zero for zero or less.
                            if (objTransRequest.ChipType == "chip" && objMsgType == MessageType.CreditCashback)
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditReversalSale;
                            else
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;

                            if (Convert.ToDouble(objTransEntity.AmountOfTransaction) > 0)
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            else
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();

                            // The cashback amount is stored in its own field only for cashback. It
                            // is already part of the total from the common amount step.
                            if (objMsgType.ToString().ToLower().Equals(MessageType.CreditCashback.ToString().ToLower()))
                                objTransEntity.CashbackAmount = objTransRequest.CashbackAmount;
                            break;

                        #endregion

                        #region Credit_Reversal

                        case MessageType.CreditReversalRequest:
                            // A credit reversal is sent with the credit sale processing code. It
                            // is rebuilt from the newest stored transaction that has the same user
                            // and the request's UserSystemTrace, of any transaction type.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;

                            var transactionInfoForCretitReversal = objEmvCreditParadigmDataContext.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime);
                            if (transactionInfoForCretitReversal != null)
                            {
                                TransactionInfo transactionInfo = transactionInfoForCretitReversal.FirstOrDefault();
                                var transactionResponse = objEmvCreditParadigmDataContext.TransactionResponse.Where(p => p.TransactionID == transactionInfo.TransactionID).FirstOrDefault();
                                // SetEntitiesForReversalRefund merges the original record and
                                // response into the entity first. The lines after it overwrite the
                                // reference number, amounts, taxes and card data with stored
                                // values, so the reversal carries the original RRN instead of the
                                // one built above.
                                objTransEntity = SetEntitiesForReversalRefund(objTransEntity, transactionInfo, transactionResponse);
                                objTransEntity.RetrievalRefNumber = Convert.ToString(transactionResponse.RetrievalRefNo);
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                objTransEntity.AmountOfTransaction = Convert.ToString(transactionResponse.AmountOfTransaction);
                                objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfo.MuncipalTax);
                                objTransEntity.SalesTax = Convert.ToDouble(transactionInfo.SalesTax);
                                objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfo.ServiceTax);
                                objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfo.ReducedStateTax);
                                objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfo.ReducedStateTax);
                                objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfo.FoodTransactionAmount);
                                objTransEntity.NonTaxableAmount = Convert.ToDouble(transactionInfo.NonTaxableTransAmount);
                                objTransEntity.CashbackAmount = Convert.ToDouble(transactionInfo.AdditionalAmount);
                                objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfo.TransactionAmount));

                                // A stored surcharge above zero restores the "C" prefix; otherwise
                                // the prefix from the common step is kept. Track 2 is cleared so
                                // that the decrypted stored PAN and expiry are the card data sent.
                                if (transactionInfo.SurchargeAmount > 0)
                                    objTransEntity.SurchargePrefix = "C";
                                objTransEntity.SurchargeAmount = transactionInfo.SurchargeAmount;
                                objTransEntity.Track2Data = string.Empty;
                                if (!String.IsNullOrEmpty(transactionInfo.AccountNumber))
                                {
                                    objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfo.AccountNumber));
                                }
                                if (!String.IsNullOrEmpty(transactionInfo.CardExpiryDate))
                                {
                                    objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfo.CardExpiryDate));
                                }
                            }

                            break;

                        #endregion

                        #region Credit_Refund

                        case MessageType.CreditRefundRequest:
                            // Credit refunds use acquirer reference ID two. They look up an
                            // original only when UserSystemTrace is positive; with no trace, the
                            // refund keeps the amounts and taxes built from the request.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditRefund;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                            if (objTransEntity.UserSystemTrace > 0)
                            {

                                // Only credit sales and credit cashbacks can be refunded this way,
                                // and the newest match is used. The refund restores the original
                                // response amount, tax amounts and percents, customer fields,
                                // server and surcharge. It also takes the original system trace,
                                // unpadded, so trace 42 becomes "42". The retrieval reference
                                // number built above from the new trace is kept.
                                var transactionInfoForRefund = objEmvCreditParadigmDataContext.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace && (p.TransactionType.Equals(MessageType.CreditSale.ToString()) || p.TransactionType.Equals(MessageType.CreditCashback.ToString()))).OrderByDescending(p => p.TransactionDateTime);

                                if (transactionInfoForRefund != null)
                                {
                                    var transactionInfoforrefund = transactionInfoForRefund.FirstOrDefault();
                                    var transactionResponse = objEmvCreditParadigmDataContext.TransactionResponse.Where(p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                    objTransEntity.AmountOfTransaction = Convert.ToString(transactionResponse.AmountOfTransaction);
                                    objTransEntity.StateTaxPercent = Convert.ToDecimal(transactionInfoforrefund.StateTaxPercent);
                                    objTransEntity.MunicipalTaxPercent = Convert.ToDecimal(transactionInfoforrefund.MunicipalTaxPercent);
                                    objTransEntity.FirstName = transactionInfoforrefund.FirstName;
                                    objTransEntity.LastName = transactionInfoforrefund.LastName;
                                    objTransEntity.EMailId = transactionInfoforrefund.EMailId;
                                    objTransEntity.ServiceTaxPercent = transactionInfoforrefund.ServiceTaxPercent;
                                    objTransEntity.NonTaxableAmount = Convert.ToDouble(transactionInfoforrefund.NonTaxableTransAmount);
                                    objTransEntity.CashbackAmount = transactionInfoforrefund.AdditionalAmount;
                                    objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoforrefund.MuncipalTax);
                                    objTransEntity.SalesTax = Convert.ToDouble(transactionInfoforrefund.SalesTax);
                                    objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoforrefund.ServiceTax);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfoforrefund.TransactionAmount));
                                    objTransEntity.SystemTrace = Convert.ToString(objTransEntity.UserSystemTrace);
                                    objTransEntity.NonTaxableAmount = Convert.ToDouble(transactionInfoforrefund.NonTaxableTransAmount);
                                    objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                    objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfoforrefund.FoodTransactionAmount);
                                    if (transactionInfoforrefund.SurchargeAmount > 0)
                                        objTransEntity.SurchargePrefix = "C";
                                    objTransEntity.SurchargeAmount = transactionInfoforrefund.SurchargeAmount;
                                    objTransEntity.ServerId = transactionInfoforrefund.ServerId;
                                    // Card data is restored only when stored. The encrypted values
                                    // are decrypted through EncryptManager, and the stored PAN
                                    // replaces any PAN from the request or track 2.
                                    if (!String.IsNullOrEmpty(transactionInfoforrefund.AccountNumber))
                                    {
                                        objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfoforrefund.AccountNumber));
                                    }
                                    if (!String.IsNullOrEmpty(transactionInfoforrefund.CardExpiryDate))
                                    {
                                        objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfoforrefund.CardExpiryDate));
                                    }
                                }
                            }
                            break;
                        #endregion

                        #region Credit_Capture_Only_Forced_Ticket

                        case MessageType.ReferralSale:
                            // A referral sale is a capture-only transaction, sent with the
                            // authorization code entered at the POS and acquirer reference ID two.
                            // Its state and service taxes are computed from the total built by the
                            // common step, not from the raw request amount. The municipal tax, as
                            // elsewhere, uses the raw request amount.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCaptureOnly;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                            objTransEntity.AuthIdentificationResponse = objTransRequest.AuthCode;
                            // Calculate tax
                            var user = lstUserModels.FirstOrDefault();
                            double amount = string.IsNullOrEmpty(objTransEntity.AmountOfTransaction) ? 0 : Convert.ToDouble(objTransEntity.AmountOfTransaction);
                            // The ISO tax lookup here requires only taxes enabled and loto
                            // generation allowed. Service tax needs only the user's service tax
                            // flag, with the same choice between the POS rate and the stored rate
                            // as in the common step.
                            if (lstUserModels.FirstOrDefault().IsTaxesEnables && objTransEntity.AllowLotoGeneration)
                            {
                                //Tax calculation from iso
                                StateTaxModel TaxModelobj = ReturnTax.GetStateTax(objTransRequest, user, amount);
                                objTransEntity.SalesTax = TaxModelobj.salesTaxAmount;
                                objTransEntity.StateTaxPercent = TaxModelobj.stateTaxPercent;
                                MunicipalTaxModel munucipalStateTaxModelobj = ReturnTax.GetMunicipalTax(objTransRequest, user, objTransRequest.TransactionAmount);
                                objTransEntity.MunicipalTax = munucipalStateTaxModelobj.MunicipalTaxAmount;
                                objTransEntity.MunicipalTaxPercent = munucipalStateTaxModelobj.MunicipalTaxPercent;
                                objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;
                                ReduceTaxModel reduceTaxModelobj = ReturnTax.GetReduceTax(objTransRequest, user);
                                objTransEntity.ReducedStateTax = Convert.ToDecimal(reduceTaxModelobj.reducedTaxAmount);
                                objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(reduceTaxModelobj.reducedTaxAmount);
                            }

                            double serviceTaxAmount1 = 0;
                            decimal serviceTaxPercent1 = 0.000M;
                            if (lstUserModels.FirstOrDefault().IsServiceTax)
                            {
                                if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)// if coming from POS
                                {
                                    serviceTaxAmount1 = CalculateTaxes(amount, objTransRequest.ServiceTax);
                                    serviceTaxPercent1 = Convert.ToDecimal(objTransRequest.ServiceTax);
                                }
                                else
                                {
                                    serviceTaxAmount1 = CalculateTaxes(amount, lstUserModels.FirstOrDefault().ServiceTax);
                                    serviceTaxPercent1 = Convert.ToDecimal(lstUserModels.FirstOrDefault().ServiceTax);
                                }
                            }
                            objTransEntity.ServiceTaxAmount = serviceTaxAmount1;
                            objTransEntity.ServiceTaxPercent = serviceTaxPercent1;
                            // The four computed taxes are added onto the total, for example 10.00
                            // + 0.70 + 0.10 + 0.20 + 0 = 11.00. Track 2 is then read again for PAN
                            // and expiry and cleared, so the capture is sent with card number and
                            // expiry only.
                            objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.SalesTax + objTransEntity.MunicipalTax + objTransEntity.ServiceTaxAmount + Convert.ToDouble(objTransEntity.ReducedStateTax));
                            if (!String.IsNullOrEmpty(objTransEntity.Track2Data))
                            {
                                string[] variable1 = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals);
                                objTransEntity.PrimaryAccountNumber = Convert.ToString(variable1[0]).Trim();
                                objTransEntity.CardExpirationDate = Convert.ToString(variable1[1]).Substring(0, 4);
                            }
                            objTransEntity.Track2Data = string.Empty;
                            break;

                        #endregion
                        #endregion
                        #region debit_request

                        #region Debit_Sale

                        case MessageType.DebitSale:
                            // Debit sales send the PIN block and SMID from the request, and a
                            // debit request that had no PIN block now carries the default one. A
                            // non-empty chip type sets the EMV additional POS data for any
                            // merchant type, not only retail.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            objTransEntity.SMID = objTransRequest.SMID;
                            if (!string.IsNullOrEmpty(objTransRequest.ChipType))
                            {
                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossDataForEMV;
                            }
                            break;
                        #endregion

                        #region Debit_Cashback
                        case MessageType.DebitCashBack:
                            // Debit cashback sends the cashback as the additional amount string
                            // and also keeps it as a number. The total already includes it from
                            // the common step.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitCashBack;
                            objTransEntity.AdditionalAmount = Convert.ToString(objTransRequest.CashbackAmount);
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            objTransEntity.SMID = objTransRequest.SMID;
                            objTransEntity.CashbackAmount = objTransRequest.CashbackAmount;
                            break;
                        #endregion

                        #region Debit_Reversal
                        case MessageType.DebitReversalRequest:
                            // A debit reversal matches only debit sales, by user and
                            // UserSystemTrace, newest first, and proceeds only when at least one
                            // exists. Otherwise only the track 2 clearing at the end of the case
                            // happens.
                            var transactionInfoForDebitReversal = objEmvCreditParadigmDataContext.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace && p.TransactionType.Equals(MessageType.DebitSale.ToString())).OrderByDescending(p => p.TransactionDateTime);
                            if (transactionInfoForDebitReversal != null)
                            {
                                if (transactionInfoForDebitReversal.Count() > 0)
                                {
                                    TransactionInfo transactiondebitReversal = transactionInfoForDebitReversal.FirstOrDefault();
                                    var transactionResponse = objEmvCreditParadigmDataContext.TransactionResponse.Where(p => p.TransactionID == transactiondebitReversal.TransactionID).FirstOrDefault();
                                    // After merging the original, the debit reversal gets a fresh
                                    // retrieval reference number from the new trace and terminal,
                                    // unlike the credit reversal. Its bit 48 data is rebuilt for a
                                    // reversal reason.
                                    objTransEntity = SetEntitiesForReversalRefund(objTransEntity, transactiondebitReversal, transactionResponse);
                                    objTransEntity.RetrievalRefNumber = SetRetrievalRefNumber(retrievalRefNumber, objTransEntity.SystemTrace, objTransEntity.TerminalId);
                                    objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                                    objTransEntity.AmountOfTransaction = Convert.ToString(transactionResponse.AmountOfTransaction);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(transactiondebitReversal.TransactionAmount);
                                    objTransEntity.FDPrivateUsageData48 = GetBit48dataForReversalreason(false);
                                    // The original authorization code is handed back to the caller
                                    // through the ref parameter. It and the response code are then
                                    // cleared on the outgoing entity. This is the only case that
                                    // sets authCode.
                                    authCode = objTransEntity.AuthIdentificationResponse;
                                    objTransEntity.AuthIdentificationResponse = string.Empty;
                                    objTransEntity.ResponseCode = string.Empty;
                                    objTransEntity.StateTaxPercent = Convert.ToDecimal(transactiondebitReversal.StateTaxPercent);
                                    objTransEntity.MunicipalTaxPercent = Convert.ToDecimal(transactiondebitReversal.MunicipalTaxPercent);
                                    objTransEntity.ServiceTaxPercent = transactiondebitReversal.ServiceTaxPercent;
                                    objTransEntity.NonTaxableAmount = Convert.ToDouble(transactiondebitReversal.NonTaxableTransAmount);
                                    objTransEntity.MunicipalTax = Convert.ToDouble(transactiondebitReversal.MuncipalTax);
                                    objTransEntity.SalesTax = Convert.ToDouble(transactiondebitReversal.SalesTax);
                                    objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactiondebitReversal.ServiceTax);
                                    objTransEntity.ReducedStateTax = Convert.ToDecimal(transactiondebitReversal.ReducedStateTax);
                                    objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactiondebitReversal.ReducedStateTax);
                                    objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactiondebitReversal.FoodTransactionAmount);
                                    // Debit reversals send the default reversal PIN block and SMID
                                    // instead of the cardholder's. A card number or expiry in the
                                    // request replaces the stored ones.
                                    objTransEntity.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPinForreversal;
                                    objTransEntity.SMID = ParadigmStaticValue.DefaultSMIDForreversal;
                                    if (!string.IsNullOrEmpty(objTransRequest.CardNumber))
                                        objTransEntity.PrimaryAccountNumber = objTransRequest.CardNumber;
                                    if (!string.IsNullOrEmpty(objTransRequest.ExpiryDate))
                                        objTransEntity.CardExpirationDate = objTransRequest.ExpiryDate;
                                }
                            }
                            objTransEntity.Track2Data = string.Empty;
                            break;
                        #endregion

                        #region Debit_Refund
                        case MessageType.DebitrefundRequest:
                            // Debit refunds use acquirer reference ID one. Like credit refunds,
                            // they look up an original only when UserSystemTrace is positive, here
                            // limited to debit sales and debit cashbacks. Card data is not
                            // restored from the original, and the stored surcharge is copied
                            // without setting a prefix.
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitRefund;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            if (objTransEntity.UserSystemTrace > 0)
                            {

                                var transactionInfoForDebitRefund = objEmvCreditParadigmDataContext.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace && (p.TransactionType.Equals(MessageType.DebitSale.ToString()) || p.TransactionType.Equals(MessageType.DebitCashBack.ToString()))).OrderByDescending(p => p.TransactionDateTime);

                                if (transactionInfoForDebitRefund != null)
                                {
                                    if (transactionInfoForDebitRefund.Count() > 0)
                                    {
                                        var transactionInfoforrefund = transactionInfoForDebitRefund.FirstOrDefault();
                                        var transactionResponse = objEmvCreditParadigmDataContext.TransactionResponse.Where(p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                        objTransEntity.AmountOfTransaction = Convert.ToString(transactionResponse.AmountOfTransaction);
                                        objTransEntity.StateTaxPercent = Convert.ToDecimal(transactionInfoforrefund.StateTaxPercent);
                                        objTransEntity.MunicipalTaxPercent = Convert.ToDecimal(transactionInfoforrefund.MunicipalTaxPercent);
                                        objTransEntity.ServiceTaxPercent = transactionInfoforrefund.ServiceTaxPercent;
                                        objTransEntity.NonTaxableAmount = Convert.ToDouble(transactionInfoforrefund.NonTaxableTransAmount);
                                        objTransEntity.CashbackAmount = transactionInfoforrefund.AdditionalAmount;
                                        objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoforrefund.MuncipalTax);
                                        objTransEntity.SalesTax = Convert.ToDouble(transactionInfoforrefund.SalesTax);
                                        objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoforrefund.ServiceTax);
                                        objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfoforrefund.TransactionAmount));
                                        objTransEntity.SystemTrace = Convert.ToString(objTransEntity.UserSystemTrace);
                                        objTransEntity.FirstName = transactionInfoforrefund.FirstName;
                                        objTransEntity.LastName = transactionInfoforrefund.LastName;
                                        objTransEntity.EMailId = transactionInfoforrefund.EMailId;
                                        objTransEntity.ServerId = transactionInfoforrefund.ServerId;
                                        objTransEntity.NonTaxableAmount = Convert.ToDouble(transactionInfoforrefund.NonTaxableTransAmount);
                                        objTransEntity.ReducedStateTax = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                        objTransEntity.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                        objTransEntity.FoodTransactionAmount = Convert.ToDecimal(transactionInfoforrefund.FoodTransactionAmount);
                                        objTransEntity.SurchargeAmount = transactionInfoforrefund.SurchargeAmount;
                                    }
                                }
                            }
                            break;
                            #endregion
                            #endregion

                            #region Credit_Recurring_Iniial
                            //Initial authorization with or without amount
                        case MessageType.CreditInitialRecurring:
                            // MCC e-commerce: MOTO is the default, then the issuer sets the
                            // condition code. MC and Elvibex also switch to the recurring processing
                            // code. Any other issuer keeps the MOTO and sale codes.
                            if (merchant_type_id.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                // The issuer is worked out from the entity as the common step left
                                // it, including the PAN taken from keyed or track 2 data.
                                var cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;// default MOTO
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
                            // MCC direct marketing uses its own entry mode. Visa and DCI are sent
                            // as MOTO sales, and MC and Elvibex as recurring.
                            if (merchant_type_id.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                            {
                                var cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);

                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                // Direct marketing also sets the order number to the retrieval
                                // reference number again. Issuers outside the four listed keep the
                                // common processing and condition codes, but still get the direct
                                // marketing entry mode.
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
                            // Merchant types other than e-commerce and direct marketing leave
                            // every code from the common step unchanged for an initial recurring
                            // payment.
                            break;
                        #endregion

                        #region Credit_Recurring_Bill
                        case MessageType.CreditBillRecurring:
                            // Bill recurring payments set their codes without looking at the
                            // issuer. Both MCC types send the recurring processing and condition
                            // codes and clear bit 48, and differ only in entry mode. Other
                            // merchant types keep the common values.
                            if (merchant_type_id.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                            {

                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                objTransEntity.FDPrivateUsageData48 = string.Empty;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;


                            }
                            else if (merchant_type_id.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.FDPrivateUsageData48 = string.Empty;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                            }
                            break;
                        #endregion

                        #region Credit_Installment_Initial

                        // An installment's first payment is like a recurring first payment, but MC
                        // and Elvibex keep the credit sale processing code.
                        case MessageType.CreditInitialInstallment:
                            if (merchant_type_id.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                var cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;// default MOTO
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
                            // For direct marketing, only Visa and DCI get codes here. MC and
                            // Elvibex keep the common processing and condition codes, though the
                            // direct marketing entry mode and order number still apply.
                            if (merchant_type_id.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                            {
                                var cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);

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
                        #endregion

                        #region Credit_Installment_Rebill
                        case MessageType.CreditBillInstallment:
                            // Installment rebills use the recurring processing code for every
                            // issuer under e-commerce, with the condition code still chosen by
                            // issuer. Only DCI under e-commerce clears bit 48.
                            if (merchant_type_id.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                var cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);

                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;// default MOTO
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                switch (cardIssuer)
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
                            // Direct marketing rebills set the recurring processing code for every
                            // issuer. Visa and DCI then get the MOTO condition code, MC and
                            // Elvibex the recurring one, and any other issuer keeps the common
                            // condition code.
                            if (merchant_type_id.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                            {
                                var cardIssuer = GenericHandler.GetCardIssuer(objTransEntity);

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
                            #endregion
                    }
                }
                // This is reached only when nothing above throws. Otherwise the catch logs the
                // exception and skips this end trace.
                GenericHandler.CreateFunctionEndTrace("SetEntitiesForContactless");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            // The entity is returned on both the success path and the logged-failure path, so the
            // method yields an object in every case.
            return objTransEntity;

        }
    }
}
