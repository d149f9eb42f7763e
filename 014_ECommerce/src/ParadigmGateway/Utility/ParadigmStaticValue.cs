/*
 * Central store of string and number values shared across the gateway: status words, response and
 * processing codes, user messages, format strings, dictionary keys and pipe-coded fragments, plus
 * two helpers that test a code against a fixed list. The const members are copied into calling
 * code when it compiles, while the public static fields are read at run time and can be reassigned
 * by any code, changing the value for the whole process. Several names hold the same value, so a
 * comparison cannot tell them apart.
 */
using System.Collections.Generic;


namespace ParadigmGateway.Utility
{
    public static class ParadigmStaticValue
    {
        /// <summary>
        /// Each status word's value is spelled exactly as its name, so any text matched against one
        /// must use that same spelling.
        /// </summary>
        public const string authenticationerror = "authenticationerror";
        public const string unknownserviceid = "unknownserviceid";
        public const string wrongsessioncontext = "wrongsessioncontext";
        public const string accessdenied = "accessdenied";
        public const string failed = "failed";
        public const string retry = "retry";
        public const string timemout = "timemout";
        public const string xmlerror = "xmlerror";
        public const string othererror = "othererror";
        /// <summary>
        /// Three-digit codes; IsFailed treats 200 through 203, 205, 206, 405 and 505 as failures,
        /// while 008 is not in its list.
        /// </summary>
        public const string zerozeroeight = "008";
        public const string twozerozero = "200";
        public const string twozeroone = "201";
        public const string twozerotwo = "202";
        public const string twozerothree = "203";
        public const string twozerofour = "204";
        /// <summary>
        /// twozerofive and TwoZeroFive both hold "205"; IsFailed reads TwoZeroFive, so changing
        /// only twozerofive does not affect it.
        /// </summary>
        public const string twozerofive = "205";
        public const string twozerosix = "206";
        public const string fourzerofive = "405";
        public const string fivezerofive = "505";
        /// <summary>
        /// Level words whose values are the names themselves.
        /// </summary>
        public const string ERROR = "ERROR";
        public const string INFO = "INFO";
        public const string DEBUG = "DEBUG";
        /// <summary>
        /// Two-digit codes; "00" also appears as SystemTraceListSuccessCode, SuccessResponse,
        /// DoubleZero and the static ResponseCode, so all of these compare equal.
        /// </summary>
        public const string ResponseCodeZeroZero = "00";
        public const string ResponseCodeOneZero = "10";
        public const string ResponseCodeSevenSix = "76";
        public const string EncryptSalt = "ENCRYPT_SALT_PLACEHOLDER";
        public const string EncryptKey = "ENCRYPT_KEY_PLACEHOLDER";
        public const string Eleven = "11";
        /// <summary>
        /// ZeroFive is one of the entries IfDebitNetwork checks, so editing it changes that
        /// method's result for "05".
        /// </summary>
        public const string ZeroFive = "05";
        public const string TwoZeroFive = "205";
        /// <summary>
        /// Fixed result texts; a text match against any of them must use these exact characters,
        /// including punctuation such as the trailing period in LoginFailed.
        /// </summary>
        public const string InvalidUser = "Invalid User";
        public const string InvalidTraceno = "Invalid Trace no.";
        public const string AlreadyRefunded = "Already Refunded.";
        public const string AlreadyVoided = "Already Voided";
        public const string Success = "Success";
        public const string Failed = "Failed";
        public const string LoginFailed = "Login Failed.";
        public const string Successfull = "Successfull";

        /// <summary>
        /// Single-digit strings; Level2 and Level3 below hold "1" and "2", the same values as One
        /// and Two.
        /// </summary>
        public const string One = "1";
        public const string Two = "2";
        public const string Three = "3";
        public const string Four = "4";

        public const string BinRangeFound = "Bin Range Found";
        public const string BinRangeNotFound = "Bin Range Not Found";
        public const string EN = "EN";
        public const string SP = "SP";
        public const string EMVRetail = "EMVRetail";
        public const string Ecom = "Ecommerce";
        public const string MagSwipe = "mag_swipe";
        public const string SystemTraceListSuccessCode = "00";
        /// <summary>
        /// SystemTraceListFailedCode is also an entry in IfDebitNetwork's list, so changing it
        /// changes which code that method accepts.
        /// </summary>
        public const string SystemTraceListFailedCode = "03";
        public const string SystemTraceListSuccessMessage = "System Trace List Found";
        public const string SystemTraceListFailedMessage = "System Trace List Failed";
        public const string Level2 = "1";
        public const string Level3 = "2";
        /// <summary>
        /// Fragments in the same pipe-prefixed notation the Table classes use; SpaceForCountry is
        /// three "|20" groups, and SpaceForMerchantSENumber repeats the same group.
        /// </summary>
        public const string ConstForAggregatorName = "PAR*";
        public const string ConstForFieldSeparator = "|1C";
        public const string SpaceForCountry = "|20|20|20";
        public const string SpaceForMerchantSENumber = "|20|20|20|20|20|20|20|20|20|20|20|20|20|20|20";
        public const string ConstForSpace = " ";


        /// <summary>
        /// Builds its list anew on every call and tests membership with ordinal string equality, so
        /// null and the empty string also count as failed; "205" returns true, while "00" or " 200"
        /// with a leading space returns false.
        /// </summary>
        public static bool IsFailed(string respCode)
        {
            var value = new List<string>() { twozerozero, twozeroone, twozerotwo, twozerothree, TwoZeroFive, twozerosix, fourzerofive, fivezerofive, null, "" };
            if (value.Contains(respCode)) return true;
            else return false;
        }

        /// <summary>
        /// Returns true only for the exact two-character codes "02", "03", "05", "07" and "14"; "5"
        /// without its leading zero and null both return false.
        /// </summary>
        public static bool IfDebitNetwork(string bit)
        {
            var value = new List<string>() { "02", SystemTraceListFailedCode, ZeroFive, "07", "14" };
            if (value.Contains(bit)) return true;
            else return false;
        }




        public static string Hash = "#";
        public static string PI20 = "|20";
        /// <summary>
        /// PI3 is the prefix Table57 places before both its padded digits and its length tag.
        /// </summary>
        public static string PI3 = "|3";
        public static string PI4 = "|4";
        /// <summary>
        /// Holds "1", whereas Table49's PresenceIndicator starts as "0"; the two are separate
        /// values.
        /// </summary>
        public static string PresenceIndicator = "1";
        public static string Host = "ACT";
        public static string NetworkInternationId = "001";
        public static string ResponseCode = "00";
        public static string AuthCode = "0";
        public static string ResponseRestrictDebitrefundvoid = "RD";
        public static string MerchantIDForCash = "000000000000000";
        public static string TeriminalIDForCash = "00000000";
        /// <summary>
        /// DefaultSystemTrace and MaxsystemTrace are both six digits wide: "000000" and "999999".
        /// </summary>
        public static string DefaultSystemTrace = "000000";
        /// <summary>
        /// Custom .NET date patterns: "MMdd" gives month then day, and "yyMM" gives a two-digit
        /// year then month.
        /// </summary>
        public static string DateFormatMMdd = "MMdd";
        public static string DateFormatyyMM = "yyMM";
        /// <summary>
        /// Lower-case "hh" is the 12-hour clock, so 14:05:09 formats as "020509", unlike the "HH"
        /// in DateTimeFormatMMddHHmmss, which gives "14" for the same hour.
        /// </summary>
        public static string TimeFormathhmmss = "hhmmss";
        public static string AdditionalPossData = "01";
        public static string AdditionalPossDataDS = "90";
        public static string AdditionalPossDataForEMV = "45";
        public static string AdditionalPossDataForContactlessMagneticStripe = "47";
        /// <summary>
        /// Starts with a run of spaces before A through Z, so a letter's index in this string is
        /// its alphabet position plus the number of leading spaces.
        /// </summary>
        public static string KeyArray = "          ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        public static string TansactionType = "Cash";
        /// <summary>
        /// Char values, so they can be passed straight to string.Split(char).
        /// </summary>
        public static char splitand = '&';
        public static char split_equals = '=';
        public static string DateTimeFormatMMddHHmmss = "MMddHHmmss";
        /// <summary>
        /// Zero-filled defaults; DefaultEncryptedPinForreversal differs from DefaultEncryptedPIN
        /// further down, and DefaultSMIDForreversal differs from Table33's default SMID.
        /// </summary>
        public static string DefaultEncryptedPinForreversal = "0000000000000000";
        public static string DefaultSMIDForreversal = "00000000000000000000";
        public static string DefaultCardExpiryDate = "0000";
        /// <summary>
        /// Table57 pads numbers on the left with Zero, and counts and strips pipe when it computes
        /// a length tag.
        /// </summary>
        public static char Zero = '0';
        public static string DoubleZero = "00";
        public static char pipe = '|';
        public static string MaxsystemTrace = "999999";
        /// <summary>
        /// Composite format for string.Format: 5 becomes "5.00" and 12.5 becomes "12.50", using the
        /// current culture's decimal separator unless a provider is passed.
        /// </summary>
        public static string FormatString2DecimalPlace = "{0:0.00}";
        public static string CardTypeCreditShortText = "Cr";
        public static string CardTypeDebitShortText = "Dr";
        public static char DateSeperator = '-';
        public static string SaleShortText = "S";
        public static string ReversalShortText = "V";
        public static string RefundShortText = "R";
        public static string CashShortText = "C";
        /// <summary>
        /// Equals what FormatString2DecimalPlace produces for zero.
        /// </summary>
        public static string DefaultAmount = "0.00";
        /// <summary>
        /// Entry-mode values are strings, so leading zeros such as in "001" are kept, which an int
        /// would drop.
        /// </summary>
        public static string POSEntryModePinCapabilityForManualEcom = "010";
        public static string POSEntryModePinCapabilityForManual = "001";
        public static string POSentryModePinCapabilityForRecurring = "100";
        public static string POSentryModePinCapabilityDM = "012";
        public static string POSEntryModePinCapabilityForSwiped = "901";
        public static string POSEntryModePinLessForSwiped = "902";
        public static string POSEntryModePinCapabilityForChip = "051";
        public static string POSEntryModePinCapabilityForEMVContactless = "071";
        public static string POSEntryModePinCapabilityForMSRContactless = "0911";
        public static string POSEntryModePinCapabilityForChipFallback = "801";
        public static string POSentryModePinCapabilityForWalletElvibex = "092";
        public static string POSentryModePinCapabilityForWalletDisc = "820";
        /// <summary>
        /// Char digits, not strings, for comparing or building single characters.
        /// </summary>
        public static char AcuireReferenceIDZero = '0';
        public static char AcuireReferenceIDOne = '1';
        public static char AcuireReferenceIDtwo = '2';
        /// <summary>
        /// PosConditionCode and PosConditionCodeECom both hold "59", and PosConditionCodeWallet
        /// shares "00" with several response codes.
        /// </summary>
        public static string PosConditionCode = "59";
        public static string PosConditionCodeWallet = "00";
        public static string PosConditionCodeVisaAvs = "71";
        public static string PosConditionCodeAVSCheck = "52";
        public static string PosConditionCodeCVV = "51";
        public static string PosConditionCodeECom = "59";
        public static string PosConditionCodeRecurring = "04";
        public static string PosConditionCodeMailPhoneOrder = "08";
        public static string MerchantCategoryCodeforDebit = "5999";
        /// <summary>
        /// Two-pair values in the same pipe notation as the Table IDs; read the value, not the
        /// name, when choosing one.
        /// </summary>
        public static string MessageType_ZeroOneZero2 = "|01|00";
        public static string MessageType_ZeroTwoZero2 = "|02|20";
        public static string MessageType_Zero1OneZero = "|01|10";
        public static string MessageType_Zero4ZeroZero = "|04|00";
        public static string MessageType_Zero4TwoZero = "|04|20";
        public static string MessageType_Zero4OneZero = "|04|10";
        public static string MessageType_Zero2ZeroZero = "|02|00";
        public static string MessageType_Zero2OneZero = "|02|10";
        /// <summary>
        /// Six-digit processing codes; credit and debit variants differ only in some digits, e.g.
        /// sale "000000" versus debit sale "009000".
        /// </summary>
        public static string ProcessingCodeForCreditSale = "000000";
        public static string ProcessingCodeForCreditReversalSale = "090000";
        public static string ProcessingCodeForCreditRefund = "200000";
        public static string ProcessingCodeForDebitSale = "009000";
        public static string ProcessingCodeForDebitCashBack = "099000";
        public static string ProcessingCodeForDebitRefund = "209000";
        public static string ProcessingCodeForRecurring = "500000";
        public static string ProcessingCodeForCaptureOnly = "450000";
        /// <summary>
        /// Two-letter code; see also ResponseRestrictDebitrefundvoid "RD" above and
        /// ResponseCodeAlreadyCapture "UV" below.
        /// </summary>
        public static string ResponseCodeAlreadyRefundorVoid = "ST";
        /// <summary>
        /// Names for an item element carrying key and value attributes.
        /// </summary>
        public static string itemTagXML = "item";
        public static string keyAttributeXML = "key";
        public static string valueAttributeXML = "value";
        public static string FD_initial = "FD_";
        public static string IVUDraw = " Draw";
        public static string DefaultProcessorCode = "XX";
        public static string DefaultDrawNumber = "999";
        public static string DefaultDrawDate = "MMM/DD/YY";
        /// <summary>
        /// Forty-one tags, R00= to R40=, each exactly four characters: an R, a two-digit index and
        /// an equals sign, so the value in "R05=abc" starts at index 4.
        /// </summary>
        public static string ResponseTag0 = "R00=";
        public static string ResponseTag1 = "R01=";
        public static string ResponseTag2 = "R02=";
        public static string ResponseTag3 = "R03=";
        public static string ResponseTag4 = "R04=";
        public static string ResponseTag5 = "R05=";
        public static string ResponseTag6 = "R06=";
        public static string ResponseTag7 = "R07=";
        public static string ResponseTag8 = "R08=";
        public static string ResponseTag9 = "R09=";
        public static string ResponseTag10 = "R10=";
        public static string ResponseTag11 = "R11=";
        public static string ResponseTag12 = "R12=";
        public static string ResponseTag13 = "R13=";
        public static string ResponseTag14 = "R14=";
        public static string ResponseTag15 = "R15=";
        public static string ResponseTag16 = "R16=";
        public static string ResponseTag17 = "R17=";
        public static string ResponseTag18 = "R18=";
        public static string ResponseTag19 = "R19=";
        public static string ResponseTag20 = "R20=";
        public static string ResponseTag21 = "R21=";
        public static string ResponseTag22 = "R22=";
        public static string ResponseTag23 = "R23=";
        public static string ResponseTag24 = "R24=";
        public static string ResponseTag25 = "R25=";
        public static string ResponseTag26 = "R26=";
        public static string ResponseTag27 = "R27=";
        public static string ResponseTag28 = "R28=";
        public static string ResponseTag29 = "R29=";
        public static string ResponseTag30 = "R30=";
        public static string ResponseTag31 = "R31=";
        public static string ResponseTag32 = "R32=";
        public static string ResponseTag33 = "R33=";
        public static string ResponseTag34 = "R34=";
        public static string ResponseTag35 = "R35=";
        public static string ResponseTag36 = "R36=";
        public static string ResponseTag37 = "R37=";
        public static string ResponseTag38 = "R38=";
        public static string ResponseTag39 = "R39=";
        public static string ResponseTag40 = "R40=";
        /// <summary>
        /// Plain ints, unlike most members here: retail 1, direct marketing 2, ecommerce 3.
        /// </summary>
        public static int MCCForRetail = 1;
        public static int MCCForECom = 3;
        public static int MCCForDirectMarketing = 2;
        public static string BillPaymentIndicatorForInstallMent = "05";
        public static string BillPaymentIndicatorForRecurring = "06";
        public static string BillPaymentIndicatorForEcom = "07";
        public static string ReportColumnSeperatorPipe = "|";
        public static string ReportRowSeperatorComma = ",";
        public static string ReportNullDataNone = "NONE";
        /// <summary>
        /// Uses 24-hour HH, so the hour 14 prints as 14 rather than 02.
        /// </summary>
        public static string ReportDefaultDateTime = "MM-dd-yyyy HH:mm:ss";
        /// <summary>
        /// Dictionary key names; with the default string comparer a lookup must match their case
        /// exactly, so "userid" will not find UserId.
        /// </summary>
        public static string DictKeyUserId = "UserId";
        public static string DictKeyStartDate = "StartDate";
        public static string DictKeyStartDateTime = "StartDateTime";
        public static string DictKeyEndDateTime = "EndDateTime";
        public static string DictKeyEndDate = "EndDate";
        public static string DictKeyReportType = "ReportType";
        public static string DictKeyRowCount = "RowCount";
        public static string DictKeyPacketCount = "PacketCount";
        public static string DictKeyCardLastDigits = "CardLastDigits";
        public static string DictKeySystemTrace = "SystemTrace";
        public static string DictKeyMID = "MID";
        public static string DictKeyTID = "TID";
        public static string RequestLanguage = "RequestLanguage";
        /// <summary>
        /// These eight result texts each end with a period.
        /// </summary>
        public static string ApprovedOrDeclinedMessage = "Transaction Approved.";
        public static string ResponseUndetermined = "Undetermined or Response Code not available.";
        public static string ReportQueryFailed = "Failed.";
        public static string ReportQuerySucceed = "Succeeded.";
        public static string UnknownReportType = "Report Type Not Defined.";
        public static string TransactionNotFound = "Transaction Not Found.";
        public static string TransactionDeclined = "Transaction Declined.";
        public static string InvalidDate = "Invalid date time.";
        public static string ControlSignature = "P.S";
        /// <summary>
        /// Single pipe-coded fragments in the same notation as the Table defaults.
        /// </summary>
        public static string DisablePartialAuth = "|30";
        public static string EnablePartialAuth = "|31";
        public static string DisablePartialAuthForContactless = "|31";
        public static string BalanceInfoCapability = "|31";
        public static string TPPIDValue = "TPXX01";
        public static string TagOCValueForPD = "100000000000000";
        public static string TagOCValueForSD = "110000000000000";
        public static string TagOCValueForVC = "F";
        public static string TagTCValue = "700111000000000";
        public static string ControlPrint = "CONTROL :";
        public static string DefaultEncryptedPIN = "FFFFFFFFFFFFFFFF";
        /// <summary>
        /// Request names whose values equal their field names, including the lower-case r in
        /// DebitrefundRequest.
        /// </summary>
        public static string CreditReversalRequest = "CreditReversalRequest";
        public static string CreditRefundRequest = "CreditRefundRequest";
        public static string DebitReversalRequest = "DebitReversalRequest";
        public static string DebitrefundRequest = "DebitrefundRequest";
        public static string CashReversalRequest = "CashReversalRequest";
        public static string CashRefundRequest = "CashRefundRequest";
        public static string C30 = "30";
        public static string SaceForCavv = "20";
        public static string ResponseCodeAlreadyCapture = "UV";
        public static string RestautantRequestType = "E";
        public static string ApplePay = "103";
        public static string AndroidPay = "216";
        public static string SamsungPay = "217";
        public static string GooglePay = "000";
        /// <summary>
        /// The indicators run 1 to 4 in the same order as the wallet codes above them.
        /// </summary>
        public static string ApplePayIndicator = "1";
        public static string AndroidPayIndicator = "2";
        public static string SamsungPayIndicator = "3";
        public static string GooglePayIndicator = "4";


        // added from 019_GiftCardTransaction's copy of this class
        public const string NotAuthorize = "Unauthorize User";
        /// <summary>
        /// Repeat earlier values: SuccessResponse matches the "00" codes, FailureResponse matches
        /// SystemTraceListFailedCode and FailedResponseCode, and PartialResponse matches
        /// ResponseCodeOneZero.
        /// </summary>
        public const string SuccessResponse = "00";
        public const string FailureResponse = "03";
        public const string PartialResponse = "10";
        /// <summary>
        /// Label prefixes ending in a colon and a space, so appending a balance such as 25.00 gives
        /// "Available Balance : 25.00".
        /// </summary>
        public const string InStoreCredit = "In Store Credit Card Balance : ";
        public const string InStoreRefund = "In Store Refund Card Balance : ";
        public const string PromotionalGiftCard = "Promotional Card Balance : ";
        public const string CardReset = "Available Balance : ";
        public static string FailedResponseCode = "03";
        public static string OfferRedeemedSuccessCode = "04";
        /// <summary>
        /// Lower-case words whose values equal their names.
        /// </summary>
        public static string belviria = "belviria";
        public static string restaurant = "restaurant";
        public static string admin = "admin";
        /// <summary>
        /// Unlike the balance labels above, RemainingAmount has no trailing colon or space, so text
        /// appended to it needs its own separator.
        /// </summary>
        public static string RemainingAmount = "Remaining Amount";
        public static string SocialOfferLimitExceeded = "Social Offer Limit Exceeded.";
        public static string ReportQueryAdded = "Balance Added.";
        public static string ReportQueryCompleted = "Transaction Completed.";
        public static string ReportQueryPartialCompleted = "Partial Approved.";
        public static string ReportQueryAvailableBalance = "Available Balance.";
        public static string ResetCardMessage = "Card has been reset.";
        public static string ReportQueryOfferAvailable = "Offer is available.";
        /// <summary>
        /// A substring test for "redeemed" matches both OfferRedeemed and OfferAlreadyRedeemed, so
        /// only full equality tells them apart.
        /// </summary>
        public static string OfferRedeemed = "Offer redeemed.";
        public static string OfferAlreadyRedeemed = "Offer already redeemed.";
        public static string NoSocialOffer = "Social Offer is not avalible.";
        public static string OfferExpired = "Offer has been expired.";
        public static string DigitalGiftCard = "Digital Gift Card";
        public static string InvalidOffer = "Invalid Offer";
        public static string AmountLow = "TransactionAmount Low";
        public static string Got_Unotenabled = "Merchant not paid for Got_u";
    }
}
