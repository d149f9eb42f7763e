/*
 * Reads the trace switch and log directory from appSettings, writes start and end trace lines
 * through ErrorLogging, and names a card's brand from its leading digits. GetCardIssuer brackets
 * its lookup with CreateFunctionStartTrace and CreateFunctionEndTrace and masks the card data in
 * the trace. A parse error is caught, logged through ErrorLogging.LogError and answered with an
 * empty brand.
 */
using System;
using System.Configuration;
using System.Text;

namespace COFandRecurringShedule.Utility
{
    /// <summary>
    /// Trace and card helpers used by the card-on-file process.
    /// </summary>
    public class GenericHandler
    {
        /// <summary>
        /// Convert.ToBoolean gives false for a missing setting, accepts "true" or "false" in any
        /// case and throws FormatException for other text; it is read again on every access.
        /// </summary>
        public static bool IsTraceEnabled { get => Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]); }
        /// <summary>
        /// A missing setting gives an empty path, so Path.Combine leaves just the file name and the
        /// log is written relative to the current directory.
        /// </summary>
        public static string LogFilePath { get => ConfigurationManager.AppSettings["LogDirectory"] ?? string.Empty; }

        /// <summary>
        /// Used to handle start of function trace logging
        /// </summary>
        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            // Returning here avoids building the banner at all; LogTrace would check the same
            // switch again.
            if (!IsTraceEnabled)
            {
                return;
            }
            string log = "=> Start of function : " + functionName + Environment.NewLine;
            // The dash line is as long as log.Length, which counts the newline characters; for
            // GetCardIssuer the text before the newline is 36 characters.
            string horizontalLine = new String('-', log.Length) + Environment.NewLine;
            ErrorLogging.LogTrace(log + horizontalLine + functionParams + horizontalLine);
        }

        /// <summary>
        /// Used to handle end of function trace
        /// </summary>
        public static void CreateFunctionEndTrace(string functionName)
        {
            if (!IsTraceEnabled)
            {
                return;
            }
            ErrorLogging.LogTrace("=> End of function : " + functionName + Environment.NewLine);
        }

        /// <summary>
        /// Card brand (VI, MC, AX, JCB, DN, DCI, UP, DEBIT or None) from the first eight digits of
        /// the account number or track 2 data. Under eight digits or non-numeric data gives "".
        /// </summary>
        public static string GetCardIssuer(string strCardData)
        {
            // The name comes from reflection at run time, so the trace follows the method's actual
            // name.
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParam = new StringBuilder();
            functionParam.Append("strCardData : ");
            // Only null or empty input is traced as it is; any other card data is written as ****,
            // keeping card numbers out of the trace file.
            functionParam.Append(string.IsNullOrEmpty(strCardData) ? strCardData : "****");
            functionParam.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParam.ToString());
            string issuerName = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(strCardData))
                {
                    return issuerName;
                }
                // Track 2 data keeps only the account number before the first '='; for example
                // "4111111111111111=2512" gives "4111111111111111".
                string issuerBinNumber = strCardData.Contains("=") ? strCardData.Split('=')[0] : strCardData;
                if (issuerBinNumber.Length < 8)
                {
                    return issuerName;
                }
                // Convert.ToInt32 throws FormatException on non-digit text, which the catch turns
                // into the empty result; eight digits stay within int range.
                int binValue = Convert.ToInt32(issuerBinNumber.Substring(0, 8));

                if (issuerBinNumber.StartsWith("4"))
                {
                    issuerName = AllCardIssuers.VI.ToString();
                }
                else if (issuerBinNumber.StartsWith("5"))
                {
                    issuerName = AllCardIssuers.MC.ToString();
                }
                else if (issuerBinNumber.StartsWith("37") || issuerBinNumber.StartsWith("34"))
                {
                    issuerName = AllCardIssuers.AX.ToString();
                }
                else if (binValue >= 35280000 && binValue <= 35899999)
                {
                    issuerName = AllCardIssuers.JCB.ToString();
                }
                else if ((binValue >= 30000000 && binValue <= 30599999) || (binValue >= 30950000 && binValue <= 30959999)
                    || (binValue >= 36000000 && binValue <= 36999999) || (binValue >= 38000000 && binValue <= 39999999))
                {
                    issuerName = AllCardIssuers.DN.ToString();
                }
                else if ((binValue >= 60110000 && binValue <= 60110399) || (binValue >= 60110500 && binValue <= 60110999)
                    || (binValue >= 60112000 && binValue <= 60114999) || (binValue >= 60117400 && binValue <= 60117499)
                    || (binValue >= 60117700 && binValue <= 60117999) || (binValue >= 60118600 && binValue <= 60119999)
                    || (binValue >= 64400000 && binValue <= 65059999) || (binValue >= 65061100 && binValue <= 65999999))
                {
                    issuerName = AllCardIssuers.DCI.ToString();
                }
                else if ((binValue >= 62212600 && binValue <= 62292599) || (binValue >= 62400000 && binValue <= 62699999)
                    || (binValue >= 62820000 && binValue <= 62889999))
                {
                    issuerName = AllCardIssuers.UP.ToString();
                }
                else if (binValue.Equals(2150201))
                {
                    issuerName = AllCardIssuers.DEBIT.ToString();
                }
                else
                {
                    // Eight digits that match no prefix or range give None, not the empty string.
                    issuerName = AllCardIssuers.None.ToString();
                }
                // The early returns and any exception skip this end trace, so only a completed
                // lookup logs its end.
                CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                // A parse failure lands here before issuerName is set, so the caller gets the
                // empty string.
                ErrorLogging.LogError(ex);
            }
            return issuerName;
        }
    }
}
