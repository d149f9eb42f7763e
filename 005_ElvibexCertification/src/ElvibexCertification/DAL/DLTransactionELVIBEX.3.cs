/*
 * Builds an authorization request message with message type 1100 from an ElvibexRequest and
 * returns it for the message formatter. TransactionType selects one of two paths: a card-present
 * path and a card-not-present path. Both paths read the merchant category code, the system trace
 * number and the merchant details from the database. They then fill AuthorizationRequestProperties
 * block by block: point-of-service codes, amount, identifiers, track data, EMV chip data,
 * national-use data, verification data and key management data. The card-present path first turns
 * the caller's CardType and DeviceType into a PosDataCode string that later switches test. The
 * method writes back into the caller's request and into the class fields objCustomerInfo and
 * SessionZPK.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Data;
using IPS = Com.Prirevia.Ips.Messageformatter;
using System.Transactions;
using System.Security.Cryptography;
using Com.Prirevia.Ips.Gcag;
using Com.Prirevia.Ips.Messageformatter;
using Com.Prirevia.Ips.Gcag.Properties;
using System.Net.Http;
using System.Net.Security;
using System.Data.SqlClient;
using System.Collections;
using ElvibexRestaurant.Model;
using ElvibexRestaurant.DAL;
using ElvibexCertification.Utility;
using log4net;
using BerTlv;
using Resource = ElvibexCertification.Resource1;
using ElvibexEncryptedPin = ElvibexCertification.Model.ElvibexEncryptedPin;
using static Com.Prirevia.Ips.Messageformatter.Constants;

namespace ElvibexCertification.DAL
{
    public partial class DLTransactionELVIBEX
    {
       
        #region Request

        // Create ISO Request
        RequestISOMessage Request_1100(ElvibexRestaurant.Model.ElvibexRequest objRequestISOMessage)
        {
            // Fixed identifiers for the national-use and key-management blocks. They are declared
            // here and set once below, then reused wherever those blocks are populated.
            string SecondaryId;
            string PrimaryId;
            // Holders for the EMV values that the card-present EMV branch reads out of
            // IccRelatedDataStr. Each starts as an empty string. A tag that the chip data does not
            // contain is therefore sent as "", while non-EMV paths send null for the same fields.
            string AmountAuthorized;
            string AmountOther;
            string AppCryptogram;
            string AppPanSequenceNumber;
            string AppInterchangeProfile;
            string AppTransactionCounter;
            string CryptogramInformationData;
            string IssuerAppData;
            string TerminalVerificationResults;
            string TransactionDate;
            string TransactionType;
            string UnpredictableNumber;
           
            // PrimaryId "AX" is the primary identifier for NationalUseData, NationalUseData1 and
            // KeyManagementData. SecondaryId "ASK" is used only for NationalUseData; the other two
            // blocks set their own secondary identifiers ("AAD" and "KCV") as literals. Changing
            // PrimaryId here changes all three blocks at once.
            SecondaryId = "ASK";
            PrimaryId = "AX";
            AmountAuthorized = "";
            AmountOther = "";
            AppCryptogram = "";
            AppPanSequenceNumber = "";
            AppInterchangeProfile = "";
            AppTransactionCounter = "";
            CryptogramInformationData = "";
            IssuerAppData = "";
            TerminalVerificationResults = "";
            TransactionDate = "";
            TransactionType = "";
            UnpredictableNumber = "";
            // The message being assembled and returned. Every value below is written into its
            // AuthorizationRequestProperties. Nested parts such as PosDataCode, IccRelatedData,
            // NationalUseData, VerificationInformation and KeyManagementData are written to
            // directly, without being created here.
            RequestISOMessage objReq = new RequestISOMessage();
            // In the PIN path this placeholder is replaced by the object that GetZpkKey returns.
            // Its SessionPINKey, Pindata and KeyManagementData are then copied into the class
            // field and the request.
            ElvibexEncryptedPin objElvibexEncryptedPin = new ElvibexEncryptedPin();
            // Accumulates the caller's primary account number. The card-not-present path inserts
            // its text into the request's PrimaryAccountNumber.
            System.Text.StringBuilder objPrimaryAccountNumber = new System.Text.StringBuilder();
            object order_lock = new object();
            // Receives the rows of the GetUserDetails procedure. Only the first row is read, for
            // its SystemTrace value.
            List<GetUserDetails_Result> objMerchantId = null;
            // The user id keys every database lookup in both paths: the category-code join,
            // GetUserDetails, USP_GetElviBexMerchantDetails and the TelnoTorInfo OptBlue query.
            int userId = objRequestISOMessage.Userid;
            // Holds the account number cut from Track2Data. It is copied back over the caller's
            // PrimaryAccountNumber, so track data wins over a keyed number when both are present.
            string cardNumber = string.Empty;
            // Any exception from either path reaches the catch at the bottom. There it is logged
            // together with its inner exception and rethrown, so the caller receives no partly
            // built request.
            try
            {
                // Every TransactionType other than the card-not-present resource value takes the
                // card-present path. A null or unexpected TransactionType is therefore treated as
                // card-present.
                if (objRequestISOMessage.TransactionType != Resource.TransactionTypeCardNotPresent)
                {
                    // The device-specific mapping applies only when both CardType and DeviceType
                    // are non-empty. The inputs are lowercased before comparison, but the
                    // right-hand values are not. A resource or literal that contains capitals can
                    // therefore never match.
                    if (!string.IsNullOrEmpty(objRequestISOMessage.CardType) && !string.IsNullOrEmpty(objRequestISOMessage.DeviceType))
                    {
                        // Chip over a contact reader takes its PosDataCode from
                        // Resource.PosDataCodeEMVCt. The later switch and the EMV tag-parsing test
                        // compare PosDataCode with literal strings such as "EMVCt", so they depend
                        // on the value of that resource.
                        if (objRequestISOMessage.CardType.ToLower() == Resource.CardTypechip && objRequestISOMessage.DeviceType.ToLower() == Resource.DeviceTypecontact)
                        {
                            // Both PosDataCode and PosEntryModePinCapability are written back onto
                            // the caller's request object. The switch further down reads
                            // PosDataCode from that same object, so this mapping must run first.
                            objRequestISOMessage.PosDataCode = Resource.PosDataCodeEMVCt;
                            objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForChip;
                        }
                        else if (objRequestISOMessage.CardType.ToLower() == "emvctls" && objRequestISOMessage.DeviceType.ToLower() == "contactless")
                        {
                            objRequestISOMessage.PosDataCode = "emvctls";
                            objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForEMVContactless;
                        }
                        else if (objRequestISOMessage.CardType.ToLower() == "mag_swipe" && objRequestISOMessage.DeviceType.ToLower() == "contact")
                        {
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
                        if (objRequestISOMessage.CardType.ToLower() == "mag_swipe")
                        {
                            objRequestISOMessage.PosDataCode = "mag_swipe";
                        }
                        else if (objRequestISOMessage.CardType.ToLower() == "keyed")
                        {
                            objRequestISOMessage.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManual;
                        }
                    }

                    // The builder is filled here from the caller's number before any track-data
                    // override. The request's PrimaryAccountNumber further down is read from
                    // objRequestISOMessage instead.
                    objPrimaryAccountNumber.Append(objRequestISOMessage.PrimaryAccountNumber);

                    // objCustomerInfo is a class-level object, not a local, so the email and the
                    // verification values set below stay on it after the call. A later call on the
                    // same instance starts from those values.
                    objCustomerInfo.customer_email = objRequestISOMessage.EmailID;



                    // When Track2Data is present, the account number is taken from the text before
                    // the first separator and replaces the caller's PrimaryAccountNumber. Example:
                    // "1234567890123456D2512..." gives "1234567890123456".
                    if (!string.IsNullOrEmpty(objRequestISOMessage.Track2Data))
                    {
                        // Two separators are accepted: 'D' is tried first and '=' otherwise. Data
                        // that contains neither leaves Split with the whole string as element 0,
                        // so the entire Track2Data becomes the account number.
                        if (objRequestISOMessage.Track2Data.Contains('D'))
                        {
                            cardNumber = objRequestISOMessage.Track2Data.Split('D')[0];
                            objRequestISOMessage.PrimaryAccountNumber = cardNumber;
                        }
                        else
                        {
                            cardNumber = objRequestISOMessage.Track2Data.Split('=')[0];
                            objRequestISOMessage.PrimaryAccountNumber = cardNumber;
                        }
                    }



                    // Every query below runs on this one context, and the context is disposed when
                    // the block ends. The request is fully built inside the block and returned
                    // after it.
                    using (ElvibexRestaurantEntities db = new ElvibexRestaurantEntities())
                    {
                        // The merchant category code comes from the active user's TelnoTorInfo row.
                        // If there is no active match, an empty string is used. Enum.Parse throws
                        // on an empty string when the business code is set further down, so an
                        // inactive or unconfigured merchant fails the request there.
                        var _merchatCategoryCode = (from u in db.User
                                                    join eti in db.TelnoTorInfo on u.UserId equals eti.UserID
                                                    where u.UserId == objRequestISOMessage.Userid && u.IsActive == true
                                                    select new
                                                    {
                                                        MerchantCategoryCode = eti.ELVIBEXMerchantCategoryCode
                                                    }).FirstOrDefault();
                        var _merchVal = _merchatCategoryCode != null ? _merchatCategoryCode.MerchantCategoryCode : string.Empty;


                        lock (order_lock)
                        {

                            // GetUserDetails is materialised with ToList, so the procedure's
                            // result is fully read before the next query runs on the same context.
                            objMerchantId = db.GetUserDetails(userId).ToList();
                        }

                        // The card indicator is always parsed from "0" on this path. The
                        // card-not-present path leaves it unset.
                        objReq.AuthorizationRequestProperties.CardIndicator = (cardIndicator)Enum.Parse(typeof(cardIndicator), "0");
                        
                        // FirstOrDefault gives null when the procedure returns no rows. Reading
                        // SystemTrace on it then throws, and the outer catch logs and rethrows.
                        GetUserDetails_Result iVal = objMerchantId.FirstOrDefault();
                        int stan = 0;
                        stan = iVal.SystemTrace;

                        // Trace numbers above six digits wrap to 1, so the field always fits six
                        // characters for non-negative input. Example: 1000000 becomes 1, sent as
                        // "000001".
                        if (stan > 999999)
                        {
                            stan = 1;
                        }
                        // Left-pads with zeros to six characters. Example: 42 becomes "000042".
                        var tracenumber = stan.ToString().PadLeft(6, '0');

                        // The message type is cast straight from the integer 1100. A cast of this
                        // kind never fails, whether or not the enum names that value.
                        objReq.AuthorizationRequestProperties.MessageTypeIdentifier = (MessageTypes)1100;
                        // The account number written into the request is the caller's value after
                        // any Track2 override applied above.
                        objReq.AuthorizationRequestProperties.PrimaryAccountNumber.Insert(0, objRequestISOMessage.PrimaryAccountNumber);
                        // Enum.Parse accepts a numeric string and returns the value with that
                        // number even when the enum names no member for it. A null processing code
                        // throws ArgumentNullException, and an empty or non-numeric unknown name
                        // throws ArgumentException.
                        objReq.AuthorizationRequestProperties.ProcessingCode = (ProcessingCodes)Enum.Parse(typeof(ProcessingCodes), objRequestISOMessage.ProcessingCode);
                        // The amount is scaled to minor units, rounded, and zero-padded to twelve
                        // digits. Example: 12.34 × 100 = 1234, sent as "000000001234". Math.Round
                        // uses to-even rounding by default, so 0.125 becomes 12.5 and then 12.
                        // PadLeft never truncates, so a longer result stays longer than twelve.
                        string AmountOfTransaction = Math.Round(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) * 100).ToString().PadLeft(12, '0');

                        // For processing code "174800" the amount field is sent as twelve zeros,
                        // whatever amount the caller passed.
                        if (objRequestISOMessage.ProcessingCode == "174800")
                        {
                            objReq.AuthorizationRequestProperties.AmountTransaction = "000000000000";
                        }
                        else
                        {
                            objReq.AuthorizationRequestProperties.AmountTransaction = AmountOfTransaction;
                        }
                        if (objReq.AuthorizationRequestProperties.Track1Data != "")
                        {
                            objReq.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("2");
                        }
                        // The transmission time is passed through from the caller. The local date
                        // and time on the next lines is generated here from the server clock in
                        // yyMMddHHmmss form, for example "250314093005".
                        objReq.AuthorizationRequestProperties.TransmissionDateAndTime = objRequestISOMessage.TransmissionDateAndTime;
                        objReq.AuthorizationRequestProperties.SystemTraceAuditNumber = tracenumber;
                        objReq.AuthorizationRequestProperties.LocalTransactionDateAndTime = DateTime.Now.ToString("yyMMddHHmmss");
                        // Effective and expiration dates are copied as given, with no format check
                        // here.
                        objReq.AuthorizationRequestProperties.CardEffectiveDate = objRequestISOMessage.CardEffectiveDate;
                        objReq.AuthorizationRequestProperties.CardExpirationDate = objRequestISOMessage.CardExpirationDate;
                        objReq.AuthorizationRequestProperties.MerchantLocationCountryCode = (CountryCodes)Enum.Parse(typeof(CountryCodes), "840");
                        // Baseline point-of-service values for every card-present request. The
                        // switch below overrides some of them per PosDataCode, and a PosDataCode
                        // that matches no case keeps all of these.
                        objReq.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("1");
                        objReq.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                        objReq.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                        objReq.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Com.Prirevia.Ips.Messageformatter.Constants.GetOperatingEnvironment("0");
                        objReq.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("S");
                        objReq.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("0");
                        objReq.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("1");
                        objReq.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Com.Prirevia.Ips.Messageformatter.Constants.GetCardmemberAuthenticationMethod("0");
                        objReq.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                        objReq.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "1");
                        objReq.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "1");
                        objReq.AuthorizationRequestProperties.PosDataCode.PinCapture = Com.Prirevia.Ips.Messageformatter.Constants.GetPINCaptureCapability("0");
                        // The switch is chosen on the PosDataCode set or kept by the mapping at
                        // the top. Each case sets card-data input capability, cardholder-present,
                        // card-present and card-data input mode. The Keyed case also resets the
                        // remaining point-of-service fields to the baseline values.
                        switch (objRequestISOMessage.PosDataCode)
                        {
                            // Contactless magnetic-stripe: input capability "5",
                            // cardholder-present "0", card-present "X", input mode "2". The
                            // authentication capability is set to "0", which equals the baseline.
                            case "msrctls":
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("X");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("2");
                                break;
                            // Contactless EMV: like "msrctls" except that the input mode is "5"
                            // instead of "2".
                            case "emvctls":
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("X");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("5");
                                break;
                            // Contact EMV: card-present "1" instead of "X"; otherwise the same as
                            // the contactless EMV case.
                            case "EMVCt":
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("1");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("5");
                                break;
                            // Contact magnetic stripe: capability "5", cardholder-present "0",
                            // card-present "1", input mode "2". The same values are used for the
                            // plain "mag_swipe" case below.
                            case "mag_swipeCt":
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("1");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("2");
                                break;
                            // Keyed entry restores the full baseline except cardholder-present "0"
                            // and card-present "1", where the baseline uses "S" and "0".
                            case "Keyed":
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("1");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                                objReq.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Com.Prirevia.Ips.Messageformatter.Constants.GetOperatingEnvironment("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("1");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("1");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Com.Prirevia.Ips.Messageformatter.Constants.GetCardmemberAuthenticationMethod("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "1");
                                objReq.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "1");
                                objReq.AuthorizationRequestProperties.PosDataCode.PinCapture = Com.Prirevia.Ips.Messageformatter.Constants.GetPINCaptureCapability("0");
                                break;
                            case "mag_swipe":
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("1");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("2");
                                break;
                            // Chip fallback: same as contact swipe but with input mode "9".
                            case "chip_fallback":
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("5");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("1");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("9");
                                break;
                        }
                        // Any non-empty chip data overrides six point-of-service fields, whatever
                        // the PosDataCode. This block runs after the switch, so its values win
                        // over both the baseline and the case values.
                        if (!string.IsNullOrEmpty(objRequestISOMessage.IccRelatedDataStr))
                        {
                            objReq.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Com.Prirevia.Ips.Messageformatter.Constants.GetOperatingEnvironment("1");
                            objReq.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "1");
                            objReq.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "1");
                            objReq.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Com.Prirevia.Ips.Messageformatter.Constants.GetCardmemberAuthenticationMethod("1");
                            objReq.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "1");
                            objReq.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "3");
                        }
                        // The function code is parsed from the caller's string, with the same
                        // Enum.Parse rules as the processing code. The message reason code is
                        // always parsed from "1900".
                        objReq.AuthorizationRequestProperties.FunctionCode = (FunctionCodes)Enum.Parse(typeof(FunctionCodes), objRequestISOMessage.FunctionCode);
                        objReq.AuthorizationRequestProperties.MessageReasonCode = (messageReasonCode)Enum.Parse(typeof(messageReasonCode), "1900");
                        objReq.AuthorizationRequestProperties.CardAcceptorBusinessCode = (BusinessCode)Enum.Parse(typeof(BusinessCode), _merchVal);
                        // The approval code length, forwarding institution and acquiring
                        // institution are fixed or passed through. The forwarding institution code
                        // is set to "" only on this path.
                        objReq.AuthorizationRequestProperties.AprovalCodeLength = "6";
                        objReq.AuthorizationRequestProperties.AcquiringInstitutionIdCode = objRequestISOMessage.AcquiringInstitutionIdCode;
                        objReq.AuthorizationRequestProperties.ForwardingInstitutionIdCode = "";
                        // The retrieval reference number is the UTC tick count with its first six
                        // digits dropped. With an 18-digit tick count this leaves 12 digits, for
                        // example "638...123456789012" gives "123456789012". It is time-based, not
                        // read from the database.
                        objReq.AuthorizationRequestProperties.RetrievalReferenceNumber = DateTime.UtcNow.Ticks.ToString().Substring(6);
                        // The terminal id and card acceptor id are copied unchanged from the
                        // caller.
                        objReq.AuthorizationRequestProperties.CardAcceptorTerminalId = objRequestISOMessage.CardAcceptorTerminalId;
                        objReq.AuthorizationRequestProperties.CardAcceptorIdCode = objRequestISOMessage.CardAcceptorIdCode;
                        if (objRequestISOMessage.PosDataCode == "emvctls" || objRequestISOMessage.PosDataCode == "msrctls")
                        {
                            objReq.AuthorizationRequestProperties.Track1Data = objRequestISOMessage.Track1Data;
                            objReq.AuthorizationRequestProperties.Track2Data = objRequestISOMessage.Track2Data;
                        }
                        else
                        {
                            objReq.AuthorizationRequestProperties.Track1Data = objRequestISOMessage.Track1Data;
                            objReq.AuthorizationRequestProperties.Track2Data = objRequestISOMessage.Track2Data;
                        }
                        // This block runs when EmailID is not "". A null EmailID also passes the
                        // test. A null AdditionalDataNational then throws inside the try, and the
                        // empty catch swallows it, leaving the request's block as it was.
                        if (objRequestISOMessage.EmailID != "")
                        {
                            try
                            {
                                // With a customer email present, the block is filled and its
                                // secondary id is padded to three characters, for example "AE"
                                // becomes "AE ". With an empty email the whole block is nulled and
                                // its string form set to "".
                                if (objRequestISOMessage.AdditionalDataNational.CustomerEmail != "")
                                {
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.SecondaryId = objRequestISOMessage.AdditionalDataNational.SecondaryId.PadRight(3);
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.CustomerEmailIdVli = objRequestISOMessage.AdditionalDataNational.CustomerEmail.Length.ToString();
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.CustomerEmail = objRequestISOMessage.AdditionalDataNational.CustomerEmail;
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostName = "";
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostnameIdVli = objReq.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostName.Length.ToString();
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserType = "";
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserTypeIdVli = objReq.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserType.Length.ToString();

                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountry = "";
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountryIdVli = objReq.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountry.ToString();
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethod = "";
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethodIdVli = objReq.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethod.ToString();
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductSku = "";
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductskuIdVli = objReq.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductSku.ToString();
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.CustomerIp = "";
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.CustomerAni = "";
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.CustomerInfoIdentifier = "";
                                }
                                else
                                {
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational = null;
                                    objReq.AuthorizationRequestProperties.AdditionalDataNationalStr = "";
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // Private additional data is copied unchanged from the caller.
                        objReq.AuthorizationRequestProperties.AdditionalDataPrivate = objRequestISOMessage.AdditionalDataPrivate;
                        // The transaction currency is always parsed from "840" on both paths, as
                        // is the merchant location country code above.
                        objReq.AuthorizationRequestProperties.TransactionCurrencyCode = (CurrencyCodes)Enum.Parse(typeof(CurrencyCodes), "840");
                        // PIN handling runs only when PinData is non-empty. Otherwise the
                        // request's PinData is set to "" and KeyManagementData is left as
                        // constructed.
                        if (!string.IsNullOrEmpty(objRequestISOMessage.PinData))
                        {
                            string PinCaptureCupability = objRequestISOMessage.PinData;
                            // PinData must be at least two characters, or Substring throws.
                            // Example: "04ABCDEF..." gives the prefix "04", and the remainder
                            // "ABCDEF..." is passed to GetPindata.
                            var pinCaptureLength = PinCaptureCupability.Substring(0, 2);
                            var pinPadResponse = PinCaptureCupability.Remove(0, 2);
                            var encPin = GetPindata(pinPadResponse);
                            objReq.AuthorizationRequestProperties.PinData = encPin;
                            objReq.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = ((CardmemberAuthenticationMethod)Enum.Parse(typeof(CardmemberAuthenticationMethod), "1"));
                            objReq.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = ((CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "5"));
                            string input = string.Empty;
                            // The second character of the prefix is both the PIN-capture value and
                            // a length. With prefix "04", pinBlock is "4", the capture capability
                            // is parsed from "4", and the first 4 characters of the GetPindata
                            // result are kept.
                            var pinBlock = pinCaptureLength.Remove(0, 1);
                            objReq.AuthorizationRequestProperties.PosDataCode.PinCapture = (PINCaptureCapability)Enum.Parse(typeof(PINCaptureCapability), pinBlock);
                            // Convert.ToInt32 of a non-digit character throws FormatException. A
                            // GetPindata result shorter than that count makes Substring throw.
                            // Both reach the outer catch.
                            input = encPin.Substring(0, Convert.ToInt32(pinBlock)); ;
                            // The caller's PinData is overwritten with the shortened value before
                            // GetZpkKey is called with the same request object. Reordering these
                            // two lines changes what GetZpkKey receives.
                            objRequestISOMessage.PinData = input;
                            objElvibexEncryptedPin = GetZpkKey(objRequestISOMessage);
                            // The session PIN key is stored in the class field SessionZPK, so it
                            // outlives this call. The PIN block and key-management data from
                            // GetZpkKey replace the value set from GetPindata a few lines above.
                            SessionZPK = objElvibexEncryptedPin.SessionPINKey;
                            objReq.AuthorizationRequestProperties.PinData = objElvibexEncryptedPin.Pindata;
                            objReq.AuthorizationRequestProperties.KeyManagementData = objElvibexEncryptedPin.KeyManagementData;

                        }
                        else
                            objReq.AuthorizationRequestProperties.PinData = "";

                        
                        // Any SecurityRelatedControlInformation other than "" is copied into
                        // CardIdentifierCode, including null. The security control block itself is
                        // then always cleared to empty strings.
                        if (objRequestISOMessage.SecurityRelatedControlInformation != "")
                        {
                            objReq.AuthorizationRequestProperties.CardIdentifierCode = objRequestISOMessage.SecurityRelatedControlInformation;
                        }
                        objReq.AuthorizationRequestProperties.SecurityRelatedControlInformation.PrimaryId = string.Empty;
                        objReq.AuthorizationRequestProperties.SecurityRelatedControlInformation.SecondaryId = string.Empty;
                        objReq.AuthorizationRequestProperties.SecurityRelatedControlInformation.KeySerialNumber = string.Empty;

                        // Input mode "S" is applied only when control information is present and
                        // PosDataCode is "E-comm". It overrides the mode set by the switch.
                        if (!string.IsNullOrEmpty(objRequestISOMessage.SecurityRelatedControlInformation))
                        {
                            if (objRequestISOMessage.PosDataCode == "E-comm")
                            {
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("S");
                            }
                        }
                        // Merchant name and address are sent only for OptBlue merchants.
                        // objRequestMVer is null when the user has no TelnoTorInfo row, and reading
                        // IsOptBlue then throws.
                        var objmerchant = db.USP_GetElviBexMerchantDetails(userId).ToList();
                        var objRequestMVer = db.TelnoTorInfo.Where(x => x.UserID == objRequestISOMessage.Userid).Select(x => new { IsOptBlue = x.Is_ELVIBEX_OptBlue }).FirstOrDefault();

                        // Merchant name, address and seller contact are sent only when IsOptBlue
                        // compares equal to true. When USP_GetElviBexMerchantDetails returns
                        // several rows, each row overwrites the previous one, so the last row's
                        // values are sent.
                        if (objRequestMVer.IsOptBlue == true)
                        {
                            foreach (var item in objmerchant)
                            {
                                // The acceptor name is the merchant user name prefixed with "=".
                                // Example: "Cafe" becomes "=Cafe".
                                objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.Name = "=" + item.UserName;
                                // On this path the street is cut to its first 30 characters.
                                // Example: a 42-character address keeps characters 0 to 29. A null
                                // Address throws on Length.
                                objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.Street = item.Address.Length > 30 ? item.Address.Substring(0, 30) : item.Address;
                                objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.City = item.merchantcity;
                                objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode = item.MerchantZip;
                                // Region and country are fixed literals. City, postal code, seller
                                // id, email and phone come from the merchant row as stored.
                                objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.Region = "USA";
                                objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.CountryCode = "840";

                                objReq.AuthorizationRequestProperties.NationalUseData1.PrimaryId = PrimaryId;
                                objReq.AuthorizationRequestProperties.NationalUseData1.SecondaryId = "AAD";
                                objReq.AuthorizationRequestProperties.NationalUseData1.SellerId = item.SellerID;
                                objReq.AuthorizationRequestProperties.NationalUseData1.SellerEmailAddress = item.EmailId;
                                objReq.AuthorizationRequestProperties.NationalUseData1.SellerTelephone = item.PhoneNumber;
                                objReq.AuthorizationRequestProperties.NationalUseData1.TokenRequestorId = "";
                                objReq.AuthorizationRequestProperties.NationalUseData1.LastFourDigitPanReturnIndicator = "";
                            }
                        }

                        // Chip data is parsed from the BER-TLV hex string only for the "EMVCt" and
                        // "emvctls" codes. Other codes null every EMV field in the else branch.
                        if (objRequestISOMessage.PosDataCode == "EMVCt" || objRequestISOMessage.PosDataCode == "emvctls")
                        {
                            ICollection<Tlv> tagValColl = Tlv.ParseTlv(objRequestISOMessage.IccRelatedDataStr);
                            // Each tag of interest is copied as a hex string. A tag not in this
                            // list is ignored. A tag that appears twice leaves its last value,
                            // because each match simply reassigns the holder.
                            foreach (Tlv t in tagValColl)
                            {
                                if (t.HexTag == "9F02")
                                {
                                    AmountAuthorized = t.HexValue;
                                }
                                else if (t.HexTag == "9F03")
                                {
                                    AmountOther = t.HexValue;
                                }
                                else if (t.HexTag == "9F26")
                                {
                                    AppCryptogram = t.HexValue;
                                }
                                else if (t.HexTag == "5F34")
                                {
                                    AppPanSequenceNumber = t.HexValue;
                                }
                                else if (t.HexTag == "82")
                                {
                                    AppInterchangeProfile = t.HexValue;
                                }
                                else if (t.HexTag == "9F36")
                                {
                                    AppTransactionCounter = t.HexValue;
                                }
                                else if (t.HexTag == "9F27")
                                {
                                    CryptogramInformationData = t.HexValue;
                                }
                                else if (t.HexTag == "9F10")
                                {
                                    IssuerAppData = t.HexValue;
                                }
                                else if (t.HexTag == "95")
                                {
                                    TerminalVerificationResults = t.HexValue;
                                }
                                else if (t.HexTag == "9A")
                                {
                                    TransactionDate = t.HexValue;
                                }
                                else if (t.HexTag == "9C")
                                {
                                    TransactionType = t.HexValue;
                                }
                                else if (t.HexTag == "9F37")
                                {
                                    UnpredictableNumber = t.HexValue;
                                }

                            }
                           
                            // The parsed values are copied into IccRelatedData. The issuer
                            // application data gets a length prefix, and the terminal country and
                            // currency are fixed.
                            objReq.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized = AmountAuthorized;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AmountOther = AmountOther;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AppCryptogram = AppCryptogram;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile = AppInterchangeProfile;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber = AppPanSequenceNumber;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter = AppTransactionCounter;
                            objReq.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData = CryptogramInformationData;
                            // The prefix is the byte count, that is the hex length divided by two,
                            // written as decimal. Example: 14 hex characters give 7, sent as "07"
                            // + data. 64 characters give "32" + data. Empty data gives "00", and a
                            // three-digit count such as 100 becomes "0100".
                            var iad = IssuerAppData.Length / 2;
                            if(iad.ToString().Length == 2)
                            {
                                objReq.AuthorizationRequestProperties.IccRelatedData.IssuerAppData = iad.ToString() + IssuerAppData;
                            }else
                            {
                                objReq.AuthorizationRequestProperties.IccRelatedData.IssuerAppData = "0"+ iad.ToString() + IssuerAppData;
                            }    
                            // Terminal country code and transaction currency code are fixed
                            // four-character strings here, not read from the chip data.
                            objReq.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode = "0840";
                            objReq.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults = TerminalVerificationResults;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode = "0840";
                            objReq.AuthorizationRequestProperties.IccRelatedData.TransactionDate = TransactionDate;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TransactionType = TransactionType;
                            objReq.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber = UnpredictableNumber;
                        }
                        else
                        {
                            // Non-EMV card-present requests send every EMV subfield as null
                            // instead of the empty-string defaults.
                            objReq.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AmountOther = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AppCryptogram = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.IssuerAppData = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TransactionDate = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TransactionType = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber = null;
                        }
                        // The verification value branch applies when ElvibexVerificationValue is not
                        // "". A null value passes this test, and Base64ToHex then receives null.
                        // The Base64 values are sent as hex.
                        if (objRequestISOMessage.NationalUseData2 != null && objRequestISOMessage.NationalUseData2.ElvibexVerificationValue != "")
                        {
                            // NationalUseData carries the fixed identifiers, the parsed ECI and
                            // the fixed sub-identifiers "AEVV" and "XID". The ECI string follows
                            // the Enum.Parse rules above, so an empty indicator throws.
                            objReq.AuthorizationRequestProperties.NationalUseData.PrimaryId = PrimaryId;
                            objReq.AuthorizationRequestProperties.NationalUseData.SecondaryId = SecondaryId;
                            objReq.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator = (electronicCommerceIndicator)Enum.Parse(typeof(electronicCommerceIndicator), objRequestISOMessage.NationalUseData2.ElectronicCommerceIndicator);
                            objReq.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = "AEVV";
                            string _elvibexVerificationValue = Base64ToHex(objRequestISOMessage.NationalUseData2.ElvibexVerificationValue);
                            objReq.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValue = _elvibexVerificationValue;
                            string _safekeyTransactionIdValue = Base64ToHex(objRequestISOMessage.NationalUseData2.SafekeyTransactionIdValue);
                            objReq.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue = _safekeyTransactionIdValue;
                            objReq.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = "XID";
                            // Vli is the sum of the character lengths of all seven parts. Example:
                            // "AX"(2) + "ASK"(3) + an ECI printed as two characters (2) +
                            // "AEVV"(4) + two 40-character hex values (80) + "XID"(3) gives "94".
                            // A null hex result throws on Length.
                            int vli = 0;
                            vli = objReq.AuthorizationRequestProperties.NationalUseData.PrimaryId.Length +
                                    objReq.AuthorizationRequestProperties.NationalUseData.SecondaryId.Length +
                                    objReq.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator.ToString().Length +
                                    objReq.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId.Length +
                                    objReq.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValue.Length +
                                    objReq.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue.Length +
                                    objReq.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId.Length;

                            objReq.AuthorizationRequestProperties.NationalUseData.Vli = vli.ToString();
                        }
                        else if (Object.Equals(objRequestISOMessage.NationalUseData2, null))
                        {
                            objReq.AuthorizationRequestProperties.NationalUseData.PrimaryId = null;
                            objReq.AuthorizationRequestProperties.NationalUseData.SecondaryId = null;
                            objReq.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = null;
                            objReq.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator = (electronicCommerceIndicator)Enum.Parse(typeof(electronicCommerceIndicator), "0");
                            objReq.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue = null;
                            objReq.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = null;
                            
                        }
                        else if (!string.IsNullOrEmpty(objRequestISOMessage.NationalUseData2.ElectronicCommerceIndicator))
                        {
                            objReq.AuthorizationRequestProperties.NationalUseData.PrimaryId = PrimaryId;
                            objReq.AuthorizationRequestProperties.NationalUseData.SecondaryId = SecondaryId;
                            objReq.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator = (electronicCommerceIndicator)Enum.Parse(typeof(electronicCommerceIndicator), objRequestISOMessage.NationalUseData2.ElectronicCommerceIndicator);
                            objReq.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = null;
                            objReq.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue = null;
                            objReq.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = null;
                            // Here Vli counts only the printed ECI. Example: an ECI printed as "7"
                            // gives Vli "1".
                            var Vli = objReq.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator.ToString().Length;
                            objReq.AuthorizationRequestProperties.NationalUseData.Vli = Vli.ToString();
                        }
                        else
                        {
                            objReq.AuthorizationRequestProperties.NationalUseData.PrimaryId = null;
                            objReq.AuthorizationRequestProperties.NationalUseData.SecondaryId = null;
                            objReq.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = null;
                            objReq.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator = (electronicCommerceIndicator)Enum.Parse(typeof(electronicCommerceIndicator), "0");
                            objReq.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue = null;
                            objReq.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = null;
                            
                        }

                        
                        // Token data blocks A and B are always cleared, and the validation
                        // information is always "", on both paths.
                        objReq.AuthorizationRequestProperties.NationalUseData.TokenDataBlockAID = null;
                        objReq.AuthorizationRequestProperties.NationalUseData.TokenDataBlockA = null;
                        objReq.AuthorizationRequestProperties.NationalUseData.TokenDataBlockBID = null;
                        objReq.AuthorizationRequestProperties.NationalUseData.TokenDataBlockB = null;
                        objReq.AuthorizationRequestProperties.ValidationInformation = "";
                        // The formatter's VerificationInformation object is used only to build the
                        // padded concatenation below. The request receives the values through
                        // objCustomerInfo.
                        Com.Prirevia.Ips.Gcag.Properties.VerificationInformation objVerificationInformation = new Com.Prirevia.Ips.Gcag.Properties.VerificationInformation();
                        // Verification data is sent only when the object is present and
                        // RequestTypeIdentifier is non-empty. Any other field being null then
                        // throws on PadRight.
                        if (!Object.Equals(objRequestISOMessage.VerificationInformation, null) && !string.IsNullOrEmpty(objRequestISOMessage.VerificationInformation.RequestTypeIdentifier))
                        {
                            // Each value is right-padded with spaces to a fixed width: service 2,
                            // request type 2, billing postal 9, billing address 20, first name 15,
                            // last name 30, postal 9, ship-to address 50, names 15/30, phones 10,
                            // country 3. Example: "12345" becomes "12345    " (9). PadRight never
                            // truncates longer input.
                            objVerificationInformation.ServiceIdentifier = objRequestISOMessage.VerificationInformation.ServiceIdentifier.PadRight(2);
                            objVerificationInformation.RequestTypeIdentifier = 
                                objRequestISOMessage.VerificationInformation.RequestTypeIdentifier.PadRight(2) ;
                            objVerificationInformation.CmBillingPostalCode = objRequestISOMessage.VerificationInformation.CmBillingPostalCode.PadRight(9);
                            objVerificationInformation.CmBillingAddress = objRequestISOMessage.VerificationInformation.CmBillingAddress.PadRight(20);
                            objVerificationInformation.CmFirstName = objRequestISOMessage.VerificationInformation.CmFirstName.PadRight(15);
                            objVerificationInformation.CmLastName = objRequestISOMessage.VerificationInformation.CmLastName.PadRight(30);
                            objVerificationInformation.ShipToPostalCode = objRequestISOMessage.VerificationInformation.ShipToPostalCode.PadRight(9);
                            objVerificationInformation.ShipToAddress = objRequestISOMessage.VerificationInformation.ShipToAddress.PadRight(50);
                            objVerificationInformation.ShipToFirstName = objRequestISOMessage.VerificationInformation.ShipToFirstName.PadRight(15);
                            objVerificationInformation.ShipToLastName = objRequestISOMessage.VerificationInformation.ShipToLastName.PadRight(30);
                            objVerificationInformation.ShipToPhoneNumber = objRequestISOMessage.VerificationInformation.ShipToPhoneNumber.PadRight(10);
                            objVerificationInformation.CmBillingPhoneNumber = objRequestISOMessage.VerificationInformation.CmBillingPhoneNumber.PadRight(10);
                            objVerificationInformation.ShipToCountryCode = objRequestISOMessage.VerificationInformation.ShipToCountryCode.PadRight(3);
                            
                            // The padded parts add up to at least 2+2+9+20+15+30+10+9+50+15+30+3 =
                            // 195 characters. With these widths, both length tests below are met.
                            string cMbillingCheck = objVerificationInformation.ServiceIdentifier + objVerificationInformation.RequestTypeIdentifier + objVerificationInformation.CmBillingPostalCode + objVerificationInformation.CmBillingAddress + objVerificationInformation.CmFirstName + objVerificationInformation.CmLastName + objVerificationInformation.CmBillingPhoneNumber + objVerificationInformation.ShipToPostalCode + objVerificationInformation.ShipToAddress + objVerificationInformation.ShipToFirstName + objVerificationInformation.ShipToLastName + objVerificationInformation.ShipToCountryCode;
                            // The padded values are stored on the class-level objCustomerInfo
                            // first and then copied into the request. The name fields and ship-to
                            // fields are written only inside the length tests.
                            objCustomerInfo._serviceIdentifierIV = objRequestISOMessage.VerificationInformation.ServiceIdentifier.PadRight(2);
                            objCustomerInfo._requestTypeIdentifierIV = objRequestISOMessage.VerificationInformation.RequestTypeIdentifier.PadRight(2);

                            
                            objCustomerInfo._cardMemberBillingPostalCodeIV = objRequestISOMessage.VerificationInformation.CmBillingPostalCode.PadRight(9);

                            @objCustomerInfo._cardMemberBillingAddressIV = objRequestISOMessage.VerificationInformation.CmBillingAddress.PadRight(20);
                            if (cMbillingCheck.Length > 33)
                            {
                                @objCustomerInfo._cardMemberFirstNameIV = objRequestISOMessage.VerificationInformation.CmFirstName.PadRight(15);
                                objCustomerInfo._cardMemberLastNameIV = objRequestISOMessage.VerificationInformation.CmLastName.PadRight(30);
                            }
                            if (cMbillingCheck.Length > 79)
                            {
                                objCustomerInfo._cardMemberPhoneNumberIV = objRequestISOMessage.VerificationInformation.CmBillingPhoneNumber.PadRight(10);
                                objCustomerInfo._shipToPostalCodeIV = objRequestISOMessage.VerificationInformation.ShipToPostalCode.PadRight(9);

                                objCustomerInfo._shipToPostalAddressIV = objRequestISOMessage.VerificationInformation.ShipToAddress.PadRight(50);

                                objCustomerInfo._shipToFirstNameIV = objRequestISOMessage.VerificationInformation.ShipToFirstName.PadRight(15);
                                objCustomerInfo._shipToLastNameIV = objRequestISOMessage.VerificationInformation.ShipToLastName.PadRight(30);
                                objCustomerInfo._shipToPhoneNumberIV = objRequestISOMessage.VerificationInformation.ShipToPhoneNumber.PadRight(10);
                                objCustomerInfo._shipToCountryCodeIV = objRequestISOMessage.VerificationInformation.ShipToCountryCode.PadRight(3);
                            }

                            // Every VerificationInformation field of the request is filled from
                            // objCustomerInfo. A field the length tests did not write keeps
                            // whatever objCustomerInfo held from earlier.
                            objReq.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier = objCustomerInfo._serviceIdentifierIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier = objCustomerInfo._requestTypeIdentifierIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode = objCustomerInfo._cardMemberBillingPostalCodeIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress = objCustomerInfo._cardMemberBillingAddressIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmFirstName = objCustomerInfo._cardMemberFirstNameIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmLastName = objCustomerInfo._cardMemberLastNameIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode = objCustomerInfo._shipToPostalCodeIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToAddress = objCustomerInfo._shipToPostalAddressIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName = objCustomerInfo._shipToFirstNameIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToLastName = objCustomerInfo._shipToLastNameIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber = objCustomerInfo._shipToPhoneNumberIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber = objCustomerInfo._cardMemberPhoneNumberIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode = objCustomerInfo._shipToCountryCodeIV;

                        }
                        else
                        {
                            // Without a request type, every verification subfield is sent as null.
                            objReq.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmFirstName = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmLastName = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToAddress = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToLastName = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode = null;
                        }


                        // The key-management identifiers "AX" and "KCV" are set only when a
                        // session PIN key check value is present. In this path that value can come
                        // from GetZpkKey. Otherwise every key-management field is nulled.
                        if (objReq.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue != null)
                        {
                            objReq.AuthorizationRequestProperties.KeyManagementData.PrimaryId = PrimaryId;
                            objReq.AuthorizationRequestProperties.KeyManagementData.SecondaryId = "KCV";
                            objReq.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue = objReq.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue;
                            objReq.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue = objReq.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue;
                            objReq.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue = objReq.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue;
                        }
                        else
                        {
                            objReq.AuthorizationRequestProperties.KeyManagementData.PrimaryId = null;
                            objReq.AuthorizationRequestProperties.KeyManagementData.SecondaryId = null;
                            objReq.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue = null;
                            objReq.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue = null;
                            objReq.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue = null;
                        }
                    }
                }
                else
                {
                    // The card-not-present path uses its own database context. It repeats the
                    // trace-number and reference logic, but fills point-of-service codes only for
                    // the three e-commerce PosDataCode values.
                    using (ElvibexRestaurantEntities db = new ElvibexRestaurantEntities())
                    {
                        // No empty-string fallback is applied here. When no active user matches,
                        // the query yields null, and reading MerchantCategoryCode from it when the
                        // business code is set throws NullReferenceException.
                        var _merchatCategoryCode = (from u in db.User
                                                    join eti in db.TelnoTorInfo on u.UserId equals eti.UserID
                                                    where u.UserId == objRequestISOMessage.Userid && u.IsActive == true
                                                    select new
                                                    {
                                                        MerchantCategoryCode = eti.ELVIBEXMerchantCategoryCode
                                                    }).FirstOrDefault();

                        lock (order_lock)
                        {

                            objMerchantId = db.GetUserDetails(userId).ToList();
                        }

                        // The trace number follows the same rule as the card-present path: the
                        // first GetUserDetails row's SystemTrace, reset to 1 above 999999, and
                        // zero-padded to six digits.
                        GetUserDetails_Result iVal = objMerchantId.FirstOrDefault();
                        int stan = 0;
                        stan = iVal.SystemTrace;

                        if (stan > 999999)
                        {
                            stan = 1;
                        }
                        string tracenumber = stan.ToString().PadLeft(6, '0');

                        objReq.AuthorizationRequestProperties.MessageTypeIdentifier = (MessageTypes)1100;
                        // On this path the account number is always the caller's
                        // PrimaryAccountNumber, passed through the builder. Track data does not
                        // replace it.
                        objPrimaryAccountNumber.Append(objRequestISOMessage.PrimaryAccountNumber);
                        string AmountOfTransaction = Math.Round(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) * 100).ToString().PadLeft(12, '0');
                        objReq.AuthorizationRequestProperties.PrimaryAccountNumber.Insert(0, objPrimaryAccountNumber.ToString());
                        // The amount rules match the card-present path: minor units, rounded,
                        // padded to twelve, and zeros for processing code "174800".
                        objReq.AuthorizationRequestProperties.ProcessingCode = (ProcessingCodes)Enum.Parse(typeof(ProcessingCodes), objRequestISOMessage.ProcessingCode.ToString());

                        if (objRequestISOMessage.ProcessingCode == "174800")
                        {
                            objReq.AuthorizationRequestProperties.AmountTransaction = "000000000000";
                        }
                        else
                        {
                            objReq.AuthorizationRequestProperties.AmountTransaction = AmountOfTransaction;
                        }
                        objReq.AuthorizationRequestProperties.TransmissionDateAndTime = objRequestISOMessage.TransmissionDateAndTime;
                        objReq.AuthorizationRequestProperties.SystemTraceAuditNumber = tracenumber;
                        objReq.AuthorizationRequestProperties.LocalTransactionDateAndTime = DateTime.Now.ToString("yyMMddHHmmss");
                        objReq.AuthorizationRequestProperties.CardEffectiveDate = objRequestISOMessage.CardEffectiveDate;
                        objReq.AuthorizationRequestProperties.CardExpirationDate = objRequestISOMessage.CardExpirationDate;
                        objReq.AuthorizationRequestProperties.MerchantLocationCountryCode = (CountryCodes)Enum.Parse(typeof(CountryCodes), "840");
                        // There are no baseline point-of-service values on this path. A
                        // PosDataCode other than the three cases leaves every PosDataCode field as
                        // the constructed request had it.
                        switch (objRequestISOMessage.PosDataCode)
                        {
                            // "E-comm" sets cardholder-present "S", card-present "0", input mode
                            // "1", output capabilities "1", and zeros elsewhere.
                            case "E-comm":
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("1");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                                objReq.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Com.Prirevia.Ips.Messageformatter.Constants.GetOperatingEnvironment("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("S");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("1");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Com.Prirevia.Ips.Messageformatter.Constants.GetCardmemberAuthenticationMethod("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "1");
                                objReq.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "1");
                                objReq.AuthorizationRequestProperties.PosDataCode.PinCapture = Com.Prirevia.Ips.Messageformatter.Constants.GetPINCaptureCapability("0");
                                break;
                            // "E-commOverPhone" matches "E-comm" except that cardholder-present is
                            // "3".
                            case "E-commOverPhone":
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("1");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                                objReq.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Com.Prirevia.Ips.Messageformatter.Constants.GetOperatingEnvironment("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("3");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("1");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Com.Prirevia.Ips.Messageformatter.Constants.GetCardmemberAuthenticationMethod("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "1");
                                objReq.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "1");
                                objReq.AuthorizationRequestProperties.PosDataCode.PinCapture = Com.Prirevia.Ips.Messageformatter.Constants.GetPINCaptureCapability("0");
                                break;
                            // "E-commRecurring" uses cardholder-present "9" and sets the card-data
                            // output and terminal output capabilities to "0" instead of "1".
                            case "E-commRecurring":
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInput = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputCapability("1");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (CardholderAuthenticationCapability)Enum.Parse(typeof(CardholderAuthenticationCapability), "0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardCapture = (CardCaptureCapability)Enum.Parse(typeof(CardCaptureCapability), "0");
                                objReq.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Com.Prirevia.Ips.Messageformatter.Constants.GetOperatingEnvironment("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardholderPresent("9");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardPresent = Com.Prirevia.Ips.Messageformatter.Constants.GetCardPresent("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("1");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Com.Prirevia.Ips.Messageformatter.Constants.GetCardmemberAuthenticationMethod("0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (CardmemberAuthenticationEntity)Enum.Parse(typeof(CardmemberAuthenticationEntity), "0");
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (CardDataOutputCapability)Enum.Parse(typeof(CardDataOutputCapability), "0");
                                objReq.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Terminal_Output_Capability)Enum.Parse(typeof(Terminal_Output_Capability), "0");
                                objReq.AuthorizationRequestProperties.PosDataCode.PinCapture = Com.Prirevia.Ips.Messageformatter.Constants.GetPINCaptureCapability("0");
                                break;
                        }
                        objReq.AuthorizationRequestProperties.FunctionCode = (FunctionCodes)Enum.Parse(typeof(FunctionCodes), objRequestISOMessage.FunctionCode);
                        objReq.AuthorizationRequestProperties.MessageReasonCode = (messageReasonCode)Enum.Parse(typeof(messageReasonCode), "1900");
                        // Convert.ToString of a null category code gives null, and Enum.Parse then
                        // throws ArgumentNullException.
                        objReq.AuthorizationRequestProperties.CardAcceptorBusinessCode = (BusinessCode)Enum.Parse(typeof(BusinessCode), Convert.ToString(_merchatCategoryCode.MerchantCategoryCode));
                        objReq.AuthorizationRequestProperties.AprovalCodeLength = "6";
                        objReq.AuthorizationRequestProperties.AcquiringInstitutionIdCode = objRequestISOMessage.AcquiringInstitutionIdCode;
                        // Both tracks are copied unchanged. The forwarding institution code and
                        // the private additional data are not set on this path.
                        objReq.AuthorizationRequestProperties.Track2Data = objRequestISOMessage.Track2Data;
                        objReq.AuthorizationRequestProperties.RetrievalReferenceNumber = DateTime.UtcNow.Ticks.ToString().Substring(6);
                        objReq.AuthorizationRequestProperties.CardAcceptorTerminalId = objRequestISOMessage.CardAcceptorTerminalId;
                        objReq.AuthorizationRequestProperties.CardAcceptorIdCode = objRequestISOMessage.CardAcceptorIdCode;
                        objReq.AuthorizationRequestProperties.Track1Data = objRequestISOMessage.Track1Data;
                        // The email block is filled the same way as on the card-present path.
                        // Here, though, a failure is logged and rethrown instead of ignored, so a
                        // null AdditionalDataNational aborts the request.
                        if (objRequestISOMessage.EmailID != "")
                        {
                            try
                            {
                                if (objRequestISOMessage.AdditionalDataNational.CustomerEmail != "")
                                {
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.SecondaryId = objRequestISOMessage.AdditionalDataNational.SecondaryId.PadRight(3);
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.CustomerEmailIdVli = objRequestISOMessage.AdditionalDataNational.CustomerEmail.Length.ToString();
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.CustomerEmail = objRequestISOMessage.AdditionalDataNational.CustomerEmail;
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostName = "";
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostnameIdVli = objReq.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostName.Length.ToString();
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserType = "";
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserTypeIdVli = objReq.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserType.Length.ToString();

                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountry = "";
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountryIdVli = objReq.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountry.ToString();
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethod = "";
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethodIdVli = objReq.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethod.ToString();
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductSku = "";
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductskuIdVli = objReq.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductSku.ToString();
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.CustomerIp = "";
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.CustomerAni = "";
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational.CustomerInfoIdentifier = "";
                                }
                                else
                                {
                                    objReq.AuthorizationRequestProperties.AdditionalDataNational = null;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Both the exception and its inner exception are logged before the
                                // bare throw rethrows with the original stack trace.
                                ErrorLogging.LogError(ex);
                                ErrorLogging.LogError(ex.InnerException);
                                throw;
                            }
                        }
                        objReq.AuthorizationRequestProperties.TransactionCurrencyCode = (CurrencyCodes)Enum.Parse(typeof(CurrencyCodes), "840");
                        // PIN data is always empty on this path, so the key-management test
                        // further down depends only on the check value.
                        objReq.AuthorizationRequestProperties.PinData = "";

                        // Control information is handled as on the card-present path. It is copied
                        // into CardIdentifierCode, the security block is cleared, and "E-comm"
                        // with control information sets input mode "S".
                        if (objRequestISOMessage.SecurityRelatedControlInformation != "")
                        {
                            objReq.AuthorizationRequestProperties.CardIdentifierCode = objRequestISOMessage.SecurityRelatedControlInformation;
                        }
                        objReq.AuthorizationRequestProperties.SecurityRelatedControlInformation.PrimaryId = string.Empty;
                        objReq.AuthorizationRequestProperties.SecurityRelatedControlInformation.SecondaryId = string.Empty;
                        objReq.AuthorizationRequestProperties.SecurityRelatedControlInformation.KeySerialNumber = string.Empty;

                        if (!string.IsNullOrEmpty(objRequestISOMessage.SecurityRelatedControlInformation))
                        {
                            if (objRequestISOMessage.PosDataCode == "E-comm")
                            {
                                objReq.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Com.Prirevia.Ips.Messageformatter.Constants.GetCardDataInputMode("S");
                            }
                        }

                        // Merchant name, address and seller data are sent for the three e-commerce
                        // codes and for "Keyed", with no OptBlue check. Every other code sends
                        // these fields as null.
                        if (objRequestISOMessage.PosDataCode == "E-comm" || objRequestISOMessage.PosDataCode == "E-commOverPhone" || objRequestISOMessage.PosDataCode == "E-commRecurring" || objRequestISOMessage.PosDataCode == "Keyed")
                        {
                            foreach (var item in db.USP_GetElviBexMerchantDetails(userId))
                            {
                                objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.Name = "=" + item.UserName;
                                // Unlike the card-present path, the street is not cut to 30
                                // characters here. With several merchant rows, the last row's
                                // values are sent.
                                objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.Street = item.Address;
                                objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.City = item.merchantcity;
                                objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode = item.MerchantZip;
                                objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.Region = "USA";
                                objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.CountryCode = "840";

                                objReq.AuthorizationRequestProperties.NationalUseData1.PrimaryId = PrimaryId;
                                objReq.AuthorizationRequestProperties.NationalUseData1.SecondaryId = "AAD";
                                objReq.AuthorizationRequestProperties.NationalUseData1.SellerId = item.SellerID;
                                objReq.AuthorizationRequestProperties.NationalUseData1.SellerEmailAddress = item.EmailId;
                                objReq.AuthorizationRequestProperties.NationalUseData1.SellerTelephone = item.PhoneNumber;
                                objReq.AuthorizationRequestProperties.NationalUseData1.TokenRequestorId = "";
                                objReq.AuthorizationRequestProperties.NationalUseData1.LastFourDigitPanReturnIndicator = "";
                            }
                        }
                        else
                        {
                            objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.Name = null;
                            objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.Street = null;
                            objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.City = null;
                            objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode = null;
                            objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.Region = null;
                            objReq.AuthorizationRequestProperties.CardAcceptorNameLocation.CountryCode = null;

                            objReq.AuthorizationRequestProperties.NationalUseData1.PrimaryId = null;
                            objReq.AuthorizationRequestProperties.NationalUseData1.SecondaryId = null;
                            objReq.AuthorizationRequestProperties.NationalUseData1.SellerId = null;
                            objReq.AuthorizationRequestProperties.NationalUseData1.SellerEmailAddress = null;
                            objReq.AuthorizationRequestProperties.NationalUseData1.SellerTelephone = null;
                            objReq.AuthorizationRequestProperties.NationalUseData1.TokenRequestorId = null;
                            objReq.AuthorizationRequestProperties.NationalUseData1.LastFourDigitPanReturnIndicator = null;
                        }

                        // Only PosDataCode "EmvContact" sends chip data on this path. It is copied
                        // field by field from the caller's structured IccRelatedData, which must
                        // then be non-null, and no issuer-data length prefix is added.
                        if (objRequestISOMessage.PosDataCode == "EmvContact")
                        {
                            objReq.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized = objRequestISOMessage.IccRelatedData.AmountAuthorized;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AmountOther = objRequestISOMessage.IccRelatedData.AmountOther;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AppCryptogram = objRequestISOMessage.IccRelatedData.AppCryptogram;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile = objRequestISOMessage.IccRelatedData.AppInterchangeProfile;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber = objRequestISOMessage.IccRelatedData.AppPanSequenceNumber;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter = objRequestISOMessage.IccRelatedData.AppTransactionCounter;
                            objReq.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData = objRequestISOMessage.IccRelatedData.CryptogramInformationData;
                            objReq.AuthorizationRequestProperties.IccRelatedData.IssuerAppData = objRequestISOMessage.IccRelatedData.IssuerAppData;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode = objRequestISOMessage.IccRelatedData.TerminalCountryCode;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults = objRequestISOMessage.IccRelatedData.TerminalVerificationResults;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode = objRequestISOMessage.IccRelatedData.TransactionCurrencyCode;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TransactionDate = objRequestISOMessage.IccRelatedData.TransactionDate;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TransactionType = objRequestISOMessage.IccRelatedData.TransactionType;
                            objReq.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber = objRequestISOMessage.IccRelatedData.UnpredictableNumber;
                        }
                        else
                        {
                            objReq.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AmountOther = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AppCryptogram = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.IssuerAppData = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TransactionDate = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.TransactionType = null;
                            objReq.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber = null;
                        }
                        // The verification and transaction id values are sent as the caller gave
                        // them, not converted to hex, and no Vli is computed on this path.
                        if (objRequestISOMessage.NationalUseData2 != null && objRequestISOMessage.NationalUseData2.ElvibexVerificationValue != "")
                        {
                            objReq.AuthorizationRequestProperties.NationalUseData.PrimaryId = PrimaryId;
                            objReq.AuthorizationRequestProperties.NationalUseData.SecondaryId = SecondaryId;
                            objReq.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator = (electronicCommerceIndicator)Enum.Parse(typeof(electronicCommerceIndicator), objRequestISOMessage.NationalUseData2.ElectronicCommerceIndicator);
                            objReq.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = "AEVV";
                            objReq.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValue = objRequestISOMessage.NationalUseData2.ElvibexVerificationValue;
                            objReq.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue = objRequestISOMessage.NationalUseData2.SafekeyTransactionIdValue;
                            objReq.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = "XID";
                        }
                        else
                        {
                            // Without a verification value, the identifiers are nulled and the ECI
                            // is parsed from "05".
                            objReq.AuthorizationRequestProperties.NationalUseData.PrimaryId = null;
                            objReq.AuthorizationRequestProperties.NationalUseData.SecondaryId = null;
                            objReq.AuthorizationRequestProperties.NationalUseData.ElectronicCommerceIndicator = (electronicCommerceIndicator)Enum.Parse(typeof(electronicCommerceIndicator), "05");
                            objReq.AuthorizationRequestProperties.NationalUseData.ElvibexVerificationValueId = null;
                            objReq.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionIdValue = null;
                            objReq.AuthorizationRequestProperties.NationalUseData.SafekeyTransactionId = null;
                        }

                        objReq.AuthorizationRequestProperties.NationalUseData.TokenDataBlockAID = null;
                        objReq.AuthorizationRequestProperties.NationalUseData.TokenDataBlockA = null;
                        objReq.AuthorizationRequestProperties.NationalUseData.TokenDataBlockBID = null;
                        objReq.AuthorizationRequestProperties.NationalUseData.TokenDataBlockB = null;
                        objReq.AuthorizationRequestProperties.ValidationInformation = "";
                        Com.Prirevia.Ips.Gcag.Properties.VerificationInformation objVerificationInformation = new Com.Prirevia.Ips.Gcag.Properties.VerificationInformation();
                        // There is no null check on VerificationInformation here, so a null object
                        // throws. A null RequestTypeIdentifier passes the != "" test and then
                        // throws on PadRight.
                        if (objRequestISOMessage.VerificationInformation.RequestTypeIdentifier != "")
                        {
                            objVerificationInformation.ServiceIdentifier = objRequestISOMessage.VerificationInformation.ServiceIdentifier.PadRight(2);
                            objVerificationInformation.RequestTypeIdentifier = objRequestISOMessage.VerificationInformation.RequestTypeIdentifier.PadRight(2);
                            objVerificationInformation.CmBillingPostalCode = objRequestISOMessage.VerificationInformation.CmBillingPostalCode.PadRight(9);
                            objVerificationInformation.CmBillingAddress = objRequestISOMessage.VerificationInformation.CmBillingAddress.PadRight(20);
                            objVerificationInformation.CmFirstName = objRequestISOMessage.VerificationInformation.CmFirstName.PadRight(15);
                            objVerificationInformation.CmLastName = objRequestISOMessage.VerificationInformation.CmLastName.PadRight(30);
                            objVerificationInformation.ShipToPostalCode = objRequestISOMessage.VerificationInformation.ShipToPostalCode.PadRight(9);
                            objVerificationInformation.ShipToAddress = objRequestISOMessage.VerificationInformation.ShipToAddress.PadRight(50);
                            objVerificationInformation.ShipToFirstName = objRequestISOMessage.VerificationInformation.ShipToFirstName.PadRight(15);
                            objVerificationInformation.ShipToLastName = objRequestISOMessage.VerificationInformation.ShipToLastName.PadRight(30);
                            objVerificationInformation.ShipToPhoneNumber = objRequestISOMessage.VerificationInformation.ShipToPhoneNumber.PadRight(10);
                            objVerificationInformation.CmBillingPhoneNumber = objRequestISOMessage.VerificationInformation.CmBillingPhoneNumber.PadRight(10);
                            objVerificationInformation.ShipToCountryCode = objRequestISOMessage.VerificationInformation.ShipToCountryCode.PadRight(3);

                            // The padding, the minimum length of 195 characters, and the copy
                            // through objCustomerInfo match the card-present verification block.
                            string cMbillingCheck = objVerificationInformation.ServiceIdentifier + objVerificationInformation.RequestTypeIdentifier + objVerificationInformation.CmBillingPostalCode + objVerificationInformation.CmBillingAddress + objVerificationInformation.CmFirstName + objVerificationInformation.CmLastName + objVerificationInformation.CmBillingPhoneNumber + objVerificationInformation.ShipToPostalCode + objVerificationInformation.ShipToAddress + objVerificationInformation.ShipToFirstName + objVerificationInformation.ShipToLastName + objVerificationInformation.ShipToCountryCode;
                            objCustomerInfo._serviceIdentifierIV = objRequestISOMessage.VerificationInformation.ServiceIdentifier.PadRight(2);
                            objCustomerInfo._requestTypeIdentifierIV = objRequestISOMessage.VerificationInformation.RequestTypeIdentifier.PadRight(2);
                            objCustomerInfo._cardMemberBillingPostalCodeIV = objRequestISOMessage.VerificationInformation.CmBillingPostalCode.PadRight(9);
                            objCustomerInfo._cardMemberBillingAddressIV = objRequestISOMessage.VerificationInformation.CmBillingAddress.PadRight(20);
                            if (cMbillingCheck.Length > 33)
                            {
                                objCustomerInfo._cardMemberFirstNameIV = objRequestISOMessage.VerificationInformation.CmFirstName.PadRight(15);
                                objCustomerInfo._cardMemberLastNameIV = objRequestISOMessage.VerificationInformation.CmLastName.PadRight(30);
                            }
                            if (cMbillingCheck.Length > 79)
                            {
                                objCustomerInfo._cardMemberPhoneNumberIV = objRequestISOMessage.VerificationInformation.CmBillingPhoneNumber.PadRight(10);
                                objCustomerInfo._shipToPostalCodeIV = objRequestISOMessage.VerificationInformation.ShipToPostalCode.PadRight(9);
                                objCustomerInfo._shipToPostalAddressIV = objRequestISOMessage.VerificationInformation.ShipToAddress.PadRight(50);
                                objCustomerInfo._shipToFirstNameIV = objRequestISOMessage.VerificationInformation.ShipToFirstName.PadRight(15);
                                objCustomerInfo._shipToLastNameIV = objRequestISOMessage.VerificationInformation.ShipToLastName.PadRight(30);
                                objCustomerInfo._shipToPhoneNumberIV = objRequestISOMessage.VerificationInformation.ShipToPhoneNumber.PadRight(10);
                                objCustomerInfo._shipToCountryCodeIV = objRequestISOMessage.VerificationInformation.ShipToCountryCode.PadRight(3);
                            }

                            objReq.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier = objCustomerInfo._serviceIdentifierIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier = objCustomerInfo._requestTypeIdentifierIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode = objCustomerInfo._cardMemberBillingPostalCodeIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress = objCustomerInfo._cardMemberBillingAddressIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmFirstName = objCustomerInfo._cardMemberFirstNameIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmLastName = objCustomerInfo._cardMemberLastNameIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode = objCustomerInfo._shipToPostalCodeIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToAddress = objCustomerInfo._shipToPostalAddressIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName = objCustomerInfo._shipToFirstNameIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToLastName = objCustomerInfo._shipToLastNameIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber = objCustomerInfo._shipToPhoneNumberIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber = objCustomerInfo._cardMemberPhoneNumberIV;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode = objCustomerInfo._shipToCountryCodeIV;
                        }
                        else
                        {
                            objReq.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmFirstName = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmLastName = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToAddress = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToLastName = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber = null;
                            objReq.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode = null;
                        }

                        // PinData was set to "" above, so this block runs only when the
                        // constructed request already has a session PIN key check value. The three
                        // check values are then copied from the caller's KeyManagementData, which
                        // must be non-null.
                        if (objReq.AuthorizationRequestProperties.PinData != "" || objReq.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue != null)
                        {
                            objReq.AuthorizationRequestProperties.KeyManagementData.PrimaryId = PrimaryId;
                            objReq.AuthorizationRequestProperties.KeyManagementData.SecondaryId = "KCV";
                            objReq.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue = objRequestISOMessage.KeyManagementData.SessionPINKeyCheckValue;
                            objReq.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue = objRequestISOMessage.KeyManagementData.SessionMACKeyCheckValue;
                            objReq.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue = objRequestISOMessage.KeyManagementData.SessionDATAKeyCheckValue;
                        }
                        else
                        {
                            objReq.AuthorizationRequestProperties.KeyManagementData.PrimaryId = null;
                            objReq.AuthorizationRequestProperties.KeyManagementData.SecondaryId = null;
                            objReq.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue = null;
                            objReq.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue = null;
                            objReq.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue = null;
                        }
                    }
                }
              
                // The request is returned only after every block on the chosen path has been set.
                // Any exception skips this line.
                return objReq;
            }
            catch (Exception ex)
            {
                // Every failure in either path is logged together with its inner exception and
                // then rethrown unchanged, so the caller sees the original exception type.
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }

        #endregion
    }
}
