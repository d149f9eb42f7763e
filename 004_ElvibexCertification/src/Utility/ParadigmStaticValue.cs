/*
 * Holds the fixed characters, codes, messages, formats and response tags that request building and
 * response writing share. The members are static but not readonly, so an assignment anywhere
 * changes the value for every later reader in the process.
 */
namespace ElvibexCertification.Utility
{
    /// <summary>
    /// Fixed codes, tags, text and formats used to build the Elvibex requests and the
    /// R00=...&amp;R01=... responses (values as in the other parts' ParadigmStaticValue).
    /// </summary>
    public class ParadigmStaticValue
    {
        /// <summary>
        /// These two separators split a response such as "R00=00&amp;R01=APPROVED" first into pairs
        /// on '&amp;', then into tag and value on '='.
        /// </summary>
        public static char splitand = '&';
        public static char split_equals = '=';
        public static char Zero = '0';
        public static char AcuireReferenceIDZero = '0';
        public static char AcuireReferenceIDtwo = '2';
        public static string ResponseCode = "00";
        public static string Host = "ACT";
        public static string NetworkInternationId = "001";
        public static string DateFormatMMdd = "MMdd";
        /// <summary>
        /// Lowercase hh is the 12-hour clock in .NET formatting, so 15:04:09 is written as
        /// "030409", the same as 03:04:09. MMdd writes 5 March as "0305".
        /// </summary>
        public static string TimeFormathhmmss = "hhmmss";
        /// <summary>
        /// A composite format for string.Format: 12.5 gives "12.50" and 3.456 gives "3.46", using
        /// the current culture's decimal separator.
        /// </summary>
        public static string FormatString2DecimalPlace = "{0:0.00}";
        public static string CreditRefundRequest = "CreditRefundRequest";
        public static string CreditReversalRequest = "CreditReversalRequest";
        /// <summary>
        /// The two approval texts differ in wording and case, and ordinary string comparison is
        /// case-sensitive, so a check must use the text its other side writes.
        /// </summary>
        public static string ApprovedOrDeclinedMessage = "Transaction Approved.";
        public static string ElvibexApprovedOrDeclinedMessage = "APPROVED";
        public static string ReportQueryFailed = "Failed.";
        public static string ControlSignature = "P.S";
        public static string ControlPrint = "CONTROL :";
        public static string IVUDraw = " Draw";
        public static string DefaultProcessorCode = "XX";
        public static string DefaultDrawNumber = "999";
        public static string DefaultDrawDate = "MMM/DD/YY";
        /// <summary>
        /// The entry-mode codes are held as text so their leading zeros survive. All of them have
        /// three characters except the MSR contactless code, which has four.
        /// </summary>
        public static string POSEntryModePinCapabilityForManual = "011";
        public static string POSEntryModePinCapabilityForSwiped = "901";
        public static string POSEntryModePinCapabilityForChip = "051";
        public static string POSEntryModePinCapabilityForChipFallback = "801";
        public static string POSEntryModePinCapabilityForEMVContactless = "071";
        public static string POSEntryModePinCapabilityForMSRContactless = "0911";
        public static string RestautantRequestType = "R";
        public static string TicketSale = "TicketSale";
        public static string OpenTicket = "OpenTicket";
        public static string closeTicket = "CloseTicket";
        /// <summary>
        /// Each tag already ends in '=', so a tag plus a value forms one pair; for example,
        /// ResponseTag5 + "00" is "R05=00". The 41 tags run from R00 to R40 with two-digit numbers.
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
    }
}
