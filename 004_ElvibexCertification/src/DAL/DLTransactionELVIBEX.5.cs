/*
 * Builds a RequestISOMessage from an ElvibexRequest inside the partial DLTransactionELVIBEX class.
 * Request_1420 first reads the user's merchant category code and system trace counter. It then
 * takes one of two paths. Processing code 004000 fills the message straight from the request
 * fields. Any other code is rewritten to 024000, and the message is rebuilt from a stored
 * TransactionInfo row found by user and trace number, unless a CreditReversalRequest already
 * exists for that sale's AuthCode. Both paths start from the same default POS data profile,
 * override it per entry type, and set the same fixed reason, country and currency values; failures
 * are logged and rethrown.
 */
using Com.Prirevia.Ips.Gcag;
using Com.Prirevia.Ips.Gcag.Properties;
using Com.Prirevia.Ips.Messageformatter; using static Com.Prirevia.Ips.Messageformatter.Constants;
using log4net.Repository.Hierarchy;
using Microsoft.SqlServer.Server;
using System;
using System.Collections.Generic;
using System.Linq;
using ElvibexCertification.Model;
using ElvibexCertification.Utility;
using System.Net.Http;
using System.Security.AccessControl;
using System.ServiceModel.Channels;
using Microsoft.Win32;
using System.Net.Http.Headers;

namespace ElvibexCertification.DAL
{
    public partial class DLTransactionELVIBEX
    {
        /// <summary>
        /// Returns a filled request, or an almost empty one carrying ValidationInformation "Already
        /// voided". In the non-004000 path it also changes the caller's object: PosDataCode may be
        /// remapped, ProcessingCode is set to "024000", and a null SystemTraceAuditNumber is filled
        /// in. A caller that reuses objRequestISOMessage afterwards sees those values.
        /// </summary>
        private RequestISOMessage Request_1420(ElvibexRequest objRequestISOMessage)
        {
            // The single result object that both branches fill field by field and return. The
            // early "Already voided" exit returns it too, with only MessageTypeIdentifier and
            // ValidationInformation set.
            RequestISOMessage objRequestISO = new RequestISOMessage();
            object lockObject = new object();
            List<GetUserDetails_Result> lstUser = null; 
            // GetUserDetails needs an int, so Userid is converted once here. The LINQ queries
            // below compare objRequestISOMessage.Userid directly.
            int userid = Convert.ToInt32(objRequestISOMessage.Userid);

            try
            {
                // Every database read, including the TransactionInfo lookups in the second branch,
                // runs inside this context, which is disposed when the block ends or an exception
                // leaves it.
                using (var db = new ElvibexCertificationEntities())
                {

                    // This reads the merchant category code for an active user joined to
                    // TelnoTorInfo. FirstOrDefault returns null when the user is inactive or has no
                    // TelnoTorInfo row, and both branches dereference the result when they set
                    // CardAcceptorBusinessCode.
                    var selectpMrchincColde = (from u in db.User
                                               join eti in db.TelnoTorInfo
                                                    on u.UserId equals eti.UserID
                                               where u.UserId == objRequestISOMessage.Userid && u.IsActive == true
                                               select new { eti.ELVIBEXMerchantCategoryCode }).FirstOrDefault();

                    lock (lockObject)
                    {
                        // ToList materialises the stored procedure result before FirstOrDefault
                        // takes the first row.
                        lstUser = db.GetUserDetails(userid).ToList();
                    }
                    // The first user row supplies SystemTrace, which becomes this message's own
                    // trace number in both branches.
                    var objUser = lstUser.FirstOrDefault();

                    int sysTraceFromDB = 0;
                    sysTraceFromDB = objUser.SystemTrace;
                    // The trace must fit six digits, so any counter above 999999 restarts at 1.
                    // For example, 1000000 becomes 1, which is padded below to "000001", and 42
                    // becomes "000042".
                    if (sysTraceFromDB > 999999)
                        sysTraceFromDB = 1;
                    string sysTrace = sysTraceFromDB.ToString().PadLeft(6, '0');
                    // MessageTypeIdentifier goes through its string form into the MessageTypes
                    // enum. Enum.Parse accepts a member name or a numeric string. A numeric string
                    // yields that value even when no member is defined for it, and any other
                    // unmatched text throws.
                    objRequestISO.AuthorizationRequestProperties.MessageTypeIdentifier = (MessageTypes)Enum.Parse(typeof(MessageTypes), objRequestISOMessage.MessageTypeIdentifier.ToString());



                    // Only the exact string "004000" takes this branch. Every other value,
                    // including null, goes to the branch that rebuilds the message from a stored
                    // transaction.
                    if (objRequestISOMessage.ProcessingCode == "004000")
                    {
                        // The amount is converted to minor units by multiplying by 100. For
                        // example, "10.5" becomes 1050, and a null or empty amount becomes 0,
                        // which the conditional widens to a double. The text form of that double
                        // is then left-padded with zeros to 12 characters, so 1050 becomes
                        // "000000001050" and 0 becomes "000000000000".
                        var AmtTrans = string.IsNullOrEmpty(objRequestISOMessage.AmountOfTransaction) ? 0 : Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) * 100;
                        var auth = Convert.ToString(AmtTrans);
                        var Amt = auth.PadLeft(12, '0');


                        objRequestISO.AuthorizationRequestProperties.PrimaryAccountNumber.Insert(0, objRequestISOMessage.PrimaryAccountNumber.ToString());
                        // ProcessingCode is "004000" on this path, so the parsed enum value is the
                        // same in every call here.
                        objRequestISO.AuthorizationRequestProperties.ProcessingCode = (ProcessingCodes)Enum.Parse(typeof(ProcessingCodes), objRequestISOMessage.ProcessingCode.ToString());
                        objRequestISO.AuthorizationRequestProperties.AmountTransaction = Amt;
                        // The new message carries the trace taken from the user record, not one
                        // supplied in the request.
                        objRequestISO.AuthorizationRequestProperties.SystemTraceAuditNumber = sysTrace;

                        // Local time as 12 digits: two-digit year, month, day, hour, minute and
                        // second.
                        objRequestISO.AuthorizationRequestProperties.LocalTransactionDateAndTime = DateTime.Now.ToString("yyMMddHHmmss");
                        objRequestISO.AuthorizationRequestProperties.CardExpirationDate = objRequestISOMessage.CardExpirationDate;
                        objRequestISO.AuthorizationRequestProperties.MerchantLocationCountryCode = (CountryCodes)Enum.Parse(typeof(CountryCodes), "840");
                        // UtcNow.Ticks is an 18-digit number for present-day dates. Dropping its
                        // first six digits leaves the last 12, and those change every 100
                        // nanoseconds.
                        objRequestISO.AuthorizationRequestProperties.RetrievalReferenceNumber = DateTime.UtcNow.Ticks.ToString().Substring(6);

                        // These eleven assignments form the default POS profile. The switch below
                        // overrides only the fields that each entry type changes, so a PosDataCode
                        // that matches no case, or is null, keeps exactly these values.
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("1");
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("0");
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("S");
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("0");
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("1");
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("0");
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "1");
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "1");
                        objRequestISO.AuthorizationRequestProperties.PosDataCode.PinCapture = Constants.GetPINCaptureCapability("0");

                        // Process each POS data code case
                        switch (objRequestISOMessage.PosDataCode)
                        {
                            // String switch cases compare ordinally and are case-sensitive, so
                            // "EMVCT" or "MSRCTLS" fall through to the defaults. This case sets
                            // input capability 5, CardholderPresent 0, CardPresent X and input
                            // mode 2.
                            case "msrctls":
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("X");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("2");
                                break;
                            // Same as msrctls except for input mode 5. Together with EMVCt it is
                            // the only case that sets mode 5.
                            case "emvctls":
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("X");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("5");
                                break;
                            // Differs from emvctls only in CardPresent, which is 1 here instead of
                            // X.
                            case "EMVCt":
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("5");
                                break;
                            // Same four values as mag_swipe below; mag_swipeCt is the name the
                            // other branch gives a mag_swipe card on a contact device.
                            case "mag_swipeCt":
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("2");
                                break;
                            // Reassigns every default field, but only CardholderPresent (0 instead
                            // of S) and CardPresent (1 instead of 0) end up different from the
                            // defaults.
                            case "Keyed":
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("1");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("0");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("1");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("0");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "1");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "1");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.PinCapture = Constants.GetPINCaptureCapability("0");
                                break;
                            case "mag_swipe":
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("2");
                                break;
                            // Same as mag_swipe except for input mode 9, which no other case uses.
                            case "chip_fallback":
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("9");
                                break;
                        }

                        // Additional conditions based on IccRelatedDataStr
                        if (!string.IsNullOrEmpty(objRequestISOMessage.IccRelatedDataStr))
                        {
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("1");
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "1");
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "1");
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("1");
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "1");
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "3");
                        }

                        // Both branches send reason code 1400 regardless of the processing code.
                        objRequestISO.AuthorizationRequestProperties.MessageReasonCode = (messageReasonCode)Enum.Parse(typeof(messageReasonCode), "1400");
                        // The merchant category code goes through its string form into the
                        // BusinessCode enum, with the same Enum.Parse rules as the message type
                        // above.
                        objRequestISO.AuthorizationRequestProperties.CardAcceptorBusinessCode = (BusinessCode)Enum.Parse(typeof(BusinessCode), selectpMrchincColde.ELVIBEXMerchantCategoryCode.ToString());
                        // On this path TransactionId comes from the request's
                        // AcquirerReferenceData. The other path uses the stored ElvibexTranscionId
                        // instead.
                        objRequestISO.AuthorizationRequestProperties.TransactionId = objRequestISOMessage.AcquirerReferenceData;
                        objRequestISO.AuthorizationRequestProperties.AcquiringInstitutionIdCode = objRequestISOMessage.AcquiringInstitutionIdCode;
                        // Forwarding institution is always sent as an empty string.
                        objRequestISO.AuthorizationRequestProperties.ForwardingInstitutionIdCode = "";
                        objRequestISO.AuthorizationRequestProperties.CardAcceptorTerminalId = objRequestISOMessage.CardAcceptorTerminalId;
                        objRequestISO.AuthorizationRequestProperties.CardAcceptorIdCode = objRequestISOMessage.CardAcceptorIdCode;
                        // Currency uses the same numeric code 840 as the merchant country above,
                        // and both branches use it unchanged.
                        objRequestISO.AuthorizationRequestProperties.TransactionCurrencyCode = (CurrencyCodes)Enum.Parse(typeof(CurrencyCodes), "840");
                        // The four original-data elements are copied as sent, so
                        // objRequestISOMessage.OriginalDataElements must be set for this branch.
                        // The other branch builds them from the stored sale instead.
                        objRequestISO.AuthorizationRequestProperties.OriginalDataElements.MessageTypeIdentifier = objRequestISOMessage.OriginalDataElements.MessageTypeIdentifier;
                        objRequestISO.AuthorizationRequestProperties.OriginalDataElements.SystemTraceAauditNumber = objRequestISOMessage.OriginalDataElements.SystemTraceAauditNumber;
                        objRequestISO.AuthorizationRequestProperties.OriginalDataElements.DateAndTimeLocalTransaction = objRequestISOMessage.OriginalDataElements.DateAndTimeLocalTransaction;
                        objRequestISO.AuthorizationRequestProperties.OriginalDataElements.AcquiringInstitutionIdCode = objRequestISOMessage.OriginalDataElements.AcquiringInstitutionIdCode;

                    }
                    else
                    {
                        // Only when both CardType and DeviceType are non-empty is the pair mapped
                        // to a PosDataCode. Both sides are compared in lower case. For example,
                        // "Chip" with "Contact" becomes "EMVCt". Pairs not listed, such as chip
                        // with contactless, leave PosDataCode as the caller sent it.
                        if (!string.IsNullOrEmpty(objRequestISOMessage.CardType) && !string.IsNullOrEmpty(objRequestISOMessage.DeviceType))
                        {
                            if (objRequestISOMessage.CardType.ToLower() == "chip" && objRequestISOMessage.DeviceType.ToLower() == "contact")
                            {
                                objRequestISOMessage.PosDataCode = "EMVCt";
                            }
                            else if (objRequestISOMessage.CardType.ToLower() == "emvctls" && objRequestISOMessage.DeviceType.ToLower() == "contactless")
                            {
                                objRequestISOMessage.PosDataCode = "emvctls";
                            }
                            else if (objRequestISOMessage.CardType.ToLower() == "mag_swipe" && objRequestISOMessage.DeviceType.ToLower() == "contact")
                            {
                                objRequestISOMessage.PosDataCode = "mag_swipeCt";
                            }
                            else if (objRequestISOMessage.CardType.ToLower() == "msrctls" && objRequestISOMessage.DeviceType.ToLower() == "contactless")
                            {
                                objRequestISOMessage.PosDataCode = "msrctls";
                            }


                        }
                        else
                        {
                            // With DeviceType missing, only CardType "mag_swipe" (in any letter
                            // case) is mapped. Other card types and a missing CardType keep the
                            // PosDataCode sent in.
                            if (!string.IsNullOrEmpty(objRequestISOMessage.CardType))
                            {
                                if (objRequestISOMessage.CardType.ToLower() == "mag_swipe")
                                {
                                    objRequestISOMessage.PosDataCode = "mag_swipe";
                                }
                            }
                            else
                            {
                                objRequestISOMessage.PosDataCode = objRequestISOMessage.PosDataCode;
                            }

                        }
                        // Every request reaching this branch is turned into processing code
                        // "024000". That value is written back to the caller's object and parsed
                        // into the message below.
                        objRequestISOMessage.ProcessingCode = "024000";
                        // Only null triggers the fallback to the original trace number. The value
                        // then goes through Convert.ToInt32 to match the integer SystemTrace
                        // column, so "000123" finds the row whose trace is 123.
                        if (objRequestISOMessage.SystemTraceAuditNumber == null)
                        {
                            objRequestISOMessage.SystemTraceAuditNumber = objRequestISOMessage.OriginalDataElements.SystemTraceAauditNumber;
                        }
                        var systemtrac = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);
                       
                        {
                            // Takes the first TransactionInfo row for this user and trace, of any
                            // transaction type. Its account number, expiry, total, date and
                            // transaction id are reused for the new message.
                            var result = (from ent in db.TransactionInfo
                                          where ent.UserId == objRequestISOMessage.Userid && ent.SystemTrace == systemtrac 
                                          select new { ent.AccountNumber, ent.SystemTrace, ent.CardExpiryDate, ent.Date, ent.ElvibexTranscionId, ent.Total }).FirstOrDefault();

                            // This query looks only at rows of type CreditSale and keeps their
                            // AuthCode. That code is the key for the duplicate check that follows.
                            var result2 = (from ent in db.TransactionInfo
                                           where ent.UserId == objRequestISOMessage.Userid && ent.SystemTrace == systemtrac && ent.TransactionType == "CreditSale"
                                           select new { ent.AuthCode }).FirstOrDefault();

                            // Counts CreditReversalRequest rows for this user that carry the
                            // sale's AuthCode. One match is enough to stop.
                            int CountResult = (from ent in db.TransactionInfo
                                               where ent.UserId == objRequestISOMessage.Userid && ent.AuthCode == result2.AuthCode && ent.TransactionType == "CreditReversalRequest"
                                               
                                               select new { ent.AuthCode }).Count();

                            // When a reversal already exists, the method returns at once with the
                            // "Already voided" text. No card, amount or POS fields are filled, and
                            // nothing further is read.
                            if (CountResult > 0)
                            {
                                objRequestISO.AuthorizationRequestProperties.ValidationInformation = "Already voided";
                                return objRequestISO;
                            }
                            // Stored Total is scaled to minor units and padded exactly as in the
                            // first branch. For example, a Total of 10.5 gives "000000001050".
                            var Amt = Convert.ToDouble(result.Total) * 100;
                            var Amtfinal = Convert.ToString(Amt);
                            var AmttFinal = Amtfinal.PadLeft(12, '0');
                            // TransactionInfo keeps the account number in the form
                            // EncryptManager.Decrypt reverses. The plain card number is produced
                            // here, and the expiry is decrypted the same way below.
                            string dCardNum = EncryptManager.Decrypt(Convert.ToString(result.AccountNumber));

                            // The stored sale's trace, padded to six digits (123 becomes
                            // "000123"), goes into OriginalDataElements. The new message's own
                            // trace stays sysTrace from the user record.
                            var sysTraceHost = result.SystemTrace.ToString().PadLeft(6, '0');
                            objRequestISO.AuthorizationRequestProperties.PrimaryAccountNumber.Insert(0, dCardNum);
                            objRequestISO.AuthorizationRequestProperties.ProcessingCode = (ProcessingCodes)Enum.Parse(typeof(ProcessingCodes), objRequestISOMessage.ProcessingCode.ToString());
                            objRequestISO.AuthorizationRequestProperties.AmountTransaction = AmttFinal;
                            objRequestISO.AuthorizationRequestProperties.SystemTraceAuditNumber = sysTrace;
                            objRequestISO.AuthorizationRequestProperties.LocalTransactionDateAndTime = DateTime.Now.ToString("yyMMddHHmmss");
                            objRequestISO.AuthorizationRequestProperties.CardExpirationDate = EncryptManager.Decrypt(result.CardExpiryDate);
                            objRequestISO.AuthorizationRequestProperties.MerchantLocationCountryCode = (CountryCodes)Enum.Parse(typeof(CountryCodes), "840");
                            objRequestISO.AuthorizationRequestProperties.RetrievalReferenceNumber = DateTime.UtcNow.Ticks.ToString().Substring(6);

                            // Same default POS profile as the first branch. The switch below
                            // applies the identical per-type overrides, so a change to one profile
                            // table must be made in both branches to keep them matching.
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("1");
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("0");
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("S");
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("0");
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("1");
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("0");
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "1");
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "1");
                            objRequestISO.AuthorizationRequestProperties.PosDataCode.PinCapture = Constants.GetPINCaptureCapability("0");

                            // PosDataCode here may be the value remapped above from CardType and
                            // DeviceType, or the caller's own value when no mapping applied.
                            switch (objRequestISOMessage.PosDataCode)
                            {
                                // Same contactless magnetic-stripe values as in the first branch:
                                // input capability 5, CardholderPresent 0, CardPresent X, input
                                // mode 2.
                                case "msrctls":
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("X");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("2");
                                    break;
                                case "emvctls":
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("X");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("5");
                                    break;
                                case "EMVCt": //EMVCt
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("5");
                                    break;
                                case "mag_swipeCt":
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("2");
                                    break;
                                // As in the first branch, only CardholderPresent and CardPresent
                                // end up different from the defaults.
                                case "Keyed":
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("1");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("0");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("1");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("0");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "1");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "1");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.PinCapture = Constants.GetPINCaptureCapability("0");
                                    break;
                                case "mag_swipe":
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("2");
                                    break;
                                // Input mode 9 here too, matching the first branch's chip_fallback
                                // case.
                                case "chip_fallback":
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                                    objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("9");
                                    break;
                            }
                            // There is no chip data string on this path, so the six chip overrides
                            // apply only to the two EMV entry types. A request whose pair was not
                            // mapped keeps its original PosDataCode and gets the overrides only if
                            // that code is already one of these two.
                            if (objRequestISOMessage.PosDataCode == "EMVCt" || objRequestISOMessage.PosDataCode == "emvctls")
                            {
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("1");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "1");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "1");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("1");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "1");
                                objRequestISO.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "3");
                            }
                            // Reason code and business code are set exactly as in the first
                            // branch.
                            objRequestISO.AuthorizationRequestProperties.MessageReasonCode = (messageReasonCode)Enum.Parse(typeof(messageReasonCode), "1400");
                            objRequestISO.AuthorizationRequestProperties.CardAcceptorBusinessCode = (BusinessCode)Enum.Parse(typeof(BusinessCode), selectpMrchincColde.ELVIBEXMerchantCategoryCode.ToString());
                            // TransactionId comes from the stored sale's ElvibexTranscionId,
                            // converted to text.
                            objRequestISO.AuthorizationRequestProperties.TransactionId = result.ElvibexTranscionId.ToString();
                            objRequestISO.AuthorizationRequestProperties.AcquiringInstitutionIdCode = objRequestISOMessage.AcquiringInstitutionIdCode;
                            objRequestISO.AuthorizationRequestProperties.ForwardingInstitutionIdCode = "";
                            objRequestISO.AuthorizationRequestProperties.CardAcceptorTerminalId = objRequestISOMessage.CardAcceptorTerminalId;
                            objRequestISO.AuthorizationRequestProperties.CardAcceptorIdCode = objRequestISOMessage.CardAcceptorIdCode;
                            objRequestISO.AuthorizationRequestProperties.TransactionCurrencyCode = (CurrencyCodes)Enum.Parse(typeof(CurrencyCodes), "840");
                            // The original-data block describes the stored sale. It uses a fixed
                            // original message type "1100", the stored trace and Date, and an
                            // empty acquiring institution id. Caller-sent original data is used
                            // only for the trace fallback above.
                            objRequestISO.AuthorizationRequestProperties.OriginalDataElements.MessageTypeIdentifier = "1100";
                            objRequestISO.AuthorizationRequestProperties.OriginalDataElements.SystemTraceAauditNumber = sysTraceHost;
                            objRequestISO.AuthorizationRequestProperties.OriginalDataElements.DateAndTimeLocalTransaction = result.Date;
                            objRequestISO.AuthorizationRequestProperties.OriginalDataElements.AcquiringInstitutionIdCode = "";
                        }
                    }
                    // Reached by both branches except the "Already voided" exit, which returns
                    // earlier inside the using block.
                    return objRequestISO;
                }
            }
            catch (Exception ex)
            {
                // The exception and then its InnerException are passed to ErrorLogging before the
                // rethrow. Enum.Parse, conversion and database failures all end here.
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers still see the failure after it has been logged.
                throw;
            }
        }



    }
}
