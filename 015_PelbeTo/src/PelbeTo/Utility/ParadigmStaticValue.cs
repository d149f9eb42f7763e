/*
 * Gathers the shared constants used across the payment code: response and error codes, message
 * types, processing and POS entry codes, wallet identifiers, format patterns, dictionary keys and
 * user-facing texts, along with two lookup helpers and two enums. Members declared const are
 * compiled into each caller, so changing one means rebuilding every assembly that uses it. The
 * many public static fields that are not readonly are read at run time instead, and any code can
 * reassign them, which changes the value for the whole process. IsFailed and IfDebitNetwork check
 * a code against a fixed list by exact string match.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelbeTo.Utility
{
   public static class ParadigmStaticValue
    {
        /// <summary>
        /// These are outcome keywords compared as plain lowercase strings; they are const, so their
        /// text is fixed at compile time.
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
       /// These are three-digit code strings. IsFailed tests only some of them, and 008 and 204 are
       /// outside its list.
       /// </summary>
       public const string zerozeroeight = "008";
        public const string twozerozero = "200";
        public const string twozeroone = "201";
        public const string twozerotwo = "202";
        public const string twozerothree = "203";
        public const string twozerofour = "204";
        public const string twozerofive = "205";

       public const string twozerosix = "206";		
        public const string fourzerofive = "405";
        public const string fivezerofive = "505";

        /// <summary>
        /// Returns true only when respCode exactly equals one of the eight listed codes.
        /// IsFailed("205") is true, while IsFailed("204"), IsFailed("00200") and IsFailed(null) are
        /// false.
        /// </summary>
        public static bool IsFailed(string respCode)
        {
            // A new list is built on every call, and Contains uses ordinal string equality, so
            // leading zeros or spaces stop a match.
            List<string> arrResponseCode = new List<string>() { twozerozero, twozeroone, twozerotwo, twozerothree, twozerofive, twozerosix, fourzerofive, fivezerofive };
            if (arrResponseCode.Contains(respCode))
                return true;
            return false;
        }
        /// <summary>
        /// Returns true only for an exact two-character match of 02, 03, 05, 07 or 14. For example,
        /// "2" or " 02" returns false.
        /// </summary>
        public static bool IfDebitNetwork(string bit)
        {
            List<string> lstDebitBits = new List<string>() { "02", "03", "05", "07", "14" };
            if (lstDebitBits.Contains(bit))
                return true;
            return false;
        }
        /// <summary>
        /// These are level labels held as plain uppercase strings.
        /// </summary>
        public const string ERROR = "ERROR";
        public const string INFO = "INFO";
        public const string DEBUG = "DEBUG";
        /// <summary>
        /// These and most of the fields below are static rather than const, so code anywhere can
        /// reassign them, and every later reader sees the new value.
        /// </summary>
        public static string Hash = "#";
        public static string PI20 = "|20";
        public static string PI3 = "|3";
        public static string PresenceIndicator = "1";
        public static string Host = "ACT";
        /// <summary>
        /// These fixed defaults are a host label and a three-digit network identifier, both read at
        /// run time.
        /// </summary>
        public static string NetworkInternationId = "001";

        /// <summary>
        /// The const codes and the static ResponseCode share the text "00", but only the static one
        /// can change at run time.
        /// </summary>
        public const string ResponseCodeZeroZero = "00";
        public const string ResponseCodeOneZero = "10";
        public const string ResponseCodeSevenSix = "76";   
        /// <summary>
        /// This is shared mutable state that starts as "00". A reassignment is visible to every
        /// caller in the process until it is set again.
        /// </summary>
        public static string ResponseCode = "00";

        public const string EncryptSalt = "ENCRYPT_SALT_PLACEHOLDER";
        public const string EncryptKey = "ENCRYPT_KEY_PLACEHOLDER";


        /// <summary>
        /// These are response codes and a default auth code, held as static strings.
        /// </summary>
        public static string ResponseCodeDecline = "05";
        public static string ResponseCodeAlreadyCapture = "UV";
        public static string ResponseRestrictDebitrefundvoid = "RD";
        public static string AuthCode = "0";
        /// <summary>
        /// The cash merchant ID is 15 zero digits and the cash terminal ID is 8, matching the
        /// widths those fields take.
        /// </summary>
        public static string MerchantIDForCash = "000000000000000";
        public static string TeriminalIDForCash = "00000000";
        /// <summary>
        /// This six-digit floor pairs with MaxsystemTrace "999999", bounding trace numbers to six
        /// characters.
        /// </summary>
        public static string DefaultSystemTrace = "000000";
        public static string DateFormatMMdd = "MMdd";
        /// <summary>
        /// In .NET, "hh" is the 12-hour clock, so 14:05:09 formats as "020509", the same as
        /// 02:05:09.
        /// </summary>
        public static string TimeFormathhmmss = "hhmmss";
        public static string MerchantCategoryCode = "5999";
        /// <summary>
        /// These are POS data codes: "42" here, "45" for EMV, and AdditionalPossDataDS "90" further
        /// down.
        /// </summary>
        public static string AdditionalPossData = "42";

        // added for EMV Request on 17 August, 2020
        public static string AdditionalPossDataForEMV = "45";

        /// <summary>
        /// The string is ten spaces followed by A to Z, 36 characters in all, so index 10 is 'A'
        /// and index 35 is 'Z'.
        /// </summary>
        public static string KeyArray = "          ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        #region Create Cash Tansaction Request
        public static string TansactionType = "Cash";
        #endregion

        #region Created this region for GetMessageFormat()
        /// <summary>
        /// These are char separators: a string like "a=1&amp;b=2" split on splitand and then on
        /// split_equals gives the pairs a/1 and b/2.
        /// </summary>
        public static char splitand = '&';
        
        public static char split_equals = '=';
        /// <summary>
        /// "HH" is the 24-hour clock, so 7 March at 14:05:09 formats as "0307140509", ten
        /// characters.
        /// </summary>
        public static string DateTimeFormatMMddHHmmss = "MMddHHmmss";
        /// <summary>
        /// The reversal defaults are zero-filled strings of 16, 20 and 4 characters; the
        /// 20-character SMID default has the same width as Table33's default SMID.
        /// </summary>
        public static string DefaultEncryptedPinForreversal = "0000000000000000";
        public static string DefaultSMIDForreversal = "00000000000000000000";
        public static string DefaultCardExpiryDate = "0000";
        /// <summary>
        /// These are char constants for padding and joining. For example, "42".PadLeft(6, Zero)
        /// gives "000042".
        /// </summary>
        public static char Zero = '0';
        public static char pipe = '|';
        public static string MaxsystemTrace = "999999";
        /// <summary>
        /// This is a composite format for string.Format: 5 gives "5.00" and 3.456 gives "3.46". The
        /// decimal separator follows the current culture unless a culture is passed.
        /// </summary>
        public static string FormatString2DecimalPlace = "{0:0.00}";
        /// <summary>
        /// These are one- and two-letter short codes for card type and transaction kind, compared
        /// as exact strings.
        /// </summary>
        public static string CardTypeCreditShortText = "Cr";
        public static string CardTypeDebitShortText = "Dr";
        public static char DateSeperator = '-';
        public static string SaleShortText = "S";
        public static string ReversalShortText = "V";
        public static string RefundShortText = "R";
        public static string TORShortText = "T";
        public static string CashShortText = "C";
        /// <summary>
        /// This matches what FormatString2DecimalPlace produces for zero under a culture that uses
        /// '.' as the decimal separator.
        /// </summary>
        public static string DefaultAmount = "0.00";
        public static string TORIndication = "TOR";

        #region Resterant Parameter
        public static string RestautantRequestType = "R";
        /// <summary>
        /// These POS entry mode strings are chosen by how the card was read.
        /// </summary>
        public static string POSEntryModePinCapabilityForManual = "011";
        public static string POSEntryModePinCapabilityForChip = "051";
        public static string POSEntryModePinCapabilityForEMVContactless = "071";
        public static string POSEntryModePinCapabilityForMSRContactless = "0911";
        public static string POSEntryModePinCapabilityForSwiped = "901";

        public static string POSEntryModePinCapabilityForChipFallback = "801";
        #endregion

        /// <summary>
        /// These are the recurring and MOTO entry modes; "010" is also the value of
        /// POSEntryModePinCapabilityForManualEcom.
        /// </summary>
        public static string POSentryModePinCapabilityForRecurring = "010";
        public static string POSentryModePinCapabilityDM = "012";  // MOTO transactions
        public static string DisablePartialAuthForContactless = "|31";

        /// <summary>
        /// These are single-character reference ID markers: '0', '1' and '2'.
        /// </summary>
        public static char AcuireReferenceIDZero = '0';
        public static char AcuireReferenceIDOne = '1';
        public static char AcuireReferenceIDtwo = '2';

        #region POSConditionCode

        /// <summary>
        /// These are two-character POS condition codes; PosConditionCodeWallet further down shares
        /// "00" with the default.
        /// </summary>
        public static string PosConditionCode = "00";        
        public static string PosConditionCodeVisaAvs = "71";
        public static string PosConditionCodeAVSCheck = "52";
        public static string PosConditionCodeCVV = "51";
        public static string PosConditionCodeECom = "59";
        public static string PosConditionCodeRecurring = "04";
        public static string PosConditionCodeMailPhoneOrder = "08";
        /// <summary>
        /// Message types use the same pipe-prefixed pair notation as the table IDs, with two pairs
        /// per value.
        /// </summary>
        public static string MessageType_ZeroOneZero2 = "|01|00";
        public static string MessageType_Zero1OneZero = "|01|10";
        public static string MessageType_Zero4ZeroZero = "|04|00";
        public static string MessageType_Zero4OneZero = "|04|10";
        public static string MessageType_Zero2ZeroZero = "|02|00";
        public static string MessageType_Zero2OneZero = "|02|10";


        /// <summary>
        /// Every processing code here is six characters long, so each fills a six-character field.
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
        /// This two-letter code sits alongside ResponseCodeAlreadyCapture "UV" and
        /// ResponseRestrictDebitrefundvoid "RD".
        /// </summary>
        public static string ResponseCodeAlreadyRefundorVoid = "ST";
        #endregion
        #endregion

        #region EBTTransaction
        /// <summary>
        /// These are XML element and attribute names. XML name matching is case-sensitive, so
        /// "Item" or "Key" would not match.
        /// </summary>
        public static string itemTagXML = "item";
        public static string keyAttributeXML = "key";
        public static string valueAttributeXML = "value";
        /// <summary>
        /// This is a string prefix held for concatenation with other text.
        /// </summary>
        public static string FD_initial = "FD_";

        #region IVULP
        /// <summary>
        /// The leading space means a value followed by IVUDraw reads with a gap, for example "X" +
        /// IVUDraw gives "X Draw".
        /// </summary>
        public static string IVUDraw = " Draw";
        public static string DefaultProcessorCode = "XX";
        /// <summary>
        /// These are fallback texts. DefaultDrawDate is a literal string, not a .NET format
        /// pattern.
        /// </summary>
        public static string DefaultDrawNumber = "999";
        public static string DefaultDrawDate = "MMM/DD/YY";
        #endregion
        #endregion
        
        #region ecomm RetailParameter

        /// <summary>
        /// MCCForRetail has the same text as MerchantCategoryCode. MCCForRestaurant is an int, so
        /// it cannot be compared directly with the string codes.
        /// </summary>
        public static string MCCForRetail = "5999";
        public static string MCCForECom = "5969";
        public static string MCCForDirectMarketing = "5968";
        public static int MCCForRestaurant = 1;

        // Added on 5th August 2021 to set default values for QC certifiation
        #region VisaDatafactor
        public static string ResponseTag0 = "R00=";
        /// <summary>
        /// Tags R00= to R35= follow one pattern: field number n gives "R" plus n as two digits plus
        /// "=". For example, ResponseTag7 + "X" gives "R07=X".
        /// </summary>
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
        #endregion

        #region MCCFields
        /// <summary>
        /// These are two-character bill payment indicators. The recurring value "02" is also
        /// Table60's default.
        /// </summary>
        public static string BillPaymentIndicatorForInstallMent = "03";
        public static string BillPaymentIndicatorForRecurring = "02";
        public static string BillPaymentIndicatorForEcom = "07";
        #endregion
        #endregion

       

        #region Report Headers

        /// <summary>
        /// With these separators, rows a,b and c,d written as a report read "a|b,c|d", and NONE
        /// marks a missing value.
        /// </summary>
        public static string ReportColumnSeperatorPipe = "|";
        public static string ReportRowSeperatorComma = ",";
        public static string ReportNullDataNone = "NONE";

        #endregion

        #region Report Parameters

        #region Generic Report Parameters

        /// <summary>
        /// This report date pattern yields a 19-character string: ten characters of date, a space,
        /// then a 24-hour time.
        /// </summary>
        public static string ReportDefaultDateTime = "MM-dd-yyyy HH:mm:ss";
        #endregion

        #region APD-Dictionary

        /// <summary>
        /// These are dictionary key names. With the default comparer, string keys match
        /// case-sensitively, so "userid" would not find "UserId".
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
        #endregion

        /// <summary>
        /// Presence indicators: "7" for recurring and "0" for bill payment, against the shared
        /// default PresenceIndicator "1".
        /// </summary>
        public static string PresenceIndicatorForRecurring = "7";
        public static string PresenceIndicatorForBillPayment = "0";
        public static string DictKeyMID = "MID";
        public static string DictKeyTID = "TID";
        public static string DictKeyDeviceModelNo = "DeviceModelNo";
        public static string DictKeyDeviceSerialNo = "DeviceSerialNo";
        public static string DictKeyRequestLanguage = "RequestLanguage";
        #endregion Report Parameters

        #region Outgoingmessage
        #region Ivulotto field
        /// <summary>
        /// These are further dictionary keys, compared as exact strings like the keys above.
        /// </summary>
        public static string DictKeyServerID = "ServerID";
        public static string DictKeyShiftID = "ShiftID";
        #endregion
        #endregion

        #region ResponseMessages
        /// <summary>
        /// These are fixed user-facing result texts; callers that compare against them must match
        /// the text exactly, including the final period.
        /// </summary>
        public static string ApprovedOrDeclinedMessageDebit = "Transaction Bill Approved.";
        public static string TransactionDeclined = "Transaction Declined.";
        public static string ApprovedOrDeclinedMessage = "Transaction Approved.";
        public static string ResponseUndetermined = "Undetermined or Response Code not available.";
        public static string ReportQueryFailed = "Failed.";
        public static string ReportQuerySucceed = "Succeeded.";
        public static string UnknownReportType = "Report Type Not Defined.";
        public static string InvalidDate = "Invalid date time.";
        public static string TransactionNotFound = "Transaction Not Found.";
        #endregion

        #region TransactionMessage
        /// <summary>
        /// This format adds six fractional-second digits to the 12-hour "hhmmss" pattern, giving a
        /// 12-character string.
        /// </summary>
        public static string TimeFormathhmmssffffff = "hhmmssffffff";
        /// <summary>
        /// "|30" is the disable value; EnablePartialAuth further down holds "|31".
        /// </summary>
        public static string DisablePartialAuth = "|30";
        public static string ControlSignature = "P.S";
        public static string ControlPrint = "CONTROL :";
        #endregion

        #region TablePRS
        /// <summary>
        /// This is 16 characters wide, the same width as DefaultEncryptedPinForreversal.
        /// </summary>
        public static string DefaultEncryptedPIN = "FFFFFFFFFFFFFFFF";
        #endregion

        //error code
        public const string Eleven = "11";
        /// <summary>
        /// These are const code strings; TwoZeroFive has the same text as twozerofive above.
        /// </summary>
        public const string Fourteen = "14";
        public const string ZeroFive = "05";
        public const string TwoZeroFive = "205";

        // Status
        public const string Success = "Success";
        /// <summary>
        /// These status and message texts are const, so a change needs every referencing assembly
        /// rebuilt.
        /// </summary>
        public const string Failed = "Failed";
        public const string LoginFailed = "Login Failed.";
        public const string Successfull = "Successfull";
        public const string ThisTransactionAlreadyCapture = "This transaction is already captured";
        public const string InvalidUser = "Invalid User";
        public const string InvalidTraceno = "Invalid Trace no.";
        public const string RefundedByAmount = "This transaction is refunded.";
        public const string VoidNotAllowedAnAuthTransactionWhichAlreadySettled = "Void Not Allowed An Auth Transaction which has been Already Settled.";
        public const string AlreadyRefunded = "Already Refunded.";
        public const string AlreadyVoided="Already Voided";

        /// <summary>
        /// These texts equal the names of members of TransactionType, so
        /// Enum.Parse(typeof(TransactionType), CreditRefundRequest) returns the member of that
        /// name.
        /// </summary>
        public static string CreditReversalRequest = "CreditReversalRequest";
        public static string CreditRefundRequest = "CreditRefundRequest";
        public static string DebitReversalRequest  = "DebitReversalRequest";
        public static string DebitrefundRequest = "DebitrefundRequest";
        public static string CashReversalRequest = "CashReversalRequest";
        public static string CashRefundRequest = "CashRefundRequest";
        // end

        public const string One = "1"; 
        /// <summary>
        /// These are digit and two-letter code strings kept as const text.
        /// </summary>
        public const string Two = "2"; 
        public const string Three = "3"; 
        public const string EN = "EN";
         public const string SP = "SP";

        public const string EMVRestaurant = "EMVRestaurant";

        /// <summary>
        /// These are const fillers made of repeated "|20" groups for fixed-width fields.
        /// </summary>
        public const string SpaceForCountry = "|20|20|20";
        public const string SpaceForMerchantSENumber = "|20|20|20|20|20|20|20|20|20|20|20|20|20|20|20";
        public const string ConstForSpace = " ";
        /// <summary>
        /// This aggregator prefix ends in '*', so a name appended after it follows directly.
        /// </summary>
        public const string ConstForAggregatorName = "PAR*";
        public const string Level2 = "1";
        public const string ConstForFieldSeparator = "|1C";

        /// <summary>
        /// This prompt text is shown as is, including its trailing "&gt; ".
        /// </summary>
        public static string MoreThanTwoAuthAvailable = "( 2 or more transactions are open do you wish to set tips to 0 ?) > 1 for yes 2 for no > "; // more than one auth txn 

        /// <summary>
        /// These are paired result texts for a BIN range lookup.
        /// </summary>
        public const string BinRangeFound = "Bin Range Found";
        public const string BinRangeNotFound = "Bin Range Not Found";

        /// <summary>
        /// Each system trace list result has a code and a message: "00" with the found text, and
        /// "03" with the failed text.
        /// </summary>
        public const string SystemTraceListSuccessCode = "00";
        public const string SystemTraceListFailedCode = "03";
        public const string SystemTraceListSuccessMessage = "System Trace List Found";
        public const string SystemTraceListFailedMessage = "System Trace List Failed";

        public const string ApplicationType = "Restaurant";

        /// <summary>
        /// These are named int constants, compiled into callers like the other const members.
        /// </summary>
        public const int IntegerC00 = 0;
        public const int IntegerC01 = 1;
        public const int IntegerC02 = 2;
        public const int IntegerC03 = 3;
        public const int IntegerC04 = 4;
        public const int IntegerC05 = 5;
        public const int IntegerC06 = 6;
        public const int IntegerC08 = 8;
        public const int IntegerC09 = 9;
        public const int IntegerC14 = 14;
        public const int IntegerC180 = 180;

        /// <summary>
        /// These duplicate the text of ResponseCodeZeroZero, ResponseCodeOneZero and
        /// ResponseCodeSevenSix but are static, so they can be reassigned.
        /// </summary>
        public static string ResponseCode00 = "00";
        public static string ResponseCode10 = "10";
        public static string ResponseCode76 = "76";

        /// <summary>
        /// RequestFrom labels of the ticket request types (TalriVikEncodedFunction 503, 501, 502).
        /// </summary>
        public static string TicketSale = "TicketSale";
        /// <summary>
        /// The field closeTicket starts lowercase but its value is "CloseTicket"; comparisons use
        /// the value.
        /// </summary>
        public static string OpenTicket = "OpenTicket";
        public static string closeTicket = "CloseTicket";

        /// <summary>
        /// DoubleZero has the same text as the default ResponseCode and PosConditionCode.
        /// </summary>
        public static string DoubleZero = "00";
        public static string MessageType_ZeroTwoZero2 = "|02|20";
        public static string EnablePartialAuth = "|31";
        /// <summary>
        /// This POS data code sits beside "42" and the EMV code "45".
        /// </summary>
        public static string AdditionalPossDataDS = "90";
        public static string POSEntryModePinCapabilityForManualEcom = "010";
        public static string POSentryModePinCapabilityForWalletDisc = "820";
        public static string POSentryModePinCapabilityForWalletElvibex = "092";
        public static string PosConditionCodeWallet = "00";
        /// <summary>
        /// Both tag values are 15 characters long and differ only in the second character.
        /// </summary>
        public static string TagOCValueForPD = "100000000000000";
        public static string TagOCValueForSD = "110000000000000";

        /// <summary>
        /// Wallet identifiers and the indicator sent for each wallet.
        /// </summary>
        public static string ApplePay = "103";
        /// <summary>
        /// Each wallet has an identifier and a one-digit indicator; GooglePayIndicator "4" has no
        /// matching identifier field here.
        /// </summary>
        public static string ApplePayIndicator = "1";
        public static string AndroidPay = "216";
        public static string AndroidPayIndicator = "2";
        public static string SamsungPay = "217";
        public static string SamsungPayIndicator = "3";
        public static string GooglePayIndicator = "4";

        /// <summary>
        /// Stored transaction type numbers; each has the value of the MessageType member of the same name.
        /// </summary>
        public enum TransactionType
        {
            /// <summary>
            /// Because each member takes the number of the MessageType member with the same name, a
            /// stored number reads back under the same name in either enum.
            /// </summary>
            CreditSale = MessageType.CreditSale,
            CreditReversalRequest = MessageType.CreditReversalRequest,
            CreditRefundRequest = MessageType.CreditRefundRequest,
            DebitSale = MessageType.DebitSale,
            DebitReversalRequest = MessageType.DebitReversalRequest,
            DebitrefundRequest = MessageType.DebitrefundRequest,
            CreditCashback = MessageType.CreditCashback,
            DebitCashBack = MessageType.DebitCashBack,
            Cash = MessageType.Cash,
            CreditTORRequest = MessageType.CreditTORRequest,
            DebitTORRequest = MessageType.DebitTORRequest
        }

        /// <summary>
        /// Terminal event message types: a sale, and its reversal.
        /// </summary>
        public enum eventenumTrxMessageType
        {
            /// <summary>
            /// These share numbers with TransactionType.CreditSale and CreditReversalRequest, so a
            /// value stored under one enum reads as the corresponding member of the other.
            /// </summary>
            ExecuteSale = MessageType.CreditSale,
            ReverseSale = MessageType.CreditReversalRequest
        }
    }

}
