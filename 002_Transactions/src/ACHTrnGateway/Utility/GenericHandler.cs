using System;
using System.Configuration;
using System.Linq;
using System.Text;

namespace ACHTrnGateway.Utility
{
    public class GenericHandler
    {
        /// <summary>
        /// The DOCTYPE names an external DTD, so any parser that validates or resolves it may try
        /// to fetch that URL.
        /// </summary>
        private const string datawireHeaderXML = "<?xml version='1.0' encoding='UTF-8'?>" + "<!DOCTYPE Request PUBLIC '-//Datawire Communication Networks INC//DTD VXN XML Version 3.0//EN' 'http://www.datawire.net/xmldtd/srs.dtd'>";
        public const string ERROR = "ERROR";
        public const string INFO = "INFO";
        public const string DEBUG = "DEBUG";
        /// <summary>
        /// The folder from ResourcePath is joined with a backslash, so the setting should not end
        /// in one; a missing setting yields a path rooted at the current drive.
        /// </summary>
        private static string ResourceFilePath { get { return Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]) + "\\RestaurantResource.xml"; } }
        /// <summary>
        /// This Property will have the registration Mode values.
        /// </summary>
        public static bool IsRegistered { get; set; }
        /// <summary>
        /// This Property will return url of datawire registration.
        /// </summary>
        public static string DataWireRegistrationUrl { get { return Convert.ToString(ConfigurationManager.AppSettings["DataWireRegistrationUrl"]); } }
        /// <summary>
        /// this will store the terminal run on ban ssm live or uat environment
        /// </summary>
        public static bool IsActive { get; set; }
        /// <summary>
        /// This Property will return Log File Path.
        /// </summary>
        public static string LogFilePath { get { return Convert.ToString(ConfigurationManager.AppSettings["ACHTransLog"]); } }
        /// <summary>
        /// Get Datawire Xml Header
        /// </summary>
        public static string GetDataWireXmlHeader { get { return datawireHeaderXML; } }

        /// <summary>
        /// Trace Log Checker
        /// </summary>
        public static StringBuilder TraceLog = new StringBuilder();

        /// <summary>
        /// This function will check if step trace should be recorded in file.
        /// </summary>
        public static bool IsTraceEnabled { get; set; }
        /// <summary>
        /// This function will check if traninfolog should be recorded in file.
        /// </summary>
        public static bool IsTransactionInfoLogEnabled { get; set; }
        public static string formatedCastException = "Supplied parameters are not correct and not valideted against required terminal";
        public static bool IsAvsEnabled { get; set; }
        public static string InvalidAvsResponses { get; set; }
        /// <summary>
        /// Both flags stay false until this runs, so it must be called before anything that checks
        /// them.
        /// </summary>
        public static void GetConfigData()
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();

            // With no parameters to list, the block between the two dashed lines holds only a
            // blank line.
            functionParams.Append(Environment.NewLine);

            CreateFunctionStartTrace(functionName, functionParams.ToString());

            try
            {
                // A missing key gives false, but any value other than "true" or "false" throws a
                // FormatException, which the catch below logs and rethrows.
                IsTraceEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]);
                IsTransactionInfoLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTransactionInfoLogEnabled"]);

                CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                // The trace gathered so far is written out and cleared before the error is logged,
                // so the log shows the steps leading up to the failure.
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                // InnerException is often null, so LogError is also called with null here.
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }
        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            string Heading1 = "=> Start of function : " + functionName + Environment.NewLine;
            // The dashed rule is as long as the heading including the newline, so it runs one or
            // two characters past the visible text.
            string Heading2 = new string('-', Heading1.Length) + Environment.NewLine;

            GenericHandler.TraceLog.Append(Heading1);
            GenericHandler.TraceLog.Append(Heading2);
            GenericHandler.TraceLog.Append(functionParams);
            GenericHandler.TraceLog.Append(Heading2);
        }

        public static void CreateFunctionEndTrace(string functionName)
        {
            string Heading = "=> End of function : " + functionName + Environment.NewLine;
            GenericHandler.TraceLog.Append(Heading);
        }

    }
}
