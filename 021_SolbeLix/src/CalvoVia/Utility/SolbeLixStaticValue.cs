/*
 * Holds the fixed strings and characters used across the project: log level names, user messages,
 * default cash-transaction values, status codes, XML tag names, date formats and processing codes.
 * It also provides the IsFailed check on response codes. Only the first five strings are const;
 * the rest are static fields that can be reassigned.
 */
using CalvoVia.Model.TortaNorPinLessDebitRequestModel;
using System.Collections.Generic;

namespace CalvoVia.Utility
{
    public static class SolbeLixStaticValue
    {
        //constant for log infomation.
        public const string ERROR = "ERROR";
        /// <summary>
        /// These must stay const because GetLayOut uses them as switch case labels, and their text
        /// must equal log4net's Level.Name to match.
        /// </summary>
        public const string INFO = "INFO";
        public const string DEBUG = "DEBUG";
        public const string InvalidUser = "Invalid User";
        public const string ValidUser = "Valid User";

        /// <summary>
        /// To check if the response code is success or failed
        /// </summary>
        /// <param name="respCode"></param>
        /// <returns></returns>
        public static bool IsFailed(string respCode)
        {
            // A new list is built on every call; because it includes null and "", a missing code
            // counts as failed. For example, "205" gives true, while "00" or "204" give false.
            var Failed = new List<string> { "200", "201", "202", "203", "205", "206", "405", "505", null, "" };
            if (Failed.Contains(respCode))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// These fields are static but not readonly, so any code that reassigns one changes it for
        /// every later caller.
        /// </summary>
        public static string POSEntryModePinCapabilityForManual = "011";
        public static string TansactionType = "Cash";
        public static string AuthCode = "0";
        public static string ResponseCode = "00";
        public static string MerchantIDForCash = "000000000000000";
        public static string TeriminalIDForCash = "00000000";
        public static string DefaultSystemTrace = "000000";
        public static string IVUDraw = " Draw";

        public static string DefaultProcessorCode = "XX";
        public static string DefaultDrawNumber = "999";
        public static string DefaultDrawDate = "MMM/DD/YY";

        public static string statusCodeFailed = "03";
        public static string statusCodeSuccess = "00";
        public static string Failed = "Failed";
        public static string Success = "Success";
        /// <summary>
        /// GetResourceValue with a key and language uses these three names to find item elements
        /// and read their key and value attributes.
        /// </summary>
        public static string itemTagXML = "item";
        public static string keyAttributeXML = "key";
        public static string valueAttributeXML = "value";
        public static char Zero = '0';
        public static string DateTimeFormatMMddHHmmss = "MMddHHmmss";
        /// <summary>
        /// "hh" is the 12-hour clock, so 14:05:09 formats as "020509".
        /// </summary>
        public static string TimeFormathhmmss = "hhmmss";
        public static string DateFormatMMdd = "MMdd";
        public static string PosConditionCode = "00";
        public static string NetworkInternationId = "001";
        public static string MaxsystemTrace = "999999";

        /// <summary>
        /// The processing codes for Accumen.
        /// </summary>
        public static string ProcessingCodeForCreditReversalSale = "090000";
        public static string ProcessingCodeForCreditRefund = "200000";
        public static string ProcessingCodeForDebitSale = "009000";
        public static string ProcessingCodeForDebitCashBack = "099000";
        public static string ProcessingCodeForDebitRefund = "209000";
        public static string ProcessingCodeForRecurring = "500000";
        public static string ProcessingCodeForCaptureOnly = "450000";
        public static string ResponseCodeAlreadyRefundorVoid = "ST";
        public static string ProcessingCodeForCreditSale = "000000";

        /// <summary>
        /// The acuire reference identifier zero
        /// </summary>
        public static char AcuireReferenceIDZero = '0';
        /// <summary>
        /// The acuire reference identifier one
        /// </summary>
        public static char AcuireReferenceIDOne = '1';
        /// <summary>
        /// The acuire reference identifier two
        /// </summary>
        public static char AcuireReferenceIDtwo = '2';
        public static string AdditionalPossDataForEMV = "45";

    }
}
