/*
 * Reads trace and logging switches from appSettings and collects a function-level trace in one
 * static StringBuilder. Every caller in the process appends to that builder, and nothing here
 * clears it. ConvertHexToAscii shows the expected pairing: a start trace on entry, an end trace
 * only on success, and any error logged and then rethrown.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Text;

namespace ElvibexCertification.Utility
{
    /// <summary>
    /// Trace helpers and settings shared by the Elvibex flows (retail, restaurant, ticket).
    /// </summary>
    public class GenericHandler
    {
        public static string LogFilePath { get => ConfigurationManager.AppSettings["LogDirectory"] ?? string.Empty; }
        /// <summary>
        /// Convert.ToBoolean turns a missing setting (null) into false and throws FormatException
        /// for any text other than true or false. The setting is read again on each check.
        /// </summary>
        public static bool IsTraceEnabled { get => Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]); }
        public static bool IsTransactionInfoLogEnabled { get => Convert.ToBoolean(ConfigurationManager.AppSettings["IsTransactionInfoLogEnabled"]); }

        public static StringBuilder TraceLog = new StringBuilder();

        /// <summary>
        /// Used to handle start of function trace logging
        /// </summary>
        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            if (!IsTraceEnabled)
            {
                return;
            }
            string log = "=> Start of function : " + functionName + Environment.NewLine;
            // The dashed rule is as long as the header line including its newline, so for "Foo" it
            // is 23 + 3 characters plus the length of Environment.NewLine.
            string horizontalLine = new String('-', log.Length) + Environment.NewLine;
            TraceLog.Append(log);
            TraceLog.Append(horizontalLine);
            TraceLog.Append(functionParams);
            TraceLog.Append(horizontalLine);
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
            TraceLog.Append("=> End of function : " + functionName + Environment.NewLine);
        }

        /// <summary>
        /// Converting hex data into ascii (two hex digits a character).
        /// </summary>
        public static string ConvertHexToAscii(string hexString)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            CreateFunctionStartTrace(functionName, "data :" + hexString + Environment.NewLine);
            StringBuilder sb = new StringBuilder();
            try
            {
                // Each pair of hex digits becomes one char, so "414243" gives "ABC". An odd length
                // makes Substring throw on the last pair, and null or non-hex input also throws.
                // All of these land in the catch without writing an end trace.
                for (int i = 0; i < hexString.Length; i += 2)
                {
                    string hs = hexString.Substring(i, 2);
                    sb.Append(Convert.ToChar(Convert.ToUInt32(hs, 16)));
                }
                CreateFunctionEndTrace(functionName);
                return sb.ToString();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                throw;
            }
        }
    }
}
