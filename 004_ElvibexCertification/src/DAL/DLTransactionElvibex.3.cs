/*
 * Builds an outgoing authorization request of message type 1100 from an ElvibexRequest, choosing
 * one of two paths: one for requests whose TransactionType differs from the card-not-present
 * resource value, and one for card-not-present requests. Both paths open an
 * ElvibexCertificationEntities context to read the user's merchant category code, stored system
 * trace number and merchant name and address, then fill the request's POS data code, amount,
 * national-use, verification and key-management sections field by field. The card-present path
 * also turns CardType and DeviceType into a PosDataCode, pulls EMV values out of a TLV string and,
 * when PIN data is present, obtains an encrypted PIN block through GetZpkKey, keeping its session
 * key in SessionZPK. Both paths write cardholder verification values into the class-level
 * objCustomerInfo, so it still holds data from the last request built after the method returns.
 * Any exception is logged together with its inner exception and rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Xml.Serialization;
using System.Net.Security;
using ElvibexCertification.Model;
using System.Text;
using Com.Prirevia.Ips.Gcag.Properties;
using ElvibexCertification.Utility;
using Com.Prirevia.Ips.Messageformatter;
using static Com.Prirevia.Ips.Messageformatter.Constants;
using BerTlv;

namespace ElvibexCertification.DAL
{
    public partial class DLTransactionELVIBEX
    {
        /// <summary>
        /// Returns the populated RequestISOMessage, but it also changes the input object.
        /// PosDataCode and PosEntryModePinCapability are rewritten from CardType and DeviceType.
        /// PrimaryAccountNumber may be replaced by the account number taken from Track2Data.
        /// PinData is cut down before GetZpkKey reads it. A caller that reuses objRequestISOMessage
        /// after this call sees those changed values. No SaveChanges call is made on the context
        /// here, so the system trace number is used exactly as read.
        /// </summary>
        private RequestISOMessage Request_1100(ElvibexRequest objRequestISOMessage)
        {
            // The outer try covers both paths, so every failure reaches the single log-and-rethrow
            // handler at the end, including null results from the database lookups.
            try
            {
                // Holders for values taken from the EMV TLV data. They start as empty strings, so
                // a tag absent from the card data ends up as an empty field in IccRelatedData
                // rather than null.
                string stramt_auth = ""; string stramt_other = ""; string strapp_cygm = ""; string strapp_ai_profile = ""; string strapp_pansq_no = "";
                string strapp_trans_ctr = ""; string strcrypgm_info_data = ""; string stris_app_data = ""; string str_trm_ver_res = "";
                string str_trans_date = ""; string str_trans_typ = ""; string str_trns_unpredic_num = "";

                // The request is filled by assigning straight into nested sections such as
                // AuthorizationRequestProperties.PosDataCode and NationalUseData, so the code
                // depends on RequestISOMessage creating those sub-objects when it is constructed.
                // On a path that never touches a field, the constructor's value is what the caller
                // receives.
                RequestISOMessage rqst_1100 = new RequestISOMessage();
                InformationVerificationForm addrverificatn_frm = new InformationVerificationForm();
                // Placeholder for the PIN step; it is replaced by the object that GetZpkKey
                // returns whenever PinData is present.
                ElvibexEncryptedPin enp = new ElvibexEncryptedPin();
                Object thisLock = new Object();
                List<GetUserDetails_Result> userdetails = null;
                int userId = objRequestISOMessage.Userid;
                KeyManagementData _keymanagment = new KeyManagementData();
                string _track1data = string.Empty;
                // Requests whose TransactionType is not the card-not-present resource value take
                // this first path, which derives the entry mode from the card and device.
                // Card-not-present requests go to the else path, which relies on the PosDataCode
                // the caller already set.
                if (objRequestISOMessage.TransactionType != Resource1.TransactionTypeCardNotPresent)
                {
                    // Both CardType and DeviceType must be present to choose among the six
                    // combinations below. Only the request values are lower-cased, so the literals
                    // and resource values they are compared with must themselves be lower case to
                    // match. A pair that matches none of the combinations leaves PosDataCode and
                    // PosEntryModePinCapability as the caller sent them.
                    if (!string.IsNullOrEmpty(objRequestISOMessage.CardType) && !string.IsNullOrEmpty(objRequestISOMessage.DeviceType))
                    {
                        if (objRequestISOMessage.CardType.ToLower() == Resource1.CardTypechip && objRequestISOMessage.DeviceType.ToLower() == Resource1.DeviceTypecontact)
                        {
                            // The PosDataCode set here is later compared with the case labels of
                            // the switch that follows. Switch matching is exact and
                            // case-sensitive, so the EMVCt case applies only if this resource
                            // string equals "EMVCt".
                            objRequestISOMessage.PosDataCode = Resource1.PosDataCodeEMVCt;
                            // Each recognised combination sets a ParadigmStaticValue pin
                            // capability together with PosDataCode, so in this chain the two
                            // always change as a pair.
                            objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForChip;
                        }
                        else if (objRequestISOMessage.CardType.ToLower() == "emvctls" && objRequestISOMessage.DeviceType.ToLower() == "contactless")
                        {
                            // Contactless chip reads are stored under "emvctls", which later
                            // selects the contactless POS profile and also turns on the TLV
                            // extraction.
                            objRequestISOMessage.PosDataCode = "emvctls";
                            objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForEMVContactless;
                        }
                        else if (objRequestISOMessage.CardType.ToLower() == "mag_swipe" && objRequestISOMessage.DeviceType.ToLower() == "contact")
                        {
                            // A contact magnetic-stripe read becomes "mag_swipeCt". This code is
                            // distinct from the plain "mag_swipe" set further down when DeviceType
                            // is absent, although the switch gives both the same POS values.
                            objRequestISOMessage.PosDataCode = "mag_swipeCt";
                            objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForSwiped;
                        }
                        else if (objRequestISOMessage.CardType.ToLower() == "msrctls" && objRequestISOMessage.DeviceType.ToLower() == "contactless")
                        {
                            // Contactless stripe data becomes "msrctls", whose POS profile marks
                            // CardPresent with "X".
                            objRequestISOMessage.PosDataCode = "msrctls";
                            objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForMSRContactless;
                        }
                        else if (objRequestISOMessage.CardType.ToLower() == "chip_fallback")
                        {
                            // chip_fallback is tested on CardType alone, so it applies with any
                            // non-empty DeviceType.
                            objRequestISOMessage.PosDataCode = "chip_fallback";
                            objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForChipFallback;
                        }
                        else if (objRequestISOMessage.CardType.ToLower() == "keyed".ToLower() && objRequestISOMessage.DeviceType.ToLower() == "contact")
                        {
                            // Keyed entry on a contact device maps to "Keyed" with a capital K,
                            // which is the exact spelling the switch case expects.
                            objRequestISOMessage.PosDataCode = "Keyed";
                            objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManual;
                        }
                    }
                    else
                    {
                        // Reached when CardType or DeviceType is absent. Only two CardType values
                        // are handled. "mag_swipe" sets PosDataCode but leaves the pin capability
                        // unchanged. "keyed" sets the manual pin capability but leaves PosDataCode
                        // as the caller sent it.
                        if (!string.IsNullOrEmpty(objRequestISOMessage.CardType))
                        {
                            if (objRequestISOMessage.CardType.ToLower() == "mag_swipe")
                            {
                                objRequestISOMessage.PosDataCode = "mag_swipe";
                            }
                            else if (objRequestISOMessage.CardType.ToLower() == "keyed")
                            {
                                objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManual;
                            }

                        }

                    }
                    StringBuilder sb = new StringBuilder();

                    sb.Append(objRequestISOMessage.PrimaryAccountNumber);

                    // Stores the request's e-mail on the class-level objCustomerInfo, so the value
                    // stays there after the method returns.
                    objCustomerInfo.customer_email = objRequestISOMessage.EmailID;
                    // When track 2 is supplied, the account number is taken from it and replaces
                    // the PrimaryAccountNumber the caller passed. The request's PAN field below is
                    // filled from this replaced value.
                    if (!string.IsNullOrEmpty(objRequestISOMessage.Track2Data))
                    {
                        // The 'D' separator is checked first, so track data containing both 'D'
                        // and '=' is split on 'D'. The test is case-sensitive, so a lowercase 'd'
                        // is not matched. Example: "1234567890D2512..." gives the PAN
                        // "1234567890".
                        if (objRequestISOMessage.Track2Data.Contains('D'))
                        {
                            _track1data = objRequestISOMessage.Track2Data.Split('D')[0];
                            objRequestISOMessage.PrimaryAccountNumber = _track1data;
                        }
                        else
                        {
                            // Example: "1234567890=2512101" gives "1234567890". If there is no '='
                            // either, Split returns the whole track string as its only element,
                            // and that whole string becomes the PAN.
                            _track1data = objRequestISOMessage.Track2Data.Split('=')[0];
                            objRequestISOMessage.PrimaryAccountNumber = _track1data;
                        }
                    }
                    // The context is disposed when this block ends, so every query result used
                    // later must be materialised inside it. The ToList and FirstOrDefault calls,
                    // and the loop over the merchant details, all run before the block closes.
                    using (ElvibexCertificationEntities _dbElvibex = new ElvibexCertificationEntities())
                    {
                        // The join keeps only active users that have a matching TelnoTorInfo row.
                        // If there is none, sellerDetails is null and building the business code
                        // further down throws.
                        var query = _dbElvibex.User.Join(_dbElvibex.TelnoTorInfo, u => u.UserId, eti => eti.UserID, (u, eti) => new { u, eti }).Where(@t => @t.u.UserId == objRequestISOMessage.Userid && @t.u.IsActive == true);
                        // FirstOrDefault runs the join once and keeps only the merchant category
                        // code of the first matching row. The query has no ordering, so if the
                        // user has several TelnoTorInfo rows, which one comes first is not fixed.
                        var sellerDetails = query.Select(@t => new { MerchantCategoryCode = @t.eti.ELVIBEXMerchantCategoryCode }).FirstOrDefault();
                        lock (thisLock)
                        {
                            // The stored-procedure result is materialised with ToList; only its
                            // first row is used below.
                            userdetails = _dbElvibex.GetUserDetails(objRequestISOMessage.Userid).ToList();
                        }
                        // Enum.Parse on a digit string returns the enum value whose underlying
                        // number is that string, whether or not a member with that value is
                        // defined. Parses like this one and the "1100" message type below
                        // therefore never fail on undefined numbers. A non-numeric string that is
                        // not a member name throws ArgumentException.
                        rqst_1100.AuthorizationRequestProperties.CardIndicator = (cardIndicator)Enum.Parse(typeof(cardIndicator), "0");

                        // If GetUserDetails returns no rows, objUserDetails is null and reading
                        // SystemTrace throws; the error ends in the outer catch.
                        var objUserDetails = userdetails.FirstOrDefault();
                        int systemtrace = 0;
                        systemtrace = objUserDetails.SystemTrace;
                        // The trace number must fit in six digits, so anything above 999999
                        // restarts at 1. Example: 1000000 becomes "000001", and 523 is padded to
                        // "000523".
                        if (systemtrace > 999999)

                            systemtrace = 1;
                        string resstrace = systemtrace.ToString().PadLeft(6, '0');

                        rqst_1100.AuthorizationRequestProperties.MessageTypeIdentifier = (MessageTypes)Enum.Parse(typeof(MessageTypes), "1100");

                        // Uses PrimaryAccountNumber after any replacement from track 2 above. The
                        // card-not-present path instead writes the PAN as the caller sent it,
                        // through its StringBuilder.
                        rqst_1100.AuthorizationRequestProperties.PrimaryAccountNumber.Insert(0, objRequestISOMessage.PrimaryAccountNumber);

                        // ProcessingCode must be a numeric string or an exact member name;
                        // otherwise Enum.Parse throws and no request is built.
                        rqst_1100.AuthorizationRequestProperties.ProcessingCode = (ProcessingCodes)Enum.Parse(typeof(ProcessingCodes), objRequestISOMessage.ProcessingCode);
                        double Amt = Math.Round(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) * 100);
                        string s = Convert.ToString(Amt);
                        string Amc = s.PadLeft(12, '0');
                        // Processing code 174800 always sends twelve zeros as the amount, whatever
                        // amount the caller supplied.
                        if (objRequestISOMessage.ProcessingCode == "174800")
                        {
                            rqst_1100.AuthorizationRequestProperties.AmountTransaction = "000000000000";
                        }
                        else
                        {

                            rqst_1100.AuthorizationRequestProperties.AmountTransaction = Amc;
                        }

                        if (!string.IsNullOrEmpty(rqst_1100.AuthorizationRequestProperties.Track1Data))
                        {
                            rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("2");
                        }
                        // TransmissionDateAndTime comes from the caller. The local date and time
                        // below come from this server's clock in yyMMddHHmmss form: twelve digits
                        // with a two-digit year.
                        rqst_1100.AuthorizationRequestProperties.TransmissionDateAndTime = objRequestISOMessage.TransmissionDateAndTime;
                        rqst_1100.AuthorizationRequestProperties.SystemTraceAuditNumber = resstrace;
                        rqst_1100.AuthorizationRequestProperties.LocalTransactionDateAndTime = DateTime.Now.ToString("yyMMddHHmmss");
                        rqst_1100.AuthorizationRequestProperties.CardEffectiveDate = objRequestISOMessage.CardEffectiveDate;
                        rqst_1100.AuthorizationRequestProperties.CardExpirationDate = objRequestISOMessage.CardExpirationDate;
                        rqst_1100.AuthorizationRequestProperties.MerchantLocationCountryCode = (Constants.CountryCodes)Enum.Parse(typeof(Constants.CountryCodes), "840");
                        // These assignments form the default POS data code profile. The switch
                        // that follows overwrites only the subfields each case names. A
                        // PosDataCode with no case keeps all of these defaults, and a case that
                        // sets fewer fields keeps the defaults for the rest.
                        rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("1");
                        rqst_1100.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Constants.CardholderAuthenticationCapability), "0");
                        rqst_1100.AuthorizationRequestProperties.PosDataCode.CardCapture = (Constants.CardCaptureCapability)Enum.Parse(typeof(Constants.CardCaptureCapability), "0");
                        rqst_1100.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("0");
                        // The defaults use CardholderPresent "S" and CardPresent "0". Every case
                        // in the switch replaces both, so only a PosDataCode without a case, for
                        // example one left as the caller sent it, is sent with "S".
                        rqst_1100.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("S");
                        rqst_1100.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("0");
                        rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("1");
                        rqst_1100.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("0");
                        rqst_1100.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (Constants.CardmemberAuthenticationEntity)Enum.Parse(typeof(Constants.CardmemberAuthenticationEntity), "0");
                        rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (Constants.CardDataOutputCapability)Enum.Parse(typeof(Constants.CardDataOutputCapability), "1");
                        rqst_1100.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Constants.Terminal_Output_Capability)Enum.Parse(typeof(Constants.Terminal_Output_Capability), "1");
                        rqst_1100.AuthorizationRequestProperties.PosDataCode.PinCapture = Constants.GetPINCaptureCapability("0");

                        // Matching is exact and case-sensitive on the PosDataCode produced above.
                        // The cases differ mainly in CardPresent and CardDataInputMode. The input
                        // mode is "5" for EMVCt and emvctls, "2" for the three stripe codes, "9"
                        // for chip_fallback and "1" for Keyed.
                        switch (objRequestISOMessage.PosDataCode)
                        {
                            case "msrctls":

                                // msrctls combines capability "5" with the stripe-style input mode
                                // "2", and sets CardPresent to "X" and CardholderPresent to "0".
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Constants.CardholderAuthenticationCapability), "0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Constants.CardholderAuthenticationCapability), "0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("X");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("2");
                                break;
                            // Contactless Enhance with cryptogram for card with chip. Available on MSR devices
                            case "emvctls":
                                // emvctls is a chip read over the contactless interface, with
                                // input mode "5" and CardPresent "X". Its ICC values are filled
                                // from the TLV string further down.
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("X");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("5");
                                break;
                            //EMV Contact. The cardmember presents a chip-only card at a chip card reader
                            case "EMVCt":
                                // EMVCt differs from emvctls only in CardPresent "1". That value
                                // also causes the additional national data to be dropped below.
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("5");
                                break;
                            // Magnetic stripe read with chip capable. The card's magnetic stripe is read by the POS device.
                            case "mag_swipeCt":
                                // mag_swipeCt uses capability "5", input mode "2" and CardPresent
                                // "1". The plain mag_swipe case below receives exactly the same
                                // values.
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("2");
                                break;
                            // Manually entered. The cardmember enters the card number at the POS device.
                            case "Keyed":
                                // The Keyed case restates every subfield of the default profile
                                // except CardholderPresent and CardPresent, which it sets to "0"
                                // and "1".
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Constants.CardholderAuthenticationCapability), "0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardCapture = (Constants.CardCaptureCapability)Enum.Parse(typeof(Constants.CardCaptureCapability), "0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (Constants.CardmemberAuthenticationEntity)Enum.Parse(typeof(Constants.CardmemberAuthenticationEntity), "0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (Constants.CardDataOutputCapability)Enum.Parse(typeof(Constants.CardDataOutputCapability), "1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Constants.Terminal_Output_Capability)Enum.Parse(typeof(Constants.Terminal_Output_Capability), "1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.PinCapture = Constants.GetPINCaptureCapability("0");
                                break;
                            // Magnetic stripe read with chip capable. The card's magnetic stripe is read by the POS device.
                            case "mag_swipe":
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("2");
                                break;
                            // Chip Fallback
                            case "chip_fallback":
                                // chip_fallback keeps capability "5" and CardPresent "1" but uses
                                // input mode "9".
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("5");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("9");
                                break;
                        }


                        // Runs after the switch, so whenever ICC data is present these
                        // chip-related subfields override the choices of both the switch and the
                        // defaults, whatever the PosDataCode is.
                        if (!string.IsNullOrEmpty(objRequestISOMessage.IccRelatedDataStr))
                        {
                            // With ICC data, operating environment, authentication, capture,
                            // identity method and identity entity become "1" and card data output
                            // becomes "3". The PIN step below can still change identity method and
                            // identity entity.
                            rqst_1100.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("1");
                            rqst_1100.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Constants.CardholderAuthenticationCapability), "1");
                            rqst_1100.AuthorizationRequestProperties.PosDataCode.CardCapture = (Constants.CardCaptureCapability)Enum.Parse(typeof(Constants.CardCaptureCapability), "1");
                            rqst_1100.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("1");
                            rqst_1100.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (Constants.CardmemberAuthenticationEntity)Enum.Parse(typeof(Constants.CardmemberAuthenticationEntity), "1");
                            rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (Constants.CardDataOutputCapability)Enum.Parse(typeof(Constants.CardDataOutputCapability), "3");
                        }
                        // FunctionCode comes straight from the caller and must parse like
                        // ProcessingCode. The message reason code is fixed at 1900 for every
                        // request built here.
                        rqst_1100.AuthorizationRequestProperties.FunctionCode = (Constants.FunctionCodes)Enum.Parse(typeof(Constants.FunctionCodes), objRequestISOMessage.FunctionCode);
                        rqst_1100.AuthorizationRequestProperties.MessageReasonCode = (Constants.messageReasonCode)Enum.Parse(typeof(Constants.messageReasonCode), "1900");
                        // Here MerchantCategoryCode is handed to Enum.Parse as it is, whereas the
                        // card-not-present path wraps it in Convert.ToString first.
                        rqst_1100.AuthorizationRequestProperties.CardAcceptorBusinessCode = (Constants.BusinessCode)Enum.Parse(typeof(Constants.BusinessCode), sellerDetails.MerchantCategoryCode);
                        // The approval code length is fixed at "6" on both paths.
                        rqst_1100.AuthorizationRequestProperties.AprovalCodeLength = "6";
                        rqst_1100.AuthorizationRequestProperties.AcquiringInstitutionIdCode = objRequestISOMessage.AcquiringInstitutionIdCode;
                        // Only this path sets ForwardingInstitutionIdCode, and it sets it to an
                        // empty string.
                        rqst_1100.AuthorizationRequestProperties.ForwardingInstitutionIdCode = "";
                        // The retrieval reference number is the UTC tick count with its first six
                        // digits removed. A current tick count has 18 digits, so 12 remain. Two
                        // requests get different numbers only if they are built at least one tick
                        // apart.
                        rqst_1100.AuthorizationRequestProperties.RetrievalReferenceNumber = DateTime.UtcNow.Ticks.ToString().Substring(6);
                        rqst_1100.AuthorizationRequestProperties.CardAcceptorTerminalId = objRequestISOMessage.CardAcceptorTerminalId;
                        rqst_1100.AuthorizationRequestProperties.CardAcceptorIdCode = objRequestISOMessage.CardAcceptorIdCode;
                        // Both branches copy track 1 and track 2 unchanged, so the PosDataCode
                        // makes no difference to the track fields.
                        if (objRequestISOMessage.PosDataCode == "emvctls" || objRequestISOMessage.PosDataCode == "msrctls")
                        {
                            rqst_1100.AuthorizationRequestProperties.Track1Data = objRequestISOMessage.Track1Data;
                            rqst_1100.AuthorizationRequestProperties.Track2Data = objRequestISOMessage.Track2Data;
                        }
                        else
                        {
                            rqst_1100.AuthorizationRequestProperties.Track1Data = objRequestISOMessage.Track1Data;
                            rqst_1100.AuthorizationRequestProperties.Track2Data = objRequestISOMessage.Track2Data;
                        }

                        string mail = objRequestISOMessage.EmailID;
                        // E-mail details are attached only when EmailID is non-empty. The nested
                        // try swallows any exception without logging it, for example when the
                        // request's AdditionalDataNational is null. The section is then left as it
                        // stood before the failing line.
                        if (!string.IsNullOrEmpty(objRequestISOMessage.EmailID))
                        {

                            try
                            {
                                var _national = new AdditionalData_National();

                                // A null CustomerEmail also passes this test and then throws when
                                // its Length is read; the empty catch absorbs that exception.
                                if (objRequestISOMessage.AdditionalDataNational.CustomerEmail != "")
                                {
                                    // SecondaryId is right-padded to three characters, so "AB"
                                    // becomes "AB ". A longer value is not cut.
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.SecondaryId = objRequestISOMessage.AdditionalDataNational.SecondaryId.PadRight(3);
                                    // The Vli fields carry lengths as decimal strings. An
                                    // 11-character e-mail gives "11", and the empty host name and
                                    // browser type below give "0".
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.CustomerEmailIdVli = objRequestISOMessage.AdditionalDataNational.CustomerEmail.Length.ToString();
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.CustomerEmail = objRequestISOMessage.AdditionalDataNational.CustomerEmail;
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostName = "";
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostnameIdVli = rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostName.Length.ToString();
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserType = "";
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserTypeIdVli = rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserType.Length.ToString();
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountry = "";
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountryIdVli = rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountry.ToString();
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethod = "";
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethodIdVli = rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethod.ToString();
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductSku = "";
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductskuIdVli = rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductSku.ToString();
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.CustomerIp = "";
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.CustomerAni = "";
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.CustomerInfoIdentifier = "";
                                }
                                else
                                {
                                    // With an empty CustomerEmail, both the structured section and
                                    // its string form are cleared, so neither reaches the request.
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational = null;
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNationalStr = "";
                                }
                            }
                            catch (Exception ex)
                            {


                            }
                        }
                        // Profiles whose CardPresent is "1" drop the additional national data set
                        // above, including the e-mail. Those are EMVCt, mag_swipeCt, mag_swipe,
                        // chip_fallback and Keyed. The wallet logic further down can change
                        // CardPresent, but it runs after this check and so does not bring the data
                        // back.
                        if (rqst_1100.AuthorizationRequestProperties.PosDataCode.CardPresent == Constants.GetCardPresent("1"))
                        {
                            rqst_1100.AuthorizationRequestProperties.AdditionalDataNational = null;
                            rqst_1100.AuthorizationRequestProperties.AdditionalDataNationalStr = "";
                        }
                        // Private additional data is copied only on this path. The
                        // card-not-present path leaves it at the request's initial value.
                        rqst_1100.AuthorizationRequestProperties.AdditionalDataPrivate = objRequestISOMessage.AdditionalDataPrivate;
                        // The transaction currency is fixed at 840 on both paths, whatever the
                        // card data contains.
                        rqst_1100.AuthorizationRequestProperties.TransactionCurrencyCode = (Constants.CurrencyCodes)Enum.Parse(typeof(Constants.CurrencyCodes), "840");

                        #region pindata

                        // PinData is expected as two leading characters followed by the PIN
                        // material. A string shorter than two characters makes Substring throw,
                        // and the error ends in the outer catch.
                        if (!string.IsNullOrEmpty(objRequestISOMessage.PinData))
                        {
                            string strpndata = objRequestISOMessage.PinData;
                            string tmpStr1 = strpndata.Substring(0, 2);
                            string strPin = strpndata.Remove(0, 2);
                            // Only the material after the first two characters goes through
                            // GetPindata. The block it returns is stored here briefly, then cut
                            // down and handed to GetZpkKey, whose encrypted block replaces it.
                            string newPinBlock = GetPindata(strPin);

                            rqst_1100.AuthorizationRequestProperties.PinData = newPinBlock;
                            // A PIN sets the cardmember identity method to "1" and the identity
                            // entity to "5", overriding the values from the POS profile and the
                            // ICC block.
                            rqst_1100.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = (Constants.CardmemberAuthenticationMethod)Enum.Parse(typeof(Constants.CardmemberAuthenticationMethod), "1");
                            rqst_1100.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (Constants.CardmemberAuthenticationEntity)Enum.Parse(typeof(Constants.CardmemberAuthenticationEntity), "5");
                            var pinlen = newPinBlock.Length;
                            string arr1 = String.Empty;
                            string strcaptcpin = string.Empty;
                            // Only the second character of the prefix is used. It becomes both the
                            // PIN capture capability and the number of leading characters of the
                            // new block that are passed on. Example: PinData "14..." gives
                            // actualPin "4", PinCapture parsed from "4", and the first four
                            // characters of the GetPindata result. A block shorter than that count
                            // makes Substring throw.
                            string actualPin = tmpStr1.Remove(0, 1);
                            rqst_1100.AuthorizationRequestProperties.PosDataCode.PinCapture = (Constants.PINCaptureCapability)Enum.Parse(typeof(Constants.PINCaptureCapability), actualPin);
                            arr1 = newPinBlock.Substring(0, Convert.ToInt32(actualPin));
                            // The input's PinData is overwritten with the shortened block because
                            // GetZpkKey reads it from objRequestISOMessage. After this call the
                            // caller's request no longer holds the PIN data it was given.
                            objRequestISOMessage.PinData = arr1;
                            enp = GetZpkKey(objRequestISOMessage);
                            // SessionZPK is class-level state. It holds the session PIN key from
                            // the latest request that carried a PIN, stays set after this method
                            // returns, and is replaced by the next such request.
                            SessionZPK = enp.SessionPINKey;
                            rqst_1100.AuthorizationRequestProperties.PinData = enp.Pindata;// Encrypted PIN block
                            // KeyManagementData taken from GetZpkKey's result decides whether the
                            // AX and KCV identifiers are filled at the end of this path.
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData = enp.KeyManagementData;
                        }
                        else
                        {
                            // Without PIN data the field is an empty string, not null.
                            rqst_1100.AuthorizationRequestProperties.PinData = "";
                        }
                        #endregion

                        // A null SecurityRelatedControlInformation passes this test too and copies
                        // null into CardIdentifierCode. The security section's three subfields are
                        // then set empty in every case.
                        if (objRequestISOMessage.SecurityRelatedControlInformation != "")
                        {
                            rqst_1100.AuthorizationRequestProperties.CardIdentifierCode = objRequestISOMessage.SecurityRelatedControlInformation;
                        }
                        rqst_1100.AuthorizationRequestProperties.SecurityRelatedControlInformation.PrimaryId = string.Empty;
                        rqst_1100.AuthorizationRequestProperties.SecurityRelatedControlInformation.SecondaryId = string.Empty;
                        rqst_1100.AuthorizationRequestProperties.SecurityRelatedControlInformation.KeySerialNumber = string.Empty;

                        // Only an "E-comm" PosDataCode reacts to security data, switching
                        // CardDataInputMode to "S". Every other code keeps the mode chosen
                        // earlier.
                        if (!string.IsNullOrEmpty(objRequestISOMessage.SecurityRelatedControlInformation))
                        {


                            switch (objRequestISOMessage.PosDataCode)
                            {
                                case "E-comm":

                                    rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("S");
                                    break;
                            }
                        }

                        var user = _dbElvibex.USP_GetElviBexMerchantDetails(objRequestISOMessage.Userid);
                        var telnotorInfo = _dbElvibex.TelnoTorInfo.Where(x => x.UserID == objRequestISOMessage.Userid);
                        // IsOptBlue is read from the first TelnoTorInfo row for the user, with no
                        // active-user filter, unlike the join above.
                        var IsOptBlue = telnotorInfo.Select(x => new { IsOptBlue = x.Is_ELVIBEX_OptBlue }).FirstOrDefault();

                        // Merchant name and location are sent only for OptBlue sellers in the
                        // card-present branch. If no TelnoTorInfo row exists, IsOptBlue is null
                        // and this test throws.
                        if (IsOptBlue.IsOptBlue == true)
                        {
                            // Each returned row overwrites the same fields, so with several rows
                            // the last one wins. With no rows, the name, location and seller
                            // fields keep the request's initial values.
                            foreach (var item in user)
                            {
                                rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.Name = "=" + item.UserName;  //This filed value will be used to send a custom value to show in card statement
                                // The street is cut to its first 30 characters, so a 42-character
                                // address keeps only characters 0 to 29. A null Address throws
                                // here. The card-not-present path copies the address without this
                                // limit.
                                rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.Street = item.Address.Length > 30 ? item.Address.Substring(0, 30) : item.Address;
                                rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.City = item.merchantcity;
                                rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode = item.MerchantZip;
                                rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.Region = "USA";
                                rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.CountryCode = "840";
                                // Seller identification is sent under the fixed identifiers "AX"
                                // and "AAD", together with the row's SellerID, e-mail and phone.
                                // Token requestor and last-four indicator are sent empty.
                                rqst_1100.AuthorizationRequestProperties.NationalUseData1.PrimaryId = "AX";
                                rqst_1100.AuthorizationRequestProperties.NationalUseData1.SecondaryId = "AAD";
                                rqst_1100.AuthorizationRequestProperties.NationalUseData1.SellerId = item.SellerID;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData1.SellerEmailAddress = item.EmailId;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData1.SellerTelephone = item.PhoneNumber;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData1.TokenRequestorId = "";
                                rqst_1100.AuthorizationRequestProperties.NationalUseData1.LastFourDigitPanReturnIndicator = "";
                            }
                        }

                        // Only the two chip codes read IccRelatedDataStr, and the test uses the
                        // PosDataCode produced by the mapping above. Every other code clears the
                        // ICC fields in the else part.
                        if (objRequestISOMessage.PosDataCode == "EMVCt" || objRequestISOMessage.PosDataCode == "emvctls")
                        {
                            var Eclist = new List<Tlv>();

                            var iccdata = objRequestISOMessage.IccRelatedDataStr;

                            // Tlv.ParseTlv from the BerTlv package turns the hex string into a
                            // list of TLV objects. The loop reads only the objects in that list
                            // and never their children. It compares HexTag with upper-case
                            // literals exactly.
                            var tlvlist = Tlv.ParseTlv(iccdata);

                            // Each recognised tag overwrites its holder, so a repeated tag keeps
                            // its last value and unrecognised tags are ignored.
                            foreach (Tlv tlv in tlvlist)
                            {
                                // The tag-to-field mapping is fixed, as the assignments after the
                                // loop show. 9F02 and 9F03 go to the two amounts, 9F26 to the
                                // cryptogram and 5F34 to the PAN sequence number. 82 is the
                                // interchange profile, 9F36 the transaction counter and 9F27 the
                                // cryptogram information. 9F10 is issuer application data, 95
                                // verification results, 9A date, 9C type and 9F37 the
                                // unpredictable number.
                                if (tlv.HexTag == "9F02")
                                {

                                    stramt_auth = tlv.HexValue;
                                }

                                else if (tlv.HexTag == "9F03")
                                {

                                    stramt_other = tlv.HexValue;

                                }
                                else if (tlv.HexTag == "9F26")
                                {
                                    strapp_cygm = tlv.HexValue;

                                }
                                else if (tlv.HexTag == "5F34")
                                {
                                    strapp_pansq_no = tlv.HexValue;

                                }
                                else if (tlv.HexTag == "82")
                                {
                                    strapp_ai_profile = tlv.HexValue;

                                }
                                else if (tlv.HexTag == "9F36")
                                {
                                    strapp_trans_ctr = tlv.HexValue;

                                }
                                else if (tlv.HexTag == "9F27")
                                {
                                    strcrypgm_info_data = tlv.HexValue;

                                }
                                else if (tlv.HexTag == "9F10")
                                {
                                    stris_app_data = tlv.HexValue;

                                }
                                else if (tlv.HexTag == "95")
                                {
                                    str_trm_ver_res = tlv.HexValue;

                                }
                                else if (tlv.HexTag == "9A")
                                {
                                    str_trans_date = tlv.HexValue;

                                }
                                else if (tlv.HexTag == "9C")
                                {
                                    str_trans_typ = tlv.HexValue;

                                }
                                else if (tlv.HexTag == "9F37")
                                {
                                    str_trns_unpredic_num = tlv.HexValue;
                                }
                            }
                            var reqtlvData = tlvlist;
                            // Values are copied in the hex form the parser returns, without length
                            // prefixes. The one exception is issuer application data, handled
                            // below.
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized = stramt_auth;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AmountOther = stramt_other;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AppCryptogram = strapp_cygm;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile = strapp_ai_profile;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber = strapp_pansq_no;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter = strapp_trans_ctr;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData = strcrypgm_info_data;
                            // Issuer application data gets a length prefix that counts bytes,
                            // which is half the hex length, written with at least two digits.
                            // Example: 64 hex characters give 32 and "32" plus the data, and 14
                            // give 7 and "07" plus the data. A missing tag gives "00". 200 hex
                            // characters give 100, and the else branch writes "0100".
                            int iccdatalen = stris_app_data.Length;
                            int nAD = iccdatalen / 2;
                            string nADstr = "0" + nAD.ToString();
                            if (nAD.ToString().Length == 2)
                            {
                                rqst_1100.AuthorizationRequestProperties.IccRelatedData.IssuerAppData = nAD.ToString() + stris_app_data;
                            }
                            else
                            {
                                rqst_1100.AuthorizationRequestProperties.IccRelatedData.IssuerAppData = "0" + nAD.ToString() + stris_app_data;
                            }
                            // Terminal country code and transaction currency in the ICC block are
                            // fixed at the four-character "0840", independent of the card's own
                            // tags.
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode = "0840";
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults = str_trm_ver_res;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode = "0840";
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TransactionDate = str_trans_date;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TransactionType = str_trans_typ;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber = str_trns_unpredic_num;
                        }
                        else
                        {

                            // Non-chip codes set every ICC field to null, so no part of the
                            // section is populated.
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AmountOther = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AppCryptogram = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.IssuerAppData = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TransactionDate = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TransactionType = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber = null;
                        }

                        // This block runs when NationalUseData2 exists and its verification value
                        // is not exactly ""; a null value also passes. WalletIndicator "1" and "4"
                        // then choose POS values and a SecondaryId from IsRecurring and
                        // AuthMethod. Non-recurring wallet "1", and non-recurring wallet "4" with
                        // CRYPTOGRAM_3DS, set CardPresent "Z", input mode "5", holder present "1"
                        // and "TKN". Recurring "1" sets holder "9", CardPresent "0" and "ASK".
                        if (objRequestISOMessage.NationalUseData2 != null && objRequestISOMessage.NationalUseData2.ElvibexVerificationValue != "")
                        {
                            // These POS overrides come after the switch and the ICC block, so they
                            // win over both. They come too late to affect the earlier CardPresent
                            // test on additional national data.
                            if (objRequestISOMessage.WalletIndicator == "1")
                            {
                                if (objRequestISOMessage.IsRecurring == "0")
                                {
                                    rqst_1100.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("Z");
                                    rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("5");
                                    rqst_1100.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("1");
                                }
                                else
                                    if (objRequestISOMessage.IsRecurring == "1")
                                {
                                    rqst_1100.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("9");
                                    rqst_1100.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("0");
                                }
                            }
                            else if (objRequestISOMessage.WalletIndicator == "4")
                            {
                                if (objRequestISOMessage.IsRecurring == "0" && objRequestISOMessage.AuthMethod == "CRYPTOGRAM_3DS")
                                {
                                    rqst_1100.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("Z");
                                    rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("5");
                                    rqst_1100.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("1");
                                }
                                else
                                    if (objRequestISOMessage.IsRecurring == "1")
                                {
                                    rqst_1100.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("9");
                                    rqst_1100.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("0");
                                }
                            }
                            // PrimaryId is always "AX" in this block; SecondaryId is chosen next.
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.PrimaryId = "AX";
                            // For wallet "1", an IsRecurring value other than "0" or "1" leaves
                            // SecondaryId at whatever it held before. For wallet "4", every
                            // combination other than non-recurring with CRYPTOGRAM_3DS gets "ASK".
                            // Every other wallet value also gets "ASK".
                            if (objRequestISOMessage.WalletIndicator == "1")
                            {
                                if (objRequestISOMessage.IsRecurring == "0")
                                {
                                    rqst_1100.AuthorizationRequestProperties.NationalUseData.SecondaryId = "TKN";
                                }
                                else
                                    if (objRequestISOMessage.IsRecurring == "1")
                                {
                                    rqst_1100.AuthorizationRequestProperties.NationalUseData.SecondaryId = "ASK";
                                }
                            }
                            else if (objRequestISOMessage.WalletIndicator == "4")
                            {
                                if (objRequestISOMessage.IsRecurring == "0" && objRequestISOMessage.AuthMethod == "CRYPTOGRAM_3DS")
                                {
                                    rqst_1100.AuthorizationRequestProperties.NationalUseData.SecondaryId = "TKN";
                                }
                                else
                                {
                                    rqst_1100.AuthorizationRequestProperties.NationalUseData.SecondaryId = "ASK";
                                }

                            }
                            else
                            {
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.SecondaryId = "ASK";
                            }

                            rqst_1100.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = "AEVV";
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = "XID";
                            // The indicator string is parsed like the other enums, so "05" gives
                            // the value 5.
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator = (electronicCommerceIndicator)Enum.Parse(typeof(electronicCommerceIndicator), objRequestISOMessage.NationalUseData2.ElectronicCommerceIndicator);
                            // Both the verification value and the transaction id pass through
                            // Base64ToHex before they are stored. Their converted lengths feed the
                            // Vli total below.
                            string TVV = Base64ToHex(objRequestISOMessage.NationalUseData2.ElvibexVerificationValue);
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValue = TVV;
                            string SID = Base64ToHex(objRequestISOMessage.NationalUseData2.SafekeyTransactionIdValue);
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue = SID;
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = "XID";
                            // Vli is the sum of the string lengths of the seven parts. The
                            // indicator counts as the length of its enum ToString, which is the
                            // member name if one is defined for the value and its digits
                            // otherwise. Example: "AX" 2, "TKN" 3, an indicator "5" 1, "AEVV" 4,
                            // two 40-character hex values and "XID" 3 total 93.
                            int Vli = rqst_1100.AuthorizationRequestProperties.NationalUseData.PrimaryId.Length +
                                      rqst_1100.AuthorizationRequestProperties.NationalUseData.SecondaryId.Length +
                                     rqst_1100.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator.ToString().Length +
                                    rqst_1100.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId.Length +
                                    rqst_1100.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValue.Length +
                                    rqst_1100.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue.Length +
                                    rqst_1100.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId.Length;
                            // The total is stored as a decimal string, for instance "93".
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.Vli = Vli.ToString();
                        }
                        else
                        {
                            // If NationalUseData2 is absent, every part is set to null and the
                            // indicator to 0. If it is present but its verification value is
                            // empty, a non-empty indicator alone fills AX and ASK, and Vli equals
                            // the indicator's string length, for example 1 for an unnamed value 5.
                            // If the indicator is empty as well, the section is left untouched.
                            if (Object.Equals(objRequestISOMessage.NationalUseData2, null))
                            {
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.PrimaryId = null;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.SecondaryId = null;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = null;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator = (electronicCommerceIndicator)Enum.Parse(typeof(electronicCommerceIndicator), "0");
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue = null;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = null;
                            }
                            else if (!string.IsNullOrEmpty(objRequestISOMessage.NationalUseData2.ElectronicCommerceIndicator))
                            {
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.PrimaryId = "AX";
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.SecondaryId = "ASK";
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator = (electronicCommerceIndicator)Enum.Parse(typeof(electronicCommerceIndicator), objRequestISOMessage.NationalUseData2.ElectronicCommerceIndicator);
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = null;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue = null;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = null;
                                int Vli = rqst_1100.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator.ToString().Length;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.Vli = Vli.ToString();
                            }
                        }

                        // Token data block A is filled for wallet "1", and for wallet "4" with
                        // CRYPTOGRAM_3DS, reusing the converted verification value. Every other
                        // case sets the four token fields to null. When NationalUseData2 is null,
                        // none of them is touched.
                        if (objRequestISOMessage.NationalUseData2 != null)
                        {
                            if (objRequestISOMessage.WalletIndicator == "1")
                            {
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockAID = "TDBA";
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockA = Base64ToHex(objRequestISOMessage.NationalUseData2.ElvibexVerificationValue);
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockBID = null;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockB = null;
                            }
                            else if (objRequestISOMessage.WalletIndicator == "4")
                            {
                                if (objRequestISOMessage.AuthMethod == "CRYPTOGRAM_3DS")
                                {
                                    rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockAID = "TDBA";
                                    rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockA = Base64ToHex(objRequestISOMessage.NationalUseData2.ElvibexVerificationValue);
                                    rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockBID = null;
                                    rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockB = null;
                                }
                                else
                                {
                                    rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockAID = null;
                                    rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockA = null;
                                    rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockBID = null;
                                    rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockB = null;
                                }
                            }
                            else
                            {
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockAID = null;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockA = null;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockBID = null;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockB = null;
                            }

                        }
                        // Validation information is always sent empty.
                        rqst_1100.AuthorizationRequestProperties.ValidationInformation = "";
                        var voice_prop = new Com.Prirevia.Ips.Gcag.Properties.VerificationInformation();
                        // Verification data is used only when the object exists and
                        // RequestTypeIdentifier is non-empty. Each field is right-padded to a
                        // fixed width, so a null field throws on PadRight. A value longer than its
                        // width is kept whole.
                        if (!Object.Equals(objRequestISOMessage.VerificationInformation, null) && !string.IsNullOrEmpty(objRequestISOMessage.VerificationInformation.RequestTypeIdentifier))
                        {
                            voice_prop.ServiceIdentifier = objRequestISOMessage.VerificationInformation.ServiceIdentifier.PadRight(2);
                            voice_prop.RequestTypeIdentifier = objRequestISOMessage.VerificationInformation.RequestTypeIdentifier.PadRight(2);
                            voice_prop.CmBillingPostalCode = objRequestISOMessage.VerificationInformation.CmBillingPostalCode.PadRight(9);
                            voice_prop.CmBillingAddress = objRequestISOMessage.VerificationInformation.CmBillingAddress.PadRight(20);
                            voice_prop.CmFirstName = objRequestISOMessage.VerificationInformation.CmFirstName.PadRight(15);
                            voice_prop.CmLastName = objRequestISOMessage.VerificationInformation.CmLastName.PadRight(30);
                            voice_prop.ShipToPostalCode = objRequestISOMessage.VerificationInformation.ShipToPostalCode.PadRight(9);
                            voice_prop.ShipToAddress = objRequestISOMessage.VerificationInformation.ShipToAddress.PadRight(50);
                            voice_prop.ShipToFirstName = objRequestISOMessage.VerificationInformation.ShipToFirstName.PadRight(15);
                            voice_prop.ShipToLastName = objRequestISOMessage.VerificationInformation.ShipToLastName.PadRight(30);
                            voice_prop.ShipToPhoneNumber = objRequestISOMessage.VerificationInformation.ShipToPhoneNumber.PadRight(10);
                            voice_prop.CmBillingPhoneNumber = objRequestISOMessage.VerificationInformation.CmBillingPhoneNumber.PadRight(10);
                            voice_prop.ShipToCountryCode = objRequestISOMessage.VerificationInformation.ShipToCountryCode.PadRight(3);
                            // transaction_string is used only for its length. Its padded parts
                            // total 2+2+9+20+15+30+10+9+50+15+30+3 = 195 characters. With every
                            // field present it therefore exceeds both 33, the combined width of
                            // the first four fields, and 79.
                            var transaction_string = voice_prop.ServiceIdentifier + voice_prop.RequestTypeIdentifier + voice_prop.CmBillingPostalCode + voice_prop.CmBillingAddress +
                                                            voice_prop.CmFirstName + voice_prop.CmLastName + voice_prop.CmBillingPhoneNumber + voice_prop.ShipToPostalCode + voice_prop.ShipToAddress +
                                                               voice_prop.ShipToFirstName + voice_prop.ShipToLastName + voice_prop.ShipToCountryCode;
                            // The padded values are staged in the class-level objCustomerInfo and
                            // then copied into the request from there. objCustomerInfo therefore
                            // keeps the last cardholder's verification data after the call.
                            objCustomerInfo._serviceIdentifierIV = objRequestISOMessage.VerificationInformation.ServiceIdentifier.PadRight(2);
                            objCustomerInfo._requestTypeIdentifierIV = objRequestISOMessage.VerificationInformation.RequestTypeIdentifier.PadRight(2);
                            objCustomerInfo._cardMemberBillingPostalCodeIV = objRequestISOMessage.VerificationInformation.CmBillingPostalCode.PadRight(9);
                            objCustomerInfo._cardMemberBillingAddressIV = objRequestISOMessage.VerificationInformation.CmBillingAddress.PadRight(20);
                            if (transaction_string.Length > 33)
                            {
                                objCustomerInfo._cardMemberFirstNameIV = objRequestISOMessage.VerificationInformation.CmFirstName.PadRight(15);
                                objCustomerInfo._cardMemberLastNameIV = objRequestISOMessage.VerificationInformation.CmLastName.PadRight(30);
                            }
                            if (transaction_string.Length > 79)
                            {

                                objCustomerInfo._cardMemberPhoneNumberIV = objRequestISOMessage.VerificationInformation.CmBillingPhoneNumber.PadRight(10);
                                objCustomerInfo._shipToPostalCodeIV = objRequestISOMessage.VerificationInformation.ShipToPostalCode.PadRight(9);
                                objCustomerInfo._shipToPostalAddressIV = objRequestISOMessage.VerificationInformation.ShipToAddress.PadRight(50);
                                objCustomerInfo._shipToFirstNameIV = objRequestISOMessage.VerificationInformation.ShipToFirstName.PadRight(15);
                                objCustomerInfo._shipToLastNameIV = objRequestISOMessage.VerificationInformation.ShipToLastName.PadRight(30);
                                objCustomerInfo._shipToPhoneNumberIV = objRequestISOMessage.VerificationInformation.ShipToPhoneNumber.PadRight(10);
                                objCustomerInfo._shipToCountryCodeIV = objRequestISOMessage.VerificationInformation.ShipToCountryCode.PadRight(3);
                            }

                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier = objCustomerInfo._serviceIdentifierIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier = objCustomerInfo._requestTypeIdentifierIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode = objCustomerInfo._cardMemberBillingPostalCodeIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress = objCustomerInfo._cardMemberBillingAddressIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmFirstName = objCustomerInfo._cardMemberFirstNameIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmLastName = objCustomerInfo._cardMemberLastNameIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode = objCustomerInfo._shipToPostalCodeIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToAddress = objCustomerInfo._shipToPostalAddressIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName = objCustomerInfo._shipToFirstNameIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToLastName = objCustomerInfo._shipToLastNameIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber = objCustomerInfo._shipToPhoneNumberIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber = objCustomerInfo._cardMemberPhoneNumberIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode = objCustomerInfo._shipToCountryCodeIV;

                        }
                        else
                        {
                            // Without verification data every field is set to null, so the section
                            // is left empty.
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmFirstName = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmLastName = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToAddress = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToLastName = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode = null;
                        }

                        // The key-management identifiers are filled only when a session PIN key
                        // check value exists. On this path that value comes from the PIN step
                        // above or from the request's initial value. The three check values are
                        // kept as they are.
                        if (rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue != null)
                        {
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.PrimaryId = "AX";
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.SecondaryId = "KCV";
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue = rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue;
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue = rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue;
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue = rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue;
                        }
                        else
                        {
                            // Otherwise the whole section is set to null, including any MAC and
                            // data key check values that were present.
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.PrimaryId = null;
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.SecondaryId = null;
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue = null;
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue = null;
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue = null;
                        }
                    }
                }
                else
                {
                    // Card-not-present path. It runs the same database lookups as above, but takes
                    // PosDataCode as the caller sent it and does no card or device mapping,
                    // track-2 PAN extraction or PIN handling.
                    using (ElvibexCertificationEntities _dbElvibex = new ElvibexCertificationEntities())
                    {
                        var query = _dbElvibex.User.Join(_dbElvibex.TelnoTorInfo, u => u.UserId, eti => eti.UserID, (u, eti) => new { u, eti }).Where(@t => @t.u.UserId == objRequestISOMessage.Userid && @t.u.IsActive == true);
                        // With no active user that has a TelnoTorInfo row, sellerDetails is null
                        // and the business-code line below throws.
                        var sellerDetails = query.Select(@t => new { MerchantCategoryCode = @t.eti.ELVIBEXMerchantCategoryCode }).FirstOrDefault();
                        lock (thisLock)
                        {
                            userdetails = _dbElvibex.GetUserDetails(objRequestISOMessage.Userid).ToList();
                        }
                        // As on the other path, an empty GetUserDetails result makes the
                        // SystemTrace read throw.
                        var objUserDetails = userdetails.FirstOrDefault();
                        int systemtrace = 0;
                        systemtrace = objUserDetails.SystemTrace;
                        // Same six-digit wraparound as on the other path: values above 999999
                        // restart at 1 before padding.
                        if (systemtrace > 999999)
                            systemtrace = 1;
                        var resstrace = systemtrace.ToString().PadLeft(6, '0');
                        rqst_1100.AuthorizationRequestProperties.MessageTypeIdentifier = (MessageTypes)Enum.Parse(typeof(MessageTypes), "1100");

                        StringBuilder sb = new StringBuilder();

                        // The StringBuilder holds PrimaryAccountNumber exactly as the caller sent
                        // it; track 2 is not used for the PAN on this path.
                        sb.Append(objRequestISOMessage.PrimaryAccountNumber);

                        // Same amount conversion as on the other path: 10 gives 1000 and
                        // "000000001000", and processing code 174800 again forces zeros.
                        var Amt = Math.Round(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) * 100);

                        var s = Convert.ToString(Amt);

                        var Amc = s.PadLeft(12, '0');

                        rqst_1100.AuthorizationRequestProperties.PrimaryAccountNumber.Insert(0, sb.ToString());
                        rqst_1100.AuthorizationRequestProperties.ProcessingCode = (ProcessingCodes)Enum.Parse(typeof(ProcessingCodes), objRequestISOMessage.ProcessingCode.ToString());

                        if (objRequestISOMessage.ProcessingCode == "174800")
                        {
                            rqst_1100.AuthorizationRequestProperties.AmountTransaction = "000000000000";
                        }
                        else
                        {

                            rqst_1100.AuthorizationRequestProperties.AmountTransaction = Amc;
                        }

                        rqst_1100.AuthorizationRequestProperties.TransmissionDateAndTime = objRequestISOMessage.TransmissionDateAndTime;
                        rqst_1100.AuthorizationRequestProperties.SystemTraceAuditNumber = resstrace;
                        rqst_1100.AuthorizationRequestProperties.LocalTransactionDateAndTime = DateTime.Now.ToString("yyMMddHHmmss");
                        rqst_1100.AuthorizationRequestProperties.CardEffectiveDate = objRequestISOMessage.CardEffectiveDate;
                        rqst_1100.AuthorizationRequestProperties.CardExpirationDate = objRequestISOMessage.CardExpirationDate;
                        rqst_1100.AuthorizationRequestProperties.MerchantLocationCountryCode = (Constants.CountryCodes)Enum.Parse(typeof(Constants.CountryCodes), "840");
                        // Only the three e-commerce codes are handled. They share one profile
                        // except CardholderPresent ("S", "3" and "9"), and the recurring code also
                        // sets card data output and terminal output to "0". No defaults are set
                        // before this switch, so any other code leaves these subfields at the
                        // request's initial values.
                        switch (objRequestISOMessage.PosDataCode)
                        {
                            case "E-comm":
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Constants.CardholderAuthenticationCapability), "0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardCapture = (Constants.CardCaptureCapability)Enum.Parse(typeof(Constants.CardCaptureCapability), "0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("S");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (Constants.CardmemberAuthenticationEntity)Enum.Parse(typeof(Constants.CardmemberAuthenticationEntity), "0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (Constants.CardDataOutputCapability)Enum.Parse(typeof(Constants.CardDataOutputCapability), "1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Constants.Terminal_Output_Capability)Enum.Parse(typeof(Constants.Terminal_Output_Capability), "1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.PinCapture = Constants.GetPINCaptureCapability("0");

                                break;
                            case "E-commOverPhone":
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Constants.CardholderAuthenticationCapability), "0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardCapture = (Constants.CardCaptureCapability)Enum.Parse(typeof(Constants.CardCaptureCapability), "0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("3");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (Constants.CardmemberAuthenticationEntity)Enum.Parse(typeof(Constants.CardmemberAuthenticationEntity), "0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (Constants.CardDataOutputCapability)Enum.Parse(typeof(Constants.CardDataOutputCapability), "1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Constants.Terminal_Output_Capability)Enum.Parse(typeof(Constants.Terminal_Output_Capability), "1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.PinCapture = Constants.GetPINCaptureCapability("0");

                                break;
                            case "E-commRecurring":
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability("1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Constants.CardholderAuthenticationCapability), "0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardCapture = (Constants.CardCaptureCapability)Enum.Parse(typeof(Constants.CardCaptureCapability), "0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent("9");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("1");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod("0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (Constants.CardmemberAuthenticationEntity)Enum.Parse(typeof(Constants.CardmemberAuthenticationEntity), "0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (Constants.CardDataOutputCapability)Enum.Parse(typeof(Constants.CardDataOutputCapability), "0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Constants.Terminal_Output_Capability)Enum.Parse(typeof(Constants.Terminal_Output_Capability), "0");
                                rqst_1100.AuthorizationRequestProperties.PosDataCode.PinCapture = Constants.GetPINCaptureCapability("0");
                                break;
                        }
                        // FunctionCode must parse exactly as on the other path, and the message
                        // reason code is again fixed at 1900.
                        rqst_1100.AuthorizationRequestProperties.FunctionCode = (Constants.FunctionCodes)Enum.Parse(typeof(Constants.FunctionCodes), objRequestISOMessage.FunctionCode);
                        rqst_1100.AuthorizationRequestProperties.MessageReasonCode = (Constants.messageReasonCode)Enum.Parse(typeof(Constants.messageReasonCode), "1900");
                        // Convert.ToString turns the merchant category code into a string before
                        // parsing, whatever type it is stored as.
                        rqst_1100.AuthorizationRequestProperties.CardAcceptorBusinessCode = (Constants.BusinessCode)Enum.Parse(typeof(Constants.BusinessCode), Convert.ToString(sellerDetails.MerchantCategoryCode));
                        rqst_1100.AuthorizationRequestProperties.AprovalCodeLength = "6";
                        rqst_1100.AuthorizationRequestProperties.AcquiringInstitutionIdCode = objRequestISOMessage.AcquiringInstitutionIdCode;

                        // Both tracks are copied as given, and the PAN is not derived from them on
                        // this path.
                        rqst_1100.AuthorizationRequestProperties.Track2Data = objRequestISOMessage.Track2Data;
                        rqst_1100.AuthorizationRequestProperties.RetrievalReferenceNumber = DateTime.UtcNow.Ticks.ToString().Substring(6);
                        rqst_1100.AuthorizationRequestProperties.CardAcceptorTerminalId = objRequestISOMessage.CardAcceptorTerminalId;
                        rqst_1100.AuthorizationRequestProperties.CardAcceptorIdCode = objRequestISOMessage.CardAcceptorIdCode;
                        rqst_1100.AuthorizationRequestProperties.Track1Data = objRequestISOMessage.Track1Data;

                        string mail = objRequestISOMessage.EmailID;
                        // Here a null EmailID also enters the block, because only "" is excluded.
                        // Unlike the other path, a failure inside is logged and rethrown rather
                        // than swallowed. An empty CustomerEmail clears only the structured
                        // section, not AdditionalDataNationalStr.
                        if (objRequestISOMessage.EmailID != "")
                        {

                            try
                            {
                                var _national = new AdditionalData_National();

                                // A null AdditionalDataNational on the request, or a null
                                // CustomerEmail, throws at this line or at the Length read below;
                                // the catch logs it and rethrows.
                                if (objRequestISOMessage.AdditionalDataNational.CustomerEmail != "")
                                {
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.SecondaryId = objRequestISOMessage.AdditionalDataNational.SecondaryId.PadRight(3);
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.CustomerEmailIdVli = objRequestISOMessage.AdditionalDataNational.CustomerEmail.Length.ToString();
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.CustomerEmail = objRequestISOMessage.AdditionalDataNational.CustomerEmail;
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostName = "";
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostnameIdVli = rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostName.Length.ToString();
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserType = "";
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserTypeIdVli = rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserType.Length.ToString();
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountry = "";
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountryIdVli = rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountry.ToString();
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethod = "";
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethodIdVli = rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethod.ToString();
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductSku = "";
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductskuIdVli = rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductSku.ToString();
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.CustomerIp = "";
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.CustomerAni = "";
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational.CustomerInfoIdentifier = "";
                                }
                                else
                                {
                                    rqst_1100.AuthorizationRequestProperties.AdditionalDataNational = null;
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorLogging.LogError(ex);
                                ErrorLogging.LogError(ex.InnerException);
                                throw;
                            }
                        }

                        rqst_1100.AuthorizationRequestProperties.TransactionCurrencyCode = (Constants.CurrencyCodes)Enum.Parse(typeof(Constants.CurrencyCodes), "840");
                        // PIN data is always empty on this path, so the key-management test at the
                        // end depends only on the session PIN key check value.
                        rqst_1100.AuthorizationRequestProperties.PinData = "";
                        // As on the other path, a null value passes this test and copies null into
                        // CardIdentifierCode.
                        if (objRequestISOMessage.SecurityRelatedControlInformation != "")
                        {
                            rqst_1100.AuthorizationRequestProperties.CardIdentifierCode = objRequestISOMessage.SecurityRelatedControlInformation;
                        }
                        rqst_1100.AuthorizationRequestProperties.SecurityRelatedControlInformation.PrimaryId = string.Empty;
                        rqst_1100.AuthorizationRequestProperties.SecurityRelatedControlInformation.SecondaryId = string.Empty;
                        rqst_1100.AuthorizationRequestProperties.SecurityRelatedControlInformation.KeySerialNumber = string.Empty;

                        // The E-comm override to input mode "S" runs after the switch, so it
                        // replaces the "1" that the E-comm case set.
                        if (!string.IsNullOrEmpty(objRequestISOMessage.SecurityRelatedControlInformation))
                        {
                            switch (objRequestISOMessage.PosDataCode)
                            {
                                case "E-comm":

                                    rqst_1100.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode("S");
                                    break;
                            }
                        }

                        // Merchant name, address and seller details are sent for the three
                        // e-commerce codes and "Keyed" without checking the OptBlue flag, and the
                        // street is copied without the 30-character cut. Every other code sets all
                        // of these fields to null.
                        if (objRequestISOMessage.PosDataCode == "E-comm" || objRequestISOMessage.PosDataCode == "E-commOverPhone" || objRequestISOMessage.PosDataCode == "E-commRecurring" || objRequestISOMessage.PosDataCode == "Keyed")
                        {
                            var user = _dbElvibex.USP_GetElviBexMerchantDetails(objRequestISOMessage.Userid);
                            // With several rows the last one wins, as on the other path.
                            foreach (var item in user)
                            {
                                rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.Name = "=" + item.UserName;  //This filed value will be used to send a custom value to show in card statement
                                rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.Street = item.Address;
                                rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.City = item.merchantcity;
                                rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode = item.MerchantZip;
                                rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.Region = "USA";
                                rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.CountryCode = "840";
                                rqst_1100.AuthorizationRequestProperties.NationalUseData1.PrimaryId = "AX";
                                rqst_1100.AuthorizationRequestProperties.NationalUseData1.SecondaryId = "AAD";
                                rqst_1100.AuthorizationRequestProperties.NationalUseData1.SellerId = item.SellerID;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData1.SellerEmailAddress = item.EmailId;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData1.SellerTelephone = item.PhoneNumber;
                                rqst_1100.AuthorizationRequestProperties.NationalUseData1.TokenRequestorId = "";
                                rqst_1100.AuthorizationRequestProperties.NationalUseData1.LastFourDigitPanReturnIndicator = "";
                            }
                        }
                        else
                        {
                            rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.Name = null;
                            rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.Street = null;
                            rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.City = null;
                            rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode = null;
                            rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.Region = null;
                            rqst_1100.AuthorizationRequestProperties.CardAcceptorNameLocation.CountryCode = null;
                            rqst_1100.AuthorizationRequestProperties.NationalUseData1.PrimaryId = null;
                            rqst_1100.AuthorizationRequestProperties.NationalUseData1.SecondaryId = null;
                            rqst_1100.AuthorizationRequestProperties.NationalUseData1.SellerId = null;
                            rqst_1100.AuthorizationRequestProperties.NationalUseData1.SellerEmailAddress = null;
                            rqst_1100.AuthorizationRequestProperties.NationalUseData1.SellerTelephone = null;
                            rqst_1100.AuthorizationRequestProperties.NationalUseData1.TokenRequestorId = null;
                            rqst_1100.AuthorizationRequestProperties.NationalUseData1.LastFourDigitPanReturnIndicator = null;
                        }

                        // ICC data is copied from the already structured IccRelatedData object
                        // instead of being parsed from a TLV string, and only for the exact code
                        // "EmvContact". A null IccRelatedData for that code throws.
                        if (objRequestISOMessage.PosDataCode == "EmvContact")
                        {
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized = objRequestISOMessage.IccRelatedData.AmountAuthorized;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AmountOther = objRequestISOMessage.IccRelatedData.AmountOther;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AppCryptogram = objRequestISOMessage.IccRelatedData.AppCryptogram;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile = objRequestISOMessage.IccRelatedData.AppInterchangeProfile;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber = objRequestISOMessage.IccRelatedData.AppPanSequenceNumber;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter = objRequestISOMessage.IccRelatedData.AppTransactionCounter;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData = objRequestISOMessage.IccRelatedData.CryptogramInformationData;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.IssuerAppData = objRequestISOMessage.IccRelatedData.IssuerAppData;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode = objRequestISOMessage.IccRelatedData.TerminalCountryCode;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults = objRequestISOMessage.IccRelatedData.TerminalVerificationResults;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode = objRequestISOMessage.IccRelatedData.TransactionCurrencyCode;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TransactionDate = objRequestISOMessage.IccRelatedData.TransactionDate;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TransactionType = objRequestISOMessage.IccRelatedData.TransactionType;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber = objRequestISOMessage.IccRelatedData.UnpredictableNumber;
                        }
                        else
                        {

                            // Every code other than "EmvContact" sets all ICC fields to null,
                            // including the chip codes used on the other path.
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AmountOther = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AppCryptogram = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.IssuerAppData = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TransactionDate = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.TransactionType = null;
                            rqst_1100.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber = null;
                        }
                        // Here the verification value and transaction id are copied as received,
                        // without Base64ToHex. SecondaryId is always "ASK", and no Vli is
                        // computed.
                        if (objRequestISOMessage.NationalUseData2 != null && objRequestISOMessage.NationalUseData2.ElvibexVerificationValue != "")
                        {
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.PrimaryId = "AX";
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.SecondaryId = "ASK";
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator = (electronicCommerceIndicator)Enum.Parse(typeof(electronicCommerceIndicator), objRequestISOMessage.NationalUseData2.ElectronicCommerceIndicator);
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = "AEVV";
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValue = objRequestISOMessage.NationalUseData2.ElvibexVerificationValue;
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue = objRequestISOMessage.NationalUseData2.SafekeyTransactionIdValue;
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = "XID";
                        }
                        else
                        {
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.PrimaryId = null;
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.SecondaryId = null;
                            // Without verification data the indicator defaults to the value parsed
                            // from "05", which is 5.
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator = (electronicCommerceIndicator)Enum.Parse(typeof(electronicCommerceIndicator), "05");
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = null;
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue = null;
                            rqst_1100.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = null;
                        }
                        // Token data blocks are always cleared on this path.
                        rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockAID = null;
                        rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockA = null;
                        rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockBID = null;
                        rqst_1100.AuthorizationRequestProperties.NationalUseData.TokenDataBlockB = null;
                        rqst_1100.AuthorizationRequestProperties.ValidationInformation = "";
                        var voice_prop = new Com.Prirevia.Ips.Gcag.Properties.VerificationInformation();

                        // VerificationInformation is read without a null check here, so a request
                        // without it throws and the error ends in the outer catch. A null
                        // RequestTypeIdentifier passes the test and then fails on PadRight.
                        if (objRequestISOMessage.VerificationInformation.RequestTypeIdentifier != "")
                        {
                            voice_prop.ServiceIdentifier = objRequestISOMessage.VerificationInformation.ServiceIdentifier.PadRight(2);
                            voice_prop.RequestTypeIdentifier = objRequestISOMessage.VerificationInformation.RequestTypeIdentifier.PadRight(2);
                            voice_prop.CmBillingPostalCode = objRequestISOMessage.VerificationInformation.CmBillingPostalCode.PadRight(9);
                            voice_prop.CmBillingAddress = objRequestISOMessage.VerificationInformation.CmBillingAddress.PadRight(20);
                            voice_prop.CmFirstName = objRequestISOMessage.VerificationInformation.CmFirstName.PadRight(15);
                            voice_prop.CmLastName = objRequestISOMessage.VerificationInformation.CmLastName.PadRight(30);
                            voice_prop.ShipToPostalCode = objRequestISOMessage.VerificationInformation.ShipToPostalCode.PadRight(9);
                            voice_prop.ShipToAddress = objRequestISOMessage.VerificationInformation.ShipToAddress.PadRight(50);
                            voice_prop.ShipToFirstName = objRequestISOMessage.VerificationInformation.ShipToFirstName.PadRight(15);
                            voice_prop.ShipToLastName = objRequestISOMessage.VerificationInformation.ShipToLastName.PadRight(30);
                            voice_prop.ShipToPhoneNumber = objRequestISOMessage.VerificationInformation.ShipToPhoneNumber.PadRight(10);
                            voice_prop.CmBillingPhoneNumber = objRequestISOMessage.VerificationInformation.CmBillingPhoneNumber.PadRight(10);
                            voice_prop.ShipToCountryCode = objRequestISOMessage.VerificationInformation.ShipToCountryCode.PadRight(3);
                            // Same length test as on the other path: the padded parts add up to
                            // 195 characters, so both thresholds below are exceeded when every
                            // field is present.
                            var transaction_string = voice_prop.ServiceIdentifier + voice_prop.RequestTypeIdentifier + voice_prop.CmBillingPostalCode + voice_prop.CmBillingAddress +
                                                            voice_prop.CmFirstName + voice_prop.CmLastName + voice_prop.CmBillingPhoneNumber + voice_prop.ShipToPostalCode + voice_prop.ShipToAddress +
                                                               voice_prop.ShipToFirstName + voice_prop.ShipToLastName + voice_prop.ShipToCountryCode;
                            // As on the other path, the padded values are staged in
                            // objCustomerInfo before being copied into the request, so they remain
                            // there after the call.
                            objCustomerInfo._serviceIdentifierIV = objRequestISOMessage.VerificationInformation.ServiceIdentifier.PadRight(2);
                            objCustomerInfo._requestTypeIdentifierIV = objRequestISOMessage.VerificationInformation.RequestTypeIdentifier.PadRight(2);
                            objCustomerInfo._cardMemberBillingPostalCodeIV = objRequestISOMessage.VerificationInformation.CmBillingPostalCode.PadRight(9);
                            objCustomerInfo._cardMemberBillingAddressIV = objRequestISOMessage.VerificationInformation.CmBillingAddress.PadRight(20);
                            if (transaction_string.Length > 33)
                            {
                                objCustomerInfo._cardMemberFirstNameIV = objRequestISOMessage.VerificationInformation.CmFirstName.PadRight(15);
                                objCustomerInfo._cardMemberLastNameIV = objRequestISOMessage.VerificationInformation.CmLastName.PadRight(30);
                            }
                            if (transaction_string.Length > 79)
                            {

                                objCustomerInfo._cardMemberPhoneNumberIV = objRequestISOMessage.VerificationInformation.CmBillingPhoneNumber.PadRight(10);
                                objCustomerInfo._shipToPostalCodeIV = objRequestISOMessage.VerificationInformation.ShipToPostalCode.PadRight(9);
                                objCustomerInfo._shipToPostalAddressIV = objRequestISOMessage.VerificationInformation.ShipToAddress.PadRight(50);
                                objCustomerInfo._shipToFirstNameIV = objRequestISOMessage.VerificationInformation.ShipToFirstName.PadRight(15);
                                objCustomerInfo._shipToLastNameIV = objRequestISOMessage.VerificationInformation.ShipToLastName.PadRight(30);
                                objCustomerInfo._shipToPhoneNumberIV = objRequestISOMessage.VerificationInformation.ShipToPhoneNumber.PadRight(10);
                                objCustomerInfo._shipToCountryCodeIV = objRequestISOMessage.VerificationInformation.ShipToCountryCode.PadRight(3);
                            }

                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier = objCustomerInfo._serviceIdentifierIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier = objCustomerInfo._requestTypeIdentifierIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode = objCustomerInfo._cardMemberBillingPostalCodeIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress = objCustomerInfo._cardMemberBillingAddressIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmFirstName = objCustomerInfo._cardMemberFirstNameIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmLastName = objCustomerInfo._cardMemberLastNameIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode = objCustomerInfo._shipToPostalCodeIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToAddress = objCustomerInfo._shipToPostalAddressIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName = objCustomerInfo._shipToFirstNameIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToLastName = objCustomerInfo._shipToLastNameIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber = objCustomerInfo._shipToPhoneNumberIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber = objCustomerInfo._cardMemberPhoneNumberIV;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode = objCustomerInfo._shipToCountryCodeIV;

                        }
                        else
                        {
                            // Without verification data every field is set to null.
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmFirstName = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmLastName = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToAddress = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToLastName = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber = null;
                            rqst_1100.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode = null;
                        }
                        // PinData was set to "" above, so the section is filled only when the
                        // request's own session PIN key check value is non-null. The three check
                        // values are then copied from the caller's KeyManagementData, which throws
                        // if that object is null.
                        if (rqst_1100.AuthorizationRequestProperties.PinData != "" || rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue != null)
                        {
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.PrimaryId = "AX";
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.SecondaryId = "KCV";
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue = objRequestISOMessage.KeyManagementData.SessionPINKeyCheckValue;
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue = objRequestISOMessage.KeyManagementData.SessionMACKeyCheckValue;
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue = objRequestISOMessage.KeyManagementData.SessionDATAKeyCheckValue;
                        }
                        else
                        {
                            // Otherwise every key-management field is set to null.
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.PrimaryId = null;
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.SecondaryId = null;
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue = null;
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue = null;
                            rqst_1100.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue = null;
                        }
                    }
                }
                // Both paths return the same request object. Any section a path never touched
                // holds the values RequestISOMessage gave it at construction.
                return rqst_1100;
            }
            catch (Exception ex)
            {
                // Logs the exception and its inner exception, then uses a bare throw so the caller
                // sees the exception with its stack trace intact.
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }
    }
}
