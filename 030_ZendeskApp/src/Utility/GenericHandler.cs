using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ZendeskApp.Utility
{
    /// <summary>
    /// Static helper state and utilities shared by the whole process; every trace call appends to
    /// the one shared TraceLog.
    /// </summary>
    [SuppressMessage("Microsoft.Compiler", "CA1303:Do not pass literals as localized parameters", Justification = "Used to facilitate the development of the code")]

    [SuppressMessage("Microsoft.Compiler", "CA1303:Do not pass literals as localized parameters", Justification = "Used to facilitate the development of the code")]

    public class GenericHandler
    {
        #region Properties
        /// <summary>
        /// Gets path and file name of this assembly
        /// </summary>
        public static readonly string StrAppPath = Assembly.GetCallingAssembly().Location;
        /// <summary>
        /// The string builder StringBuilder is used to get the trace message.
        /// </summary>
        public static StringBuilder TraceLog = new StringBuilder();

        /// <summary>
        ///  Gets file path from app.config
        /// </summary>
        public static string LogFilePath
        {
            // Used as a plain prefix for log file names, so the configured directory must end with
            // a path separator.
            get { return Convert.ToString(ConfigurationManager.AppSettings["LogDirectoryForZendesk"]); }
        }
        /// <summary>
        ///  Gets a value indicating whether trace is enabled.
        /// </summary>
        public static bool IsTraceEnabled { get; set; }

        /// <summary>
        ///  Gets or sets a value indicating whether trace is enabled.
        /// </summary>
        public static bool IsTransactionInfoLogEnabled { get; set; }

        /// <summary>
        /// Gets or Sets IsAVSEnabled
        /// </summary>
        public static bool IsAvsEnabled { get; set; }

        /// <summary>
        /// Gets or Sets InvalidAVSResponses
        /// </summary>
        public static string InvalidAvsResponses { get; set; }

        #endregion

        #region XML Serialization & Deserialization

        /// <summary>
        /// Generic XML serialization function.
        /// </summary>
        /// <typeparam name="T">T is the generic type.</typeparam>
        /// <param name="dataToSerialize">DataToSerialize is used to serialize binary data.</param>
        /// <returns>returns serialized object as String.</returns>
        public static string SerializeToXml<T>(T dataToSerialize)
        {
            string strFunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder strValues = new StringBuilder();
            strValues.Append("Type : ");
            strValues.Append(dataToSerialize);
            strValues.Append(Environment.NewLine);
            CreateFunctionStartTrace(strFunctionName, strValues.ToString());

            // Built from the runtime type, so a derived instance is written with its own members.
            // A null argument throws here, before the try, so it is not logged.
            XmlSerializer serializer = new XmlSerializer(dataToSerialize.GetType());
            StringWriter stringWriter = new StringWriter();
            try
            {
                using (stringWriter)
                    serializer.Serialize(stringWriter, dataToSerialize);

                CreateFunctionEndTrace(strFunctionName);
            }
            catch (Exception exception)
            {
                // Write out the accumulated trace before the error so the log shows the calls
                // leading up to it, then rethrow unchanged.
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(exception);
                throw;
            }
            // StringWriter keeps its buffer after disposal, so reading the text here is valid.
            return stringWriter.ToString();
        }

        /// <summary>
        /// Generic de-serialization function.
        /// </summary>
        /// <typeparam name="T">The T denotes a generic object type which will returned upon successful de-serialization</typeparam>
        /// <param name="TypeToDeSerialize">Takes an object type string as collection of bytes and returns the object back in an object form.</param>
        /// <param name="xml">Xml indicates input result.</param>
        /// <returns>The de-serialized object instance</returns>
        public static T DeSerializeToType<T>(T TypeToDeSerialize, string xml)
        {
            string strFunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder strValues = new StringBuilder();

            strValues.Append("Type : ");
            strValues.Append(TypeToDeSerialize);
            strValues.Append(Environment.NewLine);
            strValues.Append("xml : ");
            strValues.Append(xml);
            strValues.Append(Environment.NewLine);
            CreateFunctionStartTrace(strFunctionName, strValues.ToString());

            object deSerializedObject = null;
            // TypeToDeSerialize only supplies the runtime type and must not be null; its contents
            // are ignored.
            XmlSerializer serializer = new XmlSerializer(TypeToDeSerialize.GetType());

            try
            {
                // Null or empty xml skips deserialization and leaves the result null.
                if (!string.IsNullOrEmpty(xml))
                {
                    StringReader stringReader = new StringReader(xml);
                    using (stringReader)
                        deSerializedObject = serializer.Deserialize(stringReader);
                }

                CreateFunctionEndTrace(strFunctionName);
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(exception);
                throw;
            }
            // Null converts to null for reference types but throws for non-nullable value types;
            // this line is outside the try, so such failures are not logged.
            return (T)Convert.ChangeType(deSerializedObject, typeof(T));
        }

        #endregion

        #region App Setting Value
        /// <summary>
        /// Gets the configuration data.
        /// </summary>       
        public static void GetConfigData()
        {
            try
            {
                // Convert.ToBoolean treats a missing setting as false, accepts true or false in
                // any case, and throws FormatException for any other text.
                IsTraceEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]);
                IsTransactionInfoLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTransactionInfoLogEnabled"]);           
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(exception);
                throw;
            }
        }
        #endregion

        #region Trace
        /// <summary>
        /// Appends the start of a function and its parameters to the trace log
        /// </summary>
        /// <param name="functionName">functionName(string type) Name of the function in which trace is called</param>
        /// <param name="functionParams">functionParams(string type) Controls parameters name of the function in which trace is called</param>
        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            // Example: functionName SerializeToXml gives a 37-character label plus the newline, so
            // on Windows the separator is 39 dashes.
            string startOfFunction = "=> Start of function : " + functionName + Environment.NewLine;
            string seperator = new string('-', startOfFunction.Length) + Environment.NewLine;
            TraceLog.Append(startOfFunction);
            TraceLog.Append(seperator);
            // functionParams should end with a newline so the closing separator starts on its own
            // line.
            TraceLog.Append(functionParams);
            TraceLog.Append(seperator);
        }

        public static void CreateFunctionEndTrace(string functionName)
        {
            string endOfFunction = "=> End of function : " + functionName + Environment.NewLine;
            TraceLog.Append(endOfFunction);
        }
        #endregion

        #region Zero Padding For Elements
        /// <summary>
        /// function to check the Zerpo Padding of a fuction
        /// </summary>
        /// <param name="element">element(long type) represents an element</param>
        /// <param name="numberOfDigit">numberOfDigit (int type) represents number of digits of an element</param>
        /// <returns>Returns zero padded string</returns>
        public static string CheckZeroPaddingForElements(long element, int numberOfDigit)
        {
            string strFunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder strValues = new StringBuilder();
            strValues.Append("element :");
            strValues.Append(element);
            strValues.Append(Environment.NewLine);
            strValues.Append("numberOfDigit :");
            strValues.Append(numberOfDigit);
            strValues.Append(Environment.NewLine);
            CreateFunctionStartTrace(strFunctionName, strValues.ToString());
            // D pads with leading zeros to at least numberOfDigit digits: 42 with 5 gives 00042,
            // -42 gives -00042, and 123456 with 3 stays 123456.
            string convertedElement = element.ToString("D" + numberOfDigit.ToString(), CultureInfo.InvariantCulture);
            CreateFunctionEndTrace(strFunctionName);
            return convertedElement;
        }
        #endregion

        

        #region Split Tag On Seperator
        /// <summary>
        /// Splits the given input string on seperator
        /// </summary>
        /// <param name="input">input(string type) represents an input string</param>
        /// <param name="seperator">seperator(Char type) represents seperator</param>
        /// <param name="regExpFormat">regExpFormat(string type)represents regExpFormat</param>
        /// <returns>Returns an array of string</returns>
        /// <exception + cref="ApplicationException"> if any exception occurs while splitting on the given sequence instance.</exception>
        
        public static string[] SplitTagOnSeperator(string input, char seperator, string regExpFormat)
        {
            // Splits on seperator, then rejoins the pieces so each group starts with a piece
            // matching regExpFormat; non-matching pieces stay attached, separator restored, to the
            // group before them.
            string strFunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder strValues = new StringBuilder();
            strValues.Append("Requested input string : ");
            strValues.Append(input);
            strValues.Append(Environment.NewLine);
            strValues.Append("String Seperator : ");
            strValues.Append(seperator);
            strValues.Append(Environment.NewLine);
            CreateFunctionStartTrace(strFunctionName, strValues.ToString());
            try
            {
                List<string> splitString = new List<string>();
                // Input without the separator yields an empty array, not the input itself.
                if (input.Contains(seperator))
                {
                    string strOutputString = string.Empty;
                    string[] strSplit = input.Split(seperator);
                    foreach (string s in strSplit)
                    {
                        // Example: R00=00&R01=a&b with pattern ^R0[01]= gives R00=00 and R01=a&b.
                        // Non-empty leading pieces that don't match form a group of their own.
                        if (Regex.IsMatch(s, regExpFormat))
                        {
                            if (!string.IsNullOrEmpty(strOutputString))
                                splitString.Add(strOutputString);
                            strOutputString = s;
                        }
                        else
                            strOutputString += string.IsNullOrEmpty(strOutputString) ? s : seperator + s;
                    }
                    // The final group is always added, even when it is empty.
                    splitString.Add(strOutputString);
                    strOutputString = string.Empty;
                }
                String[] splitArray = splitString.ToArray();
                CreateFunctionEndTrace(strFunctionName);
                return splitArray;
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(exception);
                // Every failure, including a null input or pattern, surfaces as this
                // ApplicationException without the original as inner exception; only the error log
                // keeps it.
                throw new ApplicationException("Error in string splitting.");
            }
        }
        #endregion Split Tag On Seperator

        #region Resource File Path
        /// <summary>
        /// Spanish language resource file.
        /// </summary>
        private static string ResourceFilePathSpanish
        {
            get
            {
                // A backslash is added here, so ResourcePath should not end with one.
                return Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]) + "\\ZendeskResourceSpanish.xml";
            }
        }

        /// <summary>
        /// English language resource file.
        /// </summary>
        private static string ResourceFilePathEnglish
        {
            get
            {

                return Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]) + "\\ZendeskResourceEnglish.xml";

            }

        }

        #endregion

        #region Resource Key
        /// <summary>
        /// Get resource for the given key.
        /// </summary>
        /// <param name="key">Key represents key details</param>
        /// <param name="language">Language represents language details</param>
        /// <returns>Returns a string value for the given key</returns>
        /// <exception + cref="Exception">if any exception occurs while reading the resource file .</exception>
        public static string GetResourceValue(string key, string language)
        {
            string strFunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder strValues = new StringBuilder();
            strValues.Append("key :");
            strValues.Append(key);
            strValues.Append(Environment.NewLine);
            CreateFunctionStartTrace(strFunctionName, strValues.ToString());
            try
            {
                // A null key throws here; the exception is logged and rethrown.
                string keyText = key.Trim();
                var doc = new XmlDocument();
                // Only mx, in any case, selects Spanish; null, empty or any other code falls back
                // to English.
                if (!string.IsNullOrEmpty(language) && language.ToLower().Equals("mx"))
                {
                    doc.Load(ResourceFilePathSpanish);
                }
                else
                {
                    doc.Load(ResourceFilePathEnglish);//Since Spanish is secondary and English is primary one assigned English as defualt language.
                }
                // Keys match after trimming and ignoring case; the first matching item wins and no
                // match returns null. An item lacking the key attribute throws here.
                string value = XDocument.Parse(doc.InnerXml).Descendants(ParadigmStaticValue.itemTagXML).Where(c => ((string)c.Attribute(ParadigmStaticValue.keyAttributeXML)).ToUpper().Equals(keyText.ToUpper())).Select(c => c.Attribute(ParadigmStaticValue.valueAttributeXML).Value).FirstOrDefault();
                CreateFunctionEndTrace(strFunctionName);
                return value;
            }
            catch (Exception exception)
            {
                // Unlike the other catch blocks, this one neither writes nor clears the trace.
                ErrorLogging.LogError(exception);
                throw;
            }
        }
        #endregion Resource Key
    }
}
