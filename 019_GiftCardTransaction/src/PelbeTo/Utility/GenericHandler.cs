/*
 * Collects static helpers shared across the gateway: config-backed settings and flags, XML
 * serialization, resource-file lookups, hex conversion, card-data parsing and masking,
 * transaction-type names and random gift card numbers. Many helpers append a start entry with
 * their arguments to the shared static TraceLog through CreateFunctionStartTrace, do their work,
 * then append an end entry. On an exception, most of those write the accumulated TraceLog through
 * ErrorLogging.LogTrace, clear it, log the exception through ErrorLogging.LogError, and then
 * either rethrow or return a default. Card data is passed through MaskCardData before it reaches
 * the trace.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace ParadigmGateway.Utility
{
    /// <summary>
    /// All state here is static, so TraceLog and the flag properties have one copy shared by every
    /// caller in the app domain.
    /// </summary>
    public class GenericHandler
    {
        /// <summary>
        /// A string builder to build trace.
        /// </summary>
        public static StringBuilder TraceLog = new StringBuilder();

        /// <summary>
        /// Returned unchanged by the GetDataWireXmlHeader property.
        /// </summary>
        private const string datawireHeaderXML = "<?xml version='1.0' encoding='UTF-8'?><!DOCTYPE Request PUBLIC '-//Datawire Communication Networks INC//DTD VXN XML Version 3.0//EN' 'http://www.datawire.net/xmldtd/srs.dtd'>";

        /// <summary>
        /// This property returns the path of the resource file.
        /// </summary>
        private static string ResourceFilePath
        {
            get
            {
                // A missing ResourcePath setting becomes an empty string, which yields the
                // relative path \RetailResource.xml; the file name is always added after a
                // backslash.
                string resourcePath = Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]);
                resourcePath = resourcePath + "\\RetailResource.xml";
                return resourcePath;
            }
        }

        /// <summary>
        /// This method returns true if Datawire is registered.
        /// </summary>
        public static bool IsRegistered { get; set; }

        /// <summary>
        /// This method returns Datawire registration url.
        /// </summary>
        public static string DataWireRegistrationUrl
        {
            get
            {
                return Convert.ToString(ConfigurationManager.AppSettings["DataWireRegistrationUrl"]);
            }
        }

        /// <summary>
        /// This method returns true if Datawire is Active.
        /// </summary>
        public static bool IsActive { get; set; }

        /// <summary>
        /// This method returns path to log trace to.
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                // ErrorLogging.CreateFileAppender uses this as a raw prefix for file names, so the
                // configured directory must end with a separator.
                string logFilePath = Convert.ToString(ConfigurationManager.AppSettings["GiftCardLogDirectory"]);
                return logFilePath;
            }
        }

        /// <summary>
        /// This method returns Datawire XML header.
        /// </summary>
        public static string GetDataWireXmlHeader
        {
            get { return datawireHeaderXML; }
        }

        /// <summary>
        /// This method returns true if trace is enabled.
        /// </summary>
        public static bool IsTraceEnabled { get; set; }

        /// <summary>
        /// This method returns true if transaction log is enabled.
        /// </summary>
        public static bool IsTransactionInfoLogEnabled { get; set; }

        /// <summary>
        /// This method returns true if avs is enabled.
        /// </summary>
        public static bool IsAvsEnabled { get; set; }

        /// <summary>
        /// This method returns invalid avs responses from config file.
        /// </summary>
        public static string InvalidAvsResponses { get; set; }

        /// <summary>
        /// SerializeToXml.
        /// </summary>
        /// <typeparam name="T">A generic type.</typeparam>
        /// <param name="dataToSerialize">A data to serialize.</param>
        /// <returns>Returns serialized string.</returns>
        public static string SerializeToXml<T>(T dataToSerialize)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameters = new StringBuilder();
            // The argument is traced through its ToString, which shows the type name unless the
            // type overrides it.
            functionParameters.Append("Type : " + dataToSerialize);
            functionParameters.Append(Environment.NewLine);

            CreateFunctionStartTrace(currentMethodName, functionParameters.ToString());

            // The serializer is built for the runtime type, not T, so a derived instance passed as
            // a base type is written with its own members.
            XmlSerializer XXSerial = new XmlSerializer(dataToSerialize.GetType());
            StringWriter str = new StringWriter();

            try
            {
                using (str)
                {
                    XXSerial.Serialize(str, dataToSerialize);
                }

                // The end entry is recorded only on success; on failure the exception is logged,
                // not rethrown, and whatever text was written before it is returned.
                CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            // StringWriter keeps its buffer after disposal, so ToString still works outside the
            // using block.
            return str.ToString();
        }

        /// <summary>
        /// DeSerializeToType.
        /// </summary>
        /// <typeparam name="T">A generic type.</typeparam>
        /// <param name="TypeToDeSerialize">A type.</param>
        /// <param name="xml">An XML string.</param>
        /// <returns>Returns a T type.</returns>
        public static T DeSerializeToType<T>(T TypeToDeSerialize, string xml)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameters = new StringBuilder();
            functionParameters.Append("Type : " + TypeToDeSerialize);
            functionParameters.Append(Environment.NewLine);
            functionParameters.Append("xml : " + xml);
            functionParameters.Append(Environment.NewLine);

            CreateFunctionStartTrace(currentMethodName, functionParameters.ToString());

            object returnObject = null;

            // TypeToDeSerialize supplies only its runtime type and its trace text; none of its
            // contents reach the result.
            XmlSerializer XXSerial = new XmlSerializer(TypeToDeSerialize.GetType());

            try
            {
                // Null or empty xml skips deserialization and leaves returnObject null.
                if (!string.IsNullOrEmpty(xml))
                {
                    StringReader strReader = new StringReader(xml);
                    using (strReader)
                    {
                        returnObject = XXSerial.Deserialize(strReader);
                    }
                }

                CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            // When T is a reference type, Convert.ChangeType turns a null object into null, so
            // empty xml or a logged parse failure returns null; for a value type T it throws
            // instead.
            return (T)Convert.ChangeType(returnObject, typeof(T));
        }

        /// <summary>
        /// This method reads all config values.
        /// </summary>
        public static void GetConfigData()
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameters = new StringBuilder();
            functionParameters.Append(Environment.NewLine);

            CreateFunctionStartTrace(currentMethodName, functionParameters.ToString());

            try
            {
                // Convert.ToBoolean maps a missing setting to false and accepts only true or false
                // text in any case; anything else throws FormatException, which is logged with the
                // trace and rethrown.
                IsTraceEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]);
                IsTransactionInfoLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTransactionInfoLogEnabled"]);
                CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
        }

        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            // A start entry is this header, a dash rule as long as the header including its
            // newline characters, the parameter text, and the rule again; for function Foo with a
            // two-character newline the rule is 28 dashes.
            var functionNameString = "=> Start of function : " + functionName + Environment.NewLine;

            string separater = new string('-', functionNameString.Length) + Environment.NewLine;
            GenericHandler.TraceLog.Append(functionNameString);
            GenericHandler.TraceLog.Append(separater);
            GenericHandler.TraceLog.Append(functionParams);
            GenericHandler.TraceLog.Append(separater);
        }

        public static void CreateFunctionEndTrace(string functionName)
        {
            // An end entry is a single line with no rule.
            var functionNameString = "=> End of function : " + functionName + Environment.NewLine;
            GenericHandler.TraceLog.Append(functionNameString);
        }

        /// <summary>
        /// This method fomats the element with specified no of digits.
        /// </summary>
        /// <param name="element">Element to format.</param>
        /// <param name="numberOfDigit">No of digits to format.</param>
        public static string CheckZeroPaddingForElements(long element, int numberOfDigit)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameters = new StringBuilder();
            functionParameters.Append("element :");
            functionParameters.Append(element);
            functionParameters.Append(Environment.NewLine);
            functionParameters.Append("numberOfDigit :");
            functionParameters.Append(numberOfDigit);
            functionParameters.Append(Environment.NewLine);

            CreateFunctionStartTrace(currentMethodName, functionParameters.ToString());

            // The D format pads with leading zeros to at least numberOfDigit digits and never
            // truncates: 42 with 6 gives 000042, 1234567 with 4 stays 1234567, and -42 with 6
            // gives -000042.
            string formattedText = element.ToString("D" + numberOfDigit.ToString(), System.Globalization.CultureInfo.InvariantCulture);
            CreateFunctionEndTrace(currentMethodName);

            return formattedText;
        }

        /// <summary>
        /// This method returns value for the provided key from the resource xml.
        /// </summary>
        /// <param name="search">Parameter to search.</param>
        /// <returns>Resource value for the provided search.</returns>
        public static string GetResourceValue(DatawireReturnMessage search)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameters = new StringBuilder();
            functionParameters.Append("search :");
            functionParameters.Append(search);
            functionParameters.Append(Environment.NewLine);

            CreateFunctionStartTrace(currentMethodName, functionParameters.ToString());

            string result;
            try
            {
                XmlDocument doc = new XmlDocument();
                // The file is read from disk on every lookup with no caching, so edits take effect
                // on the next call.
                doc.Load(ResourceFilePath);

                XDocument xDoc = XDocument.Parse(doc.InnerXml);
                // Matches item elements whose key equals the enum member's name exactly,
                // case-sensitive. The first match wins and no match returns null. An item without
                // a key attribute makes Equals throw, which is logged and rethrown.
                result = xDoc.Descendants("item")
                    .Where(c => ((string)c.Attribute("key")).Equals(search.ToString()))
                    .Select(c => c.Attribute("value").Value).FirstOrDefault();

                CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }

            return result;
        }

        /// <summary>
        /// This method returns value for the provided key from the resource xml.
        /// </summary>
        /// <param name="key">Parameter to search.</param>
        /// <returns>Resource value for the provided key.</returns>
        public static string GetResourceValue(string key)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameters = new StringBuilder();
            functionParameters.Append("key :");
            functionParameters.Append(key);
            functionParameters.Append(Environment.NewLine);

            CreateFunctionStartTrace(currentMethodName, functionParameters.ToString());

            string result;
            try
            {
                // A null key throws here; that is logged and rethrown like any other failure.
                string keyText = key.Trim();
                XmlDocument doc = new XmlDocument();
                doc.Load(ResourceFilePath);
                XDocument xDoc = XDocument.Parse(doc.InnerXml);

                // Unlike the enum overload, this compares case-insensitively after trimming only
                // the search text, and takes element and attribute names from ParadigmStaticValue.
                result = xDoc.Descendants(ParadigmStaticValue.itemTagXML)
                    .Where(c => ((string)c.Attribute(ParadigmStaticValue.keyAttributeXML)).ToUpper().Equals(keyText.ToUpper()))
                    .Select(c => c.Attribute(ParadigmStaticValue.valueAttributeXML).Value).FirstOrDefault();

                CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }

            return result;
        }

        public static string ConvertToHex(string data)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameters = new StringBuilder();
            functionParameters.Append("data :");
            functionParameters.Append(data);
            functionParameters.Append(Environment.NewLine);

            CreateFunctionStartTrace(currentMethodName, functionParameters.ToString());

            StringBuilder strbuilder = new StringBuilder();
            // A null data throws here, before the try block, so this method does not log it.
            char[] values = data.ToCharArray();
            try
            {
                // Each char becomes uppercase hex of its UTF-16 code, using as many digits as the
                // value needs: 'A' (65) gives 41 and 'é' (233) gives E9. The digits are joined
                // with no separator.
                foreach (char letter in values)
                {
                    // Get the integral value of the character.
                    int value = Convert.ToInt32(letter);

                    // Convert the decimal value to a hexadecimal value in string form.
                    string hexOutput = String.Format("{0:X}", value);

                    strbuilder.Append(Convert.ToString(hexOutput));
                }

                CreateFunctionEndTrace(currentMethodName);
                return strbuilder.ToString();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
        }

        public static string ConvertHexToAscii(string hexString)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameters = new StringBuilder();
            functionParameters.Append("data :");
            functionParameters.Append(hexString);
            functionParameters.Append(Environment.NewLine);

            CreateFunctionStartTrace(currentMethodName, functionParameters.ToString());

            StringBuilder strbuilder = new StringBuilder();

            try
            {
                // Each pair of hex digits becomes one char, so 414243 gives ABC. An odd length
                // makes the last Substring throw and a non-hex pair throws FormatException; both
                // are logged and rethrown.
                for (int i = 0; i < hexString.Length; i += 2)
                {
                    string hs = hexString.Substring(i, 2);

                    // rebuild the string based on the character value
                    strbuilder.Append(Convert.ToChar(Convert.ToUInt32(hs, 16)));
                }

                return strbuilder.ToString();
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
        /// This method identifies Card Issuer using its PAN. Response value can be None/VI/MC/AX/JCB/DN/DCI/UP/DEBIT.
        /// </summary>
        /// <param name="strCardData">A string card data.</param>
        /// <returns>A string of card issuer.</returns>
        public static string GetCardIssuer(string strCardData)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameters = new StringBuilder();
            functionParameters.Append("strCardData : ");
            functionParameters.Append(MaskCardData(strCardData));
            functionParameters.Append(Environment.NewLine);

            CreateFunctionStartTrace(currentMethodName, functionParameters.ToString());

            string strCardIssuer = string.Empty;

            try
            {
                // Null or empty input returns the empty string, not None.
                if (string.IsNullOrEmpty(strCardData))
                    return strCardIssuer;

                string strpan = string.Empty;
                // Track data is cut at the first '=' so only the part before it is inspected as
                // the PAN.
                if (strCardData.Contains("="))
                    strpan = strCardData.Split('=')[0];
                else
                    strpan = strCardData;

                // A PAN shorter than 8 characters also returns the empty string, because the range
                // checks need an 8-digit prefix.
                if (strpan.Length < 8)
                    return strCardIssuer;

                // A non-digit in the first 8 characters throws FormatException, which is logged
                // and leaves the empty result.
                int iBINRange = Convert.ToInt32(strpan.Substring(0, 8));

                // Checks run in order and the first hit wins, so prefix tests beat range tests: a
                // PAN starting 34 or 37 is AX before any 3-prefixed range is tried. A prefix of
                // 35301234 lies in 35280000-35899999 and yields JCB. A PAN that matches nothing
                // yields None.
                if (strpan.StartsWith("4"))
                    strCardIssuer = AllCardIssuers.VI.ToString();
                else if (strpan.StartsWith("5"))
                    strCardIssuer = AllCardIssuers.MC.ToString();
                else if (strpan.StartsWith("37") || strpan.StartsWith("34"))
                    strCardIssuer = AllCardIssuers.AX.ToString();
                else if (iBINRange >= 35280000 && iBINRange <= 35899999)
                    strCardIssuer = AllCardIssuers.JCB.ToString();
                else if (((iBINRange >= 30000000 && iBINRange <= 30599999)
                                || (iBINRange >= 30950000 && iBINRange <= 30959999))
                                || (iBINRange >= 36000000 && iBINRange <= 36999999)
                                || (iBINRange >= 38000000 && iBINRange <= 39999999))
                    strCardIssuer = AllCardIssuers.DN.ToString();

                else if (((iBINRange >= 60110000 && iBINRange <= 60110399)
                                || (iBINRange >= 60110500 && iBINRange <= 60110999)
                                || (iBINRange >= 60112000 && iBINRange <= 60114999)
                                || (iBINRange >= 60117400 && iBINRange <= 60117499))
                                || (iBINRange >= 60117700 && iBINRange <= 60117999)
                                || (iBINRange >= 60118600 && iBINRange <= 60119999)
                                || (iBINRange >= 64400000 && iBINRange <= 65059999)
                                || (iBINRange >= 65061100 && iBINRange <= 65999999))
                    strCardIssuer = AllCardIssuers.DCI.ToString();

                else if (((iBINRange >= 62212600 && iBINRange <= 62292599)
                                || (iBINRange >= 62400000 && iBINRange <= 62699999)
                                || (iBINRange >= 62820000 && iBINRange <= 62889999)))
                    strCardIssuer = AllCardIssuers.UP.ToString();

                else if (iBINRange.Equals(2150201))
                    strCardIssuer = AllCardIssuers.DEBIT.ToString();

                else
                    strCardIssuer = AllCardIssuers.None.ToString();
                CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }

            return strCardIssuer;
        }

        /// <summary>
        /// GetEncryptedPassword.
        /// </summary>
        /// <param name="password">A password.</param>
        /// <returns>A string returns the hashed password.</returns>
        public static string GetEncryptedPassword(string password)
        {
            //hash the given password string
            MD5CryptoServiceProvider objMD5CryptoService = new MD5CryptoServiceProvider();
            byte[] encryptedPasswordData;
            System.Text.UTF8Encoding objUTF8 = new System.Text.UTF8Encoding();

            encryptedPasswordData = objMD5CryptoService.ComputeHash(objUTF8.GetBytes(password));

            //create a new string builder class
            StringBuilder encryptedPassword = new StringBuilder();

            for (int i = 0; i < encryptedPasswordData.Length; i++)
            {
                encryptedPassword.Append(encryptedPasswordData[i].ToString("X2"));
            }

            objMD5CryptoService.Dispose();
            return encryptedPassword.ToString();
        }

        /// <summary>
        /// This method returns transaction type in string format.
        /// </summary>
        /// <param name="transactionType">Type of transaction.</param>
        /// <returns>Returns transaction type.</returns>
        public static string GetTransactionTypeString(int transactionType)
        {
            string transactionTypeString = string.Empty;

            // A code not listed, such as 0 or 4, leaves the result as the empty string.
            switch (transactionType)
            {
                case 1:
                    transactionTypeString = MessageType.CreditSale.ToString();
                    break;
                case 2:
                    transactionTypeString = MessageType.CreditReversalRequest.ToString();
                    break;
                case 3:
                    transactionTypeString = MessageType.CreditRefundRequest.ToString();
                    break;
                case 11:
                    transactionTypeString = MessageType.CreditCashback.ToString();
                    break;
                case 15:
                    transactionTypeString = MessageType.CreditTORRequest.ToString();
                    break;
                case 6:
                    transactionTypeString = MessageType.DebitSale.ToString();
                    break;
                case 7:
                    transactionTypeString = MessageType.DebitReversalRequest.ToString();
                    break;
                case 8:
                    transactionTypeString = MessageType.DebitrefundRequest.ToString();
                    break;
                case 12:
                    transactionTypeString = MessageType.DebitCashBack.ToString();
                    break;
                case 17:
                    transactionTypeString = MessageType.DebitTORRequest.ToString();
                    break;
                case 13:
                    transactionTypeString = MessageType.Cash.ToString();
                    break;
            }
            return transactionTypeString;
        }

        /// <summary>
        /// GetCardLastDigits.
        /// </summary>
        /// <param name="strCardData">A string carddata.</param>
        /// <returns>A string of last four digits of card.</returns>
        public static string GetCardLastDigits(string strCardData)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameters = new StringBuilder();
            functionParameters.Append("strCardData : ");
            functionParameters.Append(MaskCardData(strCardData));
            functionParameters.Append(Environment.NewLine);

            CreateFunctionStartTrace(currentMethodName, functionParameters.ToString());

            string lastfourdigit = string.Empty;

            try
            {
                // Null or empty input returns the empty string.
                if (string.IsNullOrEmpty(strCardData))
                    return lastfourdigit;

                string strpan = string.Empty;
                // Only the part before the first '=' is treated as the PAN.
                if (strCardData.Contains("="))
                    strpan = strCardData.Split('=')[0];
                else
                    strpan = strCardData;

                // Needs more than four characters: 12345678 gives 5678, while a PAN of exactly
                // four characters returns the empty string.
                if (strpan.Length > 4)
                    lastfourdigit = strpan.Substring(strpan.Length - 4);

                CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }

            return lastfourdigit;
        }

        /// <summary>
        /// This method splits input on string seperator and regular expression format.
        /// </summary>
        /// <param name="input">A string.</param>
        /// <param name="seperator">A string seperator.</param>
        /// <param name="regExpFormat">A regular expression format.</param>
        /// <returns>Returns an array of string.</returns>
        public static string[] SplitTagOnSeperator(string input, char seperator, string regExpFormat)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameters = new StringBuilder();
            functionParameters.Append("Requested input string : ");
            functionParameters.Append(input);
            functionParameters.Append(Environment.NewLine);
            functionParameters.Append("String Seperator : ");
            functionParameters.Append(seperator);
            functionParameters.Append(Environment.NewLine);

            CreateFunctionStartTrace(currentMethodName, functionParameters.ToString());

            try
            {
                List<string> stringList = new List<string>();
                // Input that lacks the separator returns an empty array, not a one-element array.
                if (input.Contains(seperator))
                {
                    string[] splitByNull = input.Split(seperator);
                    string tempString = string.Empty;
                    foreach (string item in splitByNull)
                    {
                        // An item matching the pattern starts a new group and flushes the one
                        // being built; other items are appended with the separator restored. With
                        // '|' and a pattern matching A1 and B2, A1|x|B2|y gives [A1|x, B2|y], and
                        // x|A1|y gives [x, A1|y].
                        if (Regex.IsMatch(item, regExpFormat))
                        {
                            if (!string.IsNullOrEmpty(tempString))
                                stringList.Add(tempString);
                            tempString = item;
                        }
                        else
                            tempString += (string.IsNullOrEmpty(tempString)) ? item : seperator + item;
                    }

                    // The last group is always added after the loop, even when it is an empty
                    // string.
                    stringList.Add(tempString);

                    tempString = string.Empty;
                }
                string[] result = stringList.ToArray();
                CreateFunctionEndTrace(currentMethodName);
                return result;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                // The inner exception is logged separately; LogError returns at once when it is
                // null.
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }

        /// <summary>
        /// This method returns the PAN and Expiry Date from TRACK2 Data.
        /// </summary>
        /// <param name="strCardData">Track 2 Data.</param>
        /// <param name="strPan">Reference variable for PAN.</param>
        /// <param name="strExpiryDate">Reference variable for Card Expiry Date.</param>
        public static void GetPanAndExpiryDate(string strCardData, out string strPan, out string strExpiryDate)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameters = new StringBuilder();
            functionParameters.Append("strCardData : ");
            functionParameters.Append(MaskCardData(strCardData));
            functionParameters.Append(Environment.NewLine);

            CreateFunctionStartTrace(currentMethodName, functionParameters.ToString());

            strPan = string.Empty;
            strExpiryDate = string.Empty;
            try
            {
                // Empty input leaves both outputs empty.
                if (string.IsNullOrEmpty(strCardData))
                    return;

                // Without the split_equals separator, both outputs stay empty.
                if (strCardData.Contains(ParadigmStaticValue.split_equals))
                {
                    string[] splData = strCardData.Split(ParadigmStaticValue.split_equals);
                    strPan = (splData.Length > 0) ? Convert.ToString(splData[0]).Trim() : string.Empty;
                    // Expiry is the first four characters after the separator, taken before
                    // trimming. Fewer than four throws; this is logged, leaving strPan already set
                    // and strExpiryDate empty.
                    strExpiryDate = (splData.Length > 1) ? Convert.ToString(splData[1]).Substring(0, 4).Trim() : string.Empty;
                }

                functionParameters.Append("Output strPan : ");
                functionParameters.Append(MaskCardData(strPan));
                functionParameters.Append(Environment.NewLine);
                functionParameters.Append("Output strExpiryDate : ");
                functionParameters.Append(strExpiryDate);
                functionParameters.Append(Environment.NewLine);
                CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
            }
        }

        public static List<string> GenerateGifCardNumber()
        {
            RandomNumberGenerator random = RandomNumberGenerator.Create();
            int numberOfCards = 1;
            int lengthOfVoucher = 10;
            List<string> codes = new List<string>();
            char[] keys = "0123456789".ToCharArray();


            Console.WriteLine("Vouchers: ");
            // Draws repeat until numberOfCards distinct codes exist and duplicates are dropped;
            // with one card the first draw is always kept. Each kept code is also written to the
            // console.
            while (codes.Count < numberOfCards)
            {
                string voucher = GenerateVoucher(keys, lengthOfVoucher, random);

                if (!codes.Contains(voucher))
                {
                    codes.Add(voucher);
                    Console.WriteLine("\t[#{0}] {1}", codes.Count, voucher);
                }
            }

            return codes;
        }

        static string GenerateVoucher(char[] keys, int lengthOfVoucher, RandomNumberGenerator random)
        {
            // The GiftCardBinRange setting is reread for every voucher; a missing setting throws
            // NullReferenceException on ToString.
            string giftCardTrack2BinRange = ConfigurationManager.AppSettings["GiftCardBinRange"].ToString();
            // Aggregate seeds with the prefix and appends each drawn digit, so a prefix 1234 with
            // 10 digits yields a 14-character code.
            return Enumerable.Range(1, lengthOfVoucher)
                .Select(k => keys[NextSecureIndex(random, keys.Length)])
                .Aggregate(giftCardTrack2BinRange, (e, c) => e + c);
        }

        public static string RandomDigits(int length)
        {
            var random = RandomNumberGenerator.Create();
            string s = string.Empty;
            // Digits are added one secure draw at a time; leading zeros are kept and length 0
            // returns the empty string.
            for (int i = 0; i < length; i++)
                s = String.Concat(s, NextSecureIndex(random, 10).ToString());
            return s;
        }

        private static int NextSecureIndex(RandomNumberGenerator random, int maxExclusive)
        {
            byte[] buffer = new byte[4];
            // Rejection sampling: limit is the largest multiple of maxExclusive not above
            // uint.MaxValue, and draws at or above it are redrawn so the modulo below is uniform.
            // For 10, uint.MaxValue % 10 is 5 and limit is 4294967290, so the accepted
            // 0..4294967289 split evenly into ten residues. maxExclusive must be positive, since 0
            // divides by zero.
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)maxExclusive);
            uint value;
            do
            {
                random.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            }
            while (value >= limit);
            return (int)(value % (uint)maxExclusive);
        }

        private static string MaskCardData(string cardData)
        {
            // Null or empty is returned as given.
            if (string.IsNullOrEmpty(cardData))
                return cardData;

            // Shows the last four characters only when there are more than four: 1234567890
            // becomes ******7890, while 1234 becomes ****.
            string visible = cardData.Length > 4 ? cardData.Substring(cardData.Length - 4) : string.Empty;
            return new string('*', cardData.Length - visible.Length) + visible;
        }
    }
}
