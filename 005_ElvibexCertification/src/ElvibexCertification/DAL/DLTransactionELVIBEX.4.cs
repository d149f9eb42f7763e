/*
 * Builds the ISO authorization request object for one terminal request. The request's
 * ProcessingCode picks the path: exactly "004000" builds a sale from the caller's own fields, and
 * any other code builds a void of an earlier sale that is re-read from the TransactionInfo table.
 * One database context serves every lookup: the merchant category code from the user's
 * TelnoTorInfo row, the next system trace number from GetUserDetails and, on the void path, the
 * original transaction row and its sale authorization code. On both paths the POS data code starts
 * from one default set of twelve subfields, then an entry-mode string overrides some of them, then
 * EMV overrides are applied on top. Any exception is logged, with its inner exception, and
 * rethrown to the caller.
 */
using Com.Prirevia.Ips.Gcag.Properties;
using Com.Prirevia.Ips.Messageformatter;
using static Com.Prirevia.Ips.Messageformatter.Constants;
using System.Diagnostics;
using ElvibexRestaurant.DAL;
using ElvibexRestaurant.Model;
using System;
using System.Collections.Generic;
using ElvibexCertification.Utility;
using System.Linq;
using System.Web;

namespace ElvibexCertification.DAL
{
    public partial class DLTransactionELVIBEX
    {
        /// <summary>
        /// Returns a filled RequestISOMessage, or one marked "Already voided" when the sale was
        /// already reversed. In the sale branch the amount string is parsed as a double, multiplied
        /// by 100 and left-padded to 12 characters. For example, "12.5" becomes 1250 and then
        /// "000000001250", and a null or empty amount becomes "000000000000". In both branches the
        /// retrieval reference number is the UTC tick count with its first six digits dropped, so
        /// an 18-digit tick count leaves 12 digits. The local date-time is the server's local clock
        /// formatted as yyMMddHHmmss.
        /// </summary>
        private Com.Prirevia.Ips.Gcag.Properties.RequestISOMessage Request_1420(ElvibexRestaurant.Model.ElvibexRequest objRequestISOMessage)
        {
            // This object is returned on every path that does not throw. On the already-voided
            // path it carries only the message type identifier and ValidationInformation, because
            // that return happens before any other field is set.
            Com.Prirevia.Ips.Gcag.Properties.RequestISOMessage objRequestISO = new Com.Prirevia.Ips.Gcag.Properties.RequestISOMessage();
            // Stays null until the GetUserDetails call inside the lock fills it. Only the first
            // row of the result is ever read.
            List<ElvibexCertification.DAL.GetUserDetails_Result> table = null;
            object batchId = new object();
            // Holds the same value as objRequestISOMessage.Userid. It is passed to GetUserDetails,
            // while the LINQ queries below read the property directly.
            int userId = objRequestISOMessage.Userid;
            try
            {

                // Every query in this method runs on this one context. The context is disposed
                // when the block exits, and this includes the early "Already voided" return, which
                // leaves from inside the block.
                using (ElvibexRestaurant.DAL.ElvibexRestaurantEntities objSqlConnection = new ElvibexRestaurant.DAL.ElvibexRestaurantEntities())
                {
                    // Precondition: the user must be active and joined to an TelnoTorInfo row. Both
                    // branches later read MerchantCategoryCode from this result and parse it into
                    // BusinessCode, so that parse only succeeds when the stored code matches a
                    // BusinessCode member name or value.
                    var MccCode = (from u in objSqlConnection.User
                                   join eti in objSqlConnection.TelnoTorInfo on u.UserId equals eti.UserID
                                   where u.UserId == objRequestISOMessage.Userid && u.IsActive == true
                                   select new
                                   {
                                       // FirstOrDefault yields null when the user is missing,
                                       // inactive or has no TelnoTorInfo row. In that case,
                                       // reading MerchantCategoryCode for the business code throws
                                       // in either branch, and the catch logs and rethrows it. The
                                       // only exception is the already-voided return, which exits
                                       // before that read.
                                       MerchantCategoryCode = eti.ELVIBEXMerchantCategoryCode
                                   }).FirstOrDefault();
                    // Only the GetUserDetails call sits inside this lock. The first row of its
                    // result supplies the trace number that becomes the new message's system trace
                    // audit number on both paths.
                    lock (batchId)
                    {
                        // PROCESS: GET SYSTEM TRACE BY USER ID
                        table = objSqlConnection.GetUserDetails(userId).ToList();
                    }
                    // If GetUserDetails returns no rows, this is null and the SystemTrace read
                    // just below throws. The catch then logs and rethrows that exception.
                    ElvibexCertification.DAL.GetUserDetails_Result obj_db_user_detail = table.FirstOrDefault();
                    int systemtrac = 0;
                    // This is the stored trace for the user, read as it is. This method never
                    // increments it and never writes it back to the database.
                    systemtrac = obj_db_user_detail.SystemTrace;
                    // Keeps the trace within six digits. A stored value of 1000000 or more is
                    // replaced by 1, so 1000000 is sent as "000001". Values from 0 to 999999 pass
                    // through unchanged, so 42 is sent as "000042".
                    if (systemtrac > 999999)
                    {
                        // The wrap restarts at 1, not 0.
                        systemtrac = 1;
                    }
                    // Left-pads with zeros to exactly six characters. The sale branch and the void
                    // branch both use this same new trace. The void branch sends the original
                    // sale's trace separately, in the original data elements.
                    string SystemTrace = systemtrac.ToString().PadLeft(6, '0');
                    // PROCESS: MESAGE HEADER ADD 
                    objRequestISO.AuthorizationRequestProperties.MessageTypeIdentifier = (Com.Prirevia.Ips.Messageformatter.Constants.MessageTypes)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.MessageTypes), objRequestISOMessage.MessageTypeIdentifier.ToString());

                   
                    //START: IF TRAN TYPE=SALE FROM TERMINAL
                    if (objRequestISOMessage.ProcessingCode == "004000")
                    {
                        // PROCESS: CONVERT AMOUNT
                        string AmountOfTransaction = Convert.ToString(string.IsNullOrEmpty(objRequestISOMessage.AmountOfTransaction) ? 0 : Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) * 100).PadLeft(12, '0');

                        // PROCESS: PRIMARY ACCOUNT NUMBER 
                        objRequestISO.AuthorizationRequestProperties.PrimaryAccountNumber.Insert(0, objRequestISOMessage.PrimaryAccountNumber.ToString());

                        // PROCESS: PROCESSING CODE 
                        objRequestISO.AuthorizationRequestProperties.ProcessingCode = (Com.Prirevia.Ips.Messageformatter.Constants.ProcessingCodes)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.ProcessingCodes), objRequestISOMessage.ProcessingCode.ToString());

                        // PROCESS: TRANSACTION AMOUNT 
                        objRequestISO.AuthorizationRequestProperties.AmountTransaction = AmountOfTransaction;

                        // PROCESS: SYSTEM TRACE 
                        objRequestISO.AuthorizationRequestProperties.SystemTraceAuditNumber = SystemTrace;

                        // PROCESS: LOCAL TRANSACTION DATE 
                        objRequestISO.AuthorizationRequestProperties.LocalTransactionDateAndTime = DateTime.Now.ToString("yyMMddHHmmss");

                        // PROCESS: CARD EXPIRATION DATE 
                        objRequestISO.AuthorizationRequestProperties.CardExpirationDate = objRequestISOMessage.CardExpirationDate;

                        // PROCESS: MERCHANT LOCATION COUNTRY CODE 
                        objRequestISO.AuthorizationRequestProperties.MerchantLocationCountryCode = (CountryCodes)Enum.Parse(typeof(CountryCodes), "840");

                        // PROCESS: RETRIEVAL REFERENCE NUMBER 
                        objRequestISO.AuthorizationRequestProperties.RetrievalReferenceNumber = DateTime.UtcNow.Ticks.ToString().Substring(6);

                        // PROCESS: SET DEFAULT POS DATA CODE 
                        // 1. CARD DATA INPUT CAPABILITY 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("1");
                        // 2. CARD CARDHOLDER AUTHENTICATION CAPABILITY
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                        // 3. CARD CAPTURE CAPABILITY 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                        // 4. OPERATING ENVIRONMENT 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("0");
                        // 5. CARDHOLDER PRESENT 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("S");
                        // 6. CARD PRESENT 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("0");
                        // 7. CARD DATA INPUT MODE 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("1");
                        // 8. CAARDMEMBER AUTHENTICATION (IDENTITY) METHOD 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("0");
                        // 9. CARDMEMBER AUTHENTICATION (IDENTITY) ENTITY 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                        // 10. CARD DATA OUTPUT CAPABILITY 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "1");
                        // 11. TERMINAL OUTPUT CAPABILITY 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "1");
                        // 12. PIN CAPTURE 2.10
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.PinCapture = Constants.GetPINCaptureCapability("0");
                        // The default block above has already set all twelve POS subfields. Each
                        // branch here changes only the subfields it lists, and the rest keep their
                        // defaults. The comparison is exact and case-sensitive, so a value such as
                        // "keyed" or an unrecognised string matches nothing and leaves the
                        // defaults in place. Those defaults send cardholder-present "S" and
                        // card-present "0". "Keyed" rewrites all twelve subfields but differs from
                        // the defaults only in cardholder-present "0" and card-present "1".
                        // "mag_swipe" and "mag_swipeCt" produce identical values.
                        if (objRequestISOMessage.PosDataCode == "msrctls")
                        {
                            // PROCESS: NOT APPLICABLE
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                            // 2. CARD CARDHOLDER AUTHENTICATION CAPABILITY
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                            // PROCESS: NOT COVERED 2.33
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                            // PROCESS: NOT COVERED 2.33
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                            // PROCESS: NOT PROVIDED EMV 2.3
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("X");
                            // PROCESS: NOT COVERED 2.33
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("2");
                        }
                        else if (objRequestISOMessage.PosDataCode == "emvctls")
                        {
                            // 1. CARD DATA INPUT CAPABILITY --2.16
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");

                            // 5. CARDHOLDER PRESENT --2.19
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");

                            // 6. CARD PRESENT --2.20
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("X");

                            // 7. CARD DATA INPUT MODE --2.21
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("5");
                        }
                        else if (objRequestISOMessage.PosDataCode == "EMVCt")
                        {
                            // 1. CARD DATA INPUT CAPABILITY --2.16
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");

                            // 5. CARDHOLDER PRESENT --2.19
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");

                            // 6. CARD PRESENT --2.20
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");

                            // 7. CARD DATA INPUT MODE --2.21
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("5");
                        }
                        else if (objRequestISOMessage.PosDataCode == "mag_swipeCt")
                        {
                            // 1. CARD DATA INPUT CAPABILITY --2.16
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");

                            // 5. CARDHOLDER PRESENT --2.19
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");

                            // 6. CARD PRESENT --2.20
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");

                            // 7. CARD DATA INPUT MODE --2.21
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("2");
                        }
                        else if (objRequestISOMessage.PosDataCode == "Keyed")
                        {
                            // PROCESS: KEYED ENTRY
                            // 1. CARD DATA INPUT CAPABILITY
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("1");
                            // 2. CARDHOLDER AUTHENTICATION CAPABILITY
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                            // 3. CARD CAPTURE CAPABILITY
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                            // 4. OPERATING ENVIRONMENT
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("0");
                            // 5. CARDHOLDER PRESENT
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                            // 6. CARD PRESENT
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                            // 7. CARD DATA INPUT MODE
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("1");
                            // 8. CAARDMEMBER IDENTITY(AUTHENTICATION) METHOD
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("0");
                            // 9. CARDMEMBER IDENTITY(AUTHENTICATION) ENTITY
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                            // 10. CARD DATA OUTPUT CAPABILITY
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "1");
                            // 11. TERMINAL OUTPUT CAPABILITY
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "1");
                            // 12. PIN CAPTURE
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.PinCapture = Constants.GetPINCaptureCapability("0");
                        }
                        else if (objRequestISOMessage.PosDataCode == "mag_swipe")
                        {
                            // PROCESS: MAG STRIP
                            // 1. CARD DATA INPUT CAPABILITY
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                            // 5. CARDHOLDER PRESENT
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                            // 6. CARD PRESENT
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                            // 7. CARD DATA INPUT MODE
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("2");
                        }
                        else if (objRequestISOMessage.PosDataCode == "chip_fallback")
                        {
                            // Chip fallback sets the same four subfields as mag_swipe, with card
                            // data input mode "9" instead of "2".
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                            // Cardholder present is "0", the same as every other non-default entry
                            // mode.
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                            // Card present is "1" here, as for contact entry modes. The
                            // contactless modes use "X" instead.
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                            // Card data input mode "9" is the only value that separates chip
                            // fallback from a plain magnetic swipe.
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("9");
                        }

                        // START: IF ICC RELATED DATA IS PRESENT
                        if (!string.IsNullOrEmpty(objRequestISOMessage.IccRelatedDataStr))
                        {
                            // EMV
                            // 4. OPERATING ENVIRONMENT
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("1");
                            // 2.34
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "1");
                            // 2.35
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "1");
                            // 2.12
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("1");
                            // 2.13
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "1");
                            // 2.15
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "3");

                        }
                        // The message reason code is fixed at "1400" on both paths. The existing
                        // note explains how the business code is parsed, and MccCode must also be
                        // non-null for that read to work. On this sale path the original data
                        // elements below are copied straight from the caller's
                        // OriginalDataElements, so that object must be set even for a sale, or the
                        // read throws. The forwarding institution code is always sent empty.
                        // Country and currency are both parsed from the literal "840", so those
                        // enums must define that name or value.
                        objRequestISO.AuthorizationRequestProperties.MessageReasonCode = (messageReasonCode)Enum.Parse(typeof(messageReasonCode), "1400");
                        // 26. CARD ACCEPTOR BUSINESS CODE
                        objRequestISO.AuthorizationRequestProperties.CardAcceptorBusinessCode = (BusinessCode)Enum.Parse(typeof(BusinessCode), MccCode.MerchantCategoryCode.ToString());



                        // 29. TRANSACTION ID
                        objRequestISO.AuthorizationRequestProperties.TransactionId = objRequestISOMessage.AcquirerReferenceData;

                        // 31. ACQUIRING INSTITUTION ID CODE
                        objRequestISO.AuthorizationRequestProperties.AcquiringInstitutionIdCode = objRequestISOMessage.AcquiringInstitutionIdCode;

                        // 33. FORWARDING INSTITUTION ID CODE
                        objRequestISO.AuthorizationRequestProperties.ForwardingInstitutionIdCode = "";

                        // 40. CARD ACCEPTOR TERMINAL ID
                        objRequestISO.AuthorizationRequestProperties.CardAcceptorTerminalId = objRequestISOMessage.CardAcceptorTerminalId;

                        // 41. CARD ACCEPTOR ID CODE
                        objRequestISO.AuthorizationRequestProperties.CardAcceptorIdCode = objRequestISOMessage.CardAcceptorIdCode;

                        // 49. TRANSACTION CURRENCY CODE
                        objRequestISO.AuthorizationRequestProperties.TransactionCurrencyCode = (CurrencyCodes)Enum.Parse(typeof(CurrencyCodes), "840");

                        // 56. ORIGINAL MESSAGE TYPE
                        objRequestISO.AuthorizationRequestProperties.OriginalDataElements.MessageTypeIdentifier = objRequestISOMessage.OriginalDataElements.MessageTypeIdentifier;

                        // 56. ORIGINAL SYSTEM TRACE AUDIT NUMBER
                        objRequestISO.AuthorizationRequestProperties.OriginalDataElements.SystemTraceAauditNumber = objRequestISOMessage.OriginalDataElements.SystemTraceAauditNumber;


                        // 56. ORIGINAL DATE AND TIME OF LOCAL TRANSACTION
                        objRequestISO.AuthorizationRequestProperties.OriginalDataElements.DateAndTimeLocalTransaction = objRequestISOMessage.OriginalDataElements.DateAndTimeLocalTransaction;

                        // 56. ORIGINAL ACQUIRING INSTITUTION ID CODE
                        objRequestISO.AuthorizationRequestProperties.OriginalDataElements.AcquiringInstitutionIdCode = objRequestISOMessage.OriginalDataElements.AcquiringInstitutionIdCode;
                    }
                    // END: IF TRAN TYPE=SALE FROM TERMINAL

                    // PROCESS: IF TRAN OTHER THEN SALE
                    else
                    {
                        // The void path works out PosDataCode from CardType and DeviceType instead
                        // of taking it as given. Both values are lower-cased before comparison.
                        // When both are set, only four exact pairs change PosDataCode. Any other
                        // pair, for example "chip" with "contactless", leaves the incoming
                        // PosDataCode as it was.
                        if (!string.IsNullOrEmpty(objRequestISOMessage.CardType) && !string.IsNullOrEmpty(objRequestISOMessage.DeviceType))
                        {
                            // The pair "chip" with "contact" maps to "EMVCt". Because of that
                            // mapping, the EMV override further down applies to this case.
                            if (objRequestISOMessage.CardType.ToLower() == "chip" && objRequestISOMessage.DeviceType.ToLower() == "contact")
                            {
                                // "EMVCt" selects card-present "1" with input mode "5" in the
                                // switch below.
                                objRequestISOMessage.PosDataCode = "EMVCt";
                            }
                            else if (objRequestISOMessage.CardType.ToLower() == "emvctls" && objRequestISOMessage.DeviceType.ToLower() == "contactless")
                            {
                                // "emvctls" selects card-present "X" with input mode "5". It also
                                // triggers the EMV overrides.
                                objRequestISOMessage.PosDataCode = "emvctls";
                            }
                            else if (objRequestISOMessage.CardType.ToLower() == "mag_swipe" && objRequestISOMessage.DeviceType.ToLower() == "contact")
                            {
                                // A contact magnetic swipe maps to "mag_swipeCt", which sets the
                                // same four subfields as "mag_swipe".
                                objRequestISOMessage.PosDataCode = "mag_swipeCt";
                            }
                            else if (objRequestISOMessage.CardType.ToLower() == "msrctls" && objRequestISOMessage.DeviceType.ToLower() == "contactless")
                            {
                                // A contactless magnetic-stripe read maps to "msrctls", which
                                // sends card-present "X" and input mode "2".
                                objRequestISOMessage.PosDataCode = "msrctls";
                            }
                        }
                        else if (!string.IsNullOrEmpty(objRequestISOMessage.CardType))
                        {
                            // This branch runs when CardType is set but DeviceType is null or
                            // empty. Here only "mag_swipe" changes PosDataCode, and every other
                            // card type keeps whatever was supplied.
                            if (objRequestISOMessage.CardType.ToLower() == "mag_swipe")
                            {
                                // The result is "mag_swipe", which produces the same subfields as
                                // "mag_swipeCt".
                                objRequestISOMessage.PosDataCode = "mag_swipe";
                            }
                        }
                        else
                        {
                            // This runs when CardType is null or empty, whatever DeviceType holds.
                            // PosDataCode keeps the caller's value, which is the only way values
                            // that cannot be derived from CardType, such as "Keyed" or
                            // "chip_fallback", reach the switch below.
                            objRequestISOMessage.PosDataCode = objRequestISOMessage.PosDataCode;
                        }


                        // 03. PROCESSING CODE
                        objRequestISOMessage.ProcessingCode = "024000";

                        // ProcessingCode has just been rewritten to "024000", so the void always
                        // goes out with that code. The trace used to find the original sale comes
                        // from the request, or from its original data elements when the request's
                        // trace is null. Convert.ToInt32 turns a string such as "000123" into 123,
                        // which matches a stored SystemTrace of 123. A null value converts to 0,
                        // and a non-numeric string throws.
                        if (objRequestISOMessage.SystemTraceAuditNumber == null)
                        {
                            // If OriginalDataElements is itself null, this dereference throws
                            // before any lookup runs.
                            objRequestISOMessage.SystemTraceAuditNumber = objRequestISOMessage.OriginalDataElements.SystemTraceAauditNumber;
                        }

                        // get Original Transaction Detail From Database by system trace
                        int originalSystemTrace = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);
                        // Finds the first row for this user and trace, whatever its
                        // TransactionType is. The second query narrows to the "CreditSale" row to
                        // get its AuthCode. The void check below reads result.AuthCode while the
                        // count query is being built, so when no CreditSale row exists for that
                        // trace, the call fails there and the catch logs and rethrows. A null
                        // TransactionDetail likewise fails at the amount formatting that follows.
                        // The stored Total is multiplied by 100 and padded to 12 digits the same
                        // way as the sale amount.
                        var TransactionDetail = objSqlConnection.TransactionInfo
                            .Where(x => x.UserId == objRequestISOMessage.Userid && x.SystemTrace == originalSystemTrace)
                            .Select(x => new { x.AccountNumber, x.SystemTrace, x.CardExpiryDate, x.Date, TransactionID = x.ElvibexTranscionId, TransactionAmount = x.Total })
                            .FirstOrDefault();

                        //get Payment Transaction Detail From Database by system trace
                        var result = objSqlConnection.TransactionInfo
                            .Where(x => x.UserId == objRequestISOMessage.Userid && x.SystemTrace == originalSystemTrace && x.TransactionType == "CreditSale")
                            .Select(x => new { x.AuthCode })
                            .FirstOrDefault();

                        //check if transaction already voided 
                        var x1 = objSqlConnection.TransactionInfo.Where(x => x.UserId == objRequestISOMessage.Userid && x.AuthCode == result.AuthCode && x.TransactionType == "CreditReversalRequest").Count();
                        // The void is refused when any "CreditReversalRequest" row for this user
                        // carries the same AuthCode as the original sale. The match is by
                        // authorization code, not by trace, so a second void request for the same
                        // sale is caught even when it arrives with a different trace number.
                        if (x1 > 0)
                        {
                            // Callers must check ValidationInformation before sending, because on
                            // this path no amount, card, trace or POS fields are set.
                            objRequestISO.AuthorizationRequestProperties.ValidationInformation = "Already voided";
                            // Leaving here still disposes the context through the using block, and
                            // nothing is written to the database.
                            return objRequestISO;

                        }

                        // Process: format amount                       
                        string AmountOfTransaction = Convert.ToString(Convert.ToDouble(TransactionDetail.TransactionAmount) * 100).PadLeft(12, '0');

                        // Process: format card no.
                        string cardno = EncryptManager.Decrypt(Convert.ToString(TransactionDetail.AccountNumber));

                        // Process: format original system trace
                        string systraceno = TransactionDetail.SystemTrace.ToString().PadLeft(6, '0');

                        // PROCESS: PRIMARY ACCOUNT NUMBER 
                        objRequestISO.AuthorizationRequestProperties.PrimaryAccountNumber.Insert(0, cardno);
                        // PROCESS: PROCESSING CODE 
                        objRequestISO.AuthorizationRequestProperties.ProcessingCode = (Com.Prirevia.Ips.Messageformatter.Constants.ProcessingCodes)Enum.Parse(typeof(Com.Prirevia.Ips.Messageformatter.Constants.ProcessingCodes), objRequestISOMessage.ProcessingCode.ToString());

                        // PROCESS: TRANSACTION AMOUNT 
                        objRequestISO.AuthorizationRequestProperties.AmountTransaction = AmountOfTransaction;

                        // PROCESS: SYSTEM TRACE 
                        objRequestISO.AuthorizationRequestProperties.SystemTraceAuditNumber = SystemTrace;

                        // PROCESS: LOCAL TRANSACTION DATE 
                        objRequestISO.AuthorizationRequestProperties.LocalTransactionDateAndTime = DateTime.Now.ToString("yyMMddHHmmss");

                        // PROCESS: CARD EXPIRATION DATE 
                        objRequestISO.AuthorizationRequestProperties.CardExpirationDate = EncryptManager.Decrypt(TransactionDetail.CardExpiryDate);

                        // PROCESS: MERCHANT LOCATION COUNTRY CODE 
                        objRequestISO.AuthorizationRequestProperties.MerchantLocationCountryCode = (CountryCodes)Enum.Parse(typeof(CountryCodes), "840");

                        // PROCESS: RETRIEVAL REFERENCE NUMBER 
                        objRequestISO.AuthorizationRequestProperties.RetrievalReferenceNumber = DateTime.UtcNow.Ticks.ToString().Substring(6);

                        // PROCESS: SET DEFAULT POS DATA CODE 
                        // 1. CARD DATA INPUT CAPABILITY 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("1");
                        // 2. CARD CARDHOLDER AUTHENTICATION CAPABILITY
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                        // 3. CARD CAPTURE CAPABILITY 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                        // 4. OPERATING ENVIRONMENT 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("0");
                        // 5. CARDHOLDER PRESENT 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("S");
                        // 6. CARD PRESENT 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("0");
                        // 7. CARD DATA INPUT MODE 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("1");
                        // 8. CAARDMEMBER AUTHENTICATION (IDENTITY) METHOD 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("0");
                        // 9. CARDMEMBER AUTHENTICATION (IDENTITY) ENTITY 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                        // 10. CARD DATA OUTPUT CAPABILITY 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "1");
                        // 11. TERMINAL OUTPUT CAPABILITY 
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "1");
                        // 12. PIN CAPTURE 2.10
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.PinCapture = Constants.GetPINCaptureCapability("0");

                        // This is the same entry-mode switch as on the sale path, with identical
                        // overrides and the same case-sensitive exact matching. The value tested
                        // here is PosDataCode after the CardType and DeviceType mapping above. The
                        // card number and expiry in this message were decrypted from the stored
                        // row with EncryptManager, not taken from the request.
                        if (objRequestISOMessage.PosDataCode == "msrctls")
                        {
                            // PROCESS: NOT APPLICABLE
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                            // 2. CARD CARDHOLDER AUTHENTICATION CAPABILITY
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                            // PROCESS: NOT COVERED 2.33
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                            // PROCESS: NOT COVERED 2.33
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                            // PROCESS: NOT PROVIDED EMV 2.3
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("X");
                            // PROCESS: NOT COVERED 2.33
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("2");
                        }
                        else if (objRequestISOMessage.PosDataCode == "emvctls")
                        {
                            // 1. CARD DATA INPUT CAPABILITY --2.16
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");

                            // 5. CARDHOLDER PRESENT --2.19
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");

                            // 6. CARD PRESENT --2.20
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("X");

                            // 7. CARD DATA INPUT MODE --2.21
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("5");
                        }
                        else if (objRequestISOMessage.PosDataCode == "EMVCt")
                        {
                            // 1. CARD DATA INPUT CAPABILITY --2.16
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");

                            // 5. CARDHOLDER PRESENT --2.19
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");

                            // 6. CARD PRESENT --2.20
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");

                            // 7. CARD DATA INPUT MODE --2.21
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("5");
                        }
                        else if (objRequestISOMessage.PosDataCode == "mag_swipeCt")
                        {
                            // 1. CARD DATA INPUT CAPABILITY --2.16
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");

                            // 5. CARDHOLDER PRESENT --2.19
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");

                            // 6. CARD PRESENT --2.20
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");

                            // 7. CARD DATA INPUT MODE --2.21
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("2");
                        }
                        else if (objRequestISOMessage.PosDataCode == "Keyed")
                        {
                            // PROCESS: KEYED ENTRY
                            // 1. CARD DATA INPUT CAPABILITY
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("1");
                            // 2. CARDHOLDER AUTHENTICATION CAPABILITY
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                            // 3. CARD CAPTURE CAPABILITY
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                            // 4. OPERATING ENVIRONMENT
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("0");
                            // 5. CARDHOLDER PRESENT
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                            // 6. CARD PRESENT
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                            // 7. CARD DATA INPUT MODE
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("1");
                            // 8. CAARDMEMBER IDENTITY(AUTHENTICATION) METHOD
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("0");
                            // 9. CARDMEMBER IDENTITY(AUTHENTICATION) ENTITY
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                            // 10. CARD DATA OUTPUT CAPABILITY
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "1");
                            // 11. TERMINAL OUTPUT CAPABILITY
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "1");
                            // 12. PIN CAPTURE
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.PinCapture = Constants.GetPINCaptureCapability("0");
                        }
                        else if (objRequestISOMessage.PosDataCode == "mag_swipe")
                        {
                            // PROCESS: MAG STRIP
                            // 1. CARD DATA INPUT CAPABILITY
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                            // 5. CARDHOLDER PRESENT
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                            // 6. CARD PRESENT
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                            // 7. CARD DATA INPUT MODE
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("2");
                        }
                        else if (objRequestISOMessage.PosDataCode == "chip_fallback")
                        {
                            // Chip fallback on the void path sets the same four subfields as on
                            // the sale path.
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                            // Cardholder present is "0", matching the other derived entry modes.
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                            // Card present is "1", as for contact and swiped cards.
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                            // Input mode "9" is the only difference from the mag_swipe values.
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("9");
                        }

                        // START: IF transaction type is chip              
                        if (objRequestISOMessage.PosDataCode == "EMVCt" || objRequestISOMessage.PosDataCode == "emvctls")
                        {
                            // EMV
                            // 4. OPERATING ENVIRONMENT
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("1");
                            // 2.34
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "1");
                            // 2.35
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "1");
                            // 2.12
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("1");
                            // 2.13
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "1");
                            // 2.15
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "3");

                        }

                        // The reason code is "1400", the same as on the sale path. From here on
                        // the void path fills the identifying fields from the stored sale rather
                        // than from the request. The transaction ID is ElvibexTranscionId, the
                        // original message type is fixed at "1100", the original trace is the
                        // stored SystemTrace padded to six digits (123 becomes "000123"), and the
                        // original local date is the stored Date. The original acquiring
                        // institution code is sent empty.
                        objRequestISO.AuthorizationRequestProperties.MessageReasonCode = (messageReasonCode)Enum.Parse(typeof(messageReasonCode), "1400");

                        // 26. CARD ACCEPTOR BUSINESS CODE
                        objRequestISO.AuthorizationRequestProperties.CardAcceptorBusinessCode = (BusinessCode)Enum.Parse(typeof(BusinessCode), MccCode.MerchantCategoryCode.ToString());

                        // 29. TRANSACTION ID
                        objRequestISO.AuthorizationRequestProperties.TransactionId = TransactionDetail.TransactionID.ToString();

                        // 31. ACQUIRING INSTITUTION ID CODE
                        objRequestISO.AuthorizationRequestProperties.AcquiringInstitutionIdCode = objRequestISOMessage.AcquiringInstitutionIdCode;

                        // 33. FORWARDING INSTITUTION ID CODE
                        objRequestISO.AuthorizationRequestProperties.ForwardingInstitutionIdCode = "";

                        // 40. CARD ACCEPTOR TERMINAL ID
                        objRequestISO.AuthorizationRequestProperties.CardAcceptorTerminalId = objRequestISOMessage.CardAcceptorTerminalId;

                        // 41. CARD ACCEPTOR ID CODE
                        objRequestISO.AuthorizationRequestProperties.CardAcceptorIdCode = objRequestISOMessage.CardAcceptorIdCode;

                        // 49. TRANSACTION CURRENCY CODE
                        objRequestISO.AuthorizationRequestProperties.TransactionCurrencyCode = (CurrencyCodes)Enum.Parse(typeof(CurrencyCodes), "840");

                        // 56. ORIGINAL MESSAGE TYPE
                        objRequestISO.AuthorizationRequestProperties.OriginalDataElements.MessageTypeIdentifier = "1100";

                        // 56. ORIGINAL SYSTEM TRACE AUDIT NUMBER
                        objRequestISO.AuthorizationRequestProperties.OriginalDataElements.SystemTraceAauditNumber = systraceno;

                        // 56. ORIGINAL DATE AND TIME OF LOCAL TRANSACTION
                        objRequestISO.AuthorizationRequestProperties.OriginalDataElements.DateAndTimeLocalTransaction = TransactionDetail.Date;

                        // 56. ORIGINAL ACQUIRING INSTITUTION ID CODE
                        objRequestISO.AuthorizationRequestProperties.OriginalDataElements.AcquiringInstitutionIdCode = "";


                    }
                }

                // This is the normal exit for both the sale path and a void that was not refused.
                // By this point the context has already been disposed at the end of the using
                // block.
                return objRequestISO;
            }
            catch (Exception ex)
            {
                // The outer exception is logged first, so its message and stack trace appear
                // before the inner cause.
                ErrorLogging.LogError(ex);
                // This also logs the wrapped cause, such as a database error from the context. The
                // argument is null when there is no inner exception.
                ErrorLogging.LogError(ex.InnerException);
                // Rethrows with the original stack trace kept, so callers receive the same
                // exception that was logged and no partly built message.
                throw;
            }

        }

    }
}
