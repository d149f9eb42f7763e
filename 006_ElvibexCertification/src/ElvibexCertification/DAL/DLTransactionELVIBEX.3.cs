/*
 * Turns one incoming ElvibexRequest into a 1100 authorization RequestISOMessage. Its fields come
 * from the request, from a database context and from helper methods of the same partial class such
 * as GetPindata, GetZpkKey, Base64ToHex and the Get... capability mappers. The request is read,
 * partly rewritten in place (PosDataCode, PosEntryModePinCapability, PrimaryAccountNumber and
 * PinData can all change), and then copied field by field into the message. Database reads supply
 * the merchant category code, the system trace number, merchant name and address rows and the
 * OptBlue flag. Two instance members, objCustomerInfo and SessionZPK, are written during the
 * build, so their values outlive the call and are shared with anything else that uses the same
 * DLTransactionELVIBEX object.
 */
using ElvibexTalriVik;
using ElvibexTalriVik.DAL;
using ElvibexTalriVik.Model;
using ElvibexCertification.Utility;
using BerTlv;
using Com.Prirevia.Ips.Gcag.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static Com.Prirevia.Ips.Messageformatter.Constants;
using Resource1 = ElvibexCertification.Resource1;
using ElvibexEncryptedPin = ElvibexCertification.Model.ElvibexEncryptedPin;

namespace ElvibexCertification.DAL
{
    public partial class DLTransactionELVIBEX
    {

        /// <summary>
        /// Builds the outgoing 1100 authorization request from an ElvibexRequest. There are two paths.
        /// When TransactionType is not Resource1.TransactionTypeCardNotPresent, the card-present
        /// block runs and returns from inside its own using block. Otherwise control falls through
        /// to the card-not-present block further down. Any exception from either path is logged and
        /// rethrown by the outer catch, so callers never get a partly built message back.
        /// </summary>
        private RequestISOMessage Request_1100(ElvibexRequest objRequestISOMessage)
        {
            // These twelve strings collect EMV tag values from IccRelatedDataStr in the chip
            // branch further down. Each starts as an empty string and stays empty when its tag is
            // absent, so the matching ICC field is then sent as an empty string rather than null.
            string digit1 = "";
            string digit2 = "";
            string digit3 = "";
            string digit4 = "";
            string digit5 = "";
            string digit6 = "";
            string digit7 = "";
            string digit8 = "";
            string digit9 = "";
            string digit10 = "";
            string digit11 = "";
            string digit12 = "";
            // objRequestISOMessage1 is the message under construction. Both paths fill and return
            // this same object, so any field that neither path assigns keeps whatever the
            // RequestISOMessage constructor gave it.
            RequestISOMessage objRequestISOMessage1 = new RequestISOMessage();
            AddressVerificationForm adverificationform = new AddressVerificationForm();
            // objencryptedpin is replaced by the GetZpkKey result when the request carries PIN
            // data. Without PIN data this initial instance is not read.
            ElvibexEncryptedPin objencryptedpin = new ElvibexEncryptedPin();
            object lock2 = new object();
            // getUserDetailsResults is filled inside the lock in either path. Its first row
            // supplies the system trace audit number.
            List<GetUserDetails_Result> getUserDetailsResults = null;
            // UserID holds the same value as objRequestISOMessage.Userid. It is what the
            // GetUserDetails stored procedure receives, while the LINQ queries and the merchant
            // detail procedure read the request's Userid directly.
            int UserID = objRequestISOMessage.Userid;
            Com.Prirevia.Ips.Gcag.Properties.KeyManagementData objkeymalform = new Com.Prirevia.Ips.Gcag.Properties.KeyManagementData();
            // track2 receives the PAN portion cut from the track 2 data in the card-present path.
            // It is empty when no track 2 data is sent.
            string track2 = string.Empty;
            try
            {
                if (objRequestISOMessage.TransactionType != Resource1.TransactionTypeCardNotPresent)
                {
                    // The full mapping runs only when CardType and DeviceType are both non-empty.
                    // Each pair is matched case-insensitively through ToLower, and the matching
                    // branch rewrites the caller's PosDataCode and PosEntryModePinCapability in
                    // place. If no pair matches, both keep the values the caller sent, and the
                    // switch further down then sees that original PosDataCode.
                    if (!string.IsNullOrEmpty(objRequestISOMessage.CardType) && !string.IsNullOrEmpty(objRequestISOMessage.DeviceType))
                    {


                        string CardType = objRequestISOMessage.CardType;
                        string DeviceType = objRequestISOMessage.DeviceType;

                        // Resource1.CardTypechip and Resource1.DeviceTypecontact are compared
                        // against lowercased input, so they can only match if the resource strings
                        // are lowercase themselves. The PosDataCode written here comes from
                        // Resource1.PosDataCodeEMVCt, while the switch and the ICC parsing below
                        // test for the literal "EMVCt", so the resource value and those labels
                        // have to agree for the contact chip settings to apply.
                        if (objRequestISOMessage.CardType.ToLower() == Resource1.CardTypechip && objRequestISOMessage.DeviceType.ToLower() == Resource1.DeviceTypecontact)
                        {

                            objRequestISOMessage.PosDataCode = Resource1.PosDataCodeEMVCt;
                            // The pin capability values come from ParadigmStaticValue and are
                            // stored on the caller's request. This method sets them there but does
                            // not read them itself.
                            objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForChip;

                        }
                        else if (objRequestISOMessage.CardType.ToLower() == "emvctls" && objRequestISOMessage.DeviceType.ToLower() == "contactless")
                        {
                            // The strings written to PosDataCode here and in the branches below
                            // are the exact, case-sensitive labels that the switch and later
                            // checks compare against. For example, "emvctls" selects the
                            // contactless chip settings and also turns on TLV parsing of
                            // IccRelatedDataStr.
                            objRequestISOMessage.PosDataCode = "emvctls";
                            objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForEMVContactless;
                        }
                        else if (objRequestISOMessage.CardType.ToLower() == "mag_swipe" && objRequestISOMessage.DeviceType.ToLower() == "contact")
                        {
                            // A contact swipe is recorded as "mag_swipeCt". That value is distinct
                            // from the "mag_swipe" set when no DeviceType is given, but both reach
                            // switch cases with the same four settings.
                            objRequestISOMessage.PosDataCode = "mag_swipeCt";
                            objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForSwiped;
                        }
                        else if (objRequestISOMessage.CardType.ToLower() == "msrctls" && objRequestISOMessage.DeviceType.ToLower() == "contactless")
                        {
                            objRequestISOMessage.PosDataCode = "msrctls";
                            objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForMSRContactless;

                        }
                        else if (objRequestISOMessage.CardType.ToLower() == "chip_fallback")
                        {
                            objRequestISOMessage.PosDataCode = "chip_fallback";
                            objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForChipFallback;
                        }
                        else if (objRequestISOMessage.CardType.ToLower() == "Keyed".ToLower() && objRequestISOMessage.DeviceType.ToLower() == "contact")
                        {
                            objRequestISOMessage.PosDataCode = "Keyed";
                            objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManual;
                        }

                    }
                    else if (!string.IsNullOrEmpty(objRequestISOMessage.CardType))
                    {
                        string CardType = objRequestISOMessage.CardType;
                        if (objRequestISOMessage.CardType.ToLower() == "mag_swipe")
                        {
                            objRequestISOMessage.PosDataCode = "mag_swipe";

                        }
                        else if (objRequestISOMessage.CardType.ToLower() == "keyed")
                        {
                            objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManual;
                        }

                    }
                    // objcardNumber captures the PAN as the caller sent it, before the track 2
                    // step below may replace PrimaryAccountNumber. In this path the message takes
                    // its PAN from PrimaryAccountNumber instead.
                    StringBuilder objcardNumber = new StringBuilder();
                    objcardNumber.Append(objRequestISOMessage.PrimaryAccountNumber);
                    // objCustomerInfo is not declared in this method, so this email and the
                    // verification fields written later stay on it after the call returns.
                    objCustomerInfo.customer_email = objRequestISOMessage.EmailID;

                    // When track 2 data is present it overrides the PAN sent in
                    // PrimaryAccountNumber. The PAN is everything before the first separator, so
                    // "12345678=2512101" gives "12345678". If no separator occurs, Split returns
                    // the whole string and the entire track 2 value becomes the PAN.
                    if (!string.IsNullOrEmpty(objRequestISOMessage.Track2Data))
                    {
                            // A value containing both 'D' and '=' is cut at 'D', because that test
                            // runs first.
                            if (objRequestISOMessage.Track2Data.Contains('D'))
                            {
                                track2 = objRequestISOMessage.Track2Data.Split('D')[0];
                                objRequestISOMessage.PrimaryAccountNumber = track2;

                            }
                            else
                            {
                                track2 = objRequestISOMessage.Track2Data.Split('=')[0];
                                objRequestISOMessage.PrimaryAccountNumber = track2;

                            }
                    }
                    // This context lives until the return at the end of this block. Every query
                    // and stored procedure call in the card-present path shares it, and it is
                    // disposed when the message is returned or when an exception leaves the block.
                    using (ElvibexTicketEntities db = new ElvibexTicketEntities())
                    {
                        string mcc;
                        // Takes the merchant category code from the first active user joined to
                        // its TelnoTorInfo row. usermcc is null when the user is inactive or has
                        // no TelnoTorInfo row.
                        var usermcc = (from u in db.User
                                       join eti in db.TelnoTorInfo
                                           on u.UserId equals eti.UserID
                                       where u.UserId == objRequestISOMessage.Userid && u.IsActive == true
                                       select new
                                       {
                                           MerchantCategoryCode = eti.ELVIBEXMerchantCategoryCode
                                       }).FirstOrDefault();

                        // mcc falls back to an empty string, but the business code further down is
                        // parsed from usermcc.MerchantCategoryCode, not from mcc. That step
                        // therefore still needs a non-null usermcc: with none, the member access
                        // throws and the outer catch logs and rethrows.
                        if (usermcc != null)
                        {
                           mcc= usermcc.MerchantCategoryCode;
                        }
                        else
                        {
                            mcc = string.Empty;
                        }
                        lock (lock2)
                        {
                            // ToList materialises the stored procedure result inside the lock, so
                            // getUserDetailsResults is an in-memory list before the context is
                            // used again.
                            getUserDetailsResults = db.GetUserDetails(UserID).ToList();
                        }

                        // CardIndicator is parsed from "0" and is set only in this card-present
                        // path.
                        objRequestISOMessage1.AuthorizationRequestProperties.CardIndicator = (cardIndicator)Enum.Parse(typeof(cardIndicator), "0");
                        // The trace number comes from the first row only. An empty result makes
                        // objResult null, and reading SystemTrace from it then throws.
                        var objResult = getUserDetailsResults.FirstOrDefault();
                        int Syste_Trace = 0;
                        Syste_Trace = (int)objResult.SystemTrace;
                        // The trace must fit six digits. Any value above 999999 restarts at 1, and
                        // PadLeft then zero-fills, so 42 becomes "000042" and 1000000 becomes
                        // "000001". The value is only read here: nothing in this method stores the
                        // trace back.
                        if (Syste_Trace > 999999)
                        {
                            Syste_Trace = 1;
                        }

                        string Systemtrace = Syste_Trace.ToString().PadLeft(6, '0');
                        // Enum.Parse accepts a numeric string and returns that number as the enum
                        // value even when no member is declared for it. It throws on null, on
                        // empty text and on unrecognised non-numeric text. The same rule governs
                        // every Enum.Parse call in this method, including those fed by
                        // caller-supplied codes.
                        objRequestISOMessage1.AuthorizationRequestProperties.MessageTypeIdentifier = (MessageTypes)Enum.Parse(typeof(MessageTypes), "1100");
                        // The PAN used here is PrimaryAccountNumber after the track 2 step, which
                        // may be the track-derived value rather than the objcardNumber copy.
                        objRequestISOMessage1.AuthorizationRequestProperties.PrimaryAccountNumber.Insert(0, objRequestISOMessage.PrimaryAccountNumber);
                        // ProcessingCode arrives as text and goes through Enum.Parse. A null
                        // value, or text that is neither numeric nor a declared name, throws here
                        // and aborts the whole build.
                        objRequestISOMessage1.AuthorizationRequestProperties.ProcessingCode = (ProcessingCodes)Enum.Parse(typeof(ProcessingCodes), objRequestISOMessage.ProcessingCode);

                        // The amount is scaled to minor units and left-padded to 12 digits, so an
                        // amount of 25.5 gives 2550 and then "000000002550". Math.Round on a
                        // double rounds halves to the even neighbour, so 0.125 becomes 12.5 and
                        // then 12. PadLeft never truncates, so a result longer than 12 digits is
                        // sent at full length.
                        string amount = Convert.ToString(Math.Round(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) * 100)).PadLeft(12, '0');
                        // For processing code "174800" the computed amount is discarded and twelve
                        // zeros are sent instead. Any other code sends the computed amount.
                        if (objRequestISOMessage.ProcessingCode == "174800")
                        {
                            objRequestISOMessage1.AuthorizationRequestProperties.AmountTransaction = "000000000000";

                        }
                        else
                        {
                            objRequestISOMessage1.AuthorizationRequestProperties.AmountTransaction = amount;

                        }
                        if (objRequestISOMessage1.AuthorizationRequestProperties.Track1Data != "")
                        {
                            objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = GetCardDataInputMode("2");
                        }
                        // TransmissionDateAndTime is passed through from the caller. The local
                        // date and time below are taken from this machine's clock at build time as
                        // twelve digits in yyMMddHHmmss form, with a 24-hour hour.
                        objRequestISOMessage1.AuthorizationRequestProperties.TransmissionDateAndTime = objRequestISOMessage.TransmissionDateAndTime;
                        objRequestISOMessage1.AuthorizationRequestProperties.SystemTraceAuditNumber = Systemtrace;
                        objRequestISOMessage1.AuthorizationRequestProperties.LocalTransactionDateAndTime = (DateTime.Now.ToString("yyMMddHHmmss"));
                        objRequestISOMessage1.AuthorizationRequestProperties.CardEffectiveDate = objRequestISOMessage.CardEffectiveDate;
                        objRequestISOMessage1.AuthorizationRequestProperties.CardExpirationDate = objRequestISOMessage.CardExpirationDate;
                        objRequestISOMessage1.AuthorizationRequestProperties.MerchantLocationCountryCode = (CountryCodes)Enum.Parse(typeof(CountryCodes), "840");
                        // These twelve POS data code subfields are the baseline for every
                        // card-present type. The switch below overwrites only the subfields each
                        // case names. A PosDataCode that no case matches, including a value left
                        // unchanged from the caller, is sent with exactly these settings unless
                        // the ICC or PIN steps change them later.
                        objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInput = GetCardDataInputCapability("1");
                        objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                        objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                        objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = GetOperatingEnvironment("0");
                        objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardholderPresent = GetCardholderPresent("S");
                        objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardPresent = GetCardPresent("0");
                        objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = GetCardDataInputMode("1");
                        objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = GetCardmemberAuthenticationMethod("0");
                        objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                        objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "1");
                        objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "1");
                        objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.PinCapture = GetPINCaptureCapability("0");
                        // The switch compares PosDataCode case-sensitively with the labels set by
                        // the mapping above. The two contactless cases set card present to "X" and
                        // the other five set it to "1", and all seven set cardholder present to
                        // "0". Card data input mode is "2" for the swipe cases and msrctls, "5"
                        // for the chip cases, "9" for chip_fallback and "1" for Keyed.
                        switch (objRequestISOMessage.PosDataCode)
                        {
                            // msrctls sets contactless input capability "5", cardholder present
                            // "0", card present "X" and input mode "2", leaving the remaining
                            // baseline values in place.
                            case "msrctls":

                                {
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInput = GetCardDataInputCapability("5");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");

                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardholderPresent = GetCardholderPresent("0");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardPresent = GetCardPresent("X");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = GetCardDataInputMode("2");

                                    break;
                                }

                            // emvctls uses the same values as msrctls, except that its input mode
                            // is "5".
                            case "emvctls":
                                {
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInput = GetCardDataInputCapability("5");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardholderPresent = GetCardholderPresent("0");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardPresent = GetCardPresent("X");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = GetCardDataInputMode("5");
                                    break;
                                }

                            // EMVCt is the contact counterpart of emvctls: the values are the
                            // same, except that card present is "1" instead of "X".
                            case "EMVCt":

                                {
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInput = GetCardDataInputCapability("5");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardholderPresent = GetCardholderPresent("0");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardPresent = GetCardPresent("1");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = GetCardDataInputMode("5");
                                    break;
                                }

                            // mag_swipeCt uses EMVCt's values, except that its input mode is "2".
                            case "mag_swipeCt":

                                {
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInput = GetCardDataInputCapability("5");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardholderPresent = GetCardholderPresent("0");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardPresent = GetCardPresent("1");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = GetCardDataInputMode("2");
                                    break;
                                }

                            // Keyed repeats almost all of the baseline values. Its only
                            // differences from the baseline are cardholder present "0" and card
                            // present "1".
                            case "Keyed":
                                {
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInput = GetCardDataInputCapability("1");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = GetOperatingEnvironment("0");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardholderPresent = GetCardholderPresent("0");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardPresent = GetCardPresent("1");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = GetCardDataInputMode("1");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = GetCardmemberAuthenticationMethod("0");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "1");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "1");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.PinCapture = GetPINCaptureCapability("0");
                                    break;
                                }
                                // mag_swipe gets the same four settings as mag_swipeCt.
                                case "mag_swipe":
                                {
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInput = GetCardDataInputCapability("5");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardholderPresent = GetCardholderPresent("0");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardPresent = GetCardPresent("1");
                                    objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = GetCardDataInputMode("2");
                                    break;
                                }
                                // chip_fallback differs from the contact swipe settings only in
                                // its card data input mode, "9".
                                case "chip_fallback":
                                {
                                     objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInput = GetCardDataInputCapability("5");
                                     objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardholderPresent = GetCardholderPresent("0");
                                     objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardPresent = GetCardPresent("1");
                                     objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = GetCardDataInputMode("9");
                                     break;
                                }
                        }
                        // Any non-empty ICC data, whatever the card type, switches six subfields
                        // to chip values after the switch has run. These therefore take priority
                        // over both the baseline and the case settings. The PIN step further down
                        // can in turn replace the identity method and entity set here.
                        if (!string.IsNullOrEmpty(objRequestISOMessage.IccRelatedDataStr))
                        {
                            objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = GetOperatingEnvironment("1");
                            objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "1");
                            objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "1");
                            objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = GetCardmemberAuthenticationMethod("1");
                            objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "1");
                            objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "3");
                        }
                        // FunctionCode is caller-supplied text parsed as an enum. The reason code
                        // is fixed at 1900 and the approval code length at 6 for every
                        // card-present message.
                        objRequestISOMessage1.AuthorizationRequestProperties.FunctionCode = (FunctionCodes)Enum.Parse(typeof(FunctionCodes), objRequestISOMessage.FunctionCode);
                        objRequestISOMessage1.AuthorizationRequestProperties.MessageReasonCode = (messageReasonCode)Enum.Parse(typeof(messageReasonCode), "1900");
                        // The merchant category code from the User/TelnoTorInfo join is parsed as
                        // the BusinessCode enum. A null code, an empty code, or non-numeric text
                        // that names no member makes Enum.Parse throw.
                        objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorBusinessCode = (BusinessCode)Enum.Parse(typeof(BusinessCode), usermcc.MerchantCategoryCode);
                        objRequestISOMessage1.AuthorizationRequestProperties.AprovalCodeLength = "6";
                        objRequestISOMessage1.AuthorizationRequestProperties.AcquiringInstitutionIdCode = objRequestISOMessage.AcquiringInstitutionIdCode;
                        objRequestISOMessage1.AuthorizationRequestProperties.ForwardingInstitutionIdCode = "";
                        // The retrieval reference number is the UTC tick count with its first six
                        // digits removed. A present-day tick count has 18 digits, so twelve
                        // remain, and they change every 100 nanoseconds.
                        objRequestISOMessage1.AuthorizationRequestProperties.RetrievalReferenceNumber =
                        (DateTime.UtcNow.Ticks).ToString().Substring(6);
                        objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorTerminalId = objRequestISOMessage.CardAcceptorTerminalId;
                        objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorIdCode = objRequestISOMessage.CardAcceptorIdCode;
                        if(objRequestISOMessage.PosDataCode=="emvctls" || (objRequestISOMessage.PosDataCode == "msrctls"))
                        {
                            objRequestISOMessage1.AuthorizationRequestProperties.Track1Data = objRequestISOMessage.Track1Data;
                            objRequestISOMessage1.AuthorizationRequestProperties.Track2Data = objRequestISOMessage.Track2Data;

                        }
                        else
                        {
                            objRequestISOMessage1.AuthorizationRequestProperties.Track1Data = objRequestISOMessage.Track1Data;
                        objRequestISOMessage1.AuthorizationRequestProperties.Track2Data = objRequestISOMessage.Track2Data;

                        }

                        string Email = objRequestISOMessage.EmailID;
                        // Only an empty EmailID skips this block; a null EmailID passes the !=
                        // test and enters it. The inner test reads
                        // AdditionalDataNational.CustomerEmail, so the caller's
                        // AdditionalDataNational object has to be set for that test to be
                        // evaluated.
                        if (objRequestISOMessage.EmailID != "")
                        {
                            try
                            {
                                Com.Prirevia.Ips.Gcag.Properties.AdditionalData_National adddatanational = new Com.Prirevia.Ips.Gcag.Properties.AdditionalData_National();
                                if (objRequestISOMessage.AdditionalDataNational.CustomerEmail != "")
                                {
                                    // PadRight(3) only lengthens. A one-character SecondaryId
                                    // becomes that character plus two spaces, while a longer one
                                    // is kept whole.
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.SecondaryId = objRequestISOMessage.AdditionalDataNational.SecondaryId.PadRight(3);
                                    // Each Vli field built from a Length holds that length as
                                    // decimal text. A 17-character email gives "17", and the empty
                                    // host name and browser type give "0".
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.CustomerEmailIdVli = objRequestISOMessage.AdditionalDataNational.CustomerEmail.Length.ToString();
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.CustomerEmail = objRequestISOMessage.AdditionalDataNational.CustomerEmail;
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostName = "";
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostnameIdVli = objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostName.Length.ToString();
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserType = "";
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserTypeIdVli = objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserType.Length.ToString();
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountry = "";
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountryIdVli = objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountry.ToString();
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethod = "";
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethodIdVli = objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethod.ToString();
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductSku = "";
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductskuIdVli = objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductSku.ToString();
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.CustomerIp = "";
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.CustomerAni = "";
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.CustomerInfoIdentifier = "";
                                }
                                else
                                {
                                    // Without a customer email the whole additional-data object is
                                    // dropped and its string form is emptied, rather than being
                                    // sent with blank subfields.
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational = null;
                                    objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNationalStr = "";
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }

                        // Private additional data is copied unchanged, and the transaction
                        // currency is fixed at 840 for every card-present message.
                        objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataPrivate = objRequestISOMessage.AdditionalDataPrivate;
                        objRequestISOMessage1.AuthorizationRequestProperties.TransactionCurrencyCode = (CurrencyCodes)Enum.Parse(typeof(CurrencyCodes), "840");
                        if (!string.IsNullOrEmpty(objRequestISOMessage.PinData))
                        {
                            // PinData carries a two-character prefix before the PIN block. The
                            // prefix's second character is a digit N that becomes the PIN capture
                            // capability and also the number of characters kept from GetPindata's
                            // result. With prefix "04", N is 4, PinCapture is parsed from "4" and
                            // only the first four characters of the GetPindata output are kept. A
                            // PinData shorter than two characters, a non-digit N, or an N larger
                            // than that output makes Substring or Convert.ToInt32 throw.
                            string finalpindata = objRequestISOMessage.PinData;
                            string VERIDigit = finalpindata.Substring(0, 2);
                            string pinData1 = finalpindata.Remove(0, 2);
                            string Pindata = GetPindata(pinData1);
                            objRequestISOMessage1.AuthorizationRequestProperties.PinData = Pindata;
                            // When a PIN is present, the identity method and entity become 1 and
                            // 5. This replaces the values set by the baseline and by the ICC block
                            // above.
                            objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = (CardmemberAuthenticationMethod)Enum.Parse(typeof(CardmemberAuthenticationMethod), "1");
                            objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "5");
                            int pinlength = Pindata.Length;
                            string PINDATAfinalvalue = string.Empty;
                            string pinValue = string.Empty;
                            string final = VERIDigit.Remove(0, 1);
                            objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.PinCapture = (PINCaptureCapability)Enum.Parse(typeof(PINCaptureCapability), final);
                            PINDATAfinalvalue = Pindata.Substring(0, Convert.ToInt32(final));
                            // The trimmed value is written back into the caller's request before
                            // GetZpkKey receives that request, so the caller's PinData has changed
                            // once this method returns.
                            objRequestISOMessage.PinData = PINDATAfinalvalue;
                            objencryptedpin = GetZpkKey(objRequestISOMessage);
                            // SessionZPK is stored on the instance, so the session key from this
                            // request stays visible to later code on the same DLTransactionELVIBEX
                            // object.
                            SessionZPK = objencryptedpin.SessionPINKey;
                            // The encrypted PIN block from GetZpkKey overwrites the earlier
                            // PinData assignment. Its KeyManagementData object also replaces the
                            // message's, and the key-management check at the end of this block
                            // inspects that object.
                            objRequestISOMessage1.AuthorizationRequestProperties.PinData = objencryptedpin.Pindata;
                            objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData = objencryptedpin.KeyManagementData;

                        }

                        else
                        {
                            // Without PIN data the message carries an empty PinData. The identity
                            // and PIN capture subfields keep whatever the earlier steps set.
                            objRequestISOMessage1.AuthorizationRequestProperties.PinData = "";
                        }
                        // Only an empty string skips this copy, so a null
                        // SecurityRelatedControlInformation is also copied into
                        // CardIdentifierCode. The security control subfields themselves are
                        // cleared just below regardless of this test.
                        if (objRequestISOMessage.SecurityRelatedControlInformation != "")
                        {
                            objRequestISOMessage1.AuthorizationRequestProperties.CardIdentifierCode = objRequestISOMessage.SecurityRelatedControlInformation;
                        }

                        objRequestISOMessage1.AuthorizationRequestProperties.SecurityRelatedControlInformation.PrimaryId = string.Empty;
                        objRequestISOMessage1.AuthorizationRequestProperties.SecurityRelatedControlInformation.SecondaryId = string.Empty;
                        objRequestISOMessage1.AuthorizationRequestProperties.SecurityRelatedControlInformation.KeySerialNumber = string.Empty;

                        // Input mode "S" is applied only when security control data is present. In
                        // this card-present path, PosDataCode is "E-comm" only if the caller sent
                        // that value and no card/device mapping replaced it.
                        if (!string.IsNullOrEmpty(objRequestISOMessage.SecurityRelatedControlInformation) && objRequestISOMessage.PosDataCode == "E-comm")
                        {
                            objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = GetCardDataInputMode("S");

                        }

                        // The merchant detail rows are fetched for every card-present request but
                        // are read only in the OptBlue branch below.
                        var ElviBexMerchantDetail = db.USP_GetElviBexMerchantDetails(objRequestISOMessage.Userid);

                        // Reads the OptBlue flag from the first TelnoTorInfo row for this user. A
                        // missing row leaves check_IsOptblue_1 null, and the if below then throws.
                        var check_IsOptblue_1 = (from eti in db.TelnoTorInfo
                                                 where eti.UserID == objRequestISOMessage.Userid
                                                 select new
                                                 {
                                                     IsOptBlue = eti.Is_ELVIBEX_OptBlue
                                                 }).FirstOrDefault();

                        if (check_IsOptblue_1.IsOptBlue)
                        {
                            // Each row overwrites the same fields, so with several rows the last
                            // one wins, and with none the name, location and seller fields keep
                            // their defaults. The name is prefixed with "=". The street is cut to
                            // its first 30 characters, so a 45-character address loses its last
                            // 15. Region and country code are fixed values.
                            foreach (var item in ElviBexMerchantDetail)
                            {
                                objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.Name = "=" + item.UserName;
                                objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.Street = item.Address.Length > 30 ? item.Address.Substring(0, 30) : item.Address;
                                objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.City = item.merchantcity;
                                objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode = item.MerchantZip;
                                objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.Region = "USA";
                                objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.CountryCode = "840";

                                // NationalUseData1 takes the AX/AAD identifiers plus the seller
                                // id, email and phone from the same row as the location data.
                                objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.PrimaryId = "AX";
                                objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.SecondaryId = "AAD";
                                objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.SellerId = item.SellerID;
                                objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.SellerEmailAddress = item.EmailId;
                                objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.SellerTelephone = item.PhoneNumber;
                                objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.TokenRequestorId = "";
                                objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.LastFourDigitPanReturnIndicator = "";
                            }
                        }

                        // Only these two PosDataCode values read the chip data. Tlv.ParseTlv
                        // splits the string into tag/value pairs. Tags not listed below are
                        // ignored, and a tag that appears twice keeps its last value because each
                        // match overwrites its variable.
                        if (objRequestISOMessage.PosDataCode == "EMVCt" || objRequestISOMessage.PosDataCode == "emvctls")
                        {
                            ICollection<Tlv> tlvList = Tlv.ParseTlv(objRequestISOMessage.IccRelatedDataStr);
                            foreach (Tlv tlv in tlvList)
                            {
                                // The mapping to message fields follows from the assignments after
                                // the loop. 9F02 is the authorised amount, 9F03 the other amount,
                                // 9F26 the cryptogram, 5F34 the PAN sequence number, 82 the
                                // interchange profile, 9F36 the transaction counter, 9F27 the
                                // cryptogram information, 9F10 the issuer application data, 95 the
                                // verification results, 9A the date, 9C the type and 9F37 the
                                // unpredictable number.
                                if (tlv.HexTag == "9F02")
                                {
                                    digit1 = tlv.HexValue;
                                }
                                else if (tlv.HexTag == "9F03")
                                {
                                    digit2 = tlv.HexValue;
                                }
                                else if (tlv.HexTag == "9F26")
                                {
                                    digit3 = tlv.HexValue;
                                }
                                else if (tlv.HexTag == "5F34")
                                {
                                    digit4 = tlv.HexValue;
                                }
                                else if (tlv.HexTag == "82")
                                {
                                    digit5 = tlv.HexValue;
                                }
                                else if (tlv.HexTag == "9F36")
                                {
                                    digit6 = tlv.HexValue;
                                }
                                else if (tlv.HexTag == "9F27")
                                {
                                    digit7 = tlv.HexValue;
                                }
                                else if (tlv.HexTag == "9F10")
                                {
                                    digit8 = tlv.HexValue;
                                }
                                else if (tlv.HexTag == "95")
                                {
                                    digit9 = tlv.HexValue;
                                }
                                else if (tlv.HexTag == "9A")
                                {
                                    digit10 = tlv.HexValue;
                                }
                                else if (tlv.HexTag == "9C")
                                {
                                    digit11 = tlv.HexValue;
                                }
                                else if (tlv.HexTag == "9F37")
                                {
                                    digit12 = tlv.HexValue;
                                }
                            }
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized = digit1;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AmountOther = digit2;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AppCryptogram = digit3;
                            // digit5 (tag 82) goes to AppInterchangeProfile and digit4 (tag 5F34)
                            // to AppPanSequenceNumber, so the variable order and the field order
                            // differ here.
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile = digit5;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber = digit4;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter = digit6;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData = digit7;
                            // IssuerAppData is prefixed with its byte count as decimal text, which
                            // is half the hex length rounded down. For example, 32 hex characters
                            // make 16 bytes and give "16" plus the value, and 14 hex characters
                            // give "07" plus the value. An absent tag gives "00". A count of 100
                            // or more has three digits, takes the else branch and gains a leading
                            // zero, so 100 becomes "0100".
                            int issuerAppDataLength = digit8.Length / 2;
                            if (issuerAppDataLength.ToString().Length == 2)
                            {
                                objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.IssuerAppData = issuerAppDataLength.ToString() + digit8;
                            }
                            else
                            {
                                objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.IssuerAppData = "0" + issuerAppDataLength.ToString() + digit8;
                            }
                            // The ICC terminal country and currency codes are both fixed at the
                            // four-digit "0840" rather than taken from the card data.
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode = "0840";
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults = digit9;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode = "0840";
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TransactionDate = digit10;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TransactionType = digit11;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber = digit12;

                        }
                        else
                        {
                            // For any other card type every ICC subfield is nulled, even if
                            // IccRelatedDataStr was sent. The POS flags set from that string
                            // earlier still apply.
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AmountOther = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AppCryptogram = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.IssuerAppData = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TransactionDate = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TransactionType = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber = null;
                        }
                        // There are three cases here. With a verification value present, the full
                        // AX/ASK block is built; a null value also counts, since only "" is
                        // excluded. With no NationalUseData2 at all, the block is cleared. With
                        // NationalUseData2 present, an empty verification value and a non-empty
                        // indicator, only the indicator is sent. If none of these holds, the block
                        // keeps its defaults.
                        if (objRequestISOMessage.NationalUseData2 != null && objRequestISOMessage.NationalUseData2.ElvibexVerificationValue != "")
                        {
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.PrimaryId = "AX";
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SecondaryId = "ASK";
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = "AEVV";
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = "XID";
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator = (electronicCommerceIndicator)Enum.Parse(typeof(electronicCommerceIndicator), objRequestISOMessage.NationalUseData2.ElectronicCommerceIndicator);
                            // Both the verification value and the transaction ID pass through
                            // Base64ToHex before being stored, so the lengths summed below are
                            // those of the converted strings.
                            string ElvibexVerificationValuebase64 = Base64ToHex(objRequestISOMessage.NationalUseData2.ElvibexVerificationValue);
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValue = ElvibexVerificationValuebase64;
                            string SafekeyTransactionIdValue = Base64ToHex(objRequestISOMessage.NationalUseData2.SafekeyTransactionIdValue);
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue = SafekeyTransactionIdValue;
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = "XID";
                            // Vli is the total character count of the seven subfields. The
                            // indicator counts by its enum ToString text, which is the member name
                            // when one is declared and the number otherwise. If the indicator
                            // prints as two characters and both converted values are 40 characters
                            // long, the sum is 2+3+2+4+40+40+3 = 94, giving "94".
                            int Avv = objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.PrimaryId.Length + objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SecondaryId.Length +
                                objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator.ToString().Length + objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId.Length +
                                objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValue.Length + objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue.Length +
                                objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId.Length;
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.Vli = Avv.ToString();

                        }
                        else if (object.Equals(objRequestISOMessage.NationalUseData2, null))
                        {
                            // With no NationalUseData2, the identifiers and safekey fields are
                            // cleared, the indicator is parsed from "0", and Vli is not assigned
                            // in this branch.
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.PrimaryId = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SecondaryId = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator=(electronicCommerceIndicator)Enum.Parse(typeof(electronicCommerceIndicator), "0");
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = null;
                        }
                        else if (!string.IsNullOrEmpty(objRequestISOMessage.NationalUseData2.ElectronicCommerceIndicator))
                        {
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.PrimaryId = "AX";
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SecondaryId = "ASK";
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator = (electronicCommerceIndicator)Enum.Parse(typeof(electronicCommerceIndicator), objRequestISOMessage.NationalUseData2.ElectronicCommerceIndicator);
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = null;
                            // In this case Vli counts only the indicator text, so an indicator
                            // that prints as two characters gives "2".
                            int indicatorValue = objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator.ToString().Length;
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.Vli = indicatorValue.ToString();

                        }
                        // The token data blocks and validation information are cleared on every
                        // card-present message, whichever NationalUseData branch ran.
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.TokenDataBlockAID = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.TokenDataBlockA = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.TokenDataBlockBID = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.TokenDataBlockB = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.ValidationInformation = "";


                        Com.Prirevia.Ips.Gcag.Properties.VerificationInformation objverficationform = new Com.Prirevia.Ips.Gcag.Properties.VerificationInformation();
                        // Address verification data is sent only when the caller supplies a
                        // VerificationInformation object with a non-empty RequestTypeIdentifier.
                        // If any other subfield inside it is null, PadRight throws on it, and the
                        // outer catch logs and rethrows.
                        if (!object.Equals(objRequestISOMessage.VerificationInformation, null) && !string.IsNullOrEmpty(objRequestISOMessage.VerificationInformation.RequestTypeIdentifier))
                        {
                            // Each subfield is padded with spaces to a minimum width, and longer
                            // values are kept whole. For example, a 12-character first name
                            // becomes 15 characters, while a 20-character one stays at 20.
                            objverficationform.ServiceIdentifier = objRequestISOMessage.VerificationInformation.ServiceIdentifier.PadRight(2);
                            objverficationform.RequestTypeIdentifier = objRequestISOMessage.VerificationInformation.RequestTypeIdentifier.PadRight(2);
                            objverficationform.CmBillingPostalCode = objRequestISOMessage.VerificationInformation.CmBillingPostalCode.PadRight(9);
                            objverficationform.CmBillingAddress = objRequestISOMessage.VerificationInformation.CmBillingAddress.PadRight(20);
                            objverficationform.CmFirstName = objRequestISOMessage.VerificationInformation.CmFirstName.PadRight(15);
                            objverficationform.CmLastName = objRequestISOMessage.VerificationInformation.CmLastName.PadRight(30);
                            objverficationform.ShipToPostalCode = objRequestISOMessage.VerificationInformation.ShipToPostalCode.PadRight(9);
                            objverficationform.ShipToAddress = objRequestISOMessage.VerificationInformation.ShipToAddress.PadRight(50);
                            objverficationform.ShipToFirstName = objRequestISOMessage.VerificationInformation.ShipToFirstName.PadRight(15);
                            objverficationform.ShipToLastName = objRequestISOMessage.VerificationInformation.ShipToLastName.PadRight(30);
                            objverficationform.ShipToPhoneNumber = objRequestISOMessage.VerificationInformation.ShipToPhoneNumber.PadRight(10);
                            objverficationform.CmBillingPhoneNumber = objRequestISOMessage.VerificationInformation.CmBillingPhoneNumber.PadRight(10);
                            objverficationform.ShipToCountryCode = objRequestISOMessage.VerificationInformation.ShipToCountryCode.PadRight(3);
                            // strhex joins the padded pieces in message order, leaving out
                            // ShipToPhoneNumber. The minimum widths add up to 195 characters, and
                            // the first four pieces alone make 33, so both length tests below pass
                            // whenever this point is reached.
                            string strhex = objverficationform.ServiceIdentifier + objverficationform.RequestTypeIdentifier + objverficationform.CmBillingPostalCode +
                                objverficationform.CmBillingAddress + objverficationform.CmFirstName + objverficationform.CmLastName + objverficationform.CmBillingPhoneNumber +
                                objverficationform.ShipToPostalCode + objverficationform.ShipToAddress + objverficationform.ShipToFirstName + objverficationform.ShipToLastName +
                                objverficationform.ShipToCountryCode;
                            // objCustomerInfo keeps the padded values as instance state. The
                            // message's verification fields are then copied from objCustomerInfo
                            // rather than from objverficationform.
                            objCustomerInfo._serviceIdentifierIV = (objRequestISOMessage.VerificationInformation.ServiceIdentifier.PadRight(2));
                            objCustomerInfo._requestTypeIdentifierIV = (objRequestISOMessage.VerificationInformation.RequestTypeIdentifier.PadRight(2));
                            objCustomerInfo._cardMemberBillingPostalCodeIV = (objRequestISOMessage.VerificationInformation.CmBillingPostalCode.PadRight(9));
                            objCustomerInfo._cardMemberBillingAddressIV = (objRequestISOMessage.VerificationInformation.CmBillingAddress.PadRight(20));
                            if (strhex.Length > 33)
                            {
                                objCustomerInfo._cardMemberFirstNameIV = (objRequestISOMessage.VerificationInformation.CmFirstName.PadRight(15));
                                objCustomerInfo._cardMemberLastNameIV = (objRequestISOMessage.VerificationInformation.CmLastName.PadRight(30));
                            }
                            if (strhex.Length > 79)
                            {
                                objCustomerInfo._cardMemberPhoneNumberIV = (objRequestISOMessage.VerificationInformation.CmBillingPhoneNumber.PadRight(10));
                                objCustomerInfo._shipToPostalCodeIV = (objRequestISOMessage.VerificationInformation.ShipToPostalCode.PadRight(9));
                                objCustomerInfo._shipToPostalAddressIV = (objRequestISOMessage.VerificationInformation.ShipToAddress.PadRight(50));
                                objCustomerInfo._shipToFirstNameIV = (objRequestISOMessage.VerificationInformation.ShipToFirstName.PadRight(15));
                                objCustomerInfo._shipToLastNameIV = (objRequestISOMessage.VerificationInformation.ShipToLastName.PadRight(30));
                                objCustomerInfo._shipToPhoneNumberIV = (objRequestISOMessage.VerificationInformation.ShipToPhoneNumber.PadRight(10));
                                objCustomerInfo._shipToCountryCodeIV = (objRequestISOMessage.VerificationInformation.ShipToCountryCode.PadRight(3));
                            }
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier = objCustomerInfo._serviceIdentifierIV;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier = objCustomerInfo._requestTypeIdentifierIV;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode = objCustomerInfo._cardMemberBillingPostalCodeIV;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress = objCustomerInfo._cardMemberBillingAddressIV;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmFirstName = objCustomerInfo._cardMemberFirstNameIV;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmLastName = objCustomerInfo._cardMemberLastNameIV;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode = objCustomerInfo._shipToPostalCodeIV;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToAddress = objCustomerInfo._shipToPostalAddressIV;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName = objCustomerInfo._shipToFirstNameIV;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToLastName = objCustomerInfo._shipToLastNameIV;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber = objCustomerInfo._shipToPhoneNumberIV;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber = objCustomerInfo._cardMemberPhoneNumberIV;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode = objCustomerInfo._shipToCountryCodeIV;
                        }
                        else
                        {
                            // Without usable verification input, every verification subfield is
                            // set to null rather than to blanks.
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmFirstName = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmLastName = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToAddress = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToLastName = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode = null;
                        }
                        // The message's KeyManagementData here is the object copied from the
                        // GetZpkKey result when a PIN was sent. When its PIN key check value is
                        // non-null, the AX/KCV identifiers are added around the check values it
                        // already holds.
                        if (objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue != null)
                        {
                            objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.PrimaryId = "AX";
                            objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SecondaryId = "KCV";
                            objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue = objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue;
                            objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue = objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue;
                            objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue = objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue;


                        }
                        else
                        {
                            // Without a PIN key check value, the whole key-management block is
                            // nulled, so no identifiers are sent.
                            objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.PrimaryId = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SecondaryId = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue = null;
                            objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue = null;
                        }

                        // Returning here disposes the context and skips the card-not-present code
                        // entirely.
                        return objRequestISOMessage1;
                    }

                }
                // The card-not-present path opens its own context and repeats the merchant code
                // and trace lookups. It does no card/device mapping and no track 2 parsing, and it
                // sets no POS baseline. POS subfields are assigned only for the three e-commerce
                // PosDataCode values in its switch.
                using (ElvibexTicketEntities db = new ElvibexTicketEntities())
                {
                    // Here there is no fallback for a missing row, so the business code step
                    // further down needs usermcc to be non-null.
                    var usermcc = (from u in db.User
                                   join eti in db.TelnoTorInfo
                                        on u.UserId equals eti.UserID
                                   where u.UserId == objRequestISOMessage.Userid && u.IsActive == true
                                   select new
                                   {
                                       MerchantCategoryCode = eti.ELVIBEXMerchantCategoryCode
                                   }).FirstOrDefault();

                    lock (lock2)
                    {
                        getUserDetailsResults = db.GetUserDetails(UserID).ToList();
                    }

                    // The same rule applies as in the card-present path. The first row's
                    // SystemTrace is used, values above 999999 restart at 1, and the result is
                    // zero-padded to six digits.
                    var objResult = getUserDetailsResults.FirstOrDefault();
                    int Syste_Trace = 0;
                    Syste_Trace = (int)objResult.SystemTrace;
                    if (Syste_Trace > 999999)
                    {
                        Syste_Trace = 1;
                    }

                    string Systemtrace = Syste_Trace.ToString().PadLeft(6, '0');



                    objRequestISOMessage1.AuthorizationRequestProperties.MessageTypeIdentifier = (MessageTypes)Enum.Parse(typeof(MessageTypes), "1100");
                    StringBuilder objcardNumber = new StringBuilder();

                    // objcardNumber holds PrimaryAccountNumber exactly as the caller sent it,
                    // because this path never derives the PAN from track 2.
                    objcardNumber.Append(objRequestISOMessage.PrimaryAccountNumber);
                    // The amount is scaled and padded as in the card-present path, and processing
                    // code "174800" again sends twelve zeros.
                    string amount = Convert.ToString(Math.Round(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) * 100)).PadLeft(12, '0');
                    objRequestISOMessage1.AuthorizationRequestProperties.PrimaryAccountNumber.Insert(0, objcardNumber.ToString());
                    objRequestISOMessage1.AuthorizationRequestProperties.ProcessingCode = (ProcessingCodes)Enum.Parse(typeof(ProcessingCodes), objRequestISOMessage.ProcessingCode.ToString());
                    if (objRequestISOMessage.ProcessingCode == "174800")
                    {
                        objRequestISOMessage1.AuthorizationRequestProperties.AmountTransaction = "000000000000";
                    }
                    else
                    {
                        objRequestISOMessage1.AuthorizationRequestProperties.AmountTransaction = amount;
                    }
                    objRequestISOMessage1.AuthorizationRequestProperties.TransmissionDateAndTime = objRequestISOMessage.TransmissionDateAndTime;
                    objRequestISOMessage1.AuthorizationRequestProperties.SystemTraceAuditNumber = Systemtrace;
                    objRequestISOMessage1.AuthorizationRequestProperties.LocalTransactionDateAndTime = (DateTime.Now.ToString("yyMMddHHmmss"));
                    objRequestISOMessage1.AuthorizationRequestProperties.CardEffectiveDate = objRequestISOMessage.CardEffectiveDate;
                    objRequestISOMessage1.AuthorizationRequestProperties.CardExpirationDate = objRequestISOMessage.CardExpirationDate;
                    objRequestISOMessage1.AuthorizationRequestProperties.MerchantLocationCountryCode = (CountryCodes)Enum.Parse(typeof(CountryCodes), "840");
                    // Only the three e-commerce values set POS subfields. E-comm, over-phone and
                    // recurring differ in cardholder present ("S", "3" and "9"), and recurring
                    // also sets card data output and terminal output to "0" instead of "1". Any
                    // other PosDataCode, including "Keyed", leaves every POS subfield at the
                    // message's initial values.
                    switch (objRequestISOMessage.PosDataCode)
                    {
                        case "E-comm":

                            {
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInput = GetCardDataInputCapability("1");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = GetOperatingEnvironment("0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardholderPresent = GetCardholderPresent("S");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardPresent = GetCardPresent("0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = GetCardDataInputMode("1");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = GetCardmemberAuthenticationMethod("0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "1");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "1");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.PinCapture = GetPINCaptureCapability("0");
                                break;
                            }

                        case "E-commOverPhone":

                            {
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInput = GetCardDataInputCapability("1");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = GetOperatingEnvironment("0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardholderPresent = GetCardholderPresent("3");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardPresent = GetCardPresent("0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = GetCardDataInputMode("1");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = GetCardmemberAuthenticationMethod("0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "1");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "1");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.PinCapture = GetPINCaptureCapability("0");
                                break;
                            }
                        case "E-commRecurring":

                            {
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInput = GetCardDataInputCapability("1");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = GetOperatingEnvironment("0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardholderPresent = GetCardholderPresent("9");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardPresent = GetCardPresent("0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = GetCardDataInputMode("1");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = GetCardmemberAuthenticationMethod("0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "0");
                                objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.PinCapture = GetPINCaptureCapability("0");
                                break;
                            }

                    }

                    objRequestISOMessage1.AuthorizationRequestProperties.FunctionCode = (FunctionCodes)Enum.Parse(typeof(FunctionCodes), objRequestISOMessage.FunctionCode);
                    objRequestISOMessage1.AuthorizationRequestProperties.MessageReasonCode = (messageReasonCode)Enum.Parse(typeof(messageReasonCode), "1900");
                    // Convert.ToString passes the merchant category code to Enum.Parse as text. A
                    // null code, an empty code, or non-numeric text that names no member makes
                    // Enum.Parse throw, and a null usermcc fails on the member access before that.
                    objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorBusinessCode = (BusinessCode)Enum.Parse(typeof(BusinessCode), Convert.ToString(usermcc.MerchantCategoryCode));
                    objRequestISOMessage1.AuthorizationRequestProperties.AprovalCodeLength = "6";
                    objRequestISOMessage1.AuthorizationRequestProperties.AcquiringInstitutionIdCode = objRequestISOMessage.AcquiringInstitutionIdCode;
                    // Track 2 data is copied without parsing. Unlike the card-present path, it
                    // does not replace the PAN.
                    objRequestISOMessage1.AuthorizationRequestProperties.Track2Data = objRequestISOMessage.Track2Data;
                    objRequestISOMessage1.AuthorizationRequestProperties.RetrievalReferenceNumber =
                        (DateTime.UtcNow.Ticks).ToString().Substring(6);
                    objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorTerminalId = objRequestISOMessage.CardAcceptorTerminalId;
                    objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorIdCode = objRequestISOMessage.CardAcceptorIdCode;
                    objRequestISOMessage1.AuthorizationRequestProperties.Track1Data = objRequestISOMessage.Track1Data;
                    string Email = objRequestISOMessage.EmailID;
                    // As in the card-present path, a null EmailID enters this block. Here, though,
                    // any exception is logged, rethrown and then logged again by the outer catch.
                    if (objRequestISOMessage.EmailID != "")
                    {
                        try
                        {
                            Com.Prirevia.Ips.Gcag.Properties.AdditionalData_National adddatanational = new Com.Prirevia.Ips.Gcag.Properties.AdditionalData_National();
                            if (objRequestISOMessage.AdditionalDataNational.CustomerEmail != "")
                            {
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.SecondaryId = objRequestISOMessage.AdditionalDataNational.SecondaryId.PadRight(3);
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.CustomerEmailIdVli = objRequestISOMessage.AdditionalDataNational.CustomerEmail.Length.ToString();
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.CustomerEmail = objRequestISOMessage.AdditionalDataNational.CustomerEmail;
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostName = "";
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostnameIdVli = objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostName.Length.ToString();
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserType = "";
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserTypeIdVli = objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserType.Length.ToString();
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountry = "";
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountryIdVli = objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountry.ToString();
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethod = "";
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethodIdVli = objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethod.ToString();
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductSku = "";
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductskuIdVli = objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductSku.ToString();
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.CustomerIp = "";
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.CustomerAni = "";
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational.CustomerInfoIdentifier = "";
                            }
                            else
                            {
                                // Only the object is nulled here. AdditionalDataNationalStr is not
                                // touched in this path.
                                objRequestISOMessage1.AuthorizationRequestProperties.AdditionalDataNational = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorLogging.LogError(ex);
                            ErrorLogging.LogError(ex.InnerException);
                            throw;
                        }
                    }

                    objRequestISOMessage1.AuthorizationRequestProperties.TransactionCurrencyCode = (CurrencyCodes)Enum.Parse(typeof(CurrencyCodes), "840");
                    // Card-not-present requests carry no PIN handling, so PinData is always empty.
                    // As a result, the PinData test in the key-management check at the end is
                    // never true on this path.
                    objRequestISOMessage1.AuthorizationRequestProperties.PinData = "";
                    if (objRequestISOMessage.SecurityRelatedControlInformation != "")
                    {
                        objRequestISOMessage1.AuthorizationRequestProperties.CardIdentifierCode = objRequestISOMessage.SecurityRelatedControlInformation;
                    }

                    objRequestISOMessage1.AuthorizationRequestProperties.SecurityRelatedControlInformation.PrimaryId = string.Empty;
                    objRequestISOMessage1.AuthorizationRequestProperties.SecurityRelatedControlInformation.SecondaryId = string.Empty;
                    objRequestISOMessage1.AuthorizationRequestProperties.SecurityRelatedControlInformation.KeySerialNumber = string.Empty;
                    // As in the card-present path, E-comm input mode "S" applies only when
                    // security control data is present. Here it overrides the "1" that the E-comm
                    // case set.
                    if (!string.IsNullOrEmpty(objRequestISOMessage.SecurityRelatedControlInformation) && objRequestISOMessage.PosDataCode == "E-comm")
                    {
                        objRequestISOMessage1.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = GetCardDataInputMode("S");
                    }
                    // Merchant name, location and seller data are sent for the three e-commerce
                    // values and for "Keyed", with no OptBlue check. The street is passed at full
                    // length rather than cut to 30 characters. With several rows the last one
                    // wins.
                    if (objRequestISOMessage.PosDataCode == "E-comm" || objRequestISOMessage.PosDataCode == "E-commOverPhone" || objRequestISOMessage.PosDataCode == "E-commRecurring" || objRequestISOMessage.PosDataCode == "Keyed")
                    {
                        foreach (var item in db.USP_GetElviBexMerchantDetails(objRequestISOMessage.Userid))
                        {

                            objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.Name = "=" + item.UserName;
                            objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.Street = item.Address;
                            objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.City = item.merchantcity;
                            objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode = item.MerchantZip;
                            objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.Region = "USA";
                            objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.CountryCode = "840";
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.PrimaryId = "AX";
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.SecondaryId = "AAD";
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.SellerId = item.SellerID;
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.SellerEmailAddress = item.EmailId;
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.SellerTelephone = item.PhoneNumber;
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.TokenRequestorId = "";
                            objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.LastFourDigitPanReturnIndicator = "";
                        }
                    }
                    else
                    {
                        // For any other PosDataCode, both the location block and NationalUseData1
                        // are cleared to null.
                        objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.Name = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.Street = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.City = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.Region = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.CardAcceptorNameLocation.CountryCode = null;

                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.PrimaryId = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.SecondaryId = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.SellerId = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.SellerEmailAddress = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.SellerTelephone = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.TokenRequestorId = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData1.LastFourDigitPanReturnIndicator = null;
                    }
                    // Here chip data is copied field by field from the caller's IccRelatedData
                    // object, and only for PosDataCode "EmvContact". No TLV parsing and no
                    // IssuerAppData length prefix are applied.
                    if (objRequestISOMessage.PosDataCode == "EmvContact")
                    {
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized = (objRequestISOMessage.IccRelatedData.AmountAuthorized);
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AmountOther = (objRequestISOMessage.IccRelatedData.AmountOther);
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AppCryptogram = (objRequestISOMessage.IccRelatedData.AppCryptogram);
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile = (objRequestISOMessage.IccRelatedData.AppInterchangeProfile);
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber = (objRequestISOMessage.IccRelatedData.AppPanSequenceNumber);
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter = (objRequestISOMessage.IccRelatedData.AppTransactionCounter);
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData = (objRequestISOMessage.IccRelatedData.CryptogramInformationData);
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.IssuerAppData = (objRequestISOMessage.IccRelatedData.IssuerAppData);
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode = (objRequestISOMessage.IccRelatedData.TerminalCountryCode);
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults = (objRequestISOMessage.IccRelatedData.TerminalVerificationResults);
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode = (objRequestISOMessage.IccRelatedData.TransactionCurrencyCode);
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TransactionDate = (objRequestISOMessage.IccRelatedData.TransactionDate);
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TransactionType = (objRequestISOMessage.IccRelatedData.TransactionType);
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber = (objRequestISOMessage.IccRelatedData.UnpredictableNumber);

                    }
                    else
                    {
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AmountOther = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AppCryptogram = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.IssuerAppData = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TransactionDate = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.TransactionType = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber = null;
                    }
                    // Unlike the card-present path, the verification value and transaction ID are
                    // copied without Base64ToHex, and no Vli is computed. When there is no
                    // verification value, the indicator defaults to "05", which Enum.Parse reads
                    // as the number 5.
                    if (objRequestISOMessage.NationalUseData2 != null && objRequestISOMessage.NationalUseData2.ElvibexVerificationValue != "")
                    {
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.PrimaryId = "AX";
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SecondaryId = "ASK";
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator = (electronicCommerceIndicator)Enum.Parse(typeof(electronicCommerceIndicator), objRequestISOMessage.NationalUseData2.ElectronicCommerceIndicator);
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = "AEVV";
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValue = objRequestISOMessage.NationalUseData2.ElvibexVerificationValue;
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue = objRequestISOMessage.NationalUseData2.SafekeyTransactionIdValue;
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = "XID";
                    }
                    else
                    {
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.PrimaryId = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SecondaryId = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator = (electronicCommerceIndicator)Enum.Parse(typeof(electronicCommerceIndicator), "05");
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = null;
                    }
                    // The token data blocks and validation information are cleared on every
                    // card-not-present message.
                    objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.TokenDataBlockAID = null;
                    objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.TokenDataBlockA = null;
                    objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.TokenDataBlockBID = null;
                    objRequestISOMessage1.AuthorizationRequestProperties.NationalUseData.TokenDataBlockB = null;
                    objRequestISOMessage1.AuthorizationRequestProperties.ValidationInformation = "";


                    Com.Prirevia.Ips.Gcag.Properties.VerificationInformation objverificationform = new Com.Prirevia.Ips.Gcag.Properties.VerificationInformation();
                    // Only a RequestTypeIdentifier of exactly "" skips this block. The caller's
                    // VerificationInformation is dereferenced without a null check, and a null
                    // RequestTypeIdentifier enters the block and then fails at PadRight.
                    if (objRequestISOMessage.VerificationInformation.RequestTypeIdentifier != "")
                    {
                        objverificationform.ServiceIdentifier = objRequestISOMessage.VerificationInformation.ServiceIdentifier.PadRight(2);
                        objverificationform.RequestTypeIdentifier = objRequestISOMessage.VerificationInformation.RequestTypeIdentifier.PadRight(2);
                        objverificationform.CmBillingPostalCode = objRequestISOMessage.VerificationInformation.CmBillingPostalCode.PadRight(9);
                        objverificationform.CmBillingAddress = objRequestISOMessage.VerificationInformation.CmBillingAddress.PadRight(20);
                        objverificationform.CmFirstName = objRequestISOMessage.VerificationInformation.CmFirstName.PadRight(15);
                        objverificationform.CmLastName = objRequestISOMessage.VerificationInformation.CmLastName.PadRight(30);
                        objverificationform.ShipToPostalCode = objRequestISOMessage.VerificationInformation.ShipToPostalCode.PadRight(9);
                        objverificationform.ShipToAddress = objRequestISOMessage.VerificationInformation.ShipToAddress.PadRight(50);
                        objverificationform.ShipToFirstName = objRequestISOMessage.VerificationInformation.ShipToFirstName.PadRight(15);
                        objverificationform.ShipToLastName = objRequestISOMessage.VerificationInformation.ShipToLastName.PadRight(30);
                        objverificationform.ShipToPhoneNumber = objRequestISOMessage.VerificationInformation.ShipToPhoneNumber.PadRight(10);
                        objverificationform.CmBillingPhoneNumber = objRequestISOMessage.VerificationInformation.CmBillingPhoneNumber.PadRight(10);
                        objverificationform.ShipToCountryCode = objRequestISOMessage.VerificationInformation.ShipToCountryCode.PadRight(3);
                        // The padding and concatenation match the card-present path: strhex is at
                        // least 195 characters, so both length tests below pass.
                        string strhex = objverificationform.ServiceIdentifier + objverificationform.RequestTypeIdentifier + objverificationform.CmBillingPostalCode +
                            objverificationform.CmBillingAddress + objverificationform.CmFirstName + objverificationform.CmLastName + objverificationform.CmBillingPhoneNumber +
                            objverificationform.ShipToPostalCode + objverificationform.ShipToAddress + objverificationform.ShipToFirstName + objverificationform.ShipToLastName +
                            objverificationform.ShipToCountryCode;
                        objCustomerInfo._serviceIdentifierIV = (objRequestISOMessage.VerificationInformation.ServiceIdentifier.PadRight(2));
                        objCustomerInfo._requestTypeIdentifierIV = (objRequestISOMessage.VerificationInformation.RequestTypeIdentifier.PadRight(2));
                        objCustomerInfo._cardMemberBillingPostalCodeIV = (objRequestISOMessage.VerificationInformation.CmBillingPostalCode.PadRight(9));
                        objCustomerInfo._cardMemberBillingAddressIV = (objRequestISOMessage.VerificationInformation.CmBillingAddress.PadRight(20));
                        if (strhex.Length > 33)
                        {
                            objCustomerInfo._cardMemberFirstNameIV = (objRequestISOMessage.VerificationInformation.CmFirstName.PadRight(15));
                            objCustomerInfo._cardMemberLastNameIV = (objRequestISOMessage.VerificationInformation.CmLastName.PadRight(30));
                        }
                        if (strhex.Length > 79)
                        {
                            objCustomerInfo._cardMemberPhoneNumberIV = (objRequestISOMessage.VerificationInformation.CmBillingPhoneNumber.PadRight(10));
                            objCustomerInfo._shipToPostalCodeIV = (objRequestISOMessage.VerificationInformation.ShipToPostalCode.PadRight(9));
                            objCustomerInfo._shipToPostalAddressIV = (objRequestISOMessage.VerificationInformation.ShipToAddress.PadRight(50));
                            objCustomerInfo._shipToFirstNameIV = (objRequestISOMessage.VerificationInformation.ShipToFirstName.PadRight(15));
                            objCustomerInfo._shipToLastNameIV = (objRequestISOMessage.VerificationInformation.ShipToLastName.PadRight(30));
                            objCustomerInfo._shipToPhoneNumberIV = (objRequestISOMessage.VerificationInformation.ShipToPhoneNumber.PadRight(10));
                            objCustomerInfo._shipToCountryCodeIV = (objRequestISOMessage.VerificationInformation.ShipToCountryCode.PadRight(3));
                        }
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier = objCustomerInfo._serviceIdentifierIV;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier = objCustomerInfo._requestTypeIdentifierIV;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode = objCustomerInfo._cardMemberBillingPostalCodeIV;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress = objCustomerInfo._cardMemberBillingAddressIV;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmFirstName = objCustomerInfo._cardMemberFirstNameIV;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmLastName = objCustomerInfo._cardMemberLastNameIV;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode = objCustomerInfo._shipToPostalCodeIV;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToAddress = objCustomerInfo._shipToPostalAddressIV;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName = objCustomerInfo._shipToFirstNameIV;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToLastName = objCustomerInfo._shipToLastNameIV;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber = objCustomerInfo._shipToPhoneNumberIV;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber = objCustomerInfo._cardMemberPhoneNumberIV;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode = objCustomerInfo._shipToCountryCodeIV;
                    }
                    else
                    {
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmFirstName = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmLastName = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToAddress = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToLastName = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode = null;
                    }

                    // PinData was set to "" above, so this branch depends on the message's
                    // SessionPINKeyCheckValue alone. When the branch is taken, the three check
                    // values are copied from the caller's KeyManagementData, not from a GetZpkKey
                    // result.
                    if (!string.IsNullOrEmpty(objRequestISOMessage1.AuthorizationRequestProperties.PinData)
                        || objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue != null)
                    {
                        objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.PrimaryId = "AX";
                        objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SecondaryId = "KCV";
                        objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue = objRequestISOMessage.KeyManagementData.SessionPINKeyCheckValue;
                        objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue = objRequestISOMessage.KeyManagementData.SessionMACKeyCheckValue;
                        objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue = objRequestISOMessage.KeyManagementData.SessionDATAKeyCheckValue;
                    }
                    else
                    {
                        objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.PrimaryId = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SecondaryId = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue = null;
                        objRequestISOMessage1.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue = null;
                    }

                }

                return objRequestISOMessage1;
            }
            catch (Exception ex)
            {
                // The bare throw keeps the original stack trace for the caller after both the
                // exception and its inner exception have been passed to ErrorLogging.
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }
    }
}
