/*
 * Holds the gateway's shared values: response and status codes, message texts, date and number
 * format strings, separator characters, fixed defaults, numbered response tags and dictionary key
 * names, plus one check, IsFailed. The upper block is declared const, so each value is copied into
 * calling code when that code compiles. The rest are public static fields that are not readonly:
 * they are read at run time, and any code can reassign them for the whole process. IsFailed
 * compares only against const codes. The class has no instances and needs no call order.
 */
namespace ParadigmGateway.Utility
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Paradigm Static Value for Sending Receiving SOAP and REST WCFSercice Calls
    /// </summary>
    public static class ParadigmStaticValue
    {
        // Authentication error
        public const string authenticationerror = "authenticationerror";

        // Serviceid is not registered
        public const string unknownserviceid = "unknownserviceid";

        // Invalid session
        public const string wrongsessioncontext = "wrongsessioncontext";

        // Not allowed
        public const string accessdenied = "accessdenied";

        // Failed
        public const string failed = "failed";

        // Retry
        public const string retry = "retry";

        // Timeout
        public const string timemout = "timemout";

        // Xml error
        public const string xmlerror = "xmlerror";

        // Other error or reason
        public const string othererror = "othererror";

        // <summary>
        // Rest request No Content
        // </summary>
        public const string zerozeroeight = "008";

        // <summary>
        // Rest request OK
        // </summary>
        public const string twozerozero = "200";

        // <summary>
        // Rest request created
        // </summary>
        public const string twozeroone = "201";

        // <summary>
        // Rest request accepted
        // </summary>
        public const string twozerotwo = "202";

        // <summary>
        // Rest request partial information
        // </summary>
        public const string twozerothree = "203";

        // <summary>
        // Rest request no content
        // </summary>
        public const string twozerofour = "204";

        // <summary>
        // Rest request reset content
        // </summary>
        public const string twozerofive = "205";

        // <summary>
        // Rest request partial content
        // </summary>
        public const string twozerosix = "206";

        // <summary>
        // Rest request method not allowed
        // </summary>
        public const string fourzerofive = "405";

        // <summary>
        // Rest service error
        // </summary>
        public const string fivezerofive = "505";

        /// <summary>
        /// Log level names in upper case; as const values, a change reaches other assemblies only
        /// after those assemblies are rebuilt.
        /// </summary>
        public const string ERROR = "ERROR";

        public const string INFO = "INFO";

        public const string DEBUG = "DEBUG";

        /// <summary>
        /// ResponseCodeZeroZero, SuccessResponse, ResponseCode and PosConditionCode all hold "00";
        /// they are separate members, so editing one leaves the others unchanged.
        /// </summary>
        public const string ResponseCodeZeroZero = "00";

        /// <summary>
        /// Same text as PartialResponse, just as FailureResponse and FailedResponseCode share "03".
        /// </summary>
        public const string ResponseCodeOneZero = "10";

        public const string ResponseCodeSevenSix = "76";
        public const string EncryptSalt = "ENCRYPT_SALT_PLACEHOLDER"; 
        public const string EncryptKey = "ENCRYPT_KEY_PLACEHOLDER"; 

        public const string Eleven = "11";
        public const string ZeroFive = "05";
        /// <summary>
        /// Same text as twozerofive above; IsFailed lists this member, and because the list is
        /// compared by value either name would match "205".
        /// </summary>
        public const string TwoZeroFive = "205";
        /// <summary>
        /// Fixed English texts; unlike the GiftCardResource properties, these do not change with
        /// the resource culture.
        /// </summary>
        public const string InvalidUser = "Invalid User";
        public const string NotAuthorize = "Unauthorize User";
        public const string InvalidTraceno = "Invalid Trace no.";
        public const string AlreadyRefunded = "Already Refunded.";
        public const string AlreadyVoided = "Already Voided";
        public const string Success = "Success";
        public const string Failed = "Failed";
        public const string LoginFailed = "Login Failed.";
        public const string Successfull = "Successfull";
        public const string SuccessResponse = "00";
        public const string FailureResponse = "03";
        public const string PartialResponse = "10";
        public const string One = "1";
        public const string Two = "2";
        public const string Three = "3";
        /// <summary>
        /// Each label ends in a colon and a space, so a value appended straight after it reads as
        /// label and value, e.g. CardReset + "25.00" gives "Available Balance : 25.00".
        /// </summary>
        public const string InStoreCredit = "In Store Credit Card Balance : ";
        public const string InStoreRefund = "In Store Refund Card Balance : ";
        public const string PromotionalGiftCard = "Promotional Card Balance : ";
        public const string CardReset = "Available Balance : ";
        /// <summary>
        /// Returns true only when respCode exactly equals one of eight listed strings: 200, 201,
        /// 202, 203, 205, 206, 405 and 505. The match is exact and case-sensitive, so "204", "008",
        /// " 200" or null each give false. A new list is built on every call. Example:
        /// IsFailed("205") finds TwoZeroFive and returns true, while IsFailed("204") returns false
        /// because twozerofour is not in the list.
        /// </summary>
        public static bool IsFailed(string respCode) 
        {
            List<string> options = new List<string>() {  twozerozero, twozeroone, twozerotwo,twozerothree,TwoZeroFive, twozerosix,fourzerofive,fivezerofive};
            if (options.Contains(respCode))
                return true;
            else
                return false;

        }
        /// <summary>
        /// From here on the members are static fields, not const: any code can assign them at run
        /// time, and later readers in the process see the new value.
        /// </summary>
        public static string Hash = "#";
        /// <summary>
        /// Starts with the pipe character, as do the MessageType and DisablePartialAuth values
        /// below, so appending one adds the separator together with the field.
        /// </summary>
        public static string PI20 = "|20";
        public static string PI3 = "|3";
        public static string PresenceIndicator = "1";

        public static string Host = "ACT";

        public static string NetworkInternationId = "001";

        public static string ResponseCode = "00";

        public static string FailedResponseCode = "03";

        public static string AuthCode = "0";

        public static string OfferRedeemedSuccessCode = "04";

        public static string ResponseRestrictDebitrefundvoid = "RD";

        public static string MerchantIDForCash = "000000000000000";

        public static string TeriminalIDForCash = "00000000";

        /// <summary>
        /// Six characters wide, the same width as MaxsystemTrace.
        /// </summary>
        public static string DefaultSystemTrace = "000000";

        /// <summary>
        /// Month and day with leading zeros, so 7 March formats as "0307".
        /// </summary>
        public static string DateFormatMMdd = "MMdd";

        /// <summary>
        /// Lowercase hh is the 12-hour clock, so 14:05:09 formats as "020509";
        /// DateTimeFormatMMddHHmmss further down uses 24-hour HH instead.
        /// </summary>
        public static string TimeFormathhmmss = "hhmmss";

        public static string AdditionalPossData = "42";

        public static string AdditionalPossDataForEMV = "45";

        /// <summary>
        /// Leading spaces followed by the letters A to Z; each letter's position depends on how
        /// many spaces come first, so adding or removing one shifts every IndexOf result.
        /// </summary>
        public static string KeyArray = "          ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        public static string TansactionType = "Cash";

        /// <summary>
        /// Declared as char rather than string, so they can be passed directly to string.Split.
        /// </summary>
        public static char splitand = '&';

        public static char split_equals = '=';

        /// <summary>
        /// 24-hour HH, so 7 March at 14:05:09 formats as "0307140509".
        /// </summary>
        public static string DateTimeFormatMMddHHmmss = "MMddHHmmss";

        /// <summary>
        /// All zeros, while DefaultEncryptedPIN further down is all F characters; the two are
        /// different values and are not interchangeable.
        /// </summary>
        public static string DefaultEncryptedPinForreversal = "0000000000000000";

        public static string DefaultSMIDForreversal = "00000000000000000000";

        public static string DefaultCardExpiryDate = "0000";

        public static char Zero = '0';

        public static char pipe = '|';

        public static string MaxsystemTrace = "999999";

        /// <summary>
        /// Composite format for string.Format: 5m gives "5.00" and 3.456m gives "3.46"; the decimal
        /// separator follows the current culture unless a provider is passed.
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
        /// Text rather than a number, so it must be parsed before any arithmetic.
        /// </summary>
        public static string DefaultAmount = "0.00";

        public static string belviria = "belviria";

        public static string restaurant = "restaurant";

        public static string admin = "admin";

        public static string POSEntryModePinCapabilityForManual = "011";

        public static string POSEntryModePinCapabilityForSwiped = "901";

        public static string POSEntryModePinCapabilityForChip = "051";

        public static string POSEntryModePinCapabilityForEMVContactless = "071";

        public static string POSEntryModePinCapabilityForMSRContactless = "0911";

        public static string POSEntryModePinCapabilityForChipFallback = "801";

        public static string POSentryModePinCapabilityForRecurring = "010";

        public static string POSentryModePinCapabilityDM = "012";

        public static string RemainingAmount = "Remaining Amount";

        public static char AcuireReferenceIDZero = '0';

        public static char AcuireReferenceIDOne = '1';

        public static char AcuireReferenceIDtwo = '2';

        public static string PosConditionCode = "00";

        public static string PosConditionCodeVisaAvs = "71";

        public static string PosConditionCodeAVSCheck = "52";

        public static string PosConditionCodeCVV = "51";

        public static string PosConditionCodeECom = "59";

        public static string PosConditionCodeRecurring = "04";

        public static string PosConditionCodeMailPhoneOrder = "08";

        public static string MerchantCategoryCodeforDebit = "5999";

        public static string MessageType_ZeroOneZero2 = "|01|00";

        /// <summary>
        /// Same text as MessageType_Zero2ZeroZero further down; the two are separate fields, so
        /// assigning one does not change the other.
        /// </summary>
        public static string MessageType_ZeroTwoZero2 = "|02|00";

        public static string MessageType_Zero1OneZero = "|01|10";

        public static string MessageType_Zero4ZeroZero = "|04|00";

        public static string MessageType_Zero4TwoZero = "|04|20";

        public static string MessageType_Zero4OneZero = "|04|10";

        public static string MessageType_Zero2ZeroZero = "|02|00";

        public static string MessageType_Zero2OneZero = "|02|10";

        public static string ProcessingCodeForCreditSale = "000000";

        public static string ProcessingCodeForCreditReversalSale = "090000";

        public static string ProcessingCodeForCreditRefund = "200000";

        public static string ProcessingCodeForDebitSale = "009000";

        public static string ProcessingCodeForDebitCashBack = "099000";

        public static string ProcessingCodeForDebitRefund = "209000";

        public static string ProcessingCodeForRecurring = "500000";

        public static string ProcessingCodeForCaptureOnly = "450000";

        public static string ResponseCodeAlreadyRefundorVoid = "ST";

        /// <summary>
        /// One element name and two attribute names for XML, kept as text.
        /// </summary>
        public static string itemTagXML = "item";  // <item>

        public static string keyAttributeXML = "key";

        public static string valueAttributeXML = "value";

        public static string FD_initial = "FD_";

        public static string IVUDraw = " Draw";

        public static string DefaultProcessorCode = "XX";

        public static string DefaultDrawNumber = "999";

        public static string DefaultDrawDate = "MMM/DD/YY";

        /// <summary>
        /// Thirty-three tags, R00= to R32=, each made of R, a two-digit zero-padded number and an
        /// equals sign, so every tag is four characters long.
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

        /// <summary>
        /// Plain ints, unlike most values here; ECom is 3 and DirectMarketing is 2, so the
        /// declaration order does not follow the numbers.
        /// </summary>
        public static int MCCForRetail = 1;

        public static int MCCForECom = 3;

        public static int MCCForDirectMarketing = 2;

        public static string BillPaymentIndicatorForInstallMent = "03";

        public static string BillPaymentIndicatorForRecurring = "02";

        public static string BillPaymentIndicatorForEcom = "07";

        /// <summary>
        /// Report output separators: the pipe is named for columns and the comma for rows.
        /// </summary>
        public static string ReportColumnSeperatorPipe = "|";

        public static string ReportRowSeperatorComma = ",";

        public static string ReportNullDataNone = "NONE";

        /// <summary>
        /// Month, day and four-digit year, then 24-hour time; uppercase MM is the month and
        /// lowercase mm the minutes.
        /// </summary>
        public static string ReportDefaultDateTime = "MM-dd-yyyy HH:mm:ss";

        /// <summary>
        /// Dictionary key names; UserId, StartDateTime, EndDateTime, RowCount, PacketCount,
        /// SystemTrace, MID and TID are spelled exactly like properties of TransactionDetails, so
        /// keys and properties match by name.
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

        public static string SocialOfferLimitExceeded = "Social Offer Limit Exceeded.";

        /// <summary>
        /// Same text as ReportQuerySucceed; they are separate fields, so editing one leaves the
        /// other as it is.
        /// </summary>
        public static string ApprovedOrDeclinedMessage = "Transaction Approved.";

        public static string ResponseUndetermined = "Undetermined or Response Code not available.";

        public static string ReportQueryFailed = "Failed.";

        public static string ReportQuerySucceed = "Transaction Approved.";

        public static string ReportQueryAdded = "Balance Added.";

        public static string ReportQueryCompleted = "Transaction Completed.";

        public static string ReportQueryPartialCompleted = "Partial Approved.";

        public static string ReportQueryAvailableBalance = "Available Balance.";

        public static string ResetCardMessage = "Card has been reset.";

        public static string UnknownReportType = "Report Type Not Defined.";

        public static string TransactionNotFound = "Transaction Not Found.";

        public static string TransactionDeclined = "Transaction Declined.";

        public static string ReportQueryOfferAvailable = "Offer is available.";

        public static string OfferRedeemed = "Offer redeemed.";

        public static string OfferAlreadyRedeemed = "Offer already redeemed.";

        public static string NoSocialOffer = "Social Offer is not avalible.";

        public static string OfferExpired = "Offer has been expired.";

        public static string InvalidDate = "Invalid date time.";

        public static string ControlSignature = "P.S";

        public static string DisablePartialAuth = "|30";

        public static string DisablePartialAuthForContactless = "|31";

        public static string ControlPrint = "CONTROL :";

        public static string DefaultEncryptedPIN = "FFFFFFFFFFFFFFFF";

        /// <summary>
        /// Request kind names, each holding text identical to its own member name, e.g.
        /// CashRefundRequest is "CashRefundRequest".
        /// </summary>
        public static string CreditReversalRequest = "CreditReversalRequest";

        public static string CreditRefundRequest = "CreditRefundRequest";

        public static string DebitReversalRequest = "DebitReversalRequest";

        public static string DebitrefundRequest = "DebitrefundRequest";

        public static string CashReversalRequest = "CashReversalRequest";

        public static string CashRefundRequest = "CashRefundRequest";

        public static string DigitalGiftCard = "Digital Gift Card";
        public static string InvalidOffer = "Invalid Offer";
        public static string AmountLow = "TransactionAmount Low";
        public static string Got_Unotenabled = "Merchant not paid for Got_u";
    }
}
