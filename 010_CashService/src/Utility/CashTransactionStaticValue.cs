/*
 * Shared constants for cash transaction handling: short status and response codes, default ids,
 * six-digit trace bounds, report separators, transaction-type short texts, a two-decimal format
 * string and numbered response tags R00= to R20=. Every member is a public static field, not const
 * or readonly, so any code can reassign one at run time and all readers then see the new value.
 */
namespace CashService.Utility
{
    public static class CashTransactionStaticValue
    {
        public static string LofinFailure = "LF";
        public static string LofinSuccess = "LS";
        public static string RegistrationSuccess = "RS";
        public static string UpdateionSuccess = "US";
        public static string RegistrationFailure = "RF";
        public static char Zero = '0';
        /// <summary>
        /// Six zeros and six nines, the same width that GenericHandler.CheckZeroPaddingForElements
        /// yields when called with numberOfDigit 6.
        /// </summary>
        public static string DefaultSystemTrace = "000000";
        public static string MaxsystemTrace = "999999";
        public static string TansactionType = "Cash";
        /// <summary>
        /// Fifteen and eight characters long respectively.
        /// </summary>
        public static string DefaultMerchantId = "000000000000000";
        public static string DefaultTerminalId = "00000000";
        public static string ResponseCodeSuccess = "TS";
        public static string ResponseCodeFailure = "TF";
        public static string InvalidUser = "IU";
        public static string ResponseCodeAlreadyRefundorVoid = "AR";
        public static string ResponseCodeAlreadyRefund = "ARF";
        /// <summary>
        /// The pipe separates columns and the comma separates rows.
        /// </summary>
        public static string ReportColumnSeperatorPipe = "|";
        public static string ReportRowSeperatorComma = ",";
        /// <summary>
        /// A char rather than a string, so it fits the separator parameter of
        /// GenericHandler.SplitTagOnSeperator.
        /// </summary>
        public static char splitand = '&';
        public static string SaleShortText = "S";
        public static string ReversalShortText = "V";
        public static string RefundShortText = "R";
        /// <summary>
        /// Composite format for string.Format: 5 gives 5.00 and 3.456 rounds to 3.46.
        /// </summary>
        public static string FormatString2DecimalPlace = "{0:0.00}";
        public static string ControlSignature = "P.S";
        public static string ControlPrint = "CONTROL :";
        public static string CashRefundRequest = "CashRefundRequest";
        public static string CashReversalRequest = "CashReversalRequest";
        /// <summary>
        /// Begins with a space, so it can be appended directly after other text.
        /// </summary>
        public static string IVUDraw = " Draw";
        public static string DefaultProcessorCode = "XX";
        public static string DefaultDrawNumber = "999";
        public static string DefaultDrawDate = "MMM/DD/YY";
        /// <summary>
        /// Each tag ends in '=' so a value can follow it directly, as in R01= followed by the
        /// value.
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

    }
}
