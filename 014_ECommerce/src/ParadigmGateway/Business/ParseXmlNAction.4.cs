/*
 * Builds the ISO 8583 transaction entity for restaurant-style requests from three sources: the
 * incoming TransactionRequest, the merchant's settings from the GetUserDetails procedure and the
 * TelnoTorInfo table, and, for completions, reversals and refunds, the stored TransactionInfo and
 * TransactionResponse rows of an earlier transaction. A common block first fills identifiers,
 * trace numbers, EMV and 3-D Secure data, taxes, surcharge, track and PIN data and PFAC merchant
 * details. A switch on the message type then overrides the processing code, acquirer reference,
 * amounts and card data for each kind of message. One database context is opened once and serves
 * every lookup, and the entity is filled in place and returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ParadigmGateway.Utility;
using ParadigmGateway.Entities;
using System.Text.RegularExpressions;
using System.Text;
using ECommerce.Entities;

namespace ParadigmGateway.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Set iso entities for restraunt transactions
        /// </summary>
        /// <param name="objTransRequest"></param>
        /// <param name="userId"></param>
        /// <param name="objMsgType"></param>
        /// <returns>Iso8583TransactionEntities</returns>
        static Iso8583TransactionEntities SetEntitiesForResturant(TransactionRequest objTransRequest, int userId, MessageType objMsgType)
        {

            // Every failure in this method, including a missing merchant row, a missing TelnoTor
            // row or a short string, is caught at the end and only logged. The caller then gets
            // back whatever fields were filled in before the failure, so it cannot tell a complete
            // entity from a partial one.
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // Builds the text for the start trace: each argument is appended through whatever its
            // ToString gives, one per line, so the trace records the request object, the user id
            // and the enum name of the message type.
            StringBuilder strBld = new StringBuilder();
            strBld.Append("objTransRequest : ");
            strBld.Append(objTransRequest);
            strBld.Append(Environment.NewLine);
            strBld.Append("userId : ");
            strBld.Append(userId);
            strBld.Append(Environment.NewLine);
            strBld.Append("objMsgType : ");
            strBld.Append(objMsgType);
            strBld.Append(Environment.NewLine);
            // The start trace is written before any work is done. The matching end trace near the
            // bottom runs only when nothing throws, so a failed call leaves a start entry with no
            // end entry.
            GenericHandler.CreateFunctionStartTrace(functionName, strBld.ToString());
            // The entity is created outside the try so that the fields set before any failure
            // still reach the return statement at the end.
            Iso8583TransactionEntities objTransEntity = new Iso8583TransactionEntities();
            try
            {
                // Copied first, before any parsing or database call, so this flag survives even
                // when the very next step throws.
                objTransEntity.IsAuthCaptureRequest = objTransRequest.IsAuthCaptureRequest;
                // EmployeeID is optional. When it is present it must parse as an Int32, or
                // Convert.ToInt32 throws: "17" becomes 17, while "A17" stops the fill here and the
                // returned entity holds only IsAuthCaptureRequest.
                if (!string.IsNullOrEmpty(objTransRequest.EmployeeID))
                    objTransEntity.EmployeeId = Convert.ToInt32(objTransRequest.EmployeeID);


                // One context serves every query in the method, including the lookups inside the
                // message-type switch, and it is disposed when this block ends.
                using (ECommerceEntities context = new ECommerceEntities())
                {
                    // SingleOrDefault gives null when the user has no active MCC row and throws
                    // when there are two or more. Only the recurring and installment cases of the
                    // switch read this row, and they read MerchantTypeId on it directly.
                    MCCInfo objMcc = context.MCCInfo.Where(E => E.UserId == userId
                    && E.IsActive == true).SingleOrDefault();
                    
                    object ApiLockObject = new object();
                    List<GetUserDetails_Result> dtMerchant = new List<GetUserDetails_Result>();
                    lock (ApiLockObject)
                    {

                        // The stored procedure result is turned into a list. Only its first row is
                        // used, both as drMerchant below and through the
                        // dtMerchant.FirstOrDefault() calls inside the switch.
                        dtMerchant = context.GetUserDetails(userId).ToList();
                    }

                    // Declared outside the if block so the debit reversal case can pass
                    // retrievalRef to SetRetrievalRefNumber again after the common block has
                    // finished.
                    int systemTrace = 0;
                    int retrievalRef = 0;
                    if (dtMerchant != null)
                    {
                        // InitialOrSubsequent and the 3-D Secure values below pass through
                        // unchanged from the request, except for the version, which is shortened
                        // next.
                        objTransEntity.InitialOrSubsequent = objTransRequest.InitialOrSubsequent;
                        //Added for 3ds1.0
                        objTransEntity.CAVV = objTransRequest.CAVV;
                        objTransEntity.XID = objTransRequest.XID;
                        objTransEntity.UCAF = objTransRequest.UCAF;
                        objTransEntity.ECI = objTransRequest.ECI;
                        objTransEntity.UCAFIndicator = objTransRequest.UCAFIndicator;
                        //Added for 3ds2.0
                        objTransEntity.Version3DS = objTransRequest.Version3DS;
                        objTransEntity.TransactionID3DS = objTransRequest.TransactionID3DS;
                        // Only the first character of the 3-D Secure version is kept, because
                        // Remove(1, length - 1) deletes everything after index 0. For example
                        // "2.2.0" becomes "2", and a one-character value such as "1" is unchanged.
                        if (!string.IsNullOrEmpty(objTransRequest.Version3DS))
                        {
                            int length = objTransRequest.Version3DS.Length;
                            objTransEntity.Version3DS = objTransRequest.Version3DS.Remove(1, length - 1);
                        }

                        objTransEntity.SurchargePrefix = objTransRequest.SurchargePrefix;
                        // The request's bit 63 is taken only when it is supplied. The restaurant
                        // completion branches below replace it with the Bit63 value of the stored
                        // sale response.
                        if (!string.IsNullOrEmpty(objTransRequest.Bit63Response))
                        {
                            objTransEntity.ReversalBit63 = objTransRequest.Bit63Response;
                        }
                        objTransEntity.IsOnlineVoidReversal = objTransRequest.IsOnlineVoidReversal;
                        // Only the first merchant row matters. If the procedure returned no rows,
                        // drMerchant is null and the first member read on it throws.
                        GetUserDetails_Result drMerchant = dtMerchant.FirstOrDefault();
                        // This may be null when the merchant has no TelnoTor row. The surcharge
                        // check and the PFAC name, city and state fields below read from it
                        // without a null check.
                        TelnoTorInfo objTelnoTorInfo = context.TelnoTorInfo.Where(x => x.UserID == userId).FirstOrDefault();
                        // The trace number comes from the merchant row. Values above 999999 wrap
                        // to 1 so the number fits six characters, and it is then left-padded with
                        // ParadigmStaticValue.Zero to exactly six characters. For example, 1000000
                        // becomes 1 with five pad characters in front, and 4321 gets two.
                        systemTrace = drMerchant.SystemTrace;
                        if (systemTrace > 999999)
                            systemTrace = 1;
                        string strSystemTrace = systemTrace.ToString().PadLeft(6, ParadigmStaticValue.Zero);

                        // The stored retrieval reference value is kept for SetRetrievalRefNumber
                        // below and for the debit reversal case of the switch.
                        retrievalRef = drMerchant.RetrievalRefNo;
                        objTransEntity.MerchantCategoryCode = Convert.ToString(drMerchant.MerchantCategoryCode);
                        objTransEntity.IsNoAuth = objTransRequest.IsNoAuth;
                        objTransEntity.IsElvibexIdNotApplicable = objTransRequest.IsElvibexIdNotApplicable;

                        // descriptor (device) parameters
                        objTransEntity.DeviceModel = objTransRequest.DeviceModel;
                        objTransEntity.DeviceSerialNo = objTransRequest.DeviceSerialNo;

                        // Start Added For EMV
                        objTransEntity.AID = Convert.ToString(objTransRequest.AID);
                        objTransEntity.APPLabel = Convert.ToString(objTransRequest.APPLabel);
                        objTransEntity.IAD = Convert.ToString(objTransRequest.IAD);
                        objTransEntity.TVR = Convert.ToString(objTransRequest.TVR);
                        objTransEntity.TSI = Convert.ToString(objTransRequest.TSI);
                        // PinFlag is converted with Convert.ToInt32, which throws if the value
                        // cannot be converted, and that ends the fill like any other failure.
                        objTransEntity.PinFlag = Convert.ToInt32(objTransRequest.PinFlag);
                        objTransEntity.RequestType = Convert.ToString(objTransRequest.RequestType);
                        objTransEntity.DebitType = Convert.ToString(objTransRequest.DebitType);
                        // End Added For EMV

                        // Start Added For Retry
                        objTransEntity.FDPrivateUsageData48 = GetBit48data(objTransRequest);

                        // End Added For Retry

                        DateTime currentTime = DateTime.UtcNow;
                        // A single UTC snapshot feeds both the transmission date-time and the
                        // local transaction date, so those two always agree. The local time of day
                        // is read separately from DateTime.Now, which is the machine's local
                        // clock.
                        objTransEntity.TransmissionDateTime = currentTime.ToString(ParadigmStaticValue.DateTimeFormatMMddHHmmss);
                        objTransEntity.SystemTrace = strSystemTrace;
                        objTransEntity.TimeLocalTransmission = DateTime.Now.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                        objTransEntity.DateLocalTrans = currentTime.ToString(ParadigmStaticValue.DateFormatMMdd);
                        // TerminalId and MerchantId start as the request's TID and MID. Credit,
                        // debit and reversal or refund messages later replace them with the
                        // merchant's configured IDs.
                        objTransEntity.TerminalId = objTransRequest.TID;
                        objTransEntity.MerchantId = objTransRequest.MID;
                        // Storing the enum's ToString keeps the message type by its enum name, not
                        // by its number.
                        objTransEntity.RequestMessageType = objMsgType.ToString();
                        // This raw amount is temporary. The common settings further down reset
                        // RequestTransactionAmount to the amount minus taxes.
                        objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);
                        objTransEntity.NetworkInternationId = ParadigmStaticValue.NetworkInternationId;
                        // This runs while TerminalId still holds the request TID, before the
                        // credit or debit branch replaces it. The reference is built from the
                        // stored counter, the padded six-character trace and that TID.
                        objTransEntity.RetrievalRefNumber = SetRetrievalRefNumber(retrievalRef, objTransEntity.SystemTrace, objTransEntity.TerminalId);
                        objTransEntity.UserSystemTrace = objTransRequest.UserSystemTrace;
                        // Customer number, e-commerce URL, lane and seller come from the merchant
                        // row. LaneNumber and SellerID go through Convert.ToString before they are
                        // stored.
                        objTransEntity.CustomerNumber = drMerchant.CustomerNumber;
                        objTransEntity.EcomURL = drMerchant.EcomUrl;
                        objTransEntity.LaneNumber = Convert.ToString(drMerchant.LaneNumber);
                        objTransEntity.SellerID = Convert.ToString(drMerchant.SellerID);
                        // Invoice, customer name, email, description and company come from the
                        // request. Restaurant completions and linked credit refunds later replace
                        // name and email with the values stored on the earlier sale.
                        objTransEntity.InvoiceNumber = objTransRequest.InvoiceNumber;
                        objTransEntity.FirstName = objTransRequest.FirstName;
                        objTransEntity.LastName = objTransRequest.LastName;
                        objTransEntity.EMailId = objTransRequest.EMailId;
                        objTransEntity.Description = objTransRequest.Description;
                        objTransEntity.CompanyName = objTransRequest.CompanyName;
                        // The request's AllowLotoGeneration counts only when the merchant has
                        // taxes enabled; otherwise it is forced to false. That flag later decides
                        // whether the referral sale case recalculates taxes.
                        objTransEntity.AllowLotoGeneration = drMerchant.IsTaxesEnables ? objTransRequest.AllowLotoGeneration : false;
                        objTransEntity.IsAllowLotoGeneration = drMerchant.IsAllowLotoGeneration;
                        objTransEntity.IsTaxesEnables = drMerchant.IsTaxesEnables;
                        objTransEntity.CardExpirationDate = objTransRequest.ExpiryDate;
                        // AdditionalPosData starts at the default value. Reversal and refund
                        // messages set it again below, and the DebitSale and DebitSaleCompletion
                        // cases set it inside the switch.
                        objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;

                        // The request's chip data is parsed below for the card sequence number and
                        // currency code. Restaurant completions may replace it with the decrypted
                        // chip data of the stored sale.
                        objTransEntity.ICCData = objTransRequest.ChipInfo;

                        objTransEntity.ChipType = objTransRequest.ChipType;

                        if (objMsgType.Equals(MessageType.CreditCashback)
                            || objMsgType.Equals(MessageType.DebitCashBack))
                        {
                            objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount);
                        }
                        else
                        {
                            objTransEntity.AmountOfTransaction = (objTransRequest.TransactionAmount).ToString();
                        }
                        // CardType is matched case-insensitively against the enum names. Only
                        // Credit, Debit or EBT set it; any other text leaves the entity's default,
                        // and a null CardType throws on ToLower.
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Credit.ToString().ToLower())) objTransEntity.CardType = CardType.Credit;
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Debit.ToString().ToLower())) objTransEntity.CardType = CardType.Debit;
                        if (objTransRequest.CardType.ToLower().Equals(CardType.EBT.ToString().ToLower())) objTransEntity.CardType = CardType.EBT;
                        // An empty card number leaves PrimaryAccountNumber unset here. Track2
                        // data, when present, and stored transaction rows can supply it later.
                        if (!string.IsNullOrEmpty(objTransRequest.CardNumber))
                        {
                            objTransEntity.PrimaryAccountNumber = objTransRequest.CardNumber;
                        }

                        objTransEntity.CVVCode = objTransRequest.CardCVV;

                        // The entity is passed by ref, so SetInstallmentAndRecurring may replace
                        // the entity object itself. It runs after the PAN and CVV are set, so
                        // those values are already on the entity it receives.
                        SetInstallmentAndRecurring(objTransRequest, ref objTransEntity);

                        // change settings for credit
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Credit.ToString().ToLower()))  //check for Credit cardtype.
                        {
                            // Credit messages use the merchant's credit terminal and merchant IDs
                            // instead of the request's TID and MID.
                            objTransEntity.TerminalId = drMerchant.CreditTerminalID;
                            objTransEntity.MerchantId = drMerchant.CreditMerchantID;
                            // An empty merchant zip falls back to "1". The zip is then
                            // right-padded with ParadigmStaticValue.Zero to nine characters, so a
                            // five-character zip gets four pad characters appended. PadRight never
                            // shortens, so a value longer than nine characters stays as it is.
                            string zipCode = string.IsNullOrEmpty(Convert.ToString(drMerchant.MerchantZipCode)) ? "1" : Convert.ToString(drMerchant.MerchantZipCode);
                            objTransEntity.MerchantZipCode = zipCode.PadRight(9, ParadigmStaticValue.Zero);
                        }
                        // change settings for debit
                        if (objTransRequest.CardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                        {
                            // Debit messages take the debit terminal and merchant IDs instead,
                            // using the same zip rule as the credit branch.
                            objTransEntity.TerminalId = drMerchant.DebitTerminalID;
                            objTransEntity.MerchantId = drMerchant.DebitMerchantID;
                            string zipCode = string.IsNullOrEmpty(Convert.ToString(drMerchant.MerchantZipCode)) ? "1" : Convert.ToString(drMerchant.MerchantZipCode);
                            objTransEntity.MerchantZipCode = zipCode.PadRight(9, ParadigmStaticValue.Zero);
                        }

                        // change settings if it is online Voidreversal / Refund

                        if ((objTransRequest.MessageType == Convert.ToInt32(MessageType.CreditReversalRequest))
                           || objTransRequest.MessageType == Convert.ToInt32(MessageType.CreditRefundRequest)
                                || objTransRequest.MessageType == Convert.ToInt32(MessageType.DebitReversalRequest)
                                    || objTransRequest.MessageType == Convert.ToInt32(MessageType.DebitrefundRequest))
                        {
                            // This block covers credit and debit reversals and refunds, matched on
                            // the request's numeric MessageType. It runs after the debit block, so
                            // debit reversals and refunds also end with the credit terminal and
                            // merchant IDs. IsOnlineRefund is copied only for these four message
                            // types.
                            objTransEntity.IsOnlineRefund = objTransRequest.IsOnlineRefund;
                            objTransEntity.TerminalId = drMerchant.CreditTerminalID;
                            objTransEntity.MerchantId = drMerchant.CreditMerchantID;
                            string zipCode = string.IsNullOrEmpty(Convert.ToString(drMerchant.MerchantZipCode)) ? "1" : Convert.ToString(drMerchant.MerchantZipCode);
                            objTransEntity.MerchantZipCode = zipCode.PadRight(9, ParadigmStaticValue.Zero);
                            objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;
                        }

                        // common settings
                        objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount);

                        // Taxes are copied as given, with the request's StateTax landing in
                        // SalesTax. Several switch cases below recompute these values.
                        objTransEntity.SalesTax = objTransRequest.StateTax;
                        objTransEntity.MunicipalTax = objTransRequest.MunicipalTax;

                        objTransEntity.ReducedStateTax = objTransRequest.ReducedStateTax;


                        objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;

                        // RequestTransactionAmount becomes the pre-tax amount: the request amount
                        // minus state tax, municipal tax and reduced state tax. For example,
                        // 110.00 with state tax 6.00, municipal tax 2.00 and reduced tax 0 gives
                        // 102.
                        objTransEntity.RequestTransactionAmount = Convert.ToString(
                            objTransRequest.TransactionAmount
                            - objTransRequest.StateTax
                            - objTransEntity.MunicipalTax
                            - Convert.ToDouble(objTransEntity.ReducedStateTax)
                            );

                        // Surcharge is considered only when the request's numeric MessageType is
                        // 1, and then only when IsSurchage approves it from the merchant's country
                        // and state, the card number, the zip code and the chip type. In every
                        // other case the prefix is cleared, so each surcharge calculation below
                        // that checks the prefix is skipped.
                        bool isSuchargeEnable = false;

                        if (objTransRequest.MessageType == 1)
                        {
                            isSuchargeEnable = IsSurchage(drMerchant.CountryCode, objTelnoTorInfo.MerchantState, objTransEntity.PrimaryAccountNumber, objTransRequest.ZipCode, objTransRequest.ChipType);
                        }
                        if (!isSuchargeEnable)
                        {
                            objTransEntity.SurchargePrefix = string.Empty;
                        }

                        // The surcharge is a percentage of the current amount, rounded to two
                        // places. For example, 100.00 with Surcharge 3 gives 3.00, and the next
                        // line adds it to the amount.
                        if (!string.IsNullOrEmpty(objTransEntity.SurchargePrefix))
                        {
                            objTransEntity.SurchargeAmount = Math.Round(Convert.ToDouble(objTransEntity.AmountOfTransaction) * objTransRequest.Surcharge / 100, 2);
                        }
                        objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.SurchargeAmount);

                        // NonTaxableAmount records the amount without tax. The non-taxable amount
                        // and the cashback are then added to the running total: 103.00 plus 5.00
                        // non-taxable and 20.00 cashback gives 128.00.
                        objTransEntity.NonTaxableAmount = objTransRequest.TransAmtWithoutTax;
                        objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransRequest.TransAmtWithoutTax + objTransRequest.CashbackAmount);
                        // While the prefix is still set, the surcharge is computed again from the
                        // running total just built, and the following line adds that value to the
                        // total.
                        if (!string.IsNullOrEmpty(objTransEntity.SurchargePrefix))
                        {
                            objTransEntity.SurchargeAmount = Math.Round(Convert.ToDouble(objTransEntity.AmountOfTransaction) * objTransRequest.Surcharge / 100, 2);
                        }
                        objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.SurchargeAmount);
                        objTransEntity.NonTaxableAmount = objTransRequest.TransAmtWithoutTax;

                        // Track2 data overrides the card number and expiry. The data is split on
                        // ParadigmStaticValue.split_equals, the part before the separator is
                        // trimmed into the PAN, and the first four characters after it become the
                        // expiry. Data without the separator, or with fewer than four characters
                        // after it, throws and ends the fill.
                        if (!string.IsNullOrEmpty(objTransRequest.Track2Data))
                        {
                            string[] arrTrack2Data = objTransRequest.Track2Data.Split(ParadigmStaticValue.split_equals);
                            objTransEntity.PrimaryAccountNumber = Convert.ToString(arrTrack2Data[0]).Trim();
                            objTransEntity.CardExpirationDate = Convert.ToString(arrTrack2Data[1]).Substring(0, 4);

                        }
                        // An encrypted PIN in the request always wins. A debit card without one
                        // gets DefaultEncryptedPIN, which is written to both the entity and the
                        // caller's request object, so the caller sees the changed request after
                        // the method returns. The test for "debit" is case-insensitive.
                        if (!string.IsNullOrEmpty(objTransRequest.EncryptedPIN))
                        {
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                        }
                        else if (objTransRequest.CardType.ToLower() == "debit")
                        {
                            objTransEntity.EncryptedPinData = ParadigmStaticValue.DefaultEncryptedPIN;
                            objTransRequest.EncryptedPIN = ParadigmStaticValue.DefaultEncryptedPIN;
                        }

                        // SMID is copied only when it is supplied. The debit sale, completion,
                        // cashback and refund cases set it again in the switch.
                        if (!string.IsNullOrEmpty(objTransRequest.SMID))
                        {
                            objTransEntity.SMID = objTransRequest.SMID;
                        }


                        //start for ElvibexEmv
                        if (!string.IsNullOrEmpty(objTransEntity.ICCData))
                        {
                            // ICCData is read as a hex TLV string. Splitting on the lowercase tag
                            // "5f34" puts the text after the first match into element 1. The first
                            // two characters of that text are the length byte, so Substring(2, 2)
                            // takes the one-byte value. For "...5f340101..." the sequence number
                            // is "01", padded to four characters with ParadigmStaticValue.Zero. An
                            // uppercase tag is not matched, so the sequence number is empty.
                            string[] splitICCData = Regex.Split(objTransEntity.ICCData, "5f34");
                            if (splitICCData.Length > 1)
                            {
                                string cardSeqNumber = splitICCData[1].Substring(2, 2);
                                objTransEntity.CardSequenceNumber = cardSeqNumber.PadLeft(4, ParadigmStaticValue.Zero);
                            }
                            else
                                objTransEntity.CardSequenceNumber = "";

                            // The currency code follows the same pattern with tag "5f2a", but
                            // takes the two-byte value after the length byte: "...5f2a020978..."
                            // gives "0978". Too little text after the tag makes Substring throw.
                            string[] splitIccForTxnCurrencyCode = Regex.Split(objTransEntity.ICCData, "5f2a");
                            if (splitIccForTxnCurrencyCode.Length > 1)
                            {
                                objTransEntity.TransactionCurrencyCode = splitIccForTxnCurrencyCode[1].Substring(2, 4);
                            }
                            else
                            {
                                objTransEntity.TransactionCurrencyCode = "";
                            }
                        }

                        //End for ElvibexEmv

                        if (!string.IsNullOrEmpty(objTransRequest.ActualCardType))
                        {
                            // ActualCardType from the request is kept only when it is non-empty.
                            // The restaurant completion with value 1 takes it from the stored sale
                            // instead.
                            objTransEntity.ActualCardType = objTransRequest.ActualCardType;
                        }
                        // Common settings

                        string mrName = "PAR*" + objTelnoTorInfo.MerchantName;
                        // The length test uses the name with the "PAR*" prefix, but the stored
                        // value leaves the prefix out. Names of up to 26 characters are kept
                        // whole, and longer ones are cut to their first 21 characters. For
                        // example, a 28-character name gives a 32-character prefixed name and so a
                        // 21-character PFAC_MerchantName.
                        objTransEntity.PFAC_MerchantName = mrName.Length > 30 ? objTelnoTorInfo.MerchantName.Substring(0, 21).ToUpper() : objTelnoTorInfo.MerchantName.ToUpper();
                        // The plain merchant name is cut at 30 characters and the PFAC city at 20,
                        // both uppercased. A null name or city throws.
                        objTransEntity.MerchantName = objTelnoTorInfo.MerchantName.Length > 30 ? objTelnoTorInfo.MerchantName.Substring(0, 30).ToUpper() : objTelnoTorInfo.MerchantName.ToUpper();
                        objTransEntity.PFAC_City = objTelnoTorInfo.MerchantCity.Length > 20 ? objTelnoTorInfo.MerchantCity.Substring(0, 20).ToUpper() : objTelnoTorInfo.MerchantCity.ToUpper();

                        objTransEntity.ZipCode = objTransRequest.ZipCode;
                        // The street address is cut to 25 characters and uppercased.
                        // PFAC_StreetAddress further down uses the same rule on the same address.
                        objTransEntity.StreetAddress = drMerchant.Address.Length > 25 ? drMerchant.Address.Substring(0, 25).ToUpper() : drMerchant.Address.ToUpper();

                        objTransEntity.LevelFlag = objTransRequest.LevelFlag;
                        objTransEntity.TaxAmount = objTransRequest.TaxAmount;
                        objTransEntity.PurchaseIdentifier = objTransRequest.PurchaseIndentifier;
                        objTransEntity.CustomerReferenceIdentifier = objTransRequest.CustomerReferenceIdentifier;
                        objTransEntity.DiscountAmount = objTransRequest.DiscountAmount;
                        objTransEntity.FreightAmount = objTransRequest.FreightAmount;
                        objTransEntity.DutyAmount = objTransRequest.DutyAmount;
                        objTransEntity.DestinationCountryCode = objTransRequest.DestinationCountryCode;
                        // PFAC_State is set only when the TelnoTor state is non-empty; otherwise
                        // it keeps the entity's default.
                        if (!string.IsNullOrEmpty(objTelnoTorInfo.MerchantState)) objTransEntity.PFAC_State = objTelnoTorInfo.MerchantState.ToUpper();
                        // Only the exact country code "USVI" is reported as "USA" in both region
                        // fields. Every other code is just uppercased, so "usvi" becomes "USVI"
                        // rather than "USA".
                        objTransEntity.MerchantRegion = drMerchant.CountryCode == "USVI" ? "USA" : drMerchant.CountryCode.ToUpper();
                        objTransEntity.PFAC_CountryCode = drMerchant.CountryCode == "USVI" ? "USA" : drMerchant.CountryCode.ToUpper();
                        objTransEntity.MerchantEmail = drMerchant.EmailId;
                        // A 20-character UserMerchantID is cut down to 15 characters: characters 3
                        // to 12 and 15 to 19 are kept, which drops the first three and the two at
                        // positions 13 and 14. For example, "ABC1234567890XY98765" gives
                        // "123456789098765". An ID of any other length is used unchanged.
                        if (!string.IsNullOrEmpty(drMerchant.UserMerchantID))
                        {
                            if (drMerchant.UserMerchantID.Length == 20)
                                objTransEntity.SubMerchantId = drMerchant.UserMerchantID.Substring(3, 10)
                            + drMerchant.UserMerchantID.Substring(15, 5);
                            else
                                objTransEntity.SubMerchantId = drMerchant.UserMerchantID;
                        }
                        // The seller ID, SE number and PFAC zip come from the TelnoTor row. Phone
                        // and the card-scheme IDs come from the merchant row.
                        objTransEntity.ElvibexSellerId = objTelnoTorInfo.ELVIBEX_Seller_ID;
                        objTransEntity.MerchantPhone = drMerchant.PhoneNumber;
                        objTransEntity.PFAC_SENumber = objTelnoTorInfo.Merchant_SE_Number;
                        // IsPFACEnabled copies the merchant's IsPFACId flag, and the same flag
                        // decides whether bit 43 data is built just below.
                        objTransEntity.IsPFACEnabled = drMerchant.IsPFACId;
                        objTransEntity.VISAMVV = drMerchant.VISAMVV;
                        objTransEntity.MasterCardAssignedID = drMerchant.MasterCardAssignedID;
                        objTransEntity.PFAC_StreetAddress = drMerchant.Address.Length > 25 ? drMerchant.Address.Substring(0, 25).ToUpper() : drMerchant.Address.ToUpper();
                        objTransEntity.PFAC_ZipCode = objTelnoTorInfo.MerchantZip;

                        // The double negation reduces to: the message is CreditSale, DebitSale,
                        // CreditRefundRequest or DebitrefundRequest. For those messages, a PFAC
                        // merchant gets bit 43 alternate name and location data from GetBit43data.
                        // GetBit43data reads the entity, so this call must stay after every PFAC
                        // field above is filled.
                        if (!(!objMsgType.Equals(MessageType.CreditSale) && !objMsgType.Equals(MessageType.DebitSale) && !objMsgType.Equals(MessageType.CreditRefundRequest)
                             && !objMsgType.Equals(MessageType.DebitrefundRequest)))
                        {
                            if (drMerchant.IsPFACId)
                            {
                                objTransEntity.AltMerchantNameOrLocation = GetBit43data(objTransEntity);
                            }
                        }
                    }

                    // same function to set entities
                    switch (objMsgType)
                    {

                        // Sale and cashback share one case. Only a cashback whose ChipType is
                        // exactly "chip" (case-sensitive) uses the credit reversal-sale processing
                        // code; every other path uses the credit sale code.
                        case MessageType.CreditSale:
                        case MessageType.CreditCashback:
                            if (objTransRequest.ChipType == "chip" && objMsgType == MessageType.CreditCashback)
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditReversalSale;
                            else
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            
                            if (Convert.ToDouble(objTransEntity.AmountOfTransaction) > 0)
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                            else
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();

                            // CashbackAmount is copied only for a cashback message, comparing the
                            // enum names case-insensitively.
                            if (objMsgType.ToString().ToLower().Equals(MessageType.CreditCashback.ToString().ToLower()))
                                objTransEntity.CashbackAmount = objTransRequest.CashbackAmount;

                            // RestSaleCompletion selects the path. Values 1 and 3 both load an
                            // earlier sale with the same system trace and rebuild the message from
                            // it. Any other value, including null, is handled as a plain sale or
                            // cashback.
                            objTransEntity.RestSaleCompletion = objTransRequest.RestSaleCompletion;

                            if (!object.Equals(objTransEntity.RestSaleCompletion, null) && objTransEntity.RestSaleCompletion.Equals(1))
                            {
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                                //Get SaleResponse for Restaurntsale transaction
                                List<TransactionInfo> objSaleTransaction = context.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(x => x.TransactionDateTime).ToList();
                                // The earlier sale is matched on user and on a SystemTrace equal
                                // to the request's UserSystemTrace, newest first, so the latest
                                // row wins when several share that trace. When none is found, only
                                // the acquirer reference, the cleared Track2, ServerId and
                                // TipAmount are set.
                                if (objSaleTransaction.Count > 0)
                                {
                                    TransactionInfo transactionInfoForRestSale = objSaleTransaction.FirstOrDefault();
                                    TransactionResponse objSaleResponse = context.TransactionResponse.Where(p => p.TransactionID.Equals(transactionInfoForRestSale.TransactionID)).FirstOrDefault();
                                    // The stored response's auth code is preferred, with the
                                    // request's AuthCode as the fallback. An empty string is used
                                    // when neither one exists.
                                    if (string.IsNullOrEmpty(objSaleResponse.AuthCode))
                                        objTransEntity.AuthIdentificationResponse = string.IsNullOrEmpty(objTransRequest.AuthCode) ? string.Empty : Convert.ToString(objTransRequest.AuthCode);
                                    else
                                        objTransEntity.AuthIdentificationResponse = Convert.ToString(objSaleResponse.AuthCode);

                                    // The retrieval reference of the earlier sale replaces the one
                                    // built in the common block and also serves as the order
                                    // number.
                                    objTransEntity.RetrievalRefNumber = Convert.ToString(objSaleResponse.RetrievalRefNo);
                                    objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                    // When IsTipEnabled is false the tip is added to the amount;
                                    // otherwise the request amount is used as it is. For example,
                                    // 50.00 with a tip of 8.00 gives 58.00 when tips are not
                                    // enabled and 50.00 when they are.
                                    double amountbeforetip = objTransRequest.IsTipEnabled ? objTransRequest.TransactionAmount
                                                     : objTransRequest.TransactionAmount + objTransRequest.TipAmount;
                                    objTransEntity.AmountOfTransaction = Convert.ToString(amountbeforetip);


                                    // Taxes are set again from the request. Customer, card and
                                    // entry-mode data come from the stored sale, so the completion
                                    // carries the card that was used originally rather than any
                                    // card data in this request.
                                    objTransEntity.MunicipalTax = objTransRequest.MunicipalTax;
                                    objTransEntity.SalesTax = objTransRequest.StateTax;
                                    objTransEntity.ReducedStateTax = objTransRequest.ReducedStateTax;


                                    objTransEntity.FoodTransactionAmount = objTransRequest.FoodTransactionAmount;

                                    objTransEntity.ActualCardType = transactionInfoForRestSale.ActualCardType;
                                    objTransEntity.ServiceTaxAmount = objTransRequest.ServiceTax;
                                    objTransEntity.PosEntryModePinCapability = Convert.ToString(transactionInfoForRestSale.PosEntryPinCapabilityMode);
                                    objTransEntity.PosConditionCode = Convert.ToString(objSaleResponse.POSConditionCosde);
                                    // The stored card number, expiry and chip data are decrypted
                                    // with EncryptManager before use. CardType is then forced to
                                    // Credit, whatever the request said.
                                    objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfoForRestSale.AccountNumber));
                                    objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfoForRestSale.CardExpiryDate));
                                    objTransEntity.FirstName = transactionInfoForRestSale.FirstName;
                                    objTransEntity.LastName = transactionInfoForRestSale.LastName;
                                    objTransEntity.EMailId = transactionInfoForRestSale.EMailId;
                                    objTransEntity.CardType = CardType.Credit;
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);
                                    if (!string.IsNullOrEmpty(objSaleResponse.AVSResponse))
                                        objTransEntity.AdditionalResponseData = Convert.ToString(objSaleResponse.AVSResponse);
                                    // The response code, bit 63, amount and transaction ID of the
                                    // stored response are carried over, with the stored amount
                                    // landing in TotalAuthAmount and the ID in TxnCaptureId.
                                    objTransEntity.ResponseCode = Convert.ToString(objSaleResponse.ResponseCode);
                                    objTransEntity.ReversalBit63 = Convert.ToString(objSaleResponse.Bit63);
                                    objTransEntity.TotalAuthAmount = Convert.ToString(objSaleResponse.AmountOfTransaction);
                                    objTransEntity.TxnCaptureId = objSaleResponse.TransactionID;
                                    // Stored chip data and card entry mode replace the request's
                                    // values only when the stored row has them.
                                    if (!string.IsNullOrEmpty(transactionInfoForRestSale.ICCData))
                                    {
                                        objTransEntity.ICCData = EncryptManager.Decrypt(Convert.ToString(transactionInfoForRestSale.ICCData));
                                    }
                                    if (!string.IsNullOrEmpty(transactionInfoForRestSale.CardEntryMode))
                                    {
                                        objTransEntity.ChipType = transactionInfoForRestSale.CardEntryMode;
                                    }

                                }

                                // Track2 is cleared even when no earlier sale was found. ServerId
                                // and TipAmount always come from the request.
                                objTransEntity.Track2Data = string.Empty;
                                objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                                objTransEntity.TipAmount = objTransRequest.TipAmount;
                            }
                            else if (!object.Equals(objTransEntity.RestSaleCompletion, null) && objTransEntity.RestSaleCompletion.Equals(3))
                            {
                                // Value 3 narrows the lookup to the latest row of type CreditSale
                                // for the same user and trace.
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                                //Get SaleResponse for Restaurntsale transaction
                                var objSaleTransaction = context.TransactionInfo.Where(p => p.UserId.Equals(userId)
                                && p.SystemTrace.Equals(objTransEntity.UserSystemTrace)
                                && p.TransactionType.Equals(MessageType.CreditSale.ToString())).OrderByDescending(p => p.TransactionDateTime);
                                if (objSaleTransaction != null)
                                {
                                    // The earlier sale and its response are read here, and the
                                    // auth code, retrieval reference and order number follow the
                                    // same rules as for value 1.
                                    TransactionInfo transactionInfoFortalrivik = objSaleTransaction.FirstOrDefault();
                                    TransactionResponse objSaleResponse = context.TransactionResponse.Where(p => p.TransactionID.Equals(transactionInfoFortalrivik.TransactionID)).FirstOrDefault();
                                    if (string.IsNullOrEmpty(objSaleResponse.AuthCode))
                                        objTransEntity.AuthIdentificationResponse = string.IsNullOrEmpty(objTransRequest.AuthCode) ? string.Empty : Convert.ToString(objTransRequest.AuthCode);
                                    else
                                    {
                                        objTransEntity.AuthIdentificationResponse = Convert.ToString(objSaleResponse.AuthCode);
                                    }
                                    objTransEntity.RetrievalRefNumber = Convert.ToString(objSaleResponse.RetrievalRefNo);
                                    objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                    // Each tax is recomputed with CalculateTaxes on the new
                                    // request amount, using the merchant's sale or municipal rate
                                    // or the stored service tax percent. This happens only when
                                    // the stored sale had a positive amount for that tax;
                                    // otherwise the tax is 0.
                                    objTransEntity.SalesTax = transactionInfoFortalrivik.SalesTax == null || transactionInfoFortalrivik.SalesTax <= 0 ? 0 : CalculateTaxes(objTransRequest.TransactionAmount, dtMerchant.FirstOrDefault().SaleTax);
                                    objTransEntity.MunicipalTax = transactionInfoFortalrivik.MuncipalTax == null || transactionInfoFortalrivik.MuncipalTax <= 0 ? 0 : CalculateTaxes(objTransRequest.TransactionAmount, dtMerchant.FirstOrDefault().MunicipalTaxs);
                                    objTransEntity.ServiceTaxAmount = transactionInfoFortalrivik.ServiceTax == null || transactionInfoFortalrivik.ServiceTax <= 0 ? 0 : CalculateTaxes(objTransRequest.TransactionAmount, Convert.ToDouble(transactionInfoFortalrivik.ServiceTaxPercent));
                                    objTransEntity.ServiceTaxPercent = transactionInfoFortalrivik.ServiceTaxPercent;
                                    objTransEntity.FirstName = transactionInfoFortalrivik.FirstName;
                                    objTransEntity.LastName = transactionInfoFortalrivik.LastName;
                                    objTransEntity.EMailId = transactionInfoFortalrivik.EMailId;
                                    // The amount sent is the request amount plus the three
                                    // recomputed taxes. For example, if CalculateTaxes returned
                                    // 7.00, 1.00 and 0 on 100.00, AmountOfTransaction becomes
                                    // "108", while RequestTransactionAmount stays 100.
                                    double bit4serviceTax = objTransRequest.TransactionAmount + objTransEntity.SalesTax + objTransEntity.MunicipalTax + objTransEntity.ServiceTaxAmount;
                                    objTransEntity.AmountOfTransaction = Convert.ToString(bit4serviceTax);
                                    objTransEntity.PosEntryModePinCapability = Convert.ToString(transactionInfoFortalrivik.PosEntryPinCapabilityMode);
                                    objTransEntity.PosConditionCode = Convert.ToString(objSaleResponse.POSConditionCosde);
                                    objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfoFortalrivik.AccountNumber));
                                    objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfoFortalrivik.CardExpiryDate));
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);
                                    if (!string.IsNullOrEmpty(objSaleResponse.AVSResponse))
                                        objTransEntity.AdditionalResponseData = Convert.ToString(objSaleResponse.AVSResponse);
                                    objTransEntity.ResponseCode = Convert.ToString(objSaleResponse.ResponseCode);
                                    objTransEntity.ReversalBit63 = Convert.ToString(objSaleResponse.Bit63);
                                    objTransEntity.TotalAuthAmount = Convert.ToString(objSaleResponse.AmountOfTransaction);

                                }

                                objTransEntity.Track2Data = string.Empty;
                                objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);

                            } //R Case for RestaurnatSale
                            else
                            {
                                // A plain sale or cashback uses AcuireReferenceIDZero and passes
                                // on the request's server id.
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                                objTransEntity.ServerId = Convert.ToString(objTransRequest.ServerId);
                            }
                            break;

                        case MessageType.CreditReversalRequest:
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            // Credit reversals start with the credit sale processing code. They
                            // load the latest transaction of any type with the request's
                            // UserSystemTrace.
                            var objTransaction = context.TransactionInfo.Where(p => p.UserId == userId
                            && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime);
                            if (objTransaction != null && objTransaction.Count() > 0)
                            {
                                TransactionInfo transactionInfo = objTransaction.FirstOrDefault();
                                TransactionResponse objResponse = context.TransactionResponse.Where(p => p.TransactionID == transactionInfo.TransactionID).FirstOrDefault();

                                // SetEntitiesForReversalRefund copies data from the original row
                                // and response and returns the entity that is used from here on.
                                // Fields set after this call override anything it set.
                                objTransEntity = SetEntitiesForReversalRefund(objTransEntity, transactionInfo, objResponse);
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                                // The original transaction's retrieval reference is used as both
                                // the RRN and the order number.
                                objTransEntity.RetrievalRefNumber = Convert.ToString(objResponse.RetrievalRefNo);
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                // A positive request amount is treated as a partial amount: the
                                // request amount is sent, and if the original response amount is
                                // larger the processing code switches to credit refund. For an
                                // original of 100.00 and a request of 40.00, the message carries
                                // 40 with the refund code. A zero or negative request amount sends
                                // the full original response amount instead.
                                if (objTransRequest.TransactionAmount > 0)
                                {
                                    if (objResponse.AmountOfTransaction > objTransRequest.TransactionAmount)
                                        objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditRefund;

                                    objTransEntity.AmountOfTransaction = Convert.ToString(objTransRequest.TransactionAmount);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(objTransRequest.TransactionAmount));
                                }
                                else
                                {
                                    objTransEntity.AmountOfTransaction = Convert.ToString(objResponse.AmountOfTransaction);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfo.TransactionAmount));
                                }
                                objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfo.MuncipalTax);
                                objTransEntity.SalesTax = Convert.ToDouble(transactionInfo.SalesTax);
                                objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfo.ServiceTax);
                                objTransEntity.NonTaxableAmount = Convert.ToDouble(transactionInfo.NonTaxableTransAmount);
                                objTransEntity.CashbackAmount = Convert.ToDouble(transactionInfo.AdditionalAmount);
                                objTransEntity.SurchargeAmount = transactionInfo.SurchargeAmount;
                                // Track2 is cleared. The card number and expiry are decrypted from
                                // the stored row only when the row has them.
                                objTransEntity.Track2Data = string.Empty; 
                                if (!string.IsNullOrEmpty(transactionInfo.AccountNumber))
                                {
                                    objTransEntity.PrimaryAccountNumber = EncryptManager.Decrypt(Convert.ToString(transactionInfo.AccountNumber));
                                }
                                if (!string.IsNullOrEmpty(transactionInfo.CardExpiryDate))
                                {
                                    objTransEntity.CardExpirationDate = EncryptManager.Decrypt(Convert.ToString(transactionInfo.CardExpiryDate));
                                }
                                // The card type is taken from the stored PaymentMode, compared
                                // case-insensitively with the enum names. A null PaymentMode
                                // throws here.
                                if (transactionInfo.PaymentMode.ToLower().Equals(CardType.Credit.ToString().ToLower())) objTransEntity.CardType = CardType.Credit;
                                else if (transactionInfo.PaymentMode.ToLower().Equals(CardType.Debit.ToString().ToLower())) objTransEntity.CardType = CardType.Credit;
                                else if (transactionInfo.PaymentMode.ToLower().Equals(CardType.EBT.ToString().ToLower())) objTransEntity.CardType = CardType.EBT;

                            }
                            // When IsOnlineVoidReversal equals the string "1", the message ends
                            // with the credit refund code and AcuireReferenceIDtwo. This applies
                            // whether or not an original row was found.
                            if (objTransEntity.IsOnlineVoidReversal.Equals("1"))
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditRefund;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                            }
                            break;

                        // Credit refunds default to the credit refund code and
                        // AcuireReferenceIDtwo. A positive UserSystemTrace means a refund against
                        // an earlier sale. Zero or less means a standalone refund, whose taxes are
                        // calculated in the else branch.
                        case MessageType.CreditRefundRequest:
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditRefund;

                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                            if (objTransEntity.UserSystemTrace > 0)
                            {
                                // Only the latest CreditSale or CreditCashback row with that trace
                                // qualifies. When there is none, the entity keeps the values from
                                // the common block.
                                var objRefundTransaction = context.TransactionInfo.Where(p => p.UserId == userId
                                && p.SystemTrace == objTransEntity.UserSystemTrace && (p.TransactionType.Equals(MessageType.CreditSale.ToString())
                                || p.TransactionType.Equals(MessageType.CreditCashback.ToString()))).OrderByDescending(p => p.TransactionDateTime);
                                if (objRefundTransaction != null && objRefundTransaction.Count() > 0)
                                {
                                    TransactionInfo transactionInfoforrefund = objRefundTransaction.FirstOrDefault();

                                    TransactionResponse objResponse = context.TransactionResponse.Where(p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                    // The amount, customer details, tax percentages and amounts,
                                    // cashback, surcharge and server id all come from the original
                                    // sale, so a linked refund repeats the sale's figures instead
                                    // of the request's.
                                    objTransEntity.AmountOfTransaction = Convert.ToString(objResponse.AmountOfTransaction);
                                    objTransEntity.FirstName = transactionInfoforrefund.FirstName;
                                    objTransEntity.LastName = transactionInfoforrefund.LastName;
                                    objTransEntity.EMailId = transactionInfoforrefund.EMailId;
                                    objTransEntity.StateTaxPercent = Convert.ToDecimal(transactionInfoforrefund.StateTaxPercent);
                                    objTransEntity.MunicipalTaxPercent = Convert.ToDecimal(transactionInfoforrefund.MunicipalTaxPercent);
                                    objTransEntity.ServiceTaxPercent = transactionInfoforrefund.ServiceTaxPercent;
                                    objTransEntity.NonTaxableAmount = Convert.ToDouble(transactionInfoforrefund.NonTaxableTransAmount);
                                    objTransEntity.CashbackAmount = transactionInfoforrefund.AdditionalAmount;
                                    objTransEntity.MunicipalTax = Convert.ToDouble(transactionInfoforrefund.MuncipalTax);
                                    objTransEntity.SalesTax = Convert.ToDouble(transactionInfoforrefund.SalesTax);
                                    objTransEntity.ServiceTaxAmount = Convert.ToDouble(transactionInfoforrefund.ServiceTax);
                                    objTransEntity.RequestTransactionAmount = Convert.ToString(Convert.ToDecimal(transactionInfoforrefund.TransactionAmount));
                                    // SystemTrace becomes the referenced trace as plain text,
                                    // without the six-character padding applied in the common
                                    // block: 42 is sent as "42".
                                    objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString();
                                    objTransEntity.NonTaxableAmount = Convert.ToDouble(transactionInfoforrefund.NonTaxableTransAmount);
                                    objTransEntity.SurchargeAmount = transactionInfoforrefund.SurchargeAmount;
                                    objTransEntity.ServerId = transactionInfoforrefund.ServerId;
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
                                double taxesfororplo = 0;
                                decimal StateTaxPercentage = 0.00M;
                                double SalestaxAmount = 0;
                                decimal MunicipalTaxPercentage = 0.00M;
                                double municipalamount = 0;
                                decimal ServiceTaxPecentage = 0.00M;
                                double serviceAmount = 0;
                                // With ManualTaxType "A", StateTax and MunicipalTax are amounts
                                // and their percentage is derived from them; any other type treats
                                // them as rates for CalculateTaxes. For example, 200.00 with
                                // StateTax 10.00 under "A" gives a sales tax of 10.00 and a
                                // percentage of 5. A zero tax leaves both values at 0. Under "A"
                                // with a zero amount, the division gives infinity and the decimal
                                // conversion throws.
                                if (objTransRequest.StateTax > 0)
                                {
                                    if (objTransRequest.ManualTaxType.Equals("A"))
                                    {
                                        SalestaxAmount = objTransRequest.StateTax;
                                        StateTaxPercentage = Convert.ToDecimal(((objTransRequest.StateTax) * 100) / objTransRequest.TransactionAmount);
                                    }
                                    else
                                    {
                                        SalestaxAmount = CalculateTaxes(objTransRequest.TransactionAmount, objTransRequest.StateTax);
                                        StateTaxPercentage = Convert.ToDecimal(objTransRequest.StateTax);
                                    }
                                }
                               
                                if (objTransRequest.MunicipalTax > 0)
                                {
                                    if (objTransRequest.ManualTaxType.Equals("A"))
                                    {
                                        municipalamount = objTransRequest.MunicipalTax;
                                        MunicipalTaxPercentage = Convert.ToDecimal(((objTransRequest.MunicipalTax) * 100) / objTransRequest.TransactionAmount);
                                    }
                                    else
                                    {
                                        municipalamount = CalculateTaxes(objTransRequest.TransactionAmount, objTransRequest.MunicipalTax);
                                        MunicipalTaxPercentage = Convert.ToDecimal(objTransRequest.MunicipalTax);
                                    }
                                }
                                // Service tax applies only when the merchant has it enabled. The
                                // request's rate is used when it is positive and AllowServiceTax
                                // is set; otherwise the merchant's default rate is used.
                                if (dtMerchant.FirstOrDefault().IsServiceTax)
                                {
                                    if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
                                    {
                                        serviceAmount = CalculateTaxes(objTransRequest.TransactionAmount, objTransRequest.ServiceTax);
                                        ServiceTaxPecentage = Convert.ToDecimal(objTransRequest.ServiceTax);
                                    }
                                    else
                                    {
                                        serviceAmount = CalculateTaxes(objTransRequest.TransactionAmount, dtMerchant.FirstOrDefault().ServiceTax);
                                        ServiceTaxPecentage = Convert.ToDecimal(dtMerchant.FirstOrDefault().ServiceTax);
                                    }
                                }
                                objTransEntity.StateTaxPercent = StateTaxPercentage;
                                objTransEntity.MunicipalTaxPercent = MunicipalTaxPercentage;
                                objTransEntity.ServiceTaxPercent = ServiceTaxPecentage;
                                 objTransEntity.MunicipalTax = municipalamount;
                                objTransEntity.SalesTax = SalestaxAmount;
                                objTransEntity.ServiceTaxAmount = serviceAmount;
                                // The total is the request amount plus the three taxes, plus a
                                // surcharge percentage of that total when the prefix survived. For
                                // example, 200 + 10 + 0 + 0 = 210, and Surcharge 2 adds 4.20 for
                                // 214.2. RequestTransactionAmount stays at 200.
                                taxesfororplo = SalestaxAmount + municipalamount + serviceAmount + objTransRequest.TransactionAmount;
                                objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(taxesfororplo));
                                if (!string.IsNullOrEmpty(objTransEntity.SurchargePrefix))
                                {
                                    objTransEntity.SurchargeAmount = Math.Round(Convert.ToDouble(objTransEntity.AmountOfTransaction) * objTransRequest.Surcharge / 100, 2);
                                }
                                objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.SurchargeAmount);
                                objTransEntity.RequestTransactionAmount = Convert.ToString(objTransRequest.TransactionAmount);
                            } // end
                            break;

                        // Referral sales are capture-only and use the auth code from the request.
                        // The tax base is the AmountOfTransaction left by the common block, and an
                        // empty value counts as 0.
                        case MessageType.ReferralSale:
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCaptureOnly;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                            objTransEntity.AuthIdentificationResponse = objTransRequest.AuthCode;

                            double amount = string.IsNullOrEmpty(objTransEntity.AmountOfTransaction) ? 0 : Convert.ToDouble(objTransEntity.AmountOfTransaction);
                            // Taxes are recalculated only when the merchant has taxes enabled and
                            // AllowLotoGeneration survived the common block. Otherwise SalesTax
                            // and MunicipalTax keep the request values copied earlier, and those
                            // are still added to the amount at the end of this case. A positive
                            // request tax is an amount under ManualTaxType "A" and a rate
                            // otherwise. A zero request tax falls back to the merchant's default
                            // rate.
                            if (dtMerchant.FirstOrDefault().IsTaxesEnables && objTransEntity.AllowLotoGeneration)
                            {

                                if (objTransRequest.StateTax > 0)
                                {
                                    if (objTransRequest.ManualTaxType.Equals("A"))
                                    {
                                        objTransEntity.SalesTax = objTransRequest.StateTax;
                                    }
                                    else
                                    {
                                        objTransEntity.SalesTax = CalculateTaxes(amount, objTransRequest.StateTax);
                                    }
                                }
                                else
                                {
                                    objTransEntity.SalesTax = CalculateTaxes(amount, dtMerchant.FirstOrDefault().SaleTax);
                                }
                                if (objTransRequest.MunicipalTax > 0)
                                {
                                    if (objTransRequest.ManualTaxType.Equals("A"))
                                    {
                                        objTransEntity.MunicipalTax = objTransRequest.MunicipalTax;
                                    }
                                    else
                                    {
                                        objTransEntity.MunicipalTax = CalculateTaxes(amount, objTransRequest.MunicipalTax);
                                    }
                                }
                                else
                                {
                                    objTransEntity.MunicipalTax = CalculateTaxes(amount, dtMerchant.FirstOrDefault().MunicipalTaxs);
                                }
                            }
                            // Service tax uses the same rule as the standalone refund: the request
                            // rate when it is positive and allowed, otherwise the merchant rate,
                            // and 0 when the merchant has service tax off.
                            double serviceTaxAmount = 0;
                            decimal serviceTaxPercentage = 0.000M;
                            if (dtMerchant.FirstOrDefault().IsServiceTax)
                            {
                                if (objTransRequest.ServiceTax > 0 && objTransRequest.AllowServiceTax)
                                {
                                    serviceTaxAmount = CalculateTaxes(amount, objTransRequest.ServiceTax);
                                    serviceTaxPercentage = Convert.ToDecimal(objTransRequest.ServiceTax);
                                }
                                else
                                {
                                    serviceTaxAmount = CalculateTaxes(amount, dtMerchant.FirstOrDefault().ServiceTax);
                                    serviceTaxPercentage = Convert.ToDecimal(dtMerchant.FirstOrDefault().ServiceTax);
                                }

                            }
                            objTransEntity.ServiceTaxAmount = serviceTaxAmount;
                            objTransEntity.ServiceTaxPercent = serviceTaxPercentage;
                            // The amount grows by the three taxes: a base of 100 with sales tax 7,
                            // municipal tax 1 and service tax 0 gives "108".
                            objTransEntity.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objTransEntity.AmountOfTransaction) + objTransEntity.SalesTax + objTransEntity.MunicipalTax + objTransEntity.ServiceTaxAmount);

                            // Track2 on the entity, when set, is parsed with the same separator
                            // rule as the common block and then cleared, so only the PAN and
                            // expiry go out.
                            if (!string.IsNullOrEmpty(objTransEntity.Track2Data))
                            {
                                string[] arrTrack2Data = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals);
                                objTransEntity.PrimaryAccountNumber = Convert.ToString(arrTrack2Data[0]).Trim();
                                objTransEntity.CardExpirationDate = Convert.ToString(arrTrack2Data[1]).Substring(0, 4);
                            }
                            objTransEntity.Track2Data = string.Empty;
                            break;

                        // Debit sales use the credit sale processing code with the PIN block
                        // cleared, AcuireReferenceIDZero and the request's SMID.
                        case MessageType.DebitSale:
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                            objTransEntity.EncryptedPinData = string.Empty;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                            objTransEntity.SMID = objTransRequest.SMID;
                            if (!string.IsNullOrEmpty(objTransRequest.ChipType))
                            {
                                objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossDataForEMV;
                            }

                            objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;
                            break;

                        // A debit sale completion uses the credit reversal-sale processing code,
                        // AcuireReferenceIDOne, an empty PIN block, the default POS data and the
                        // auth code from the request.
                        case MessageType.DebitSaleCompletion:

                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditReversalSale;
                            objTransEntity.EncryptedPinData = string.Empty;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            objTransEntity.SMID = objTransRequest.SMID;
                            objTransEntity.AdditionalPosData = ParadigmStaticValue.AdditionalPossData;
                            objTransEntity.AuthIdentificationResponse = objTransRequest.AuthCode;
                            break;

                        // A debit cashback carries the cashback twice, as the text
                        // AdditionalAmount and as the numeric CashbackAmount. It also takes the
                        // request's encrypted PIN and SMID.
                        case MessageType.DebitCashBack:
                            objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitCashBack;
                            objTransEntity.AdditionalAmount = Convert.ToString(objTransRequest.CashbackAmount);
                            objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                            objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                            objTransEntity.SMID = objTransRequest.SMID;
                            objTransEntity.CashbackAmount = objTransRequest.CashbackAmount;
                            break;

                        // The debit reversal reuses the query variable declared in the credit
                        // reversal case. It loads the latest row with the trace and copies it
                        // through SetEntitiesForReversalRefund.
                        case MessageType.DebitReversalRequest:
                            objTransaction = context.TransactionInfo.Where(p => p.UserId == userId
                            && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime);
                            if (objTransaction != null && objTransaction.Count() > 0)
                            {
                                TransactionInfo transactiondebitReversal = objTransaction.FirstOrDefault();
                                TransactionResponse objResponse = context.TransactionResponse.Where(p => p.TransactionID == transactiondebitReversal.TransactionID).FirstOrDefault();

                                objTransEntity = SetEntitiesForReversalRefund(objTransEntity, transactiondebitReversal, objResponse);
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                                // A new retrieval reference is built from the stored counter, the
                                // trace and the current TerminalId. The amount sent is the full
                                // original response amount, with no partial-amount branch.
                                objTransEntity.RetrievalRefNumber = SetRetrievalRefNumber(retrievalRef, objTransEntity.SystemTrace, objTransEntity.TerminalId);
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitSale;
                                objTransEntity.AmountOfTransaction = Convert.ToString(objResponse.AmountOfTransaction);
                                objTransEntity.RequestTransactionAmount = Convert.ToString(objResponse.AmountOfTransaction);
                                // Bit 48 is replaced with reversal-reason data, the auth and
                                // response codes are cleared, and the default PIN and SMID values
                                // for reversals are used.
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
                            // Track2 is cleared even when no original row was found.
                            objTransEntity.Track2Data = string.Empty;
                            break;

                        // Debit refunds load the latest row with the trace, apply the debit refund
                        // code and AcuireReferenceIDOne, and take the PIN and SMID from the
                        // request.
                        case MessageType.DebitrefundRequest:
                            objTransaction = context.TransactionInfo.Where(p => p.UserId == userId
                            && p.SystemTrace == objTransEntity.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime);
                            if (objTransaction != null && objTransaction.Count() > 0)
                            {
                                TransactionInfo transactiondebitReversal = objTransaction.FirstOrDefault();
                                TransactionResponse objResponse = context.TransactionResponse.Where(p => p.TransactionID == transactiondebitReversal.TransactionID).FirstOrDefault();

                                objTransEntity = SetEntitiesForReversalRefund(objTransEntity, transactiondebitReversal, objResponse);
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForDebitRefund;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.EncryptedPinData = objTransRequest.EncryptedPIN;
                                objTransEntity.SMID = objTransRequest.SMID;
                            }
                            // When no expiry came from the request, from Track2 or from the stored
                            // row, DefaultCardExpiryDate is used instead.
                            if (string.IsNullOrEmpty(objTransEntity.CardExpirationDate)) objTransEntity.CardExpirationDate = ParadigmStaticValue.DefaultCardExpiryDate;
                            break;

                        // The recurring and installment cases depend on objMcc. When the user has
                        // no active MCC row it is null, and reading MerchantTypeId throws.
                        // Merchant types other than the e-commerce and direct-marketing constants
                        // leave every code as the common block set it.
                        case MessageType.CreditInitialRecurring:

                            // GetCardIssuer receives the whole entity as filled so far, so the
                            // issuer decision sees every card field set above.
                            if (objMcc.MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                CardIssuer _issuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                // For e-commerce, Visa uses the e-commerce condition code, DCI
                                // uses mail or phone order, and MC and Elvibex switch to the
                                // recurring processing and condition codes. Any other issuer keeps
                                // the mail or phone order defaults set just above.
                                switch (_issuer)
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
                            // A direct-marketing merchant gets the DM POS entry mode and reuses
                            // the retrieval reference as the order number. The issuers fall into
                            // two groups: one gets the mail or phone order condition code with the
                            // credit sale code, the other the recurring condition and processing
                            // codes. An issuer in neither group keeps whatever processing code was
                            // set before.
                            if (objMcc.MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                            {
                                CardIssuer _issuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                switch (_issuer)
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
                        // Bill recurring sends the recurring processing and condition codes,
                        // AcuireReferenceIDOne and an empty bit 48 for both merchant types; the
                        // two types differ only in POS entry mode.
                        case MessageType.CreditBillRecurring:
                            if (objMcc.MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                                objTransEntity.FDPrivateUsageData48 = string.Empty;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;

                            }
                            else if (objMcc.MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.FDPrivateUsageData48 = string.Empty;
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeRecurring;
                            }


                            break;



                        // Initial installment for e-commerce keeps the credit sale processing code
                        // for every issuer, and the issuer switch changes only the condition code.
                        // In the initial recurring case, by contrast, two issuers move to the
                        // recurring processing code.
                        case MessageType.CreditInitialInstallment:

                            if (objMcc.MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                CardIssuer _issuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                switch (_issuer)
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
                            // For direct marketing, only the first issuer group sets the condition
                            // and processing codes here. Other issuers keep the values they had
                            // before this case.
                            if (objMcc.MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                            {
                                CardIssuer _issuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.OrderNumber = objTransEntity.RetrievalRefNumber;
                                switch (_issuer)
                                {
                                    case CardIssuer.Visa:
                                    case CardIssuer.DCI:
                                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                        objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForCreditSale;
                                        break;
                                }
                            }
                            break;

                        // Bill installment for e-commerce uses the recurring processing code for
                        // every issuer. The issuer switch picks the condition code, and one issuer
                        // also has bit 48 cleared.
                        case MessageType.CreditBillInstallment:
                            if (objMcc.MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                            {
                                CardIssuer _issuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeMailPhoneOrder;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                                switch (_issuer)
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
                            // For direct marketing, the recurring processing code applies to every
                            // issuer and only the condition code differs by issuer group.
                            // OrderNumber is not set here, unlike in the initial installment case.
                            if (objMcc.MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                            {
                                CardIssuer _issuer = GenericHandler.GetCardIssuer(objTransEntity);
                                objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityDM;
                                objTransEntity.ProcessingCode = ParadigmStaticValue.ProcessingCodeForRecurring;
                                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                                switch (_issuer)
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

                // Reached only when nothing threw, after the using block has already disposed the
                // context.
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed. No end trace is written, and no error
                // reaches the caller.
                ErrorLogging.LogError(ex);
            }
            // The return sits outside the try, so the same statement serves both the success path
            // and the failure path.
            return objTransEntity;
        }
    }
}
