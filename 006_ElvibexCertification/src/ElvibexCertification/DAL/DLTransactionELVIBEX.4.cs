/*
 * Builds the 1420 request message for the Elvibex host in one method, Request_1420, which takes
 * one of two paths depending on the request's processing code. With 004000 the message is filled
 * from the caller's request, including the original data elements the caller supplies. With any
 * other code the request is treated as a reversal: the processing code is forced to 024000, and
 * the card, amount and original-trace data come from the stored TransactionInfo row that matches
 * the user and system trace. Before branching, the method reads the user's merchant category code
 * and a system trace number from the database. Each path then sets default POS data code fields
 * and overrides them for the card entry method. Any exception is logged and rethrown to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Com.Prirevia.Ips.Gcag.Properties;
using System.Web.Configuration;
using System.Security.Cryptography;
using Com.Prirevia.Ips.Gcag;
using ElvibexTalriVik.DAL;
using ElvibexTalriVik.Model;
using ElvibexCertification.Utility;

namespace ElvibexCertification.DAL
{
    public partial class DLTransactionELVIBEX
    {
        #region ELVIBEX Request 1420


        /// <summary>
        /// Message Type 1420
        /// 1420 message contract for Elvibex reversal request
        /// </summary>
        private RequestISOMessage Request_1420(ElvibexRequest objRequestISOMessage)
        {
            object myLock = new object();
            // The message starts empty and is filled field by field. Both return statements hand
            // back this same instance, including the early "Already voided" reply.
            RequestISOMessage isoRequestMessage = new RequestISOMessage();

            List<GetUserDetails_Result> UserDataList;
            // userid is used only for the GetUserDetails call. The LINQ queries read Userid from
            // the request object directly.
            int userid = objRequestISOMessage.Userid;

            try
            {


                // The context lives only for this method. Both return statements sit inside this
                // block, so the context is disposed after the message is built and before the
                // caller receives it.
                using (ElvibexTicketEntities db = new ElvibexTicketEntities())
                {
                    // Only an active user with a linked TelnoTor record matches. The first match
                    // supplies the merchant category code used by both paths.
                    var user = (from u in db.User
                                join eti in db.TelnoTorInfo on u.UserId equals eti.UserID
                                where u.UserId == objRequestISOMessage.Userid && u.IsActive == true
                                select new
                                {
                                    MerchantCategoryCode = eti.ELVIBEXMerchantCategoryCode

                                }).FirstOrDefault();

                    lock (myLock)
                    {
                        // ToList enumerates the GetUserDetails result immediately, so its rows are
                        // in memory before the next queries run on the same context.
                        UserDataList = db.GetUserDetails(userid).ToList();
                    }
                    // Only the first row is used. Its SystemTrace becomes this message's own trace
                    // number on both paths, and this method only reads it.
                    GetUserDetails_Result UserData = UserDataList.FirstOrDefault();

                    string strSystemTrace = string.Empty;

                    int systemtrace = 0;
                    systemtrace = UserData.SystemTrace;
                    // Trace numbers are sent six digits wide, so a stored value above 999999
                    // restarts at 1, not 0. For example, 1000000 becomes 1 and is sent as 000001.
                    if (systemtrace > 999999)
                    {
                        systemtrace = 1;
                    }
                    // PadLeft only widens the string. For example, 42 becomes 000042, and a value
                    // that already has six digits is left unchanged.
                    strSystemTrace = systemtrace.ToString().PadLeft(6, '0');

                    // The message type comes from the request rather than being fixed. It is set
                    // before the branch, so the early "Already voided" reply also carries it.
                    isoRequestMessage.AuthorizationRequestProperties.MessageTypeIdentifier = (Com.Prirevia.Ips.Messageformatter.Constants.MessageTypes)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.MessageTypes), objRequestISOMessage.MessageTypeIdentifier.ToString());
                    string Amount;
                    #region Messend CreditReturn
                    // Only the exact string 004000 takes this credit-return path. Any other value,
                    // including null or a code padded differently, falls through to the reversal
                    // branch below.
                    if (objRequestISOMessage.ProcessingCode == "004000")
                    {
                        Amount = Convert.ToString(string.IsNullOrEmpty(objRequestISOMessage.AmountOfTransaction) ? 0.00 : Math.Round(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) * 100)).PadLeft(12, '0');
                        isoRequestMessage.AuthorizationRequestProperties.PrimaryAccountNumber.Insert(0, objRequestISOMessage.PrimaryAccountNumber.ToString());
                        // The processing code is parsed from the request's own string, which on
                        // this path is always 004000.
                        isoRequestMessage.AuthorizationRequestProperties.ProcessingCode = (Com.Prirevia.Ips.Messageformatter.Constants.ProcessingCodes)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.ProcessingCodes), objRequestISOMessage.ProcessingCode.ToString());
                        isoRequestMessage.AuthorizationRequestProperties.AmountTransaction = Amount;
                        // The trace from the user record identifies this new message. It is not
                        // the trace of the transaction being returned; that one travels in the
                        // original data elements.
                        isoRequestMessage.AuthorizationRequestProperties.SystemTraceAuditNumber = strSystemTrace;
                        // The local time is formatted as two-digit year, month, day, 24-hour hour,
                        // minute and second, giving twelve characters with no separators.
                        isoRequestMessage.AuthorizationRequestProperties.LocalTransactionDateAndTime = DateTime.Now.ToString("yyMMddHHmmss");
                        // On this path the expiry date is passed through exactly as the caller
                        // supplied it. The reversal path instead decrypts the stored expiry.
                        isoRequestMessage.AuthorizationRequestProperties.CardExpirationDate = objRequestISOMessage.CardExpirationDate;
                        // The same fixed numeric code is used here for the merchant country and
                        // below for the transaction currency. The reversal path repeats both
                        // values.
                        isoRequestMessage.AuthorizationRequestProperties.MerchantLocationCountryCode = (Com.Prirevia.Ips.Messageformatter.Constants.CountryCodes)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CountryCodes), "840");
                        // For present-day clocks the UTC tick count has 18 digits, so dropping the
                        // first six characters leaves the last 12 as the retrieval reference
                        // number.
                        isoRequestMessage.AuthorizationRequestProperties.RetrievalReferenceNumber = DateTime.UtcNow.Ticks.ToString().Substring(6);
                        // These lines set a default for every POS data code field. The switch
                        // below overwrites only the fields that its entry method needs, so any
                        // field a case leaves alone keeps the value set here.
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("1");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability), "0");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardCapture = (Com.Prirevia.Ips.Messageformatter.Constants.CardCaptureCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardCaptureCapability), "0");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Com.Prirevia.Ips.Messageformatter.Constants.GetOperatingEnvironment("0");
                        // Every case in the switch replaces this S with 0, so S is sent only when
                        // PosDataCode matches none of the cases.
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("S");
                        // Every case also replaces this default card-present value, with either X
                        // or 1.
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("0");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("1");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Com.Prirevia.Ips.Messageformatter.Constants.GetCardmemberAuthenticationMethod("0");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (Com.Prirevia.Ips.Messageformatter.Constants.CardmemberAuthenticationEntity)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardmemberAuthenticationEntity), "0");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (Com.Prirevia.Ips.Messageformatter.Constants.CardDataOutputCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardDataOutputCapability), "1");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Com.Prirevia.Ips.Messageformatter.Constants.Terminal_Output_Capability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.Terminal_Output_Capability), "1");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.PinCapture = Com.Prirevia.Ips.Messageformatter.Constants.GetPINCaptureCapability("0");


                        #region Pos_Condition CreditReturn
                        // The switch is case-sensitive and has no default branch. A null or
                        // unrecognised PosDataCode matches nothing and leaves the defaults above
                        // in place. On this path PosDataCode is used as the caller sent it; only
                        // the reversal path derives it from card and device type.
                        switch (objRequestISOMessage.PosDataCode)
                        {
                            // Compared with the defaults, this case changes input capability to 5,
                            // cardholder present to 0, card present to X and input mode to 2.
                            // CardAuthentication ends at 0, the same as its default.
                            case "msrctls":

                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability), "0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability), "0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("X");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("2");
                                break;

                            // Same card present value X as msrctls but input mode 5. The
                            // chip-related fields change afterwards only if ICC data is supplied.
                            case "emvctls":

                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("X");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("5");

                                break;
                            // Identical to emvctls except that card present is 1 rather than X.
                            case "EMVCt":

                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("5");

                                break;
                            // Sets the same four fields to the same values as mag_swipe below, so
                            // the two names produce identical POS data on this path.
                            case "mag_swipeCt":

                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("2");

                                break;

                            // Reassigns every default field. Against the defaults, only cardholder
                            // present (0) and card present (1) actually change; input capability
                            // and input mode stay 1.
                            case "Keyed":

                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability), "0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardCapture = (Com.Prirevia.Ips.Messageformatter.Constants.CardCaptureCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardCaptureCapability), "0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Com.Prirevia.Ips.Messageformatter.Constants.GetOperatingEnvironment("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Com.Prirevia.Ips.Messageformatter.Constants.GetCardmemberAuthenticationMethod("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (Com.Prirevia.Ips.Messageformatter.Constants.CardmemberAuthenticationEntity)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardmemberAuthenticationEntity), "0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (Com.Prirevia.Ips.Messageformatter.Constants.CardDataOutputCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardDataOutputCapability), "1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Com.Prirevia.Ips.Messageformatter.Constants.Terminal_Output_Capability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.Terminal_Output_Capability), "1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.PinCapture = Com.Prirevia.Ips.Messageformatter.Constants.GetPINCaptureCapability("0");
                                break;

                            case "mag_swipe":
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("2");

                                break;

                            // Like mag_swipe, except that input mode is 9.
                            case "chip_fallback":

                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("9");

                                break;
                        }
                        // This runs after the switch, so whenever ICC data is supplied these six
                        // chip-related fields override whatever the matched case set, for any
                        // PosDataCode. A Keyed entry with ICC data would still get operating
                        // environment 1 and card data output 3.
                        if (!string.IsNullOrEmpty(objRequestISOMessage.IccRelatedDataStr))
                        {
                            isoRequestMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Com.Prirevia.Ips.Messageformatter.Constants.GetOperatingEnvironment("1");
                            isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability), "1");
                            isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardCapture = (Com.Prirevia.Ips.Messageformatter.Constants.CardCaptureCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardCaptureCapability), "1");
                            isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Com.Prirevia.Ips.Messageformatter.Constants.GetCardmemberAuthenticationMethod("1");
                            isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (Com.Prirevia.Ips.Messageformatter.Constants.CardmemberAuthenticationEntity)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardmemberAuthenticationEntity), "1");
                            isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (Com.Prirevia.Ips.Messageformatter.Constants.CardDataOutputCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardDataOutputCapability), "3");
                        }

                        #endregion

                        // The reason code is the same fixed value on both paths.
                        isoRequestMessage.AuthorizationRequestProperties.MessageReasonCode = (Com.Prirevia.Ips.Messageformatter.Constants.messageReasonCode)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.messageReasonCode), "1400");
                        // The merchant category code comes from the user's TelnoTor record.
                        // Enum.Parse throws if that code is not a defined BusinessCode, and the
                        // catch below logs and rethrows the error.
                        isoRequestMessage.AuthorizationRequestProperties.CardAcceptorBusinessCode = (Com.Prirevia.Ips.Messageformatter.Constants.BusinessCode)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.BusinessCode), user.MerchantCategoryCode.ToString());
                        // On this path the transaction id comes from the caller's acquirer
                        // reference data. The reversal path uses the stored Elvibex transaction id
                        // instead.
                        isoRequestMessage.AuthorizationRequestProperties.TransactionId = objRequestISOMessage.AcquirerReferenceData;
                        // The acquiring institution, terminal id and card acceptor id are passed
                        // through from the request on both paths.
                        isoRequestMessage.AuthorizationRequestProperties.AcquiringInstitutionIdCode = objRequestISOMessage.AcquiringInstitutionIdCode;
                        // The forwarding institution is sent empty on both paths.
                        isoRequestMessage.AuthorizationRequestProperties.ForwardingInstitutionIdCode = "";
                        isoRequestMessage.AuthorizationRequestProperties.CardAcceptorTerminalId = objRequestISOMessage.CardAcceptorTerminalId;
                        isoRequestMessage.AuthorizationRequestProperties.CardAcceptorIdCode = objRequestISOMessage.CardAcceptorIdCode;
                        isoRequestMessage.AuthorizationRequestProperties.TransactionCurrencyCode = (Com.Prirevia.Ips.Messageformatter.Constants.CurrencyCodes)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CurrencyCodes), "840");
                        // The original data elements are copied straight from the request, so the
                        // request's OriginalDataElements object must be present, because each of
                        // its fields is read here.
                        isoRequestMessage.AuthorizationRequestProperties.OriginalDataElements.MessageTypeIdentifier = objRequestISOMessage.OriginalDataElements.MessageTypeIdentifier;
                        isoRequestMessage.AuthorizationRequestProperties.OriginalDataElements.SystemTraceAauditNumber = objRequestISOMessage.OriginalDataElements.SystemTraceAauditNumber;
                        // Nothing on this path looks these values up in TransactionInfo. The
                        // original date, time and acquiring institution are whatever the caller
                        // sent.
                        isoRequestMessage.AuthorizationRequestProperties.OriginalDataElements.DateAndTimeLocalTransaction = objRequestISOMessage.OriginalDataElements.DateAndTimeLocalTransaction;
                        isoRequestMessage.AuthorizationRequestProperties.OriginalDataElements.AcquiringInstitutionIdCode = objRequestISOMessage.OriginalDataElements.AcquiringInstitutionIdCode;
                    }
                    #endregion

                    #region ElvibexReversal
                    else
                    {

                        // PosDataCode is derived here, before the switch below reads it, and is
                        // assigned back onto the request object. Comparisons use ToLower, so
                        // values like Chip and Contact also match. A pair that fits none of the
                        // four combinations keeps the PosDataCode that was supplied.
                        if (!string.IsNullOrEmpty(objRequestISOMessage.CardType) && !string.IsNullOrEmpty(objRequestISOMessage.DeviceType))
                        {
                            // For example, CardType Chip with DeviceType Contact gives EMVCt,
                            // which also turns on the chip fields after the switch.
                            if (objRequestISOMessage.CardType.ToLower() == "chip" && objRequestISOMessage.DeviceType.ToLower() == "contact") //CONTACT
                            {
                                objRequestISOMessage.PosDataCode = "EMVCt";
                            }
                            else if (objRequestISOMessage.CardType.ToLower() == "emvctls" && objRequestISOMessage.DeviceType.ToLower() == "contactless")
                            {
                                objRequestISOMessage.PosDataCode = "emvctls";
                            }
                            else if (objRequestISOMessage.CardType.ToLower() == "mag_swipe" && objRequestISOMessage.DeviceType.ToLower() == "contact") //CONTACT
                            {
                                objRequestISOMessage.PosDataCode = "mag_swipeCt";
                            }
                            else if (objRequestISOMessage.CardType.ToLower() == "msrctls" && objRequestISOMessage.DeviceType.ToLower() == "contactless")
                            {
                                objRequestISOMessage.PosDataCode = "msrctls";
                            }
                        }
                        else if (!string.IsNullOrEmpty(objRequestISOMessage.CardType))
                        {
                            // When a card type is given without a device type, only mag_swipe is
                            // recognised. Any other card type keeps the supplied PosDataCode.
                            if (objRequestISOMessage.CardType.ToLower() == "mag_swipe")
                            {
                                objRequestISOMessage.PosDataCode = "mag_swipe";
                            }
                        }
                        else
                        {
                            // With no card type at all, the supplied PosDataCode is used
                            // unchanged.
                            objRequestISOMessage.PosDataCode = objRequestISOMessage.PosDataCode;
                        }

                        // Whatever processing code led here is replaced with 024000 before it is
                        // parsed further down. The caller's value only decides which branch runs.
                        objRequestISOMessage.ProcessingCode = "024000";

                        // When no trace is given, the trace from the request's original data
                        // elements is used to identify which stored transaction to reverse.
                        if (objRequestISOMessage.SystemTraceAuditNumber == null)
                        {
                            objRequestISOMessage.SystemTraceAuditNumber = objRequestISOMessage.OriginalDataElements.SystemTraceAauditNumber;
                        }

                        // Convert.ToInt32 turns a padded string such as 000042 into 42, to match
                        // the integer SystemTrace column. A null value gives 0, and a non-numeric
                        // string throws FormatException, which the catch logs and rethrows.
                        int systemtrac = Convert.ToInt32( objRequestISOMessage.SystemTraceAuditNumber);

                        // Finds the stored transaction by user and trace alone, without filtering
                        // on transaction type. Its account number, expiry, total, date and Elvibex
                        // id fill the reversal message.
                        var TransactionData = (from x in db.TransactionInfo where x.UserId == objRequestISOMessage.Userid && x.SystemTrace == systemtrac
                                               
                                               select new
                                               {
                                                   // Only these six columns are projected, so the query
                                                   // yields an anonymous object rather than a full
                                                   // TransactionInfo entity.
                                                   AccountNumber = x.AccountNumber,
                                                   SystemTrace = x.SystemTrace,
                                                   CardExpirationDate = x.CardExpiryDate,
                                                   Date = x.Date,
                                                   TransactionID = x.ElvibexTranscionId,
                                                   TransactionAmount = x.Total
                                               }).FirstOrDefault();
                        // A second lookup with the same user and trace, restricted to CreditSale
                        // rows, supplies the authorisation code. That code links the sale to any
                        // later reversal or refund rows.
                        var res = (from x in db.TransactionInfo where x.UserId == objRequestISOMessage.Userid && x.SystemTrace == systemtrac && x.TransactionType == "CreditSale" select new { AuthCode = x.AuthCode }).FirstOrDefault();

                        // If the user already has a reversal-request or refund-request row with
                        // the sale's auth code, the method returns at once. Only the message type
                        // and this validation text are set on the message.
                        if (db.TransactionInfo.Where(x => x.UserId == objRequestISOMessage.Userid && x.AuthCode == res.AuthCode && (x.TransactionType == ParadigmStaticValue.CreditReversalRequest || x.TransactionType == ParadigmStaticValue.CreditRefundRequest)).Count() > 0)
                        {
                            isoRequestMessage.AuthorizationRequestProperties.ValidationInformation = "Already voided";
                            return isoRequestMessage;
                        }


                        // The account number and expiry are read from storage through
                        // EncryptManager.Decrypt. They are decrypted only to fill the outgoing
                        // message.
                        string decrypt_accountnumber = EncryptManager.Decrypt(Convert.ToString(TransactionData.AccountNumber));
                        // Uses the same minor-unit scaling as the return path, but applied to the
                        // stored total. A total of 25.5 gives 2550, sent as 000000002550. Unlike
                        // the return path, there is no empty-value check here.
                        string Amounts = Convert.ToString(Math.Round(Convert.ToDouble(TransactionData.TransactionAmount) * 100)).PadLeft(12, '0');
                        // The stored trace is padded to six digits for the original data elements,
                        // so 42 becomes 000042. The message's own trace is the new strSystemTrace.
                        string RefSystemTrace = TransactionData.SystemTrace.ToString().PadLeft(6, '0');

                        isoRequestMessage.AuthorizationRequestProperties.PrimaryAccountNumber.Insert(0, decrypt_accountnumber);
                        // This parses the 024000 assigned above, not the processing code the
                        // caller sent.
                        isoRequestMessage.AuthorizationRequestProperties.ProcessingCode = (Com.Prirevia.Ips.Messageformatter.Constants.ProcessingCodes)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.ProcessingCodes), objRequestISOMessage.ProcessingCode.ToString());
                        isoRequestMessage.AuthorizationRequestProperties.AmountTransaction = Amounts;
                        // Uses the same new trace from the user record as the return path.
                        isoRequestMessage.AuthorizationRequestProperties.SystemTraceAuditNumber = strSystemTrace;
                        // The local date and time record the moment of this reversal. The original
                        // transaction's date goes into the original data elements.
                        isoRequestMessage.AuthorizationRequestProperties.LocalTransactionDateAndTime = DateTime.Now.ToString("yyMMddHHmmss");
                        isoRequestMessage.AuthorizationRequestProperties.CardExpirationDate = EncryptManager.Decrypt(TransactionData.CardExpirationDate);
                        isoRequestMessage.AuthorizationRequestProperties.MerchantLocationCountryCode = (Com.Prirevia.Ips.Messageformatter.Constants.CountryCodes)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CountryCodes), "840");
                        // Uses the same retrieval reference scheme as the return path: the last 12
                        // digits of the current UTC tick count.
                        isoRequestMessage.AuthorizationRequestProperties.RetrievalReferenceNumber = DateTime.UtcNow.Ticks.ToString().Substring(6);
                        // These defaults are identical to the return path's defaults. The switch
                        // below overrides them for each entry method.
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("1");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability), "0");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardCapture = (Com.Prirevia.Ips.Messageformatter.Constants.CardCaptureCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardCaptureCapability), "0");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Com.Prirevia.Ips.Messageformatter.Constants.GetOperatingEnvironment("0");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("S");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("0");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("1");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Com.Prirevia.Ips.Messageformatter.Constants.GetCardmemberAuthenticationMethod("0");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (Com.Prirevia.Ips.Messageformatter.Constants.CardmemberAuthenticationEntity)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardmemberAuthenticationEntity), "0");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (Com.Prirevia.Ips.Messageformatter.Constants.CardDataOutputCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardDataOutputCapability), "1");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Com.Prirevia.Ips.Messageformatter.Constants.Terminal_Output_Capability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.Terminal_Output_Capability), "1");
                        isoRequestMessage.AuthorizationRequestProperties.PosDataCode.PinCapture = Com.Prirevia.Ips.Messageformatter.Constants.GetPINCaptureCapability("0");

                        #region Pos_Condition_ElvibexReversal
                        // This switch has the same cases and values as the return path's switch.
                        // Here, though, PosDataCode may have been derived from card and device
                        // type above.
                        switch (objRequestISOMessage.PosDataCode)
                        {
                            case "msrctls":

                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability), "0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability), "0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("X");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("2");
                                break;

                            case "emvctls":

                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("X");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("5");

                                break;
                            case "EMVCt":

                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("5");

                                break;
                            case "mag_swipeCt":

                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("2");

                                break;

                            case "Keyed":

                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability), "0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardCapture = (Com.Prirevia.Ips.Messageformatter.Constants.CardCaptureCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardCaptureCapability), "0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Com.Prirevia.Ips.Messageformatter.Constants.GetOperatingEnvironment("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Com.Prirevia.Ips.Messageformatter.Constants.GetCardmemberAuthenticationMethod("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (Com.Prirevia.Ips.Messageformatter.Constants.CardmemberAuthenticationEntity)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardmemberAuthenticationEntity), "0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (Com.Prirevia.Ips.Messageformatter.Constants.CardDataOutputCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardDataOutputCapability), "1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Com.Prirevia.Ips.Messageformatter.Constants.Terminal_Output_Capability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.Terminal_Output_Capability), "1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.PinCapture = Com.Prirevia.Ips.Messageformatter.Constants.GetPINCaptureCapability("0");
                                break;

                            case "mag_swipe":
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("2");

                                break;

                            case "chip_fallback":

                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("1");
                                isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("9");

                                break;
                        }
                        // Unlike the return path, which checks whether ICC data is present, this
                        // path sets the chip fields by PosDataCode alone. Only EMVCt and emvctls
                        // get them; chip_fallback does not.
                        if (objRequestISOMessage.PosDataCode == "EMVCt" || objRequestISOMessage.PosDataCode == "emvctls")
                        {
                            isoRequestMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Com.Prirevia.Ips.Messageformatter.Constants.GetOperatingEnvironment("1");
                            isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardholderAuthenticationCapability), "1");
                            isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardCapture = (Com.Prirevia.Ips.Messageformatter.Constants.CardCaptureCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardCaptureCapability), "1");
                            isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Com.Prirevia.Ips.Messageformatter.Constants.GetCardmemberAuthenticationMethod("1");
                            isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (Com.Prirevia.Ips.Messageformatter.Constants.CardmemberAuthenticationEntity)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardmemberAuthenticationEntity), "1");
                            isoRequestMessage.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (Com.Prirevia.Ips.Messageformatter.Constants.CardDataOutputCapability)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CardDataOutputCapability), "3");
                        }

                        #endregion

                        isoRequestMessage.AuthorizationRequestProperties.MessageReasonCode = (Com.Prirevia.Ips.Messageformatter.Constants.messageReasonCode)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.messageReasonCode), "1400");
                        // The merchant category mapping is the same as on the return path, taken
                        // from the user lookup at the top of the method.
                        isoRequestMessage.AuthorizationRequestProperties.CardAcceptorBusinessCode = (Com.Prirevia.Ips.Messageformatter.Constants.BusinessCode)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.BusinessCode), user.MerchantCategoryCode.ToString());
                        // The transaction id is the stored Elvibex id of the transaction being
                        // reversed, not the caller's acquirer reference data.
                        isoRequestMessage.AuthorizationRequestProperties.TransactionId = TransactionData.TransactionID.ToString();
                        isoRequestMessage.AuthorizationRequestProperties.AcquiringInstitutionIdCode = objRequestISOMessage.AcquiringInstitutionIdCode;
                        isoRequestMessage.AuthorizationRequestProperties.ForwardingInstitutionIdCode = "";
                        isoRequestMessage.AuthorizationRequestProperties.CardAcceptorTerminalId = objRequestISOMessage.CardAcceptorTerminalId;
                        isoRequestMessage.AuthorizationRequestProperties.CardAcceptorIdCode = objRequestISOMessage.CardAcceptorIdCode;
                        isoRequestMessage.AuthorizationRequestProperties.TransactionCurrencyCode = (Com.Prirevia.Ips.Messageformatter.Constants.CurrencyCodes)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.CurrencyCodes), "840");
                        // The original message type is fixed at 1100 instead of being taken from
                        // the request. The original trace and date come from the stored row, and
                        // the original acquiring institution is sent empty.
                        isoRequestMessage.AuthorizationRequestProperties.OriginalDataElements.MessageTypeIdentifier = "1100";
                        isoRequestMessage.AuthorizationRequestProperties.OriginalDataElements.SystemTraceAauditNumber = RefSystemTrace;
                        isoRequestMessage.AuthorizationRequestProperties.OriginalDataElements.DateAndTimeLocalTransaction = TransactionData.Date;
                        isoRequestMessage.AuthorizationRequestProperties.OriginalDataElements.AcquiringInstitutionIdCode = "";
                    }
                    #endregion
                    // Both paths reach this return once all fields are set, unless the "Already
                    // voided" check returned earlier.
                    return isoRequestMessage;
                }
            }

            catch (Exception ex)
            {
                // Logs the exception and then its inner exception, which may be null. The bare
                // throw then rethrows the original exception with its stack trace intact for the
                // caller.
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }
        #endregion
    }
}
