using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace BatchCloseOut.Utility
{
    /// <summary>
    /// This class is define generic methods which will be used by many code layers.
    /// </summary>
    public class GenericHandler
    {
        #region readOnly string

		/// <summary>
		/// GetCallingAssembly is evaluated once, by the static initializer, so the value depends on
		/// which assembly first touches this class.
		/// </summary>
		public static readonly string StrAppPath = System.Reflection.Assembly.GetCallingAssembly().Location;

		#endregion
		#region Fields
		/// <summary>
		/// Shared static buffer that is never flushed here; it keeps growing across calls until
		/// something clears it.
		/// </summary>
		public static StringBuilder TraceLog = new StringBuilder();
        #endregion

        #region properties
        /// <summary>
        /// Read App.Config key for log file path
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                // A missing key gives null, and string concatenation then treats it as empty.
                string strPath = Convert.ToString(ConfigurationManager.AppSettings["CashTransLog"]);
                return strPath;
            }
        }

        /// <summary>
        /// Read App.Config key for check Trace is Enable or not 
        /// </summary>
        public static bool IsTraceEnabled { get; set; }

        /// <summary>
        /// Read App.Config key for check Transaction Info file is Enable or not 
        /// </summary>
        public static bool IsTransactionInfoLogEnabled { get; set; }

        /// <summary>
        /// Check Is Avs Flag is Enable or not 
        /// </summary>
        public static bool IsAvsEnabled { get; set; }

        /// <summary>
        /// Invalid Avs Response Values from config file 
        /// </summary>
        public static string InvalidAvsResponses { get; set; }
        #endregion

        static string ResourceFilePathSpanish
        {
            get
            {
                string resourcePath = Convert.ToString(global::System.Configuration.ConfigurationManager.AppSettings["ResourcePath"]);
                // A missing ResourcePath setting gives a path relative to the current directory.
                resourcePath += "\\MobileResourceSpanish.xml";
                return resourcePath;
            }
        }

        static string ResourceFilePathEnglish
        {
            get
            {
                string resourcePath = Convert.ToString(global::System.Configuration.ConfigurationManager.AppSettings["ResourcePath"]);
                resourcePath += "\\MobileResourceEnglish.xml";
                return resourcePath;
            }
        }

        #region PUBLIC METHODS
        /// <summary>
        /// Serializes an object into xml and return that xml as string
        /// </summary>
        /// <typeparam name="T">Type of the object to serialize</typeparam>
        /// <param name="dataToSerialize">object which contains the data which needs to be serialized into xml</param>
        /// <returns>xml as a string</returns>
        public static string SerializeToXml<T>(T dataToSerialize)
        {
            System.Text.StringBuilder _sbParams = new System.Text.StringBuilder();
            const string _functionName = "SerializeToXml";
            _sbParams.Append("Type : ");
            _sbParams.Append(dataToSerialize);
            _sbParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(_functionName, _sbParams.ToString());
            XmlSerializer serializer = new XmlSerializer(dataToSerialize.GetType());
            // Declared outside the using block so ToString still works after disposal; a
            // serialization error is logged and the partial text is returned.
            StringWriter textWriter = new StringWriter();
            try
            {
                using (textWriter)
                {
                    serializer.Serialize(textWriter, dataToSerialize);
                }
                CreateFunctionEndTrace(_functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return textWriter.ToString();
        }

        /// <summary>
        /// Converts the xml into passed object
        /// </summary>
        /// <typeparam name="T">Type of the object in which the xml needs to be de serialized</typeparam>
        /// <param name="TypeToDeSerialize">object in which to de serialize the xml</param>
        /// <param name="xml">xml which needs to be de serialized</param>
        /// <returns>de serialized object</returns>
        public static T DeSerializeToType<T>(T TypeToDeSerialize, string xml)
        {
            var _sbParams = new StringBuilder();
            const string _functionName = "DeSerializeToType";
            _sbParams.Append("Type : ");
            _sbParams.Append(TypeToDeSerialize);
            _sbParams.Append(Environment.NewLine);
            _sbParams.Append("xml : ");
            _sbParams.Append(xml);
            _sbParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(_functionName, _sbParams.ToString());
            Object dataToDeSerialize = null;
            XmlSerializer serializer = new XmlSerializer(TypeToDeSerialize.GetType());
            try
            {
                // Empty or null xml leaves the result null. The ChangeType cast of null throws for
                // value types and gives null for reference types; it also returns null when
                // deserialization fails.
                if (!string.IsNullOrEmpty(xml))
                {
                    StringReader textReader = new StringReader(xml);
                    using (textReader)
                    {
                        dataToDeSerialize = serializer.Deserialize(textReader);
                    }
                }
                CreateFunctionEndTrace(_functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // ChangeType requires IConvertible unless the object already is of type T.
            return (T)Convert.ChangeType(dataToDeSerialize, typeof(T));
        }

        /// <summary>
        /// Reads app.config file for Trace file enable or not trace file and log file path.
        /// </summary>
        public static void GetConfigData()
        {
            // Missing keys give false, and any non-boolean text throws and is logged, leaving the
            // earlier values unchanged.
            try
            {
                IsTraceEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]);
                IsTransactionInfoLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTransactionInfoLogEnabled"]);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
        }

        /// <summary>
        /// Write a mark that function start
        /// </summary>
        /// <param name="functionName">Name of the function</param>
        /// <param name="functionParams">Request params the function is requested with</param>
        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            // "hh" with "tt" is a 12-hour clock, for example "05-Jun-24 03.04.05.1234567PM".
            string text = "=> Start of function : " + functionName + " " + DateTime.Now.ToString("dd-MMM-yy hh.mm.ss.ffffffftt") + Environment.NewLine;
            // Dash underline as long as the header text, including the newline characters.
            string underLine = new string('-', text.Length) + Environment.NewLine;
            TraceLog.Append(text);
            TraceLog.Append(underLine);
            TraceLog.Append(functionParams);
            TraceLog.Append(underLine);
        }

        /// <summary>
        /// Write a mark that function end
        /// </summary>
        /// <param name="functionName">Name of the function</param>
        public static void CreateFunctionEndTrace(string functionName)
        {
            string text = "=> End of function : " + functionName + " " + DateTime.Now.ToString("dd-MMM-yy hh.mm.ss.ffffffftt") + Environment.NewLine;
            TraceLog.Append(text);
        }

        /// <summary>
        /// This method is used to give zero padding for element
        /// </summary>
        /// <param name="element">element whose zero padding needs to be done</param>
        /// <param name="numberOfDigit">number of digit which the element contains</param>
        /// <returns>element on which zero padding has been done</returns>
        public static string CheckZeroPaddingForElements(long element, int numberOfDigit)
        {
            var _sbParams = new StringBuilder();
            const string _functionName = "CheckZeroPaddingForElements";
            _sbParams.Append("element :");
            _sbParams.Append(element);
            _sbParams.Append(Environment.NewLine);
            _sbParams.Append("numberOfDigit :");
            _sbParams.Append(numberOfDigit);
            _sbParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(_functionName, _sbParams.ToString());
            // Example: element 42 with numberOfDigit 5 gives "00042". Padding never truncates, and
            // a negative value keeps its minus sign in front of the zeros.
            string retElement = element.ToString("D" + numberOfDigit.ToString(), CultureInfo.InvariantCulture);
            CreateFunctionEndTrace(_functionName);
            return retElement;
        }

        /// <summary>
        /// This method is used to split the tag on the basis of seperator
        /// </summary>
        /// <param name="input">string which needs to be splitted</param>
        /// <param name="seperator">character which is to be used for splitting</param>
        /// <returns>returns the string array</returns>
        public static string[] SplitTagOnSeperator(string input, char seperator, string regExpFormat)
        {
            var _sbParams = new StringBuilder();
            const string _functionName = "SplitTagOnSeperator";
            _sbParams.Append("Requested input string : ");
            _sbParams.Append(input);
            _sbParams.Append(Environment.NewLine);
            _sbParams.Append("String Seperator : ");
            _sbParams.Append(seperator);
            _sbParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(_functionName, _sbParams.ToString());
            try
            {
                string[] data;
                List<string> lstData = new List<string>();
                // Throws on null input, and the exception is rethrown below as
                // ApplicationException.
                if (input.Contains<char>(seperator))
                {
                    var splittedInput = input.Split(seperator);
                    string finalInput = string.Empty;

                    foreach (string inputValue in splittedInput)
                    {
                        if (Regex.IsMatch(inputValue, regExpFormat))
                        {
                            if (!string.IsNullOrEmpty(finalInput))
                                lstData.Add(finalInput);

                            finalInput = inputValue;
                        }
                        else
                            finalInput += string.IsNullOrEmpty(finalInput) ? inputValue : seperator + inputValue;
                    }
                    lstData.Add(finalInput);
                    finalInput = string.Empty;
                }
                data = lstData.ToArray();
                CreateFunctionEndTrace(_functionName);
                return data;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // Clears the whole shared trace buffer, not only this call's entries.
                TraceLog.Clear();
                throw new ApplicationException("Error in string splitting.");
            }
        }
        #endregion
    }
}
