/*
 * Groups static helpers for the service: flags read from configuration, XML serialization, hex
 * conversion, zero padding, an MD5 digest and lookups in XML resource files. Most helpers append
 * start and end markers plus their arguments to the shared TraceLog builder. That builder is
 * written out only through ErrorLogging.LogTrace and cleared only in certain catch blocks.
 * GetConfigData must run first for IsTraceEnabled and IsTransactionInfoLogEnabled to reflect the
 * app settings.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using TwilioMessageServices.Model;
using TwilioMessageServices.Utility;
using System.Xml.Linq;
using System.Xml;
using System.Reflection;
using System.Globalization;
using System.Security.Cryptography;


namespace TwilioMessageServices.Utility
{
    /// <summary>
    /// Retail Generic Handler
    /// </summary>
    public class GenericHandler
    {
        /// <summary>
        /// Trace log collected across function calls
        /// </summary> 
        public static StringBuilder TraceLog = new StringBuilder();

        /// <summary>
        /// XML Header string for the datawire xml
        /// </summary>
        private const string datawireHeaderXML = "<?xml version='1.0' encoding='UTF-8'?>" +
        "<!DOCTYPE Request " +
        "PUBLIC '-//Datawire Communication Networks INC//DTD VXN XML Version 3.0//EN' " +
        "'http://www.datawire.net/xmldtd/srs.dtd'>";



        /// <summary>
        /// Resource File path
        /// </summary>
        private static string ResourceFilePath
        {
            get
            {
                // Read from app settings on every access; a missing ResourcePath leaves just
                // "\RetailResource.xml", because concatenating a null string adds nothing.
                return (Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["ResourcePath"]) + "\\RetailResource.xml");
            }
        }

        /// <summary>
        /// Is Registration enabled or not
        /// </summary>
        public static bool IsRegistered
        {
            get;
            set;
        }

        /// <summary>
        /// Is Service enabled or not
        /// </summary>
        public static bool IsActive
        {
            get;
            set;
        }

        #region Logging properties

        /// <summary>
        /// Read on each access; ErrorLogging appends the file name directly, so the directory
        /// setting needs its trailing separator.
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                return Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["MessageServiceLogDirectory"]);
            }
        }

        /// <summary>
        /// Stays false, so LogTrace writes nothing, until GetConfigData assigns it from app
        /// settings.
        /// </summary>
        public static bool IsTraceEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Assigned by GetConfigData, but ErrorLogging.LogInfo sets it to true before checking it.
        /// </summary>
        public static bool IsTransactionInfoLogEnabled
        {
            get;
            set;
        }

        #endregion

        #region AVS Properties

        public static bool IsAvsEnabled
        {
            get;
            set;
        }

        public static string InvalidAvsResponses
        {
            get;
            set;
        }

        #endregion


        /// <summary>
        /// Serialize given entity to xml 
        /// </summary>
        /// <typeparam name="T">Entity to be serialized to xml</typeparam>
        /// <param name="dataToSerialize">Object of type T</param>
        /// <returns>xml as string</returns>
        public static string SerializeToXml<T>(T dataToSerialize)
        {
            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("Type : ");
            // Appending the object uses its ToString, which for a type that does not override it
            // gives the type's full name.
            functionParams.Append(dataToSerialize);
            functionParams.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(funcName, functionParams.ToString());
            // The runtime type, not T, drives serialization. A null argument throws here, outside
            // the try, and is not logged.
            XmlSerializer format = new XmlSerializer(dataToSerialize.GetType());
            StringWriter sw = new StringWriter();
            try
            {
                // Disposing the StringWriter keeps its text: ToString below still returns what was
                // written, starting with an encoding="utf-16" declaration.
                using (sw)
                {
                    format.Serialize(sw, dataToSerialize);
                }
                GenericHandler.CreateFunctionEndTrace(funcName);
            }
            catch (Exception ex)
            {
                // After a logged failure, the method still returns whatever partial text reached
                // the writer.
                ErrorLogging.LogError(ex);
            }
            return sw.ToString();
        }

        /// <summary>
        /// Deserialize xml to entity
        /// </summary>
        /// <typeparam name="T">Entity to be serialized to xml</typeparam>
        /// <param name="TypeToDeSerialize">Object of type T</param>
        /// <param name="xml">xml as string</param>
        /// <returns>Object of type T</returns>
        public static T DeSerializeToType<T>(T TypeToDeSerialize, string xml)
        {
            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("Type : ");
            functionParams.Append(TypeToDeSerialize);
            functionParams.Append(Environment.NewLine);
            functionParams.Append("xml : ");
            functionParams.Append(xml);
            functionParams.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(funcName, functionParams.ToString());
            object type = null;
            // The argument only supplies a runtime type for the serializer; its field values are
            // ignored.
            XmlSerializer format = new XmlSerializer(TypeToDeSerialize.GetType());
            try
            {
                // Null or empty xml skips deserialization and leaves type null, and so does a
                // logged exception.
                if (!string.IsNullOrEmpty(xml))
                {
                    StringReader sr = new StringReader(xml);
                    using (sr)
                    {
                        type = format.Deserialize(sr);
                    }
                }
                GenericHandler.CreateFunctionEndTrace(funcName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // Convert.ChangeType turns a null result into null for reference types but throws
            // InvalidCastException when T is a value type.
            return (T)Convert.ChangeType(type, typeof(T));
        }



        /// <summary>
        /// Must run before trace output appears: it fills IsTraceEnabled and
        /// IsTransactionInfoLogEnabled from app settings.
        /// </summary>
        public static void GetConfigData()
        {
            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(funcName, functionParams.ToString());
            try
            {
                // Convert.ToBoolean maps a missing setting to false and accepts true or false in
                // any letter case. Other text, such as "yes", throws FormatException.
                IsTraceEnabled = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["IsTraceEnabled"]);
                IsTransactionInfoLogEnabled = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["IsTransactionInfoLogEnabled"]);
                GenericHandler.CreateFunctionEndTrace(funcName);
            }
            catch (Exception ex)
            {
                // The collected trace is written first, only if tracing is already on, and then
                // cleared so the next run starts empty. The error is then logged and rethrown to
                // the caller.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// This method is used to create Trace Log for starting function
        /// </summary>
        /// <param name="functionName">Function Name</param>
        /// <param name="functionParams">Function params</param>
        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            string functionNameLog = "=> Start of function : " + functionName + Environment.NewLine;
            // The dash line matches the header's length including its line break. For
            // ConvertToHex, the header has 23 + 12 characters plus NewLine, giving 37 dashes where
            // NewLine is \r\n.
            string traceLine = new string('-', functionNameLog.Length) + Environment.NewLine;

            GenericHandler.TraceLog.Append(functionNameLog);
            GenericHandler.TraceLog.Append(traceLine);
            GenericHandler.TraceLog.Append(functionParams);
            GenericHandler.TraceLog.Append(traceLine);
        }

        /// <summary>
        /// This method is used to create Trace Log for ending function
        /// </summary>
        /// <param name="functionName">Function Name</param>
        public static void CreateFunctionEndTrace(string functionName)
        {
            string functionNameLog = "=> End of function : " + functionName + Environment.NewLine;
            GenericHandler.TraceLog.Append(functionNameLog);
        }

        /// <summary>
        /// CheckZeroPaddingForDateTimeElements
        /// </summary>
        /// <param name="element">element</param>
        /// <param name="numberOfDigit">numberOfDigit</param>
        public static string CheckZeroPaddingForElements(long element, int numberOfDigit)
        {
            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("element :");
            functionParams.Append(element);
            functionParams.Append(Environment.NewLine);
            functionParams.Append("numberOfDigit :");
            functionParams.Append(numberOfDigit);
            functionParams.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(funcName, functionParams.ToString());
            // The D format pads with leading zeros up to numberOfDigit and never truncates: 7 with
            // 2 gives "07", 123 with 2 gives "123", and -5 with 3 gives "-005".
            string output = element.ToString("D" + numberOfDigit, CultureInfo.InvariantCulture);
            GenericHandler.CreateFunctionEndTrace(funcName);
            return output;
        }


        /// <summary>
        /// Converts string to hexadecimal representation 
        /// </summary>
        /// <param name="data">string which is to be converted to hexadecimal</param>
        /// <returns>hexadecimal representation as string</returns>
        public static string ConvertToHex(string data)
        {
            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("data :");
            functionParams.Append(data);
            functionParams.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(funcName, functionParams.ToString());
            StringBuilder asciiString = new StringBuilder();
            // A null data throws here, before the try, so it is not logged.
            char[] asciiCharaters = data.ToCharArray();
            try
            {
                foreach (char asciiChar in asciiCharaters)
                {
                    int intAsciiChar = Convert.ToInt32(asciiChar);
                    // {0:X} adds no zero padding, so each character gives as many hex digits as
                    // its code needs. "Hi" gives "4869", but a line feed (10) gives the single
                    // digit "A". Output round-trips through ConvertHexToAscii only when every code
                    // lies between 0x10 and 0xFF.
                    string hexChar = string.Format("{0:X}", intAsciiChar);
                    asciiString.Append(Convert.ToString(hexChar));
                }
                GenericHandler.CreateFunctionEndTrace(funcName);
                return asciiString.ToString();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// Converts hexadecimal representation to ascii
        /// </summary>
        /// <param name="hexString">hexadecimal that needs to be converted</param>
        /// <returns>ascii as string</returns>
        public static string ConvertHexToAscii(string hexString)
        {
            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("data :");
            functionParams.Append(hexString);
            functionParams.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(funcName, functionParams.ToString());
            StringBuilder ascii = new StringBuilder();
            try
            {
                // Reads two hex digits per character, so "4869" becomes "Hi". An odd length makes
                // the last Substring throw ArgumentOutOfRangeException, and a non-hex pair throws
                // FormatException; both are logged and rethrown.
                for (int i = 0; i < hexString.Length; i += 2)
                {
                    string hs = hexString.Substring(i, 2);
                    ascii.Append(Convert.ToChar(Convert.ToUInt32(hs, 16)));
                }
                return ascii.ToString();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// Extracts value from resource file for given key
        /// </summary>
        /// <param name="search">Key whose value is to be retrieved</param>
        /// <returns>string</returns>
        public static string GetResourceValue(MessageLog search)
        {
            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("search :");
            functionParams.Append(search);
            functionParams.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(funcName, functionParams.ToString());
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // The resource file is loaded from disk on every call, including each log call
                // that builds a layout.
                xmlDocument.Load(GenericHandler.ResourceFilePath);
                // Compares exactly and case-sensitively against the enum member's name, and
                // returns null when no item matches. An item without a key attribute ahead of the
                // match makes the comparison throw.
                var requiredValue = XDocument.Parse(xmlDocument.InnerXml).Descendants("item")
                            .Where(c => ((string)c.Attribute("key")).Equals(search.ToString())).Select(c => c.Attribute("value").Value).FirstOrDefault();
                GenericHandler.CreateFunctionEndTrace(funcName);
                return requiredValue;
            }
            catch (Exception ex)
            {
                // The log layouts come from this file: logging here would call back into it without end.
                GenericHandler.TraceLog.Clear();
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }


        /// <summary>
        /// Returns the MD5 digest of password's UTF-8 bytes as 32 uppercase hex characters. X2
        /// keeps the leading zero, so byte 0x0A becomes "0A". A null password throws from GetBytes.
        /// </summary>
        public static string GetEncryptedPassword(string password)
        {
            MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
            byte[] bs;
            UTF8Encoding encoding = new UTF8Encoding();
            bs = x.ComputeHash(encoding.GetBytes(password));
            StringBuilder s = new StringBuilder();
            for (int i = 0; i < bs.Length; i++)
            {
                s.Append(bs[i].ToString("X2"));
            }
            x.Dispose();
            return s.ToString();
        }

        #region <Retrieve Resource Value>

        #region <Properties>
        /// <summary>
        /// ResourceFilePathSpanish
        /// </summary>
        private static string ResourceFilePathSpanish
        {
            get
            {
                // Uses the same folder setting as ResourceFilePath, with a different file name;
                // the English path below follows the same rule.
                return (Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["ResourcePath"]) + "\\MobileResourceSpanish.xml");
            }
        }

        /// <summary>
        /// ResourceFilePathEnglish
        /// </summary>
        private static string ResourceFilePathEnglish
        {
            get
            {
                return (Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["ResourcePath"]) + "\\MobileResourceEnglish.xml");
            }
        }
        #endregion

        /// <summary>
        /// Extracts value from the language resource file for given key
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="language">language</param>
        /// <returns>string</returns>
        public static string GetResourceValue(string key, string language)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strFunctionParams = new StringBuilder();
            strFunctionParams.Append("key :");
            strFunctionParams.Append(key);
            strFunctionParams.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strFunctionParams.ToString());
            try
            {
                // Only the requested key is trimmed; the stored keys are compared as they are,
                // apart from case. A null key throws here, and the error is logged and rethrown.
                string keyText = key.Trim();
                XmlDocument xmlDocument = new XmlDocument();
                // Only "mx", in any letter case, selects the Spanish file; null, empty or any
                // other language falls back to English.
                if (!string.IsNullOrEmpty(language) && language.ToLower().Equals("mx"))
                {
                    xmlDocument.Load(GenericHandler.ResourceFilePathSpanish);
                }
                else
                {
                    xmlDocument.Load(GenericHandler.ResourceFilePathEnglish);
                }
                // Both sides are upper-cased, so " welcome " finds key="Welcome"; no match returns
                // null.
                var requiredValue = XDocument.Parse(xmlDocument.InnerXml).Descendants(StaticValue.itemTagXML)
                            .Where(c => ((string)c.Attribute(StaticValue.keyAttributeXML)).ToUpper().Equals(keyText.ToUpper())).Select(c => c.Attribute(StaticValue.valueAttributeXML).Value).FirstOrDefault();
                GenericHandler.CreateFunctionEndTrace(functionName);
                return requiredValue;
            }
            catch (Exception ex)
            {
              
                // Unlike the MessageLog overload, this one logs before rethrowing, since
                // ErrorLogging's layouts come from the other resource file.
                ErrorLogging.LogError(ex);
                throw;
            }
        }
        #endregion
    }
}
