/*
 * Shared static helpers: generic XML serialization and deserialization, loading logging switches
 * from app settings, zero-padding numbers, regrouping separator-split strings, and reading
 * localized values from resource XML files. The traced helpers write a start header, their
 * parameters and an end line into the static TraceLog buffer through CreateFunctionStartTrace and
 * CreateFunctionEndTrace. On failure the serialization, deserialization, config and split helpers
 * flush that buffer through ErrorLogging.LogTrace, clear it, log the exception and rethrow; in
 * this file the buffer is cleared only on those paths. GetConfigData must run before
 * IsTraceEnabled and IsTransactionInfoLogEnabled hold configured values; until then both are
 * false.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace CashService.Utility
{
    public class GenericHandler
    {
        public static readonly string StrAppPath = Assembly.GetCallingAssembly().Location;
        /// <summary>
        /// One process-wide buffer appended to by every traced helper, with no locking, so
        /// concurrent callers interleave their entries.
        /// </summary>
        public static StringBuilder TraceLog = new StringBuilder();
        /// <summary>
        /// Read from the CashTransLog setting on every access; ErrorLogging prepends it to a file
        /// name without adding a separator.
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                string CashTransLog = Convert.ToString(ConfigurationManager.AppSettings["CashTransLog"]);
                return CashTransLog;
            }
        }

        public static bool IsTraceEnabled { get; set; }
        public static bool IsTransactionInfoLogEnabled { get; set; }

        public static bool IsAvsEnabled { get; set; }

        public static string InvalidAvsResponses { get; set; }

        /// <summary>
        /// Serializes with the runtime type of the argument rather than T, so a derived object
        /// keeps its own members; a null argument throws at GetType before the try block and so is
        /// not logged here.
        /// </summary>
        public static string SerializeToXml<T>(T dataToSerialize)
        {
            string functionName = "SerializeToXml";
            StringBuilder functionParams = new StringBuilder();

            functionParams.Append("Type : ");
            functionParams.Append(dataToSerialize);
            functionParams.Append(Environment.NewLine);

            CreateFunctionStartTrace(functionName, functionParams.ToString());

            XmlSerializer serializer = new XmlSerializer(dataToSerialize.GetType());
            StringWriter stringwriter = new StringWriter();

            try
            {
                // Disposing a StringWriter leaves its text readable, which is why ToString after
                // this block still returns the XML.
                using (stringwriter)
                {
                    serializer.Serialize(stringwriter, dataToSerialize);
                }

                CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }

            return stringwriter.ToString();
        }

        /// <summary>
        /// The first argument only supplies the target type through GetType, so it must be a
        /// non-null instance of the class to read into.
        /// </summary>
        public static T DeSerializeToType<T>(T TypeToDeSerialize, string xml)
        {
            string functionName = "DeSerializeToType";
            StringBuilder functionParams = new StringBuilder();

            functionParams.Append("Type : ");
            functionParams.Append(TypeToDeSerialize);
            functionParams.Append(Environment.NewLine);
            functionParams.Append("xml : ");
            functionParams.Append(xml);
            functionParams.Append(Environment.NewLine);

            CreateFunctionStartTrace(functionName, functionParams.ToString());

            object result = null;
            XmlSerializer serializer = new XmlSerializer(TypeToDeSerialize.GetType());
            try
            {
                // Null or empty xml skips deserialization and leaves result null; ChangeType then
                // returns null for a reference-type T but throws for a value-type T.
                if (!string.IsNullOrEmpty(xml))
                {
                    StringReader sr = new StringReader(xml);
                    using (sr) result = serializer.Deserialize(sr);
                }

                CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
            // A result whose type is exactly T is passed through unchanged; a result of any other
            // type must be convertible by ChangeType or an InvalidCastException is thrown outside
            // the try block.
            return (T)Convert.ChangeType(result, typeof(T));
        }

        /// <summary>
        /// Convert.ToBoolean turns a missing setting into false; any text other than true or false,
        /// in any letter case, throws FormatException, which is logged and rethrown.
        /// </summary>
        public static void GetConfigData()
        {
            try
            {
                IsTraceEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]);
                IsTransactionInfoLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTransactionInfoLogEnabled"]);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
        }

        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            // Uses 12-hour time with AM/PM and seven fractional digits; the dashed separator is as
            // long as this header, trailing newline included.
            string functionStart = "=> Start of function : " + functionName + " " + DateTime.Now.ToString("dd-MMM-yy hh.mm.ss.ffffffftt") + Environment.NewLine;
            string separator = new string('-', functionStart.Length) + Environment.NewLine;

            TraceLog.Append(functionStart);
            TraceLog.Append(separator);
            TraceLog.Append(functionParams);
            TraceLog.Append(separator);
        }

        public static void CreateFunctionEndTrace(string functionName)
        {
            string functionEnd = "=> End of function : " + functionName + " " + DateTime.Now.ToString("dd-MMM-yy hh.mm.ss.ffffffftt") + Environment.NewLine;

            TraceLog.Append(functionEnd);
        }

        /// <summary>
        /// The D format pads with leading zeros: 42 with 6 gives 000042. Longer numbers are not
        /// cut, so 1234567 with 6 stays 1234567, and -42 with 6 gives -000042.
        /// </summary>
        public static string CheckZeroPaddingForElements(long element, int numberOfDigit)
        {
            string functionName = "CheckZeroPaddingForElements";
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("element :");
            functionParams.Append(element);
            functionParams.Append(Environment.NewLine);
            functionParams.Append("numberOfDigit :");
            functionParams.Append(numberOfDigit);
            functionParams.Append(Environment.NewLine);

            CreateFunctionStartTrace(functionName, functionParams.ToString());

            string result = element.ToString("D" + numberOfDigit, CultureInfo.InvariantCulture);

            CreateFunctionEndTrace(functionName);

            return result;
        }

        /// <summary>
        /// Splits on the separator and regroups the pieces so that each entry starts at a piece
        /// matching regExpFormat and runs up to the next one. With '&amp;' and a pattern such as
        /// ^R\d{2}=, R01=a&amp;b&amp;R02=c gives R01=a&amp;b and R02=c.
        /// </summary>
        public static string[] SplitTagOnSeperator(string input, char seperator, string regExpFormat)
        {
            string functionName = "SplitTagOnSeperator";
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("Requested input string : ");
            functionParams.Append(input);
            functionParams.Append(Environment.NewLine);
            functionParams.Append("String Seperator : ");
            functionParams.Append(seperator);
            functionParams.Append(Environment.NewLine);

            CreateFunctionStartTrace(functionName, functionParams.ToString());

            try
            {
                string[] spiltArray;
                List<string> splitList = new List<string>();
                // Input without the separator yields an empty array rather than a one-element
                // array; null input throws and surfaces as the ApplicationException below.
                if (input.Contains(seperator))
                {
                    string[] array = input.Split(seperator);
                    string newValue = string.Empty;
                    foreach (string value in array)
                    {
                        if (Regex.IsMatch(value, regExpFormat))
                        {
                            // Pieces before the first matching piece are joined into their own
                            // first entry, and an empty group is not added at this point.
                            if (!string.IsNullOrEmpty(newValue))
                                splitList.Add(newValue);
                            newValue = value;
                        }
                        else
                            newValue += (string.IsNullOrEmpty(newValue)) ? value : seperator + value;
                    }
                    // The final group is added unconditionally, so it can be an empty string, as
                    // for input & when no piece matches.
                    splitList.Add(newValue);
                    newValue = string.Empty;
                }
                spiltArray = splitList.ToArray();
                CreateFunctionEndTrace(functionName);
                return spiltArray;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                // The original exception is logged, but callers receive an ApplicationException
                // with a fixed message instead.
                throw new ApplicationException("Error in string splitting.");
            }
        }

        /// <summary>
        /// Both resource paths append a backslash and a file name to the ResourcePath setting, so
        /// that setting needs no trailing separator.
        /// </summary>
        private static string ResourceFilePathSpanish
        {
            get
            {
                string ResourceLocation = Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]);
                ResourceLocation += @"\MobileResourceSpanish.xml";
                return ResourceLocation;
            }
        }
        private static string ResourceFilePathEnglish
        {
            get
            {
                string ResourceLocation = Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]);
                ResourceLocation += @"\MobileResourceEnglish.xml";
                return ResourceLocation;
            }
        }

        //this function is created to read the data from the xml
        public static string GetResourceValue(string key,string language)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("key :");
            functionParams.Append(key);
            functionParams.Append(Environment.NewLine);

            CreateFunctionStartTrace(functionName, functionParams.ToString());
            try
            {
                // The trimmed key is compared with each item's key attribute without regard to
                // case; the first match's value attribute is returned, or null when nothing
                // matches.
                string keyText = key.Trim();
                XmlDocument doc = new XmlDocument();
                //ENGLISH AS DEFAULT
                if (!string.IsNullOrEmpty(language) && language.ToLower().Equals("mx"))
                {
                    // Chosen only when language equals mx in any letter case.
                    doc.Load(ResourceFilePathSpanish);
                }
                else
                {
                    doc.Load(ResourceFilePathEnglish);
                }
                // The loaded document is reparsed from its InnerXml text so it can be queried with
                // LINQ to XML; an item without a key attribute makes the cast yield null and
                // ToUpper throw, which is logged and rethrown.
                XDocument xmlDocument = XDocument.Parse(doc.InnerXml);
                var keyValue = xmlDocument.Descendants(MobileApp.Utility.MobileAppStaticValue.itemTagXML)
                    .Where(c => ((string)c.Attribute(MobileApp.Utility.MobileAppStaticValue.keyAttributeXML)).ToUpper().Equals(keyText.ToUpper()))
                    .Select(c => c.Attribute(MobileApp.Utility.MobileAppStaticValue.valueAttributeXML).Value).FirstOrDefault();
               
                CreateFunctionEndTrace(functionName);
                
                return keyValue;
            }
            catch (Exception ex)
            {
                // Unlike the other failure paths, this one logs only the exception and leaves
                // TraceLog unflushed and uncleared.
                ErrorLogging.LogError(ex);
                throw;
            }
        }
    }
}
