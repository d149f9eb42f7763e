/*
 * Looks up text values by key in an XML resource file named by application settings, keeps a
 * shared trace of function starts and ends, holds global logging and AVS switches, and hashes
 * passwords. Both lookups append to the static TraceLog and reload and parse the resource file on
 * every call. On failure, they flush the trace to the trace log, clear it, log the exception and
 * rethrow. On success, the trace text stays in TraceLog until some later failure writes and clears
 * it.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Configuration;
using System.Reflection;
using WCFRetailApi.TransactionEntities.Request_Response;
using System.Web.Script.Serialization;
using System.Security.Cryptography;

namespace WCFRetailApi.Utility
{
    internal class GenericHandler
    {
        /// <summary>
        /// Read from AppSettings on each access; when ResourcePath is missing, the null
        /// concatenates as empty and the path becomes just a backslash and the file name.
        /// </summary>
        private static String ResourceFilePath => Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]) + "\\RetailResource.xml";
        /// <summary>
        /// This function returns the resource value based on the key
        /// </summary>
        /// <param name="search">key value</param>
        /// <returns>key value</returns>
        public static String GetResourceValue(DatawireReturnMessage search)
        {
            var functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParamsBuilder = new StringBuilder();
            functionParamsBuilder.Append("search :");
            functionParamsBuilder.Append(search);
            functionParamsBuilder.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParamsBuilder.ToString());
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // The file is loaded into an XmlDocument and then reparsed as an XDocument from
                // its InnerXml, so each lookup parses the document twice.
                xmlDocument.Load(ResourceFilePath);
                // Compares key attributes with the enum member name exactly, case included, and
                // returns the first match's value, or null when no item has that key. An item with
                // no key attribute makes the comparison throw, which ends in the catch below.
                var resourceValue = XDocument.Parse(xmlDocument.InnerXml).Descendants("item")
                    .Where(c => ((string)c.Attribute("key")).Equals(search.ToString()))
                    .Select(c => (c.Attribute("value")).Value).FirstOrDefault();

                CreateFunctionEndTrace(functionName);
                return resourceValue;
            }
            catch (Exception ex)
            {
                // LogTrace writes only if tracing is on, but the buffer is cleared either way, so
                // the trace gathered before a failure is discarded when tracing is off.
                APIErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                APIErrorLogging.LogError(ex);
                throw;
            }
        }
        public static String GetResourceValue(String key)
        {
            var functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParamsBuilder = new StringBuilder();
            functionParamsBuilder.Append("key :");
            functionParamsBuilder.Append(key);
            functionParamsBuilder.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParamsBuilder.ToString());
            try
            {
                // Trimmed and upper-cased on both sides before comparison, so a key of " timestamp
                // " matches an item keyed TimeStamp. A null key throws here and is logged through
                // the catch.
                String keyText = key.Trim();
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(ResourceFilePath);
                var resourceValue = XDocument.Parse(xmlDocument.InnerXml).Descendants(ParadigmStaticValue.itemTagXML)
                    .Where(c => (((string)c.Attribute(ParadigmStaticValue.keyAttributeXML)).ToUpper()).Equals(keyText.ToUpper()))
                    .Select(c => (c.Attribute(ParadigmStaticValue.valueAttributeXML)).Value).FirstOrDefault();

                CreateFunctionEndTrace(functionName);
                return resourceValue;
            }
            catch (Exception ex)
            {
                APIErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                APIErrorLogging.LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// Tests whether trace mode for Logging is ON or OFF. 
        /// </summary>
        public static bool IsTraceEnabled { get; set; }

        /// <summary>
        /// Tests whether trace mode for Transaction Info Log is ON or OFF. 
        /// </summary>
        public static bool IsTransactionInfoLogEnabled { get; set; }

        /// <summary>
        /// Flag for Avs Enabled. 
        /// </summary>
        public static bool IsAvsEnabled { get; set; }

        /// <summary>
        /// Invalid Avs Message to decline
        /// </summary>
        public static string InvalidAvsResponses { get; set; }

        /// <summary>
        /// Trace of function starts and ends
        /// </summary>
        public static StringBuilder TraceLog = new StringBuilder();

        /// <summary>
        /// Creates the FunctionStartPoint.
        /// </summary>
        /// <param name="functionName"> FunctionName to be used for Logging</param>
        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            // Example: for GetResourceValue the start message is 23 + 16 = 39 characters plus the
            // newline, and the ruler gets one dash per character of that, newline included (41
            // with a two-character newline), then its own newline.
            string functionStartMessage = "=> Start of function : " + functionName + Environment.NewLine;
            string horizontalRuler = new string('-', functionStartMessage.Length) + Environment.NewLine;
            TraceLog.Append(functionStartMessage);
            TraceLog.Append(horizontalRuler);
            TraceLog.Append(functionParams);
            TraceLog.Append(horizontalRuler);
        }

        /// <summary>
        /// Creates the FunctionEndPoint.
        /// </summary>
        /// <param name="functionName"> FunctionName to be used for Logging</param>
        public static void CreateFunctionEndTrace(string functionName)
        {
            // Appends only the end marker; no ruler or parameter block follows it.
            string functionStartMessage = "=> End of function : " + functionName + Environment.NewLine;
            TraceLog.Append(functionStartMessage);
        }

        /// <summary>
        /// Gets the path of the log files.
        /// </summary>
        public static string LogFilePath
        {
            // Read from AppSettings on every access, so a changed setting takes effect on the next
            // log write.
            get => Convert.ToString(ConfigurationManager.AppSettings["RetailTransLog"]);
        }

        public static String GetEncryptedPassword(String password)
        {
            // Produces the MD5 digest of the password's UTF-8 bytes as 32 uppercase hexadecimal
            // characters, two per byte; for example, a byte of 10 becomes 0A. A null password
            // throws from GetBytes.
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] hashdata;
            UTF8Encoding encoder = new UTF8Encoding();
            hashdata = md5.ComputeHash(encoder.GetBytes(password));

            StringBuilder stringBuilderHash = new StringBuilder();
            for (int i = 0; i < hashdata.Length; i++)
            {
                stringBuilderHash.Append(hashdata[i].ToString("X2"));
            }

            md5.Dispose();
            return stringBuilderHash.ToString();
        }
    }


}
