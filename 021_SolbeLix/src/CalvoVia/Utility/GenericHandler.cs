/*
 * Provides shared helpers: logging switches, a static trace buffer, XML resource lookup, trace
 * markers and a JSON POST to the payment service. Both GetResourceValue overloads append a start
 * marker to the static TraceLog, then read an XML file of item elements that have key and value
 * attributes. The MessageLog overload reads the general Spanish file, while the string overload
 * picks between the TortaNor Spanish and English files. File paths and the service URL are read
 * from AppSettings on each access. All members are static, so every caller in the process shares
 * the flags and the one StringBuilder.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace CalvoVia.Utility
{
    public static class GenericHandler
    {
        /// <summary>
        /// Is to enable/disable logging of the trace logs.
        /// </summary>
        public static bool IsTraceEnabled { get; set; }

        /// <summary>
        /// To enable or disable the transaction info logging.
        /// </summary>
        public static bool IsTransactionInfoLogEnabled { get; set; }

        /// <summary>
        /// To enable or disable AVS.
        /// </summary>
        public static bool IsAvsEnabled { get; set; }

        /// <summary>
        /// Trace log string
        /// </summary>
        public static StringBuilder TraceLog = new StringBuilder();

        /// <summary>
        /// Read fresh from AppSettings on every access; CreateFileAppender joins this folder
        /// directly to the file name.
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                return Convert.ToString(ConfigurationManager.AppSettings["TortaNorErrorLog"]);
            }
        }

        /// <summary>
        /// Gets the resource value for the key.
        /// </summary>
        /// <param name="search">The search.</param>
        /// <returns></returns>
        public static string GetResourceValue(MessageLog search)
        {
            // Both flags are set true on every call; LogTrace reloads IsTraceEnabled from
            // configuration, so this value only lasts until the next trace.
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            var functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var functionParams = new StringBuilder();
            functionParams.Append("search :");
            functionParams.Append(search);
            functionParams.Append(Environment.NewLine);
            // This overload adds a start marker but no end marker, and TraceLog is cleared only in
            // its catch block.
            GenericHandler.CreateFunctionStartTrace(functionName, functionParams.ToString());

            try
            {
                // The file is loaded into an XmlDocument and its InnerXml is parsed again as an
                // XDocument. Keys are compared case-sensitively with the enum name, so
                // MessageLog.LabelError finds the item whose key is "LabelError". The first match
                // wins, and null is returned when none matches. An item with no key attribute
                // makes the cast yield null and the Equals call throw.
                XmlDocument doc = new XmlDocument();
                doc.Load(GenericHandler.ResourceFilePath);
                return XDocument.Parse(doc.InnerXml)
                    .Descendants("item")
                    .Where(c => ((string)c.Attribute("key")).Equals(search.ToString()))
                    .Select(c => c.Attribute("value").Value)
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                // On failure, the accumulated trace is written and then cleared before the error
                // is logged, and throw rethrows with the original stack.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());

                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// Creates the start of function trace.
        /// </summary>
        /// <param name="functionName">Name of the function.</param>
        /// <param name="functionParams">The function parameters.</param>
        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            // The delimiter is as long as the start line including its newline; for
            // GetResourceValue the text before the newline is 39 characters, giving 41 dashes with
            // a Windows newline.
            string functionStart = "=> Start of function : " + functionName + Environment.NewLine;
            var delimiter = new string('-', functionStart.Length) + Environment.NewLine;
            TraceLog.Append(functionStart);
            TraceLog.Append(delimiter);
            TraceLog.Append(functionParams);
            TraceLog.Append(delimiter);
        }
        /// <summary>
        /// The Spanish and English TortaNor files serve the string overload of GetResourceValue,
        /// while ResourceFilePath serves the MessageLog overload; all three join a backslash and a
        /// fixed file name to ResourcePath.
        /// </summary>
        private static string TortaNorResourceSpanish
        {
            get
            {
                return Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]) + @"\TortaNorResourceSpanish.xml";
            }
        }

        private static string TortaNorResourceEnglish
        {
            get
            {
                return Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]) + @"\TortaNorResourceEnglish.xml";
            }
        }
        private static string ResourceFilePath
        {
            get
            {
                return Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]) + @"\ResourceSpanish.xml";

            }
        }


        /// <summary>
        /// Only the string overload of GetResourceValue calls this, after a successful lookup.
        /// </summary>
        public static void CreateFunctionEndTrace(string functionName)
        {
            var functionEnd = "=> End of function : " + functionName + Environment.NewLine;
            TraceLog.Append(functionEnd);
        }

        /// <summary>
        /// Gets the resource value for the key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="language">The language.</param>
        /// <returns></returns>
        public static string GetResourceValue(string key, string language)
        {
            var functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var functionParams = new StringBuilder();
            functionParams.Append("key :");
            functionParams.Append(key);
            functionParams.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, functionParams.ToString());

            try
            {
                // A null key throws here, inside the try, so it is logged and rethrown.
                var keyText = key.Trim();
                XmlDocument doc = new XmlDocument();
                // Only "mx", in any letter case, selects the Spanish file; null, empty or any
                // other value, such as "es", falls back to English.
                if (!string.IsNullOrEmpty(language) && language.ToLower().Equals("mx"))
                {
                    doc.Load(GenericHandler.TortaNorResourceSpanish);
                }
                else
                {
                    doc.Load(GenericHandler.TortaNorResourceEnglish);
                }
                // Both sides are upper-cased, so matching ignores case; the first matching item
                // wins, and null is returned when no key matches.
                var resultValue = XDocument.Parse(doc.InnerXml)
                    .Descendants(SolbeLixStaticValue.itemTagXML)
                    .Where(c => ((string)c.Attribute(SolbeLixStaticValue.keyAttributeXML)).ToUpper().Equals(keyText.ToUpper()))
                    .Select(c => c.Attribute(SolbeLixStaticValue.valueAttributeXML).Value)
                    .FirstOrDefault();

                GenericHandler.CreateFunctionEndTrace(functionName);

                return resultValue;
            }
            catch (Exception ex)
            {
                // Unlike the MessageLog overload, this catch neither writes nor clears TraceLog.
                ErrorLogging.LogError(ex);
                throw;
            }
        }

        public static string SendHttpWebRequest(string requestUrl, string postData)
        {
            string responseData = string.Empty;
            // The URL is built before the try, so a missing TortaNorURL setting throws to the
            // caller instead of being logged. No separator is added: requestUrl "Sale" gives the
            // configured base followed by "Sale?format=json".
            var url = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorURL"].ToString() + requestUrl + "?format=json";
            try
            {
                // The protocol is set process-wide on every call, so all later requests in the
                // process use TLS 1.2 only.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.Method = "POST";
                webRequest.ContentType = "application/json";
                // ContentLength is the UTF-8 byte count, which matches what the StreamWriter below
                // writes because its default encoding is UTF-8 without a byte-order mark; changing
                // the writer's encoding would break this match.
                webRequest.ContentLength = Encoding.UTF8.GetByteCount(postData);
                using (StreamWriter requestWriter = new StreamWriter(webRequest.GetRequestStream()))
                {
                    requestWriter.Write(postData);
                }
                // GetResponse throws a WebException for error HTTP statuses; it is caught below,
                // so callers get an empty string both on failure and when the body is empty.
                using (StreamReader responseReader = new StreamReader(webRequest.GetResponse().GetResponseStream()))
                {
                    responseData = responseReader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
               ErrorLogging.LogError(ex);
            }

            return responseData;
        }
    }
}
