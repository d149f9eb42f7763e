using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;

namespace Utility
{
    /// <summary>
    /// This class holds Utility methods to be used across the project.
    /// </summary>
    public class GenericHandler1
    {
        /// <summary>
        /// Location of the calling assembly.
        /// </summary>
        public static readonly string StrAppPath = Assembly.GetCallingAssembly().Location;

        /// <summary>
        /// Read from configuration on every access, so a missing key yields null and the file name
        /// is used as a bare relative path.
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                return Convert.ToString(ConfigurationManager.AppSettings["LogDirectory"]);
            }
        }


        /// <summary>
        /// This field will uses to enable or disable Trace printing
        /// Default value assigned from app.config file and this value can
        /// be overwritten by calling function
        /// </summary>
        public static bool IsTraceEnabled { get; set; }

        /// <summary>
        /// This field will uses to enable or disable Information Level Logging 
        /// Default value assigned from app.config file and this value can
        /// be overwritten by calling function
        /// </summary>
        public static bool IsTransactionInfoLogEnabled { get; set; }

        /// <summary>
        /// This field will uses to enable or disable AVS Check
        /// </summary>
        public static bool IsAvsEnabled { get; set; }
        /// <summary>
        /// Holds a value that callers set; nothing in this class reads it.
        /// </summary>
        public static string InvalidAvsResponses { get; set; }

        /// <summary>
        /// This builder is shared by every caller and is never cleared on success, so it keeps
        /// growing until an error path logs it and clears it.
        /// </summary>
        public static StringBuilder TraceLog = new StringBuilder();

        /// <summary>
        /// This function will serialize class data in xml format
        /// </summary>
        /// <typeparam name="T">Any class object</typeparam>
        /// <param name="dataToSerialize">Class object to serialize</param>
        /// <returns>Serialized xml string</returns>
        public static string SerializeToXml<T>(T dataToSerialize)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            var strCurrentValues = new StringBuilder();
            strCurrentValues.Append("Type : ");
            strCurrentValues.Append(dataToSerialize);
            strCurrentValues.Append(Environment.NewLine);
            CreateFunctionStartTrace(strMethodName, strCurrentValues.ToString());
            // The runtime type is used rather than T, so passing a derived object serializes its
            // full shape. A null argument throws here, before the try block.
            var xmlSerializer = new XmlSerializer(dataToSerialize.GetType());
            var stringWriter = new StringWriter();
            try
            {
                using (stringWriter)
                {
                    xmlSerializer.Serialize(stringWriter, dataToSerialize);
                }
                CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
            // The writer is disposed by now, but ToString still returns the text it gathered.
            return stringWriter.ToString();
        }

        /// <summary>
        /// This function will deserialize xml to normal object
        /// </summary>
        /// <typeparam name="T">Any Class Object</typeparam>
        /// <param name="TypeToDeSerialize">Any Class Object</param>
        /// <param name="xml">Xml string to deserialize</param>
        /// <returns>Deserialized object</returns>
        public static T DeSerializeToType<T>(T TypeToDeSerialize, string xml)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            var strCurrentValues = new StringBuilder();
            strCurrentValues.Append("Type : ");
            strCurrentValues.Append(TypeToDeSerialize);
            strCurrentValues.Append(Environment.NewLine);
            strCurrentValues.Append("xml : ");
            strCurrentValues.Append(xml);
            strCurrentValues.Append(Environment.NewLine);
            CreateFunctionStartTrace(strMethodName, strCurrentValues.ToString());
            object newObj = null;
            // The argument serves only to supply its runtime type; its own values are ignored.
            var xmlSerializer = new XmlSerializer(TypeToDeSerialize.GetType());
            try
            {
                // Empty or null xml skips deserializing, so newObj stays null.
                if (!string.IsNullOrEmpty(xml))
                {
                    var stringReader = new StringReader(xml);
                    using (stringReader)
                    {
                        newObj = xmlSerializer.Deserialize(stringReader);
                    }
                }
                CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
            // For a null object, ChangeType returns null for reference types and throws for value
            // types.
            return (T)Convert.ChangeType(newObj, typeof(T));
        }

        /// <summary>
        /// This function will initiate variables from app.config file
        /// </summary>
        public static void GetConfigData()
        {
            try
            {
                // Missing keys give false; a value that is not a boolean throws, and the error is
                // logged and rethrown.
                IsTraceEnabled = System.Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["IsTraceEnabled"]);
                IsTransactionInfoLogEnabled = System.Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["IsTransactionInfoLogEnabled"]);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// This function will append function start trace in TraceLog
        /// </summary>
        /// <param name="functionName">Method name</param>
        /// <param name="functionParams">Method params and values</param>
        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            string functionStart = @"=> Start of function : " + functionName + Environment.NewLine;
            // The dash line matches the length of the start line, including the newline
            // characters.
            string resultsSeperator = new string('-', functionStart.Length) + Environment.NewLine;
            TraceLog.Append(functionStart);
            TraceLog.Append(resultsSeperator);
            TraceLog.Append(functionParams);
            TraceLog.Append(resultsSeperator);
        }

        /// <summary>
        /// This function will append function end trace in TraceLog
        /// </summary>
        /// <param name="functionName">Method name</param>
        public static void CreateFunctionEndTrace(string functionName)
        {
            string functionEnd = "=> End of function : " + functionName + Environment.NewLine;
            TraceLog.Append(functionEnd);
        }

        /// <summary>
        /// This function will add zero's in front of any integer
        /// </summary>
        /// <param name="element">Element to add zero's</param>
        /// <param name="numberOfDigit">Number of digit required in string output</param>
        /// <returns>Zeropadded string</returns>
        public static string CheckZeroPaddingForElements(long element, int numberOfDigit)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            var strCurrentValues = new StringBuilder();
            strCurrentValues.Append("element :");
            strCurrentValues.Append(element);
            strCurrentValues.Append(Environment.NewLine);
            strCurrentValues.Append("numberOfDigit :");
            strCurrentValues.Append(numberOfDigit);
            strCurrentValues.Append(Environment.NewLine);
            CreateFunctionStartTrace(strMethodName, strCurrentValues.ToString());
            // The "D" format pads only up to numberOfDigit and never cuts off digits. For example,
            // 42 with a width of 5 gives "00042", and 123456 with a width of 3 stays "123456".
            // Negative numbers keep their sign before the padding.
            string strZeroPadded = element.ToString("D" + numberOfDigit.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            CreateFunctionEndTrace(strMethodName);
            return strZeroPadded;
        }

        /// <summary>
        /// custom split method according to requirement
        /// </summary>
        /// <param name="input">string to split</param>
        /// <param name="seperator">sepertor to split string</param>
        /// <param name="regExpFormat">regular expression format like &lt;XXX&gt;</param>
        /// <returns>splitted array</returns>
        public static string[] SplitTagOnSeperator(string input, char seperator, string regExpFormat)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            var strCurrentValues = new StringBuilder();
            strCurrentValues.Append("Requested input string : ");
            strCurrentValues.Append(input);
            strCurrentValues.Append(Environment.NewLine);
            strCurrentValues.Append("String Seperator : ");
            strCurrentValues.Append(seperator);
            strCurrentValues.Append(Environment.NewLine);
            CreateFunctionStartTrace(strMethodName, strCurrentValues.ToString());
            try
            {
                List<string> result = new List<string>();
                // When the separator is absent, the result is an empty array rather than the whole
                // input. A null input throws, and the error is rethrown as ApplicationException.
                if (input.Contains(seperator))
                {
                    string[] arrStr = input.Split(seperator);
                    string currStr = string.Empty;
                    foreach (string item in arrStr)
                    {
                        // A matching piece starts a new group. Pieces that do not match are added
                        // to the current group, with the separator put back between them.
                        if (Regex.IsMatch(item, regExpFormat))
                        {
                            if (!string.IsNullOrEmpty(currStr))
                            {
                                result.Add(currStr);
                            }

                            currStr = item;
                        }
                        else
                        {
                            // Pieces that come before the first match form their own group. An
                            // empty piece is joined without its separator when the current group
                            // is empty.
                            currStr += (string.IsNullOrEmpty(currStr)) ? item : seperator.ToString() + item;
                        }
                    }

                    // The last group is always added, even when it is empty, for example when the
                    // input ends in a lone separator.
                    result.Add(currStr);
                    currStr = string.Empty;
                }

                var resultArray = result.ToArray();
                CreateFunctionEndTrace(strMethodName);
                return resultArray;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw new ApplicationException("Error in string splitting.");
            }
        }
    }
}
