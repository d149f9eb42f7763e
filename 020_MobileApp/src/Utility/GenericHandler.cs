/*
 * Static helpers for a payment back end. They build ampersand-separated "Snn=value" request
 * strings for card, void, BIN and gift card messages, post JSON to endpoints whose URLs come from
 * AppSettings, copy invoice request models into InvoiceDetails entities, convert time zones and
 * read localized strings from XML resource files. Most methods share the static TraceLog buffer.
 * They append a start banner, add an end line on success, and on failure write the buffer to
 * ErrorLogging.LogTrace, clear it and log the exception. Network methods catch every exception and
 * return a fixed message or a default object instead of throwing.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Net;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using MobileApp.Model;
using System.Web.Script.Serialization;
using System.Configuration;
using System.Globalization;
using MobileApp.DAL;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;
using static ElvibexCertification.DAL.StringExtensions;

namespace MobileApp.Utility
{
    /// <summary>
    /// Every member is static. The flags, the TraceLog buffer and the ServicePointManager protocol
    /// setting assigned by the network methods are shared by every caller in the process, and
    /// nothing here needs an instance.
    /// </summary>
    public class GenericHandler
    {
        /// <summary>
        /// Builds a password of exactly PasswordLength characters. Each character is picked on its
        /// own from a 67-character alphabet using a cryptographic random number generator. A length
        /// of zero gives an empty string; a negative length makes the char array allocation throw
        /// before any random bytes are drawn.
        /// </summary>
        public static string CreateRandomPassword(int PasswordLength)
        {
            // The alphabet is 26 lowercase letters, 10 digits, the 5 symbols # + @ & $ and 26
            // uppercase letters, 67 characters in all. Index 0 is 'a', 26 is '0', 36 is '#' and 41
            // is 'A'.
            string _allowedChars = "abcdefghijklmnopqrstuvwxyz0123456789#+@&$ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            char[] chars = new char[PasswordLength];
            // One 4-byte buffer is reused for every character. GetBytes overwrites all four bytes
            // on each pass, so no value carries over from one character to the next.
            byte[] randomBytes = new byte[4];
            using (RandomNumberGenerator randNum = RandomNumberGenerator.Create())
            {
                for (int i = 0; i < PasswordLength; i++)
                {
                    randNum.GetBytes(randomBytes);
                    // The four bytes are read as an unsigned 32-bit number and reduced modulo 67
                    // to an alphabet index. For example, a draw of 1000 gives 1000 % 67 = 62, and
                    // 62 - 41 = 21 lands on the 22nd uppercase letter, 'V'.
                    chars[i] = _allowedChars[(int)(BitConverter.ToUInt32(randomBytes, 0) % (uint)_allowedChars.Length)];
                }
            }
            return new string(chars);
        }
        /// <summary>
        /// A fixed text holding an XML declaration with UTF-8 encoding and a DOCTYPE that names
        /// Request as the root element.
        /// </summary>
        private const string datawireHeaderXML = "<?xml version='1.0' encoding='UTF-8'?><!DOCTYPE Request PUBLIC '-//Datawire Communication Networks INC//DTD VXN XML Version 3.0//EN' 'http://www.datawire.net/xmldtd/srs.dtd'>";
        /// <summary>
        /// Path of the English mobile resource file, rebuilt on every read from the ResourcePath
        /// app setting plus a backslash and the file name. A ResourcePath of X gives
        /// X\MobileResourceEnglish.xml. When the setting is absent, the null concatenates as empty
        /// and the result is just \MobileResourceEnglish.xml.
        /// </summary>
        private static string ResourceFilePathEnglish
        {
            get
            {
                string filepath = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["ResourcePath"]);
                filepath = filepath + "\\" + "MobileResourceEnglish.xml";
                return filepath;
            }
        }

        /// <summary>
        /// Spanish counterpart of ResourceFilePathEnglish, built the same way.
        /// GetResourceValue(string, string) picks it when the language is mx or es.
        /// </summary>
        private static string ResourceFilePathSpanish
        {
            get
            {
                string filepath = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["ResourcePath"]);
                filepath = filepath + "\\" + "MobileResourceSpanish.xml";
                return filepath;
            }
        }

        /// <summary>
        /// Read by GetResourceValue(MessageLog). It points at ResourceSpanish.xml, a different file
        /// from MobileResourceSpanish.xml above, so keys looked up through that overload must exist
        /// in this file.
        /// </summary>
        private static string ResourceFilePath
        {
            get
            {
                string filepath = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["ResourcePath"]);
                filepath = filepath + "\\" + "ResourceSpanish.xml";
                return filepath;
            }
        }

        /// <summary>
        /// Static flags shared process-wide; each keeps whatever value the last caller assigned.
        /// </summary>
        public static bool IsRegistered { get; set; }
        public static bool IsActive { get; set; }
        /// <summary>
        /// Shared trace buffer that CreateFunctionStartTrace and CreateFunctionEndTrace append to.
        /// Error paths write it to ErrorLogging.LogTrace and then clear it. Successful network
        /// calls write it without clearing, so later trace output still holds the earlier lines
        /// until some failure clears the buffer.
        /// </summary>
        public static StringBuilder TraceLog = new StringBuilder();
        /// <summary>
        /// Reads the MobileAppErrorLog app setting again on every access and returns it unchanged,
        /// or null when the key is absent.
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                string filepath = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["MobileAppErrorLog"]);
                return filepath;
            }
        }
        /// <summary>
        /// GetConfigData loads these two flags from configuration. Most methods here also assign
        /// true to both on entry, so after any such call both read true whatever the configuration
        /// said.
        /// </summary>
        public static bool IsTraceEnabled { get; set; }
        public static bool IsTransactionInfoLogEnabled { get; set; }
        public static bool IsAvsEnabled { get; set; }
        public static string InvalidAvsResponses { get; set; }

        /// <summary>
        /// Serializes with XmlSerializer using the argument's runtime type, not T, so a derived
        /// instance is written as its own type. A null argument throws at GetType before the try
        /// block, so that case is neither traced nor logged. If serialization throws, the error is
        /// logged and whatever text the writer already holds is returned, which may be partial or
        /// empty.
        /// </summary>
        public static string SerializeToXml<T>(T dataToSerialize)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("Type : ");
            // Appending the object itself records its ToString text, which is the type's full name
            // unless the model overrides ToString.
            functionParams.Append(dataToSerialize);
            functionParams.Append(Environment.NewLine);

            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());

            XmlSerializer serializer = new XmlSerializer(dataToSerialize.GetType());

            StringWriter stringWriter = new StringWriter();
            try
            {
                using (stringWriter)
                {
                    serializer.Serialize(stringWriter, dataToSerialize);
                }
                CreateFunctionEndTrace(currFunctionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // The writer is read after its using block has disposed it. StringWriter keeps its
            // buffer after disposal, so the collected XML is still returned.
            return stringWriter.ToString();
        }

        /// <summary>
        /// The first argument only supplies a type: its runtime type builds the serializer and its
        /// value is otherwise ignored. A null or empty xml skips deserialization and leaves the
        /// result null. A deserialization failure also leaves it null, after the error is logged
        /// rather than thrown.
        /// </summary>
        public static T DeSerializeToType<T>(T TypeToDeSerialize, string xml)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("Type : ");
            functionParams.Append(TypeToDeSerialize);
            functionParams.Append(Environment.NewLine);
            functionParams.Append("xml : ");
            functionParams.Append(xml);
            functionParams.Append(Environment.NewLine);

            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());

            object deserializedxml = null;

            // A null sample throws here, outside the try block, so that failure is not passed to
            // ErrorLogging.
            XmlSerializer serializer = new XmlSerializer(TypeToDeSerialize.GetType());
            try
            {
                // Whitespace-only text is not caught by this test and goes to the deserializer,
                // whose exception is caught and logged below.
                if (string.IsNullOrEmpty(xml) == false)
                {
                    StringReader stringReader = new StringReader(xml);
                    using (stringReader)
                    {
                        deserializedxml = serializer.Deserialize(stringReader);
                    }
                }

                CreateFunctionEndTrace(currFunctionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // Convert.ChangeType returns null for a null result when T is a reference type but
            // throws InvalidCastException when T is a value type. An object whose type is exactly
            // T comes back unchanged. If the sample was a subclass of T and the result does not
            // implement IConvertible, the call throws.
            return (T)Convert.ChangeType(deserializedxml, typeof(T));
        }

        /// <summary>
        /// Loads IsTraceEnabled and IsTransactionInfoLogEnabled from AppSettings. A missing key
        /// converts to false. Text other than true or false, in any letter case and with
        /// surrounding spaces allowed, throws FormatException, which flushes and clears TraceLog,
        /// is logged and is rethrown to the caller.
        /// </summary>
        public static void GetConfigData()
        {
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);

            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());
            try
            {
                IsTraceEnabled = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["IsTraceEnabled"]);
                IsTransactionInfoLogEnabled = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["IsTransactionInfoLogEnabled"]);             
                CreateFunctionEndTrace(currFunctionName);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                // Unlike the network helpers, this method rethrows, so a bad setting stops the
                // caller instead of silently leaving the flags unchanged.
                throw;
            }
        }

        /// <summary>
        /// Appends a four-part block to TraceLog: a header naming the function, a dashed divider,
        /// the parameter text the caller formatted, and the same divider again. The divider is as
        /// long as the header including its newline. For ConvertToHex that is the 23-character
        /// prefix plus 12 name characters plus a two-character Windows newline, giving 37 dashes.
        /// </summary>
        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            string functionStartLog = "=> Start of function : " + functionName + Environment.NewLine;
            string functionStartDividerLog = ((new String('-', functionStartLog.Length)) + Environment.NewLine);
            TraceLog.Append(functionStartLog);
            TraceLog.Append(functionStartDividerLog);
            TraceLog.Append(functionParams);
            TraceLog.Append(functionStartDividerLog);
        }
        /// <summary>
        /// Adds only the end header, with no divider. A traced call therefore shows as a bracketed
        /// block only when both start and end run.
        /// </summary>
        public static void CreateFunctionEndTrace(string functionName)
        {
            string functionEndLog = "=> End of function : " + functionName + Environment.NewLine;
            TraceLog.Append(functionEndLog);
        }

        /// <summary>
        /// Formats the number with the standard D specifier and the invariant culture, padding it
        /// on the left with zeros to at least numberOfDigit digits. 42 with 6 gives 000042. A
        /// longer number is never cut, so 1234567 with 4 stays 1234567. A negative value keeps its
        /// sign in front, so -42 with 5 gives -00042.
        /// </summary>
        public static string CheckZeroPaddingForElements(long element, int numberOfDigit)
        {
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("element :");
            functionParams.Append(element);
            functionParams.Append(Environment.NewLine);
            functionParams.Append("numberOfDigit :");
            functionParams.Append(numberOfDigit);
            functionParams.Append(Environment.NewLine);

            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());

            string FinalelementWithZeroPaddingleft = element.ToString("D" + numberOfDigit.ToString(), CultureInfo.InvariantCulture);
            CreateFunctionEndTrace(currFunctionName);
            return FinalelementWithZeroPaddingleft;
        }

        /// <summary>
        /// Writes each UTF-16 code unit as uppercase hexadecimal with no padding or separator, so
        /// "AB" becomes 4142. A tab (9) becomes a single digit 9, and a character above 0xFF takes
        /// three or four digits. The output has two digits per character, the layout
        /// ConvertHexToAscii reads, only for codes 0x10 to 0xFF.
        /// </summary>
        public static string ConvertToHex(string data)
        {
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("data :");
            functionParams.Append(data);
            functionParams.Append(Environment.NewLine);

            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());

            StringBuilder hexOfData = new StringBuilder();

            // A null input throws here, outside the try block, so it is not logged. An empty input
            // returns an empty string.
            char[] lettersArray = data.ToCharArray();
            try
            {
                foreach (char i in lettersArray)
                {
                    int convertedNumber = Convert.ToInt32(i);
                    string hexValue = String.Format("{0:X}", convertedNumber);

                    hexOfData.Append(Convert.ToString(hexValue));
                }
                CreateFunctionEndTrace(currFunctionName);
                return hexOfData.ToString();
            }
            catch (Exception ex)
            {
                // On failure the collected trace is written out and cleared before the exception
                // is logged and rethrown. The same three-step order appears in the other catch
                // blocks that rethrow or return.
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the input two hexadecimal digits at a time and turns each pair into one character,
        /// so "4142" gives "AB" and an empty string gives an empty string. An odd length makes the
        /// last Substring run past the end and throw. A pair that is not hexadecimal throws
        /// FormatException. Both are logged and rethrown, and a null input takes the same path
        /// because the loop runs inside the try block.
        /// </summary>
        public static string ConvertHexToAscii(string hexString)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("data :");
            functionParams.Append(hexString);
            functionParams.Append(Environment.NewLine);

            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());

            StringBuilder asciiString = new StringBuilder();
        
            try
            {
                for (var i = 0; i < hexString.Length; i += 2)
                {
                    var hs = hexString.Substring(i, 2);
                    // Convert.ToUInt32 with base 16 accepts upper- or lowercase digits. The value
                    // is at most 0xFF and becomes the character with that code.
                    asciiString.Append(Convert.ToChar(Convert.ToUInt32(hs, 16)));
                }                
                return asciiString.ToString();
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
        /// Looks up a message in the file at ResourceFilePath by comparing each item element's key
        /// attribute, exactly and case-sensitively, with search.ToString(). It returns the value
        /// attribute of the first match, or null when none matches. An item without a key attribute
        /// that comes before the match, or a matching item without a value attribute, throws
        /// NullReferenceException; that error, like a load failure, is logged and rethrown.
        /// </summary>
        public static string GetResourceValue(MessageLog search)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("search :");
            functionParams.Append(search);
            functionParams.Append(Environment.NewLine);

            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());
            try
            {
                var doc = new XmlDocument();
                doc.Load(ResourceFilePath);
                // The file is loaded as an XmlDocument and its InnerXml re-parsed into an
                // XDocument so LINQ to XML can query it. Descendants finds item elements at any
                // depth.
                XDocument xdoc = XDocument.Parse(doc.InnerXml);
                var result = (from c in xdoc.Descendants("item")
                              where ((string)c.Attribute("key")).Equals(search.ToString())
                              select c.Attribute("value").Value).FirstOrDefault();

                CreateFunctionEndTrace(currFunctionName);
                return result;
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
        /// Returns the MD5 digest of the UTF-8 bytes of password as 32 uppercase hexadecimal
        /// characters. This is a one-way hash: the input cannot be recovered, and the same password
        /// always gives the same text. A null password throws from GetBytes.
        /// </summary>
        public static string GetEncryptedPassword(string password)
        {
            MD5CryptoServiceProvider oMd5Provider = new MD5CryptoServiceProvider();
            byte[] bytes;
            UTF8Encoding oUTF8 = new UTF8Encoding();
            bytes = oMd5Provider.ComputeHash(oUTF8.GetBytes(password));
            StringBuilder sb = new StringBuilder();
            for (Int32 i = 0; i < bytes.Length; i++)
            {
                // X2 pads every byte to two digits, so 0x0A becomes 0A and the 16-byte digest
                // always gives 32 characters.
                sb.Append(bytes[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the gift card message as name=value pairs joined by '&amp;', with no separator
        /// after the last pair. Type 1 produces a 700 message with fields S00 to S11. Type 2
        /// produces a 702 message with fields S00 to S24. Any other type matches no case and
        /// returns an empty string. Null string properties become empty values through
        /// concatenation.
        /// </summary>
        public static string GetFormattedGiftCardRequest(GiftCardRequest objGiftCardRequest)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;

            StringBuilder sbMsg = new StringBuilder();
            //Gift Card Sale & Cash Out Request
            switch (objGiftCardRequest.Type)
            {
                case 1:
                    sbMsg.Append("S00=700&");
                    sbMsg.Append("S01=" + objGiftCardRequest.UserId.ToString() + "&");
                    sbMsg.Append("S02=" + objGiftCardRequest.TransactionAmount.ToString() + "&");
                    sbMsg.Append("S03=" + objGiftCardRequest.CardNumber + "&");
                    sbMsg.Append("S04=" + objGiftCardRequest.MerchantId + "&");
                    sbMsg.Append("S05=" + objGiftCardRequest.TerminalId + "&");
                    // In the 700 layout S06 is the constant 2, which pushes Category to S07 and
                    // PinNumber to S08. In the 702 layout those two move to S06 and S07.
                    sbMsg.Append("S06=2&");
                    sbMsg.Append("S07=" + objGiftCardRequest.Category + "&");
                    sbMsg.Append("S08=" + objGiftCardRequest.PinNumber + "&");
                    // A null or empty OrderId still writes the S09 key with an empty value.
                    if (!string.IsNullOrEmpty(objGiftCardRequest.OrderId))
                    {
                        sbMsg.Append("S09=" + objGiftCardRequest.OrderId + "&");
                    }
                    else
                    {
                        sbMsg.Append("S09=&");
                    }
                    sbMsg.Append("S10=" + objGiftCardRequest.DeviceType + "&");
                    sbMsg.Append("S11=" + objGiftCardRequest.EmployeeId.ToString());
                    break;
                case 2:
                    sbMsg.Append("S00=702&");
                    sbMsg.Append("S01=" + objGiftCardRequest.UserId.ToString() + "&");
                    sbMsg.Append("S02=" + objGiftCardRequest.TransactionAmount.ToString() + "&");
                    sbMsg.Append("S03=" + objGiftCardRequest.CardNumber + "&");
                    sbMsg.Append("S04=" + objGiftCardRequest.MerchantId + "&");
                    sbMsg.Append("S05=" + objGiftCardRequest.TerminalId + "&");
                    sbMsg.Append("S06=" + objGiftCardRequest.Category + "&");
                    sbMsg.Append("S07=" + objGiftCardRequest.PinNumber + "&");
                    // Flags are sent as 1 or 0 in S08 and S10 of this layout. S52 in the
                    // transaction builder instead writes IsLevel2 as the .NET text True or False.
                    if (objGiftCardRequest.IsAllowServiceTax)
                    {
                        sbMsg.Append("S08=1&");
                    }
                    else
                    {
                        sbMsg.Append("S08=0&");
                    }
                    sbMsg.Append("S09=" + objGiftCardRequest.ServiceTax.ToString() + "&");
                    if (objGiftCardRequest.IsTaxEnable)
                    {
                        sbMsg.Append("S10=1&");
                    }
                    else
                    {
                        sbMsg.Append("S10=0&");
                    }
                    sbMsg.Append("S11=" + objGiftCardRequest.MunicipalTax.ToString() + "&");
                    sbMsg.Append("S12=" + objGiftCardRequest.SaleTax.ToString() + "&");
                    sbMsg.Append("S13=" + objGiftCardRequest.CalculationType + "&");
                    // S14 to S22 are always empty, so DeviceType and EmployeeId always land at S23
                    // and S24.
                    sbMsg.Append("S14=&S15=&S16=&S17=&S18=&S19=&S20=&S21=&S22=&");
                    sbMsg.Append("S23=" + objGiftCardRequest.DeviceType + "&");
                    sbMsg.Append("S24=" + objGiftCardRequest.EmployeeId.ToString());
                    break;
            }
            return sbMsg.ToString();
        }
        
        /// <summary>
        /// Builds the card sale message from the request. Fields S00 to S47 are common to all
        /// requests. Fields from S48 on depend on restaurant or retail mode, on whether a card
        /// number is present and starts with '3', and on refund status. S00 to S35 each end with
        /// '&amp;' and S37 onward each start with '&amp;', so the string never ends in a separator.
        /// </summary>
        public static string GetFormattedTransactionRequest(TransactionRequest objRequest)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            // Assigning an empty string here changes the caller's request object, which no longer
            // holds null after this call. It also keeps the ToLower calls on CardCountry further
            // down from throwing.
            if (objRequest.CardCountry == null)
            {
                objRequest.CardCountry = "";
            }
            StringBuilder sbMsg = new StringBuilder();

            // The message code is 202 only for a non-retail request that is tip-adjusted and has
            // UserSystemTrace 0. Every other combination, including both inner branches, gives
            // 102.
            if (!objRequest.IsRetail)
            {
                if (objRequest.IsTipAdjusted && objRequest.UserSystemTrace == 0)
                {
                    sbMsg.Append("S00=202&");
                }
                else
                {
                    if (objRequest.UserSystemTrace == 0)
                    {
                        sbMsg.Append("S00=102&");
                    }
                    else
                    {
                        sbMsg.Append("S00=102&");
                    }
                }
            }
            else
            {
                sbMsg.Append("S00=102&");
            }
            sbMsg.Append("S01=" + objRequest.UserID.ToString() + "&");

            // A refund leaves S02 empty instead of sending the amount, though the key is still
            // written.
            if (objRequest.IsRefundRequest)
            {
                sbMsg.Append("S02=&");
            }
            else
            {
                sbMsg.Append("S02=" + objRequest.TransactionAmount.ToString() + "&");
            }

            sbMsg.Append("S03=" + objRequest.CardNumber + "&");
            sbMsg.Append("S04=" + objRequest.ExpiryDate + "&");
            sbMsg.Append("S05=" + objRequest.CardType + "&");
            // S06, S17, S18 and S35 are always empty in this builder.
            sbMsg.Append("S06=&");
            sbMsg.Append("S07=" + objRequest.Track2Data + "&");
            // A system trace of zero or below is sent as an empty S08, not as 0.
            if (objRequest.UserSystemTrace > 0)
            {
                sbMsg.Append("S08=" + objRequest.UserSystemTrace.ToString() + "&");
            }
            else
            {
                sbMsg.Append("S08=&");
            }
            sbMsg.Append("S09=" + objRequest.MessageType.ToString() + "&");
            sbMsg.Append("S10=" + objRequest.ZipCode + "&");
            sbMsg.Append("S11=" + objRequest.StreetAddress + "&");
            sbMsg.Append("S12=" + objRequest.EncryptedPIN + "&");
            sbMsg.Append("S13=" + objRequest.CashbackAmount.ToString() + "&");
            sbMsg.Append("S14=" + objRequest.SMID + "&");
            sbMsg.Append("S15=" + objRequest.AuthCode + "&");
            sbMsg.Append("S16=" + objRequest.InvoiceNumber + "&");
            sbMsg.Append("S17=&");
            sbMsg.Append("S18=&");
            sbMsg.Append("S19=" + objRequest.EMailId + "&");
            sbMsg.Append("S20=" + objRequest.Description + "&");
            sbMsg.Append("S21=" + objRequest.CompanyName + "&");
            sbMsg.Append("S22=" + objRequest.IsIVULotoIDGenerate.ToString() + "&");

            // S23 and S24 follow the same split as S00. Tip-adjusted with no trace gives S23=2 and
            // the tip in S24. No trace otherwise gives S23=0 and an empty S24. A nonzero trace
            // gives S23=1 with the tip, except a debit card with MessageType 3, where S23 is left
            // empty. Unlike S00, this split ignores IsRetail.
            if (objRequest.IsTipAdjusted && objRequest.UserSystemTrace == 0)
            {
                sbMsg.Append("S23=2&");
            }
            else
            {
                if (objRequest.UserSystemTrace == 0)
                {
                    sbMsg.Append("S23=0&");
                }
                else
                {
                    // CardType is tested for null or empty before ToLower, so a missing card type
                    // falls through to S23=1. The debit test ignores letter case.
                    if (!string.IsNullOrEmpty(objRequest.CardType))
                    {
                        if (objRequest.CardType.ToLower().Equals("debit") && objRequest.MessageType == 3)
                        {
                            sbMsg.Append("S23=&");
                        }
                        else
                        {
                            sbMsg.Append("S23=1&");
                        }
                    }
                    else
                    {
                        sbMsg.Append("S23=1&");
                    }
                }
            }
            if (objRequest.IsTipAdjusted && objRequest.UserSystemTrace == 0)
            {
                sbMsg.Append("S24=" + objRequest.TipAmount.ToString() + "&");
            }
            else
            {
                if (objRequest.UserSystemTrace == 0)
                {
                    sbMsg.Append("S24=&");
                }
                else
                {
                    sbMsg.Append("S24=" + objRequest.TipAmount.ToString() + "&");
                }
            }
            // Restaurant requests send ServerId in S25. Retail sends EmployeeId when it is
            // positive and falls back to UserID otherwise.
            if (!objRequest.IsRetail)
            {
                //Restaurant
                sbMsg.Append("S25=" + objRequest.ServerId + "&");
            }
            else
            {
                if (objRequest.EmployeeId > 0)
                {
                    sbMsg.Append("S25=" + objRequest.EmployeeId.ToString() + "&");
                }
                else
                {
                    sbMsg.Append("S25=" + objRequest.UserID.ToString() + "&");
                }
            }
            sbMsg.Append("S26=" + objRequest.StateTax.ToString() + "&");
            sbMsg.Append("S27=" + objRequest.MunicipalTax.ToString() + "&");
            sbMsg.Append("S28=" + objRequest.TransAmtWithoutTax.ToString() + "&");
            // The two modes fill different slots. Restaurant sends S29 empty, ServiceTax in S30
            // and A in S31. Retail sends A in S29, 0 in S30 and ServiceTax in S31.
            if (!objRequest.IsRetail)
            {
                sbMsg.Append("S29=&");
                sbMsg.Append("S30=" + objRequest.ServiceTax.ToString() + "&");
                sbMsg.Append("S31=A&");
            }
            else
            {
                sbMsg.Append("S29=A&");
                sbMsg.Append("S30=0&");
                sbMsg.Append("S31=" + objRequest.ServiceTax.ToString() + "&");
            }
            sbMsg.Append("S32=" + objRequest.MID + "&");
            sbMsg.Append("S33=" + objRequest.TID + "&");
            sbMsg.Append("S34=" + objRequest.DeviceModel + "&");
            sbMsg.Append("S35=&");
            // S36 is the last field written without a trailing '&'; every field after it carries a
            // leading '&' instead.
            sbMsg.Append("S36=" + objRequest.CardType);
            // Card-on-file requests send S37 empty; every other entry type sends ChipInfo.
            if (objRequest.Type == (int)POSEntryType.CardOnFile)
            {
                sbMsg.Append("&S37=");
            }
            else
            {
                sbMsg.Append("&S37=" + objRequest.ChipInfo);
            }
            
            // S38 is a text label for the POSEntryType values MSR, Contact, Contactless and
            // CardOnFile. Any other Type value leaves the S38 key out of the string entirely.
            if (objRequest.Type == (int)POSEntryType.MSR)
            {
                sbMsg.Append("&S38=mag_swipe");
            }
            else if (objRequest.Type == (int)POSEntryType.Contact)
            {
                sbMsg.Append("&S38=chip");
            }
            else if (objRequest.Type == (int)POSEntryType.Contactless)
            {
                sbMsg.Append("&S38=emvctls");
            }
            else if (objRequest.Type == (int)POSEntryType.CardOnFile)
            {
                sbMsg.Append("&S38=msrctls");
            }
            sbMsg.Append("&S39=" + objRequest.AID);
            sbMsg.Append("&S40=&S41=&S42=&S43=");
            sbMsg.Append("&S44=" + objRequest.PinFlag.ToString());
            // S45 tests the raw Type numbers 2 and 3 instead of the enum names used above. Both
            // outcomes send S46=1.
            if (objRequest.Type == 2 || objRequest.Type == 3)
            {
                sbMsg.Append("&S45=Contactless&S46=1");
            }
            else
            {
                sbMsg.Append("&S45=Contact&S46=1");
            }
            sbMsg.Append("&S47=" + objRequest.CardCVV);

            //Level2
            if (!objRequest.IsRetail)
            {
                // Restaurant level-2 fields. A non-empty card number on a non-refund request picks
                // one of two layouts by its first character. An empty card number or a refund uses
                // the short layout in the else branch. The IsNullOrEmpty test is what keeps
                // CardNumber[0] from throwing on an empty string.
                if (!string.IsNullOrEmpty(objRequest.CardNumber) && !objRequest.IsRefundRequest)
                {
                    // Cards starting with '3' get the long layout running to S71, with S48 empty
                    // and ReduceStateTax moved to S58. Other cards get the short layout that ends
                    // at S56, with ReduceStateTax in S48.
                    if (objRequest.CardNumber[0] == '3')
                    {
                        sbMsg.Append("&S48=");
                        sbMsg.Append("&S49=");
                        // In restaurant mode S50 is 0 for tip-adjusted requests and 1 otherwise.
                        // The retail branch instead derives S50 from IsLevel2.
                        if (objRequest.IsTipAdjusted)
                        {
                            sbMsg.Append("&S50=0");
                        }
                        else
                        {
                            sbMsg.Append("&S50=1");
                        }
                        sbMsg.Append("&S51=0");
                        sbMsg.Append("&S52=" + objRequest.IsLevel2.ToString());
                        sbMsg.Append("&S53=" + objRequest.EmployeeId.ToString());
                        sbMsg.Append("&S54=");
                        sbMsg.Append("&S55=&S56=S57=");
                        sbMsg.Append("&S58=" + objRequest.ReduceStateTax.ToString());
                        sbMsg.Append("&S59=");
                        sbMsg.Append("&S60=0&S61=&S62=&S63=&S64=&S65=&S66=&S67=&S68=&S69=&S70=&S71=0");
                    }
                    else
                    {
                        sbMsg.Append("&S48=" + objRequest.ReduceStateTax.ToString());
                        sbMsg.Append("&S49=");
                        if (objRequest.IsTipAdjusted)
                        {
                            sbMsg.Append("&S50=0");
                        }
                        else
                        {
                            sbMsg.Append("&S50=1");
                        }
                        sbMsg.Append("&S51=0");
                        sbMsg.Append("&S52=" + objRequest.IsLevel2.ToString());
                        sbMsg.Append("&S53=" + objRequest.EmployeeId.ToString());
                        sbMsg.Append("&S54=&S55=");
                        // S56 is 1 only when CardCountry equals usa ignoring case. The empty
                        // string set at the top gives 0.
                        if (objRequest.CardCountry.ToLower() == "usa")
                        {
                            sbMsg.Append("&S56=1");
                        }
                        else
                        {
                            sbMsg.Append("&S56=0");
                        }
                    }
                }
                else
                {
                    sbMsg.Append("&S48=" + objRequest.ReduceStateTax.ToString());
                    sbMsg.Append("&S49=");
                    if (objRequest.IsTipAdjusted)
                    {
                        sbMsg.Append("&S50=0");
                    }
                    else
                    {
                        sbMsg.Append("&S50=1");
                    }
                    sbMsg.Append("&S51=0");
                    sbMsg.Append("&S52=" + objRequest.IsLevel2.ToString());
                    sbMsg.Append("&S53=" + objRequest.EmployeeId.ToString());
                    sbMsg.Append("&S54=&S55=");
                    if (objRequest.CardCountry.ToLower() == "usa")
                    {
                        sbMsg.Append("&S56=1");
                    }
                    else
                    {
                        sbMsg.Append("&S56=0");
                    }
                }
            }
            else
            {
                // Retail level-2 fields. Here the refund test sits inside the '3' check, so a
                // refund on a '3' card uses the short layout. An empty card number uses a third
                // variant that can set S54.
                if (!string.IsNullOrEmpty(objRequest.CardNumber))
                {
                    if (objRequest.CardNumber[0] == '3' && !objRequest.IsRefundRequest)
                    {
                        sbMsg.Append("&S48=");
                        sbMsg.Append("&S49=");
                        if (objRequest.IsLevel2)
                        {
                            sbMsg.Append("&S50=1");
                        }
                        else
                        {
                            sbMsg.Append("&S50=0");
                        }
                        sbMsg.Append("&S51=0");
                        sbMsg.Append("&S52=" + objRequest.IsLevel2.ToString());
                        sbMsg.Append("&S53=" + objRequest.EmployeeId.ToString());
                        sbMsg.Append("&S54=&S55=&S56=S57=");
                        sbMsg.Append("&S58=" + objRequest.ReduceStateTax.ToString());
                        sbMsg.Append("&S59=");
                        sbMsg.Append("&S60=0&S61=&S62=&S63=&S64=&S65=&S66=&S67=&S68=&S69=&S70=&S71=0");
                    }
                    else
                    {
                        // This trailing '&' plus the unprefixed S49= below produce the same
                        // &S48=value&S49= text as the restaurant branch.
                        sbMsg.Append("&S48=" + objRequest.ReduceStateTax.ToString() + "&");
                        sbMsg.Append("S49=");
                        if (objRequest.IsLevel2)
                        {
                            sbMsg.Append("&S50=1");
                        }
                        else
                        {
                            sbMsg.Append("&S50=0");
                        }
                        sbMsg.Append("&S51=0");
                        sbMsg.Append("&S52=" + objRequest.IsLevel2.ToString());
                        sbMsg.Append("&S53=" + objRequest.EmployeeId.ToString());
                        sbMsg.Append("&S54=&S55=");
                        if (objRequest.CardCountry.ToLower() == "usa")
                        {
                            sbMsg.Append("&S56=1");
                        }
                        else
                        {
                            sbMsg.Append("&S56=0");
                        }
                    }
                }
                else
                {
                    // Branch for retail requests with no card number. It matches the short layout
                    // except for the S54 rule below.
                    sbMsg.Append("&S48=" + objRequest.ReduceStateTax.ToString() + "&");
                    sbMsg.Append("S49=");
                    if (objRequest.IsLevel2)
                    {
                        sbMsg.Append("&S50=1");
                    }
                    else
                    {
                        sbMsg.Append("&S50=0");
                    }
                    sbMsg.Append("&S51=0");
                    sbMsg.Append("&S52=" + objRequest.IsLevel2.ToString());
                    sbMsg.Append("&S53=" + objRequest.EmployeeId.ToString());
                    // S54 is sent as D only when MID equals this exact string; every other MID
                    // sends S54 empty.
                    if (objRequest.MID == "000526251800888")
                    {
                        sbMsg.Append("&S54=D");
                    }
                    else
                    {
                        sbMsg.Append("&S54=");
                    }
                    sbMsg.Append("&S55=");
                    if (objRequest.CardCountry.ToLower() == "usa")
                    {
                        sbMsg.Append("&S56=1");
                    }
                    else
                    {
                        sbMsg.Append("&S56=0");
                    }
                }
            }

            // Example: a retail request whose card number starts with 4, not a refund, with
            // IsLevel2 false and CardCountry USA, ends with
            // &S48=<ReduceStateTax>&S49=&S50=0&S51=0&S52=False&S53=<EmployeeId>&S54=&S55=&S56=1.
            return sbMsg.ToString();
        }

        /// <summary>
        /// Builds the 113 message from three strings in a fixed order: user id in S01, card number
        /// in S02, MID in S03, then an empty S04. UId 7, card 123456 and MID M1 give
        /// S00=113&amp;S01=7&amp;S02=123456&amp;S03=M1&amp;S04=. Null arguments become empty
        /// values.
        /// </summary>
        public static string GetFormattedCheckBinRangeRequest(string CardNumber, string MID, string UId)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;

            StringBuilder sbMsg = new StringBuilder();
            sbMsg.Append("S00=113&");
            sbMsg.Append("S01=" + UId);
            sbMsg.Append("&S02=" + CardNumber);
            sbMsg.Append("&S03=" + MID);
            sbMsg.Append("&S04=");
            return sbMsg.ToString();
        }

        /// <summary>
        /// Builds the void message. It shares the S00 code rule and the S01 user id with
        /// GetFormattedTransactionRequest but sends no card data. S02 to S07 are empty, S09 falls
        /// back to 0 when MessageType is not positive, and S38 copies CardEntryMode as given
        /// instead of deriving a label from Type.
        /// </summary>
        public static string GetFormattedVoidOrderRequest(TransactionRequest objRequest)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            // As in the sale builder, this changes the caller's request so the S56 test at the end
            // cannot meet a null.
            if (objRequest.CardCountry == null)
            {
                objRequest.CardCountry = "";
            }

            StringBuilder sbMsg = new StringBuilder();

            if (!objRequest.IsRetail)
            {
                if (objRequest.IsTipAdjusted && objRequest.UserSystemTrace == 0)
                {
                    sbMsg.Append("S00=202&");
                }
                else
                {
                    if (objRequest.UserSystemTrace == 0)
                    {
                        sbMsg.Append("S00=102&");
                    }
                    else
                    {
                        sbMsg.Append("S00=102&");
                    }
                }
            }
            else
            {
                sbMsg.Append("S00=102&");
            }

            sbMsg.Append("S01=" + objRequest.UserID.ToString() + "&");
            sbMsg.Append("S02=&S03=&S04=&S05=&S06=&S07=&");
            
            if (objRequest.UserSystemTrace > 0)
            {
                sbMsg.Append("S08=" + objRequest.UserSystemTrace.ToString() + "&");
            }
            else
            {
                sbMsg.Append("S08=&");
            }

            if (objRequest.MessageType > 0)
            {
                sbMsg.Append("S09=" + objRequest.MessageType.ToString() + "&");
            }
            else
            {
                sbMsg.Append("S09=0&");
            }
            // This fixed text covers S10 to S31; its only non-empty value is S23=1.
            sbMsg.Append("S10=&S11=&S12=&S13=&S14=&S15=&S16=&S17=&S18=&S19=&S20=&S21=&S22=&S23=1&S24=&S25=&S26=&S27=&S28=&S29=&S30=&S31=&");
            sbMsg.Append("S32=" + objRequest.MID + "&");
            sbMsg.Append("S33=" + objRequest.TID + "&");            
            sbMsg.Append("S34=" + objRequest.DeviceModel + "&");           
            sbMsg.Append("S35=" + objRequest.DeviceSerialNo + "&");
            sbMsg.Append("S36=&S37=");
            sbMsg.Append("&S38=" + objRequest.CardEntryMode);
            sbMsg.Append("&S39=&S40=&S41=&S42=&S43=");
            sbMsg.Append("&S44=" + objRequest.PinFlag.ToString());

            // S49 is fixed at 0 and the rest of S45 to S55 are empty. Only S56 varies, by the same
            // usa test as the sale builder.
            sbMsg.Append("&S45=&S46=&S47=&S48=&S49=0");
            sbMsg.Append("&S50=&S51=&S52=&S53=&S54=&S55=");
            if (objRequest.CardCountry.ToLower() == "usa")
            {
                sbMsg.Append("&S56=1");
            }
            else
            {
                sbMsg.Append("&S56=0");
            }

            return sbMsg.ToString();
        }

        /// <summary>
        /// Wraps the prepared message in a WCFRequest, serializes it to JSON and posts it to one of
        /// three configured endpoints, returning the raw response body. Any failure is caught,
        /// including a missing URL setting, an HTTP error status or a null PaymentMethod. The trace
        /// is then flushed and cleared, the error logged, and the text Unable to connect to server.
        /// returned. Callers must compare against that string rather than catch exceptions.
        /// </summary>
        public static string SendToServer(string request, string PaymentMethod, bool IsRetail)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;

            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());

            try
            {
                WCFRequest wcfRequest = new WCFRequest();
                HttpWebRequest httpWebRequest = null;

                wcfRequest.Request = request;

                // ServicePointManager.SecurityProtocol is process-wide, so this assignment affects
                // every later outbound HTTPS connection in the application, not only this request.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                string data = new JavaScriptSerializer().Serialize(wcfRequest);
                // PaymentMethod is compared with giftcard ignoring case. Anything else goes to the
                // restaurant or retail URL, chosen by IsRetail.
                if (PaymentMethod.ToString().ToLower().Equals("giftcard"))
                {
                    httpWebRequest = (HttpWebRequest)WebRequest.Create(System.Web.Configuration.WebConfigurationManager.AppSettings["WCFGatewayGiftCardTransactionURL"]);
                }
                else
                {
                    if (IsRetail == false)//For Restaurant
                    {
                        httpWebRequest = (HttpWebRequest)WebRequest.Create(System.Web.Configuration.WebConfigurationManager.AppSettings["WCFGatewayRestaurantURL"]);
                    }
                    else
                    {
                        //For Retail
                        httpWebRequest = (HttpWebRequest)WebRequest.Create(System.Web.Configuration.WebConfigurationManager.AppSettings["WCFGatewayRetailURL"]);
                    }
                }

                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = data.Length;

                using (StreamWriter responseWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    responseWriter.Write(data);
                }

                // GetResponse throws WebException for an error status code. An error reply from
                // the gateway is therefore never read here and ends in the catch block.
                using (StreamReader responseReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    data = responseReader.ReadToEnd();
                }

                CreateFunctionEndTrace(currFunctionName);
                ErrorLogging.LogTrace(TraceLog.ToString());
                return data;
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                return "Unable to connect to server.";
            }
            finally
            {

            }
        }
        /// <summary>
        /// Same envelope and flow as SendToServer, but always posts to the WcfGatewayGenerateToken
        /// endpoint. It returns the raw body or the same connection-failure text.
        /// </summary>
        public static string SendToTapTokenServer(string request)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;

            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());

            try
            {
                WCFRequest wcfRequest = new WCFRequest();
                HttpWebRequest httpWebRequest = null;

                wcfRequest.Request = request;

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                string data = new JavaScriptSerializer().Serialize(wcfRequest);
                httpWebRequest = (HttpWebRequest)WebRequest.Create(System.Web.Configuration.WebConfigurationManager.AppSettings["WcfGatewayGenerateToken"]);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = data.Length;

                using (StreamWriter responseWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    responseWriter.Write(data);
                }

                using (StreamReader responseReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    data = responseReader.ReadToEnd();
                }

                CreateFunctionEndTrace(currFunctionName);
                ErrorLogging.LogTrace(TraceLog.ToString());
                return data;
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                return "Unable to connect to server.";
            }
            finally
            {

            }
        }

        /// <summary>
        /// Sends a GET with no body to the TokenValidateUrl endpoint and returns the raw response
        /// text. Any exception, including an HTTP error status, returns the connection-failure
        /// text.
        /// </summary>
        public static string GetTypeRequestAPI(string request)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;

            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());

            try
            {
                HttpWebRequest httpWebRequest = null;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                string data = string.Empty;
                httpWebRequest = (HttpWebRequest)WebRequest.Create(System.Web.Configuration.WebConfigurationManager.AppSettings["TokenValidateUrl"]);
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "application/json";
                // The header value is the word Bearer followed directly by request, with no
                // separator added here. A request of " abc" produces "Bearer abc", so callers must
                // include any space themselves.
                httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, "Bearer" +request);
                using (StreamReader responseReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    data = responseReader.ReadToEnd();
                }

                CreateFunctionEndTrace(currFunctionName);
                ErrorLogging.LogTrace(TraceLog.ToString());
                return data;
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                return "Unable to connect to server.";
            }
            finally
            {

            }
        }

        /// <summary>
        /// Posts the login request object itself as JSON, without the WCFRequest envelope, to
        /// UserLoginUrl and deserializes the reply into TapLoginResponse. On any failure, including
        /// a reply body that is not valid JSON, it returns the empty TapLoginResponse created at
        /// the start rather than null.
        /// </summary>
        public static TapLoginResponse GetLoginDataforTap(TapMerchantLoginRequest request)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
           TapLoginResponse userData = new TapLoginResponse();
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            // Concatenating the request object records its ToString text, which is the type name
            // unless the model overrides ToString; the same holds in the other helpers below.
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());

            try
            {
                   HttpWebRequest httpWebRequest = null;               

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                string data = new JavaScriptSerializer().Serialize(request);
                httpWebRequest = (HttpWebRequest)WebRequest.Create(System.Web.Configuration.WebConfigurationManager.AppSettings["UserLoginUrl"]);
                httpWebRequest.Method = "Post";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = data.Length;

                using (StreamWriter responseWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    responseWriter.Write(data);
                }

                using (StreamReader responseReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    data = responseReader.ReadToEnd();

                   

                }                   
                userData  = new JavaScriptSerializer().Deserialize<TapLoginResponse>(data);
                CreateFunctionEndTrace(currFunctionName);
                ErrorLogging.LogTrace(TraceLog.ToString());
                return userData;
               

            }
          catch (System.Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                return userData;
            }
            finally
            {

            }
        }


        /// <summary>
        /// Asks the link-shortening API at the fixed base address to create a short link on a fixed
        /// branded domain for the destination URL in request, and returns the parsed JSON reply.
        /// PostAsync does not throw for error status codes, so an error reply is deserialized like
        /// a success. Exceptions such as network failures are logged and return null.
        /// </summary>
        public static async Task<UrlRebrandly> GetRebrandlyUrlAsync(string request)
        {
            UrlRebrandly objurlRebrandly = new UrlRebrandly();
            UrlRebrandly objResponeData = null;
            string ResponseStatus = string.Empty;
            try
            {
                // A new HttpClient is created and disposed on every call. The base address lets
                // PostAsync use a relative path.
                using (var httpClient = new HttpClient { BaseAddress=new Uri("https://api.rebrandly.com") })
                {
                    // The anonymous object serializes to a JSON body with a destination string and
                    // a nested domain object holding fullName.
                    var payload = new
                    {
                        destination = request,
                        domain = new { fullName = "links.example" }
                    };

                    httpClient.DefaultRequestHeaders.Add("apikey", "YOUR_REBRANDLY_API_KEY");
                    var body = new StringContent(JsonConvert.SerializeObject(payload), System.Text.Encoding.UTF8, "application/json");
                    using (var response = await httpClient.PostAsync("/v1/links", body))
                    {
                       objResponeData= JsonConvert.DeserializeObject<UrlRebrandly>(await response.Content.ReadAsStringAsync());
                    }
                    return objResponeData;
                }

            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                return objResponeData;
            }
            finally
            {

            }

        }
        /// <summary>
        /// Posts the CheckAuthRequest as JSON to CheckAuthURL and returns the deserialized
        /// CheckAuthResponse. On any failure it returns the empty response created at the start.
        /// </summary>
        public static CheckAuthResponse GetCheckAuthData(CheckAuthRequest request)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            CheckAuthResponse response = new CheckAuthResponse();
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());
            try
            {
                HttpWebRequest httpWebRequest = null;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                string data = new JavaScriptSerializer().Serialize(request);
                httpWebRequest = (HttpWebRequest)WebRequest.Create(System.Web.Configuration.WebConfigurationManager.AppSettings["CheckAuthURL"]);
                httpWebRequest.Method = "Post";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = data.Length;
                using (StreamWriter responseWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    responseWriter.Write(data);
                }

                using (StreamReader responseReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    data = responseReader.ReadToEnd();
                }
                response = new JavaScriptSerializer().Deserialize<CheckAuthResponse>(data);
                CreateFunctionEndTrace(currFunctionName);
                ErrorLogging.LogTrace(TraceLog.ToString());
                return response;


            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                return response;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Despite the Async suffix this runs synchronously. It posts the customer request as JSON
        /// to CreateCustomerUrl and returns the deserialized TapCustomerResponse. After logging a
        /// failure it returns the empty object created at the start. A null request throws at
        /// request.token inside the try block and takes that failure path.
        /// </summary>
        public static TapCustomerResponse GetTapCustomerDataAsync(TapCustomerRequest request)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            TapCustomerResponse userData = new TapCustomerResponse();
            string data = string.Empty;
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());

            try
            {
                WCFRequest wcfRequest = new WCFRequest();
                HttpWebRequest httpWebRequest = null;

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                 data = new JavaScriptSerializer().Serialize(request);
                httpWebRequest = (HttpWebRequest)WebRequest.Create(System.Web.Configuration.WebConfigurationManager.AppSettings["CreateCustomerUrl"]);
                httpWebRequest.Method = "Post";
                httpWebRequest.ContentType = "application/json";
                // The token is used as the whole Authorization value, with no scheme prefix,
                // unlike GetTypeRequestAPI, which prepends Bearer.
                httpWebRequest.Headers.Add("Authorization", request.token);
                httpWebRequest.ContentLength = data.Length;

                using (StreamWriter responseWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    responseWriter.Write(data);
                }

                using (StreamReader responseReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    data = responseReader.ReadToEnd();



                }
                userData = new JavaScriptSerializer().Deserialize<TapCustomerResponse>(data);
                CreateFunctionEndTrace(currFunctionName);
                ErrorLogging.LogTrace(TraceLog.ToString());
                return userData;


            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                return userData;
            }
            finally
            {

            }
        }


        /// <summary>
        /// Posts the password change request as JSON to the TapPasswordUpdate endpoint and returns
        /// the deserialized reply, or the empty response object on failure.
        /// </summary>
        public static TapPasswordResponse TapPasswordUpdate(TapPasswordRequest request)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            TapPasswordResponse userData = new TapPasswordResponse();
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());

            try
            {
                HttpWebRequest httpWebRequest = null;             
              

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                string data = new JavaScriptSerializer().Serialize(request);
                httpWebRequest = (HttpWebRequest)WebRequest.Create(System.Web.Configuration.WebConfigurationManager.AppSettings["TapPasswordUpdate"]);
                httpWebRequest.Method = "Post";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = data.Length;

                using (StreamWriter responseWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    responseWriter.Write(data);
                }

                using (StreamReader responseReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    data = responseReader.ReadToEnd();
                }

                userData = new JavaScriptSerializer().Deserialize<TapPasswordResponse>(data);
                CreateFunctionEndTrace(currFunctionName);
                ErrorLogging.LogTrace(TraceLog.ToString());
                return userData;
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                return userData;
            }
            finally
            {

            }
        }
        /// <summary>
        /// Sends the customer request as JSON with PUT to UpdateCustomerUrl. Unlike
        /// GetTapCustomerDataAsync, which takes the same request type, it adds no Authorization
        /// header. It returns the deserialized reply or, on failure, the empty object created at
        /// the start.
        /// </summary>
        public static UpdateCustomerTapResponse UpdateTapCustomer(TapCustomerRequest request)
        {        
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            UpdateCustomerTapResponse customerdata = new UpdateCustomerTapResponse();
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());

            try
            {
                HttpWebRequest httpWebRequest = null;

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                string data = new JavaScriptSerializer().Serialize(request);
                httpWebRequest = (HttpWebRequest)WebRequest.Create(System.Web.Configuration.WebConfigurationManager.AppSettings["UpdateCustomerUrl"]);
                httpWebRequest.Method = "PUT";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = data.Length;

                using (StreamWriter responseWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    responseWriter.Write(data);
                }

                using (StreamReader responseReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    data = responseReader.ReadToEnd();
                }

                 customerdata = new JavaScriptSerializer().Deserialize<UpdateCustomerTapResponse>(data);
                CreateFunctionEndTrace(currFunctionName);
                ErrorLogging.LogTrace(TraceLog.ToString());
                return customerdata;
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                return customerdata;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Posts the automated review request as JSON to SendReviewRequestUrl and returns the
        /// deserialized SendReviewResponse, or the empty object on failure.
        /// </summary>
        public static SendReviewResponse SendReviewRequest(SendAutomatedReviewRequest request)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            SendReviewResponse userData = new SendReviewResponse();
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());
            try
            {
                HttpWebRequest httpWebRequest = null;

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                string data = new JavaScriptSerializer().Serialize(request);
                httpWebRequest = (HttpWebRequest)WebRequest.Create(System.Web.Configuration.WebConfigurationManager.AppSettings["SendReviewRequestUrl"]);
                httpWebRequest.Method = "Post";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = data.Length;

                using (StreamWriter responseWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    responseWriter.Write(data);
                }

                using (StreamReader responseReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    data = responseReader.ReadToEnd();



                }
                userData = new JavaScriptSerializer().Deserialize<SendReviewResponse>(data);
                CreateFunctionEndTrace(currFunctionName);
                ErrorLogging.LogTrace(TraceLog.ToString());
                return userData;


            }

            catch (System.Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                return userData;
            }
            finally
            {

            }
        }
        /// <summary>
        /// Creates a user token. It encrypts a fresh GUID string, asks the
        /// usp_MobileGenerateValidUserToken procedure to register it for request.UserID, and
        /// returns the token when the procedure's first result converts to true. No row, false or
        /// zero returns Token not created. Any exception, including a null request, returns Unable
        /// to connect to server.
        /// </summary>
        public static string GetApiToken(Credential request)
        {
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);
            
            // This method does not use TraceLog. It logs only its own name through LogInfo, and on
            // error only the exception.
            ErrorLogging.LogInfo(currFunctionName);
            string response = string.Empty;
            try
            {
                string token =EncryptManager.Encrypt(Guid.NewGuid().ToString());
                using (MobileApp_Entities _dbContext = new MobileApp_Entities())
                {
                    // Convert.ToBoolean maps a null first result to false, so an empty result set
                    // takes the Token not created branch instead of throwing.
                    bool isValidToken = Convert.ToBoolean(_dbContext.usp_MobileGenerateValidUserToken(request.UserID, token).FirstOrDefault());
                    if (isValidToken)
                    {
                        response = token;
                    }
                    else
                    {
                        response = "Token not created";
                    }                    
                }
                return response;
        }  
        catch (System.Exception ex)
        {
           
            ErrorLogging.LogError(ex);
            return "Unable to connect to server.";
        }
        finally
        {

        }

    }



  
    /// <summary>
    /// Despite its name this creates no short link. It does the same work as GetApiToken: it
    /// generates and registers an encrypted GUID token for request.UserID and returns the token,
    /// Token not created, or Unable to connect to server. It leaves the static log flags untouched.
    /// </summary>
    public static string GetUrlRebrandly(Credential request)
        {
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);

            ErrorLogging.LogInfo(currFunctionName);
            string response = string.Empty;
            try
            {
                string token = EncryptManager.Encrypt(Guid.NewGuid().ToString());
                using (MobileApp_Entities _dbContext = new MobileApp_Entities())
                {
                    bool isValidToken = Convert.ToBoolean(_dbContext.usp_MobileGenerateValidUserToken(request.UserID, token).FirstOrDefault());
                    if (isValidToken)
                    {
                        response = token;
                    }
                    else
                    {
                        response = "Token not created";
                    }
                }
                return response;
            }
            catch (System.Exception ex)
            {

                ErrorLogging.LogError(ex);
                return "Unable to connect to server.";
            }
            finally
            {

            }

        }

        /// <summary>
        /// Posts an ACH request to WCFGatewayACHURL with the caller's value in a Token header, then
        /// reads an XML document carried in the Resp property of the JSON reply. A RESULT of
        /// passed, in any case, leads to parsing MESSAGE and RESPONSE into Result and ResultId; any
        /// other RESULT sets Result to Failed. Every exception, including parse errors on a reply
        /// that did arrive, is reported only through Error.
        /// </summary>
        public static ACHResponse SendACHServer(ACHRequest request, string header)
        {
           ACHResponse achresponse = new ACHResponse();
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            ErrorLogging.LogInfo("SendACHServer Request:" + new JavaScriptSerializer().Serialize(request));
            // Only whether a header was supplied is logged, never its value.
            ErrorLogging.LogInfo("SendACHServer header:" + (string.IsNullOrEmpty(header) ? "(none)" : "(provided)"));
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);
            ErrorLogging.LogInfo(currFunctionName);
            string resultString = string.Empty;
            string Error = string.Empty;

            try
            {
                // The request JSON is nested under an info property, so a request serialized as
                // {...} goes out as {"info":{...}}.
                string data = "{\"info\":" + new JavaScriptSerializer().Serialize(request) + "}";
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(System.Web.Configuration.WebConfigurationManager.AppSettings["WCFGatewayACHURL"]);
                ErrorLogging.LogInfo("Post Data Value " + data);
                myReq.Method = "POST";
                myReq.ContentType = "application/json";
                myReq.Headers["Token"]= header;
                myReq.ContentLength = data.Length;

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                using (StreamWriter writer = new StreamWriter(myReq.GetRequestStream()))
                {
                    writer.Write(data);
                }
                using (StreamReader reader = new StreamReader(myReq.GetResponse().GetResponseStream()))
                {
                    data = reader.ReadToEnd();
                    ErrorLogging.LogInfo("Response" + data);
                    APITokenResponse apiToken = new JavaScriptSerializer().Deserialize<APITokenResponse>(data);
                    
                    var xml = new XmlDocument();
                    xml.LoadXml(apiToken.Resp);
                    // GetElementsByTagName(...)[0] gives null when the element is absent. A reply
                    // without RESULT, MESSAGE or RESPONSE therefore fails with
                    // NullReferenceException and ends in the catch block.
                    resultString = xml.GetElementsByTagName("RESULT")[0].InnerText;
                    if (resultString.ToLower() == "passed")
                    {
                        // From here resultString holds the MESSAGE text, which decides between
                        // decline and approval below. If it contains neither word, Result and
                        // ResultId are left unset.
                        resultString = xml.GetElementsByTagName("MESSAGE")[0].InnerText;
                       
                        string Response = xml.GetElementsByTagName("RESPONSE")[0].InnerText;

                        // ResultId is cut out of RESPONSE in three case-sensitive splits. For a
                        // made-up RESPONSE of a.b.c.xxd12345678XYZA99, the fourth '.' segment is
                        // xxd12345678XYZA99. Its second piece after splitting on 'd' is
                        // 12345678XYZA99, and the piece before the first 'A' is 12345678XYZ. Fewer
                        // than four segments, or no 'd' in the fourth, throws
                        // IndexOutOfRangeException.
                        string[] splitString = Response.Split('.');
                        char delimiter = 'd';
                      
                        string[] splitdeclineString = splitString[3].Split(delimiter);
                        char delimiter1 = 'A';
          
                        string[] splitApprovaldeclineString = splitdeclineString[1].Split(delimiter1);
                        
                        if (resultString.ToLower().Contains("decline"))
                        {
                            // A decline keeps only the first 8 characters, 12345678 in the
                            // example. A shorter piece makes Substring throw, which ends in the
                            // catch block.
                            achresponse.ResultId = splitApprovaldeclineString[0].Substring(0, 8);
                            achresponse.Result = resultString;
                        }
                        else if (resultString.ToLower().Contains("approval"))
                        {
                            // An approval keeps the whole piece, 12345678XYZ in the example.
                            achresponse.ResultId = splitApprovaldeclineString[0];
                            achresponse.Result = resultString;
                        }
                    }
                    else
                    {
                        achresponse.Result = "Failed";
                    }
                }
                return achresponse;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // The Error text is the same for network, HTTP and parsing failures. Result and
                // ResultId keep whatever was set before the exception.
                achresponse.Error = "Unable to connect to server.";
                return achresponse;
            }
        }
        /// <summary>
        /// Same request wrapping, reply parsing and ResultId extraction as SendACHServer, but
        /// posted to WCFGatewayACHURLForGenerateInvoiceByACH without a Token header. An approval
        /// also copies the ACHTransactionInfoID element.
        /// </summary>
        public static ACHResponse SendACHServerGenerateInvoice(ACHRequest request)
        {
            ACHResponse achresponse = new ACHResponse();
            IsTransactionInfoLogEnabled = true;
            IsTraceEnabled = true;
            ErrorLogging.LogInfo("SendACHServer Request:" + new JavaScriptSerializer().Serialize(request));
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);
            ErrorLogging.LogInfo(currFunctionName);
            string resultString = string.Empty;
            string Error = string.Empty;

            try
            {
                string data = "{\"info\":" + new JavaScriptSerializer().Serialize(request) + "}";
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(System.Web.Configuration.WebConfigurationManager.AppSettings["WCFGatewayACHURLForGenerateInvoiceByACH"]);
                ErrorLogging.LogInfo("Post Data Value " + data);
                myReq.Method = "POST";
                myReq.ContentType = "application/json";
                myReq.ContentLength = data.Length;

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                using (StreamWriter writer = new StreamWriter(myReq.GetRequestStream()))
                {
                    writer.Write(data);
                }
                using (StreamReader reader = new StreamReader(myReq.GetResponse().GetResponseStream()))
                {
                    data = reader.ReadToEnd();
                    ErrorLogging.LogInfo("Response" + data);
                    APITokenResponse apiToken = new JavaScriptSerializer().Deserialize<APITokenResponse>(data);
                    
                    var xml = new XmlDocument();
                    xml.LoadXml(apiToken.Resp);
                    resultString = xml.GetElementsByTagName("RESULT")[0].InnerText;
                  
                    if (resultString.ToLower() == "passed")
                    {
                        resultString = xml.GetElementsByTagName("MESSAGE")[0].InnerText;
                        
                      
                        string Response = xml.GetElementsByTagName("RESPONSE")[0].InnerText;
                        string[] splitString = Response.Split('.');
                        char delimiter = 'd';
                        string[] splitdeclineString = splitString[3].Split(delimiter);
                        char delimiter1 = 'A';
                        string[] splitApprovaldeclineString = splitdeclineString[1].Split(delimiter1);

                        if (resultString.ToLower().Contains("decline"))
                        {
                            achresponse.ResultId = splitApprovaldeclineString[0].Substring(0, 8);
                            achresponse.Result = resultString;
                        }
                        else if (resultString.ToLower().Contains("approval"))
                        {
                            achresponse.ResultId = splitApprovaldeclineString[0];
                            achresponse.Result = resultString;
                            // If ACHTransactionInfoID is absent, the NullReferenceException lands
                            // in the catch block after Result and ResultId have already been set,
                            // and the caller also sees Error filled in.
                            achresponse.ACHTransactionInfoID = xml.GetElementsByTagName("ACHTransactionInfoID")[0].InnerText;
                        }
                    }
                    else
                    {
                        achresponse.Result = "Failed";
                    }
                }
                return achresponse;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                achresponse.Error = "Unable to connect to server.";
                return achresponse;
            }
        }
        /// <summary>
        /// Copies an InvoiceDetailsRequest into a new InvoiceDetails entity, turning null strings
        /// into empty strings and null amounts into zero. CustomerInfo and TenderType must not be
        /// null. CustomerInfo is dereferenced directly, and TenderType is lowercased at its first
        /// test, before its own null default further down.
        /// </summary>
        public static InvoiceDetails SetInvoiceDetailsValue(InvoiceDetailsRequest invoiceDetailRequest)
        {
            InvoiceDetails invoicedetails = new InvoiceDetails();
            invoicedetails.Id = invoiceDetailRequest.Id;
            invoicedetails.RecieptNumber = invoiceDetailRequest.ReceiptNumber == null ? string.Empty : invoiceDetailRequest.ReceiptNumber;
            invoicedetails.InvoiceNumber = invoiceDetailRequest.InvoiceNumber == null ? string.Empty : invoiceDetailRequest.InvoiceNumber;
            invoicedetails.MerchantId = invoiceDetailRequest.MerchantId == null ? string.Empty : invoiceDetailRequest.MerchantId;
            invoicedetails.SubTotalAmount = invoiceDetailRequest.SubTotalAmount == null ? 0.00 : invoiceDetailRequest.SubTotalAmount;
            invoicedetails.TotalAmount = invoiceDetailRequest.TotalAmount == null ? 0.00 : invoiceDetailRequest.TotalAmount;
            invoicedetails.TaxAmount = invoiceDetailRequest.TaxAmount == null ? 0.00 : invoiceDetailRequest.TaxAmount;
            invoicedetails.TaxPercentage = invoiceDetailRequest.TaxPercentage == null ? 0.00 : invoiceDetailRequest.TaxPercentage;
            invoicedetails.SendVia = invoiceDetailRequest.SendVia == null ? string.Empty : invoiceDetailRequest.SendVia;
            invoicedetails.CustomerEmailId = invoiceDetailRequest.CustomerInfo.EmailId == null ? string.Empty : invoiceDetailRequest.CustomerInfo.EmailId;
            invoicedetails.CustomerFirstName = invoiceDetailRequest.CustomerInfo.FirstName == null ? string.Empty : invoiceDetailRequest.CustomerInfo.FirstName;
            invoicedetails.CustomerLastName = invoiceDetailRequest.CustomerInfo.LastName == null ? string.Empty : invoiceDetailRequest.CustomerInfo.LastName;
            invoicedetails.CustomerMobileNumber = invoiceDetailRequest.CustomerInfo.MobileNumber == null ? string.Empty : invoiceDetailRequest.CustomerInfo.MobileNumber;
            invoicedetails.UserId = invoiceDetailRequest.UserId;
            // For any TenderType other than open, in any case, a given DueDate must parse as
            // MM/dd/yyyy, or ParseExact throws FormatException out of this method.
            if (!invoiceDetailRequest.TenderType.ToLower().Equals("open"))
            {
                if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
                {
                    // ParseExact gives midnight of the given day. Adding the current UTC time of
                    // day gives that day at the present UTC clock time, so a request made at 14:30
                    // UTC gets 14:30 on the stated day. With a null provider the current culture
                    // applies, so the '/' in the format matches that culture's date separator.
                    DateTime dt = DateTime.ParseExact(invoiceDetailRequest.DueDate, "MM/dd/yyyy", null);
                    TimeSpan ts = DateTime.UtcNow.TimeOfDay;
                    DateTime dt1 = dt + ts;
                    invoicedetails.DueDate = dt1;
                }
                else {
                    invoicedetails.DueDate = DateTime.UtcNow;
                }
            }
            // The issue date is always the current UTC time; nothing from the request feeds it.
            invoicedetails.IssueDate = DateTime.UtcNow; 
            invoicedetails.DueDate = DateTime.UtcNow; 

            invoicedetails.CompanyName = invoiceDetailRequest.CompanyName == null ? string.Empty : invoiceDetailRequest.CompanyName;
            invoicedetails.CountryCode = invoiceDetailRequest.CountryCode == null ? string.Empty : invoiceDetailRequest.CountryCode;
            invoicedetails.M_Language = invoiceDetailRequest.Language == null ? string.Empty : invoiceDetailRequest.Language;
            invoicedetails.TenderType = invoiceDetailRequest.TenderType == null ? string.Empty : invoiceDetailRequest.TenderType;
            invoicedetails.TipAmount = invoiceDetailRequest.TipAmount == null ? 0.00 : invoiceDetailRequest.TipAmount;
            invoicedetails.Latitude = invoiceDetailRequest.Latitude == null ? string.Empty : invoiceDetailRequest.Latitude;
            invoicedetails.Longitude = invoiceDetailRequest.Longitude == null ? string.Empty : invoiceDetailRequest.Longitude;
            invoicedetails.AmountTender = invoiceDetailRequest.AmountTender == 0.00 ? 0.00 : invoiceDetailRequest.AmountTender;
            invoicedetails.AmountChanges = invoiceDetailRequest.AmountChanges == 0.00 ? 0.00 : invoiceDetailRequest.AmountChanges;
            invoicedetails.IsRecurringPayment = invoiceDetailRequest.IsRecurringPayment == false ? false : invoiceDetailRequest.IsRecurringPayment;
            // Zero or negative discounts are stored as 0; positive ones are converted to decimal.
            invoicedetails.Discount = invoiceDetailRequest.Discount <= 0 ? 0 : Convert.ToDecimal(invoiceDetailRequest.Discount);
            invoicedetails.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
            invoicedetails.ActualTotalAmount = invoiceDetailRequest.ActualTotalAmount;
            invoicedetails.IsIxdaraInvoice = invoiceDetailRequest.IsIxdaraInvoice == false ? false : false;
            invoicedetails.AllowCardOnFile = invoiceDetailRequest.AllowCardOnFile;
            invoicedetails.IsRetail = invoiceDetailRequest.IsRetail;
            invoicedetails.IsSplitPayment = invoiceDetailRequest.IsSplitPayment;
            invoicedetails.CountryCodeKeyValue = invoiceDetailRequest.CountryCodeKeyValue;
            invoicedetails.CreateInvoiceFrom = invoiceDetailRequest.CreateInvoiceFrom;
            invoicedetails.UpdateInvoiceFrom = invoiceDetailRequest.UpdateInvoiceFrom;
            // PaymentMethod wins when it is not null. Otherwise PaymentMode is copied, even if it
            // is null too.
            invoicedetails.PaymentMode = invoiceDetailRequest.PaymentMethod == null ? invoiceDetailRequest.PaymentMode : invoiceDetailRequest.PaymentMethod;
            // A recurring end date is set only for TenderType invoice, ignoring case. It is parsed
            // and time-stamped like the due date, or set to null when empty. For other tender
            // types the property keeps its default.
            if (invoiceDetailRequest.TenderType.ToLower().Equals("invoice"))
            {
                if (!string.IsNullOrEmpty(invoiceDetailRequest.RecurringEndDate))
                {
                    
                    DateTime dt = DateTime.ParseExact(invoiceDetailRequest.RecurringEndDate, "MM/dd/yyyy", null);
                    TimeSpan ts = DateTime.UtcNow.TimeOfDay;
                    DateTime dt1 = dt + ts;
                    invoicedetails.RecurringEndDate = dt1;
                }
                else {
                    invoicedetails.RecurringEndDate = null;
                }
            }

            // A non-null CardDetail overrides the mode chosen above: its CardType when not empty,
            // otherwise Credit.
            if (invoiceDetailRequest.CardDetail != null)
            {
                if (string.IsNullOrEmpty(invoiceDetailRequest.CardDetail.CardType))
                {
                    invoicedetails.PaymentMode = "Credit";
                }
                else
                {
                    invoicedetails.PaymentMode = invoiceDetailRequest.CardDetail.CardType;
                }
            }
            return invoicedetails;
        }
        /// <summary>
        /// Variant of SetInvoiceDetailsValue for table orders. It copies the table id, name,
        /// assignment flags and AssignedTo from TableDetails, which must not be null, and does not
        /// copy Id. Defaults, date handling and payment mode rules are the same.
        /// </summary>
        public static InvoiceDetails SetInvoiceTableDetailsValue(SaveTableOrderDetailsRequest invoiceDetailRequest)
        {
            InvoiceDetails invoicedetails = new InvoiceDetails();
            invoicedetails.RecieptNumber = invoiceDetailRequest.ReceiptNumber == null ? string.Empty : invoiceDetailRequest.ReceiptNumber;
            invoicedetails.InvoiceNumber = invoiceDetailRequest.InvoiceNumber == null ? string.Empty : invoiceDetailRequest.InvoiceNumber;
            invoicedetails.MerchantId = invoiceDetailRequest.MerchantId == null ? string.Empty : invoiceDetailRequest.MerchantId;
            invoicedetails.SubTotalAmount = invoiceDetailRequest.SubTotalAmount == null ? 0.00 : invoiceDetailRequest.SubTotalAmount;
            invoicedetails.TotalAmount = invoiceDetailRequest.TotalAmount == null ? 0.00 : invoiceDetailRequest.TotalAmount;
            invoicedetails.TaxAmount = invoiceDetailRequest.TaxAmount == null ? 0.00 : invoiceDetailRequest.TaxAmount;
            invoicedetails.TaxPercentage = invoiceDetailRequest.TaxPercentage == null ? 0.00 : invoiceDetailRequest.TaxPercentage;
            invoicedetails.SendVia = invoiceDetailRequest.SendVia == null ? string.Empty : invoiceDetailRequest.SendVia;
            invoicedetails.CustomerEmailId = invoiceDetailRequest.CustomerInfo.EmailId == null ? string.Empty : invoiceDetailRequest.CustomerInfo.EmailId;
            invoicedetails.CustomerFirstName = invoiceDetailRequest.CustomerInfo.FirstName == null ? string.Empty : invoiceDetailRequest.CustomerInfo.FirstName;
            invoicedetails.CustomerLastName = invoiceDetailRequest.CustomerInfo.LastName == null ? string.Empty : invoiceDetailRequest.CustomerInfo.LastName;
            invoicedetails.CustomerMobileNumber = invoiceDetailRequest.CustomerInfo.MobileNumber == null ? string.Empty : invoiceDetailRequest.CustomerInfo.MobileNumber;
            invoicedetails.UserId = invoiceDetailRequest.UserId;
            invoicedetails.TableId = Convert.ToString(invoiceDetailRequest.TableDetails.TableId);
            invoicedetails.TableName = invoiceDetailRequest.TableDetails.TableName;
            invoicedetails.IsTableAssigned = invoiceDetailRequest.TableDetails.IsTableAssigned ;
            invoicedetails.IsTableOrder = invoiceDetailRequest.TableDetails.IsTableOrder;
            invoicedetails.AssignedTo = invoiceDetailRequest.TableDetails.AssignedTo;
            if (!invoiceDetailRequest.TenderType.ToLower().Equals("open"))
            {
                if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
                {
                    
                    DateTime dt = DateTime.ParseExact(invoiceDetailRequest.DueDate, "MM/dd/yyyy", null);
                    TimeSpan ts = DateTime.UtcNow.TimeOfDay;
                    DateTime dt1 = dt + ts;
                    invoicedetails.DueDate = dt1;
                }
                else
                {
                    invoicedetails.DueDate = DateTime.UtcNow;
                }
            }
            invoicedetails.IssueDate = DateTime.UtcNow; 
            invoicedetails.DueDate = DateTime.UtcNow; 

            invoicedetails.CompanyName = invoiceDetailRequest.CompanyName == null ? string.Empty : invoiceDetailRequest.CompanyName;
            invoicedetails.CountryCode = invoiceDetailRequest.CountryCode == null ? string.Empty : invoiceDetailRequest.CountryCode;
            invoicedetails.M_Language = invoiceDetailRequest.Language == null ? string.Empty : invoiceDetailRequest.Language;
            invoicedetails.TenderType = invoiceDetailRequest.TenderType == null ? string.Empty : invoiceDetailRequest.TenderType;
            invoicedetails.TipAmount = invoiceDetailRequest.TipAmount == null ? 0.00 : invoiceDetailRequest.TipAmount;
            invoicedetails.Latitude = invoiceDetailRequest.Latitude == null ? string.Empty : invoiceDetailRequest.Latitude;
            invoicedetails.Longitude = invoiceDetailRequest.Longitude == null ? string.Empty : invoiceDetailRequest.Longitude;
            invoicedetails.AmountTender = invoiceDetailRequest.AmountTender == 0.00 ? 0.00 : invoiceDetailRequest.AmountTender;
            invoicedetails.AmountChanges = invoiceDetailRequest.AmountChanges == 0.00 ? 0.00 : invoiceDetailRequest.AmountChanges;
            invoicedetails.IsRecurringPayment = invoiceDetailRequest.IsRecurringPayment == false ? false : invoiceDetailRequest.IsRecurringPayment;
            invoicedetails.Discount = invoiceDetailRequest.Discount <= 0 ? 0 : Convert.ToDecimal(invoiceDetailRequest.Discount);
            invoicedetails.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
            invoicedetails.ActualTotalAmount = invoiceDetailRequest.ActualTotalAmount;
            invoicedetails.IsIxdaraInvoice = invoiceDetailRequest.IsIxdaraInvoice == false ? false : false;
            invoicedetails.AllowCardOnFile = invoiceDetailRequest.AllowCardOnFile;
            invoicedetails.IsRetail = invoiceDetailRequest.IsRetail;
            invoicedetails.IsSplitPayment = invoiceDetailRequest.IsSplitPayment;
            invoicedetails.CountryCodeKeyValue = invoiceDetailRequest.CountryCodeKeyValue;
            invoicedetails.CreateInvoiceFrom = invoiceDetailRequest.CreateInvoiceFrom;
            invoicedetails.UpdateInvoiceFrom = invoiceDetailRequest.UpdateInvoiceFrom;
            invoicedetails.PaymentMode = invoiceDetailRequest.PaymentMethod == null ? invoiceDetailRequest.PaymentMode : invoiceDetailRequest.PaymentMethod;
            if (invoiceDetailRequest.TenderType.ToLower().Equals("invoice"))
            {
                if (!string.IsNullOrEmpty(invoiceDetailRequest.RecurringEndDate))
                {
                    
                    DateTime dt = DateTime.ParseExact(invoiceDetailRequest.RecurringEndDate, "MM/dd/yyyy", null);
                    TimeSpan ts = DateTime.UtcNow.TimeOfDay;
                    DateTime dt1 = dt + ts;
                    invoicedetails.RecurringEndDate = dt1;
                }
                else
                {
                    invoicedetails.RecurringEndDate = null;
                }
            }

            if (invoiceDetailRequest.CardDetail != null)
            {
                if (string.IsNullOrEmpty(invoiceDetailRequest.CardDetail.CardType))
                {
                    invoicedetails.PaymentMode = "Credit";
                }
                else
                {
                    invoicedetails.PaymentMode = invoiceDetailRequest.CardDetail.CardType;
                }
            }
            return invoicedetails;
        }

        /// <summary>
        /// Variant used when an order leaves its table. It copies Id and the table id from the
        /// request and, for table orders, reads the table's name from the database; AssignedTo and
        /// IsTableAssigned are not set here. The other fields follow SetInvoiceDetailsValue.
        /// </summary>
        public static InvoiceDetails SetInvoiceTableDetailsValueLeaveForTable(InvoiceDetailsRequest invoiceDetailRequest)
        {
            InvoiceDetails invoicedetails = new InvoiceDetails();
            invoicedetails.Id = invoiceDetailRequest.Id;
            invoicedetails.RecieptNumber = invoiceDetailRequest.ReceiptNumber == null ? string.Empty : invoiceDetailRequest.ReceiptNumber;
            invoicedetails.InvoiceNumber = invoiceDetailRequest.InvoiceNumber == null ? string.Empty : invoiceDetailRequest.InvoiceNumber;
            invoicedetails.MerchantId = invoiceDetailRequest.MerchantId == null ? string.Empty : invoiceDetailRequest.MerchantId;
            invoicedetails.SubTotalAmount = invoiceDetailRequest.SubTotalAmount == null ? 0.00 : invoiceDetailRequest.SubTotalAmount;
            invoicedetails.TotalAmount = invoiceDetailRequest.TotalAmount == null ? 0.00 : invoiceDetailRequest.TotalAmount;
            invoicedetails.TaxAmount = invoiceDetailRequest.TaxAmount == null ? 0.00 : invoiceDetailRequest.TaxAmount;
            invoicedetails.TaxPercentage = invoiceDetailRequest.TaxPercentage == null ? 0.00 : invoiceDetailRequest.TaxPercentage;
            invoicedetails.SendVia = invoiceDetailRequest.SendVia == null ? string.Empty : invoiceDetailRequest.SendVia;
            invoicedetails.CustomerEmailId = invoiceDetailRequest.CustomerInfo.EmailId == null ? string.Empty : invoiceDetailRequest.CustomerInfo.EmailId;
            invoicedetails.CustomerFirstName = invoiceDetailRequest.CustomerInfo.FirstName == null ? string.Empty : invoiceDetailRequest.CustomerInfo.FirstName;
            invoicedetails.CustomerLastName = invoiceDetailRequest.CustomerInfo.LastName == null ? string.Empty : invoiceDetailRequest.CustomerInfo.LastName;
            invoicedetails.CustomerMobileNumber = invoiceDetailRequest.CustomerInfo.MobileNumber == null ? string.Empty : invoiceDetailRequest.CustomerInfo.MobileNumber;
            invoicedetails.UserId = invoiceDetailRequest.UserId;
            invoicedetails.TableId = Convert.ToString(invoiceDetailRequest.TableId);
            if (invoiceDetailRequest.IsTableOrder)
            {
                // The id goes through a string and back. Text that is not a whole number,
                // including an empty string, throws FormatException here, outside any try block.
                int tableId = Convert.ToInt32(invoicedetails.TableId);
                using (MobileApp_Entities _dbContext = new MobileApp_Entities()) {
                
                    // Only a table not marked deleted counts. When none matches, TableName stays
                    // unset.
                    TableDetails tableDetail = _dbContext.TableDetails.Where(x => x.Id == tableId && x.IsDeleted == false).FirstOrDefault();
                    if (tableDetail != null)
                    {
                        invoicedetails.TableName = tableDetail.TableName;
                    }
                }
                    
            }
            invoicedetails.IsTableOrder = invoiceDetailRequest.IsTableOrder;
            if (!invoiceDetailRequest.TenderType.ToLower().Equals("open"))
            {
                if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
                {
                    
                    DateTime dt = DateTime.ParseExact(invoiceDetailRequest.DueDate, "MM/dd/yyyy", null);
                    TimeSpan ts = DateTime.UtcNow.TimeOfDay;
                    DateTime dt1 = dt + ts;
                    invoicedetails.DueDate = dt1;
                }
                else
                {
                    invoicedetails.DueDate = DateTime.UtcNow;
                }
            }
            invoicedetails.IssueDate = DateTime.UtcNow; 
            invoicedetails.DueDate = DateTime.UtcNow; 

            invoicedetails.CompanyName = invoiceDetailRequest.CompanyName == null ? string.Empty : invoiceDetailRequest.CompanyName;
            invoicedetails.CountryCode = invoiceDetailRequest.CountryCode == null ? string.Empty : invoiceDetailRequest.CountryCode;
            invoicedetails.M_Language = invoiceDetailRequest.Language == null ? string.Empty : invoiceDetailRequest.Language;
            invoicedetails.TenderType = invoiceDetailRequest.TenderType == null ? string.Empty : invoiceDetailRequest.TenderType;
            invoicedetails.TipAmount = invoiceDetailRequest.TipAmount == null ? 0.00 : invoiceDetailRequest.TipAmount;
            invoicedetails.Latitude = invoiceDetailRequest.Latitude == null ? string.Empty : invoiceDetailRequest.Latitude;
            invoicedetails.Longitude = invoiceDetailRequest.Longitude == null ? string.Empty : invoiceDetailRequest.Longitude;
            invoicedetails.AmountTender = invoiceDetailRequest.AmountTender == 0.00 ? 0.00 : invoiceDetailRequest.AmountTender;
            invoicedetails.AmountChanges = invoiceDetailRequest.AmountChanges == 0.00 ? 0.00 : invoiceDetailRequest.AmountChanges;
            invoicedetails.IsRecurringPayment = invoiceDetailRequest.IsRecurringPayment == false ? false : invoiceDetailRequest.IsRecurringPayment;
            invoicedetails.Discount = invoiceDetailRequest.Discount <= 0 ? 0 : Convert.ToDecimal(invoiceDetailRequest.Discount);
            invoicedetails.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
            invoicedetails.ActualTotalAmount = invoiceDetailRequest.ActualTotalAmount;
            invoicedetails.IsIxdaraInvoice = invoiceDetailRequest.IsIxdaraInvoice == false ? false : false;
            invoicedetails.AllowCardOnFile = invoiceDetailRequest.AllowCardOnFile;
            invoicedetails.IsRetail = invoiceDetailRequest.IsRetail;
            invoicedetails.IsSplitPayment = invoiceDetailRequest.IsSplitPayment;
            invoicedetails.CountryCodeKeyValue = invoiceDetailRequest.CountryCodeKeyValue;
            invoicedetails.CreateInvoiceFrom = invoiceDetailRequest.CreateInvoiceFrom;
            invoicedetails.UpdateInvoiceFrom = invoiceDetailRequest.UpdateInvoiceFrom;
            invoicedetails.PaymentMode = invoiceDetailRequest.PaymentMethod == null ? invoiceDetailRequest.PaymentMode : invoiceDetailRequest.PaymentMethod;
            if (invoiceDetailRequest.TenderType.ToLower().Equals("invoice"))
            {
                if (!string.IsNullOrEmpty(invoiceDetailRequest.RecurringEndDate))
                {
                    
                    DateTime dt = DateTime.ParseExact(invoiceDetailRequest.RecurringEndDate, "MM/dd/yyyy", null);
                    TimeSpan ts = DateTime.UtcNow.TimeOfDay;
                    DateTime dt1 = dt + ts;
                    invoicedetails.RecurringEndDate = dt1;
                }
                else
                {
                    invoicedetails.RecurringEndDate = null;
                }
            }

            if (invoiceDetailRequest.CardDetail != null)
            {
                if (string.IsNullOrEmpty(invoiceDetailRequest.CardDetail.CardType))
                {
                    invoicedetails.PaymentMode = "Credit";
                }
                else
                {
                    invoicedetails.PaymentMode = invoiceDetailRequest.CardDetail.CardType;
                }
            }
            return invoicedetails;
        }

        /// <summary>
        /// Builds the InvoiceDetails for an order moved to another table. The table fields come
        /// from ToTableDetails, the destination, which must not be null. Apart from two info log
        /// lines and that source, it matches SetInvoiceTableDetailsValue, plus copying Id.
        /// </summary>
        public static InvoiceDetails MoveTableOrderDetails(MoveTableOrderDetailsRequest invoiceDetailRequest)
        {
            ErrorLogging.LogInfo("-----------------------MoveTableOrderDetails---------------------------------");
            ErrorLogging.LogInfo("Insert Data in InvoiceDetails Table using GenericHandler class");
            InvoiceDetails invoicedetails = new InvoiceDetails();
            invoicedetails.Id = invoiceDetailRequest.Id;
            invoicedetails.RecieptNumber = invoiceDetailRequest.ReceiptNumber == null ? string.Empty : invoiceDetailRequest.ReceiptNumber;
            invoicedetails.InvoiceNumber = invoiceDetailRequest.InvoiceNumber == null ? string.Empty : invoiceDetailRequest.InvoiceNumber;
            invoicedetails.MerchantId = invoiceDetailRequest.MerchantId == null ? string.Empty : invoiceDetailRequest.MerchantId;
            invoicedetails.SubTotalAmount = invoiceDetailRequest.SubTotalAmount == null ? 0.00 : invoiceDetailRequest.SubTotalAmount;
            invoicedetails.TotalAmount = invoiceDetailRequest.TotalAmount == null ? 0.00 : invoiceDetailRequest.TotalAmount;
            invoicedetails.TaxAmount = invoiceDetailRequest.TaxAmount == null ? 0.00 : invoiceDetailRequest.TaxAmount;
            invoicedetails.TaxPercentage = invoiceDetailRequest.TaxPercentage == null ? 0.00 : invoiceDetailRequest.TaxPercentage;
            invoicedetails.SendVia = invoiceDetailRequest.SendVia == null ? string.Empty : invoiceDetailRequest.SendVia;
            invoicedetails.CustomerEmailId = invoiceDetailRequest.CustomerInfo.EmailId == null ? string.Empty : invoiceDetailRequest.CustomerInfo.EmailId;
            invoicedetails.CustomerFirstName = invoiceDetailRequest.CustomerInfo.FirstName == null ? string.Empty : invoiceDetailRequest.CustomerInfo.FirstName;
            invoicedetails.CustomerLastName = invoiceDetailRequest.CustomerInfo.LastName == null ? string.Empty : invoiceDetailRequest.CustomerInfo.LastName;
            invoicedetails.CustomerMobileNumber = invoiceDetailRequest.CustomerInfo.MobileNumber == null ? string.Empty : invoiceDetailRequest.CustomerInfo.MobileNumber;
            invoicedetails.UserId = invoiceDetailRequest.UserId;
            invoicedetails.TableId = Convert.ToString(invoiceDetailRequest.ToTableDetails.TableId);
            invoicedetails.TableName = invoiceDetailRequest.ToTableDetails.TableName;
            invoicedetails.IsTableAssigned = invoiceDetailRequest.ToTableDetails.IsTableAssigned;
            invoicedetails.IsTableOrder = invoiceDetailRequest.ToTableDetails.IsTableOrder;
            invoicedetails.AssignedTo = invoiceDetailRequest.ToTableDetails.AssignedTo;
            if (!invoiceDetailRequest.TenderType.ToLower().Equals("open"))
            {
                if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
                {
                    
                    DateTime dt = DateTime.ParseExact(invoiceDetailRequest.DueDate, "MM/dd/yyyy", null);
                    TimeSpan ts = DateTime.UtcNow.TimeOfDay;
                    DateTime dt1 = dt + ts;
                    invoicedetails.DueDate = dt1;
                }
                else
                {
                    invoicedetails.DueDate = DateTime.UtcNow;
                }
            }
            invoicedetails.IssueDate = DateTime.UtcNow; 
            invoicedetails.DueDate = DateTime.UtcNow; 

            invoicedetails.CompanyName = invoiceDetailRequest.CompanyName == null ? string.Empty : invoiceDetailRequest.CompanyName;
            invoicedetails.CountryCode = invoiceDetailRequest.CountryCode == null ? string.Empty : invoiceDetailRequest.CountryCode;
            invoicedetails.M_Language = invoiceDetailRequest.Language == null ? string.Empty : invoiceDetailRequest.Language;
            invoicedetails.TenderType = invoiceDetailRequest.TenderType == null ? string.Empty : invoiceDetailRequest.TenderType;
            invoicedetails.TipAmount = invoiceDetailRequest.TipAmount == null ? 0.00 : invoiceDetailRequest.TipAmount;
            invoicedetails.Latitude = invoiceDetailRequest.Latitude == null ? string.Empty : invoiceDetailRequest.Latitude;
            invoicedetails.Longitude = invoiceDetailRequest.Longitude == null ? string.Empty : invoiceDetailRequest.Longitude;
            invoicedetails.AmountTender = invoiceDetailRequest.AmountTender == 0.00 ? 0.00 : invoiceDetailRequest.AmountTender;
            invoicedetails.AmountChanges = invoiceDetailRequest.AmountChanges == 0.00 ? 0.00 : invoiceDetailRequest.AmountChanges;
            invoicedetails.IsRecurringPayment = invoiceDetailRequest.IsRecurringPayment == false ? false : invoiceDetailRequest.IsRecurringPayment;
            invoicedetails.Discount = invoiceDetailRequest.Discount <= 0 ? 0 : Convert.ToDecimal(invoiceDetailRequest.Discount);
            invoicedetails.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
            invoicedetails.ActualTotalAmount = invoiceDetailRequest.ActualTotalAmount;
            invoicedetails.IsIxdaraInvoice = invoiceDetailRequest.IsIxdaraInvoice == false ? false : false;
            invoicedetails.AllowCardOnFile = invoiceDetailRequest.AllowCardOnFile;
            invoicedetails.IsRetail = invoiceDetailRequest.IsRetail;
            invoicedetails.IsSplitPayment = invoiceDetailRequest.IsSplitPayment;
            invoicedetails.CountryCodeKeyValue = invoiceDetailRequest.CountryCodeKeyValue;
            invoicedetails.CreateInvoiceFrom = invoiceDetailRequest.CreateInvoiceFrom;
            invoicedetails.UpdateInvoiceFrom = invoiceDetailRequest.UpdateInvoiceFrom;
            invoicedetails.PaymentMode = invoiceDetailRequest.PaymentMethod == null ? invoiceDetailRequest.PaymentMode : invoiceDetailRequest.PaymentMethod;
            if (invoiceDetailRequest.TenderType.ToLower().Equals("invoice"))
            {
                if (!string.IsNullOrEmpty(invoiceDetailRequest.RecurringEndDate))
                {
                    
                    DateTime dt = DateTime.ParseExact(invoiceDetailRequest.RecurringEndDate, "MM/dd/yyyy", null);
                    TimeSpan ts = DateTime.UtcNow.TimeOfDay;
                    DateTime dt1 = dt + ts;
                    invoicedetails.RecurringEndDate = dt1;
                }
                else
                {
                    invoicedetails.RecurringEndDate = null;
                }
            }

            if (invoiceDetailRequest.CardDetail != null)
            {
                if (string.IsNullOrEmpty(invoiceDetailRequest.CardDetail.CardType))
                {
                    invoicedetails.PaymentMode = "Credit";
                }
                else
                {
                    invoicedetails.PaymentMode = invoiceDetailRequest.CardDetail.CardType;
                }
            }
            return invoicedetails;
        }

        /// <summary>
        /// Update counterpart of SetInvoiceDetailsValue with the same defaults and date rules. It
        /// does not copy CountryCodeKeyValue, CreateInvoiceFrom or UpdateInvoiceFrom, so those keep
        /// the new entity's defaults.
        /// </summary>
        public static InvoiceDetails UpdateInvoiceDetailsValue(InvoiceDetailsRequest invoiceDetailRequest)
        {
            InvoiceDetails invoicedetails = new InvoiceDetails();
            invoicedetails.Id = invoiceDetailRequest.Id;
            invoicedetails.RecieptNumber = invoiceDetailRequest.ReceiptNumber == null ? string.Empty : invoiceDetailRequest.ReceiptNumber;
            invoicedetails.InvoiceNumber = invoiceDetailRequest.InvoiceNumber == null ? string.Empty : invoiceDetailRequest.InvoiceNumber;
            invoicedetails.MerchantId = invoiceDetailRequest.MerchantId == null ? string.Empty : invoiceDetailRequest.MerchantId;
            invoicedetails.SubTotalAmount = invoiceDetailRequest.SubTotalAmount == null ? 0.00 : invoiceDetailRequest.SubTotalAmount;
            invoicedetails.TotalAmount = invoiceDetailRequest.TotalAmount == null ? 0.00 : invoiceDetailRequest.TotalAmount;
            invoicedetails.TaxAmount = invoiceDetailRequest.TaxAmount == null ? 0.00 : invoiceDetailRequest.TaxAmount;
            invoicedetails.TaxPercentage = invoiceDetailRequest.TaxPercentage == null ? 0.00 : invoiceDetailRequest.TaxPercentage;
            invoicedetails.SendVia = invoiceDetailRequest.SendVia == null ? string.Empty : invoiceDetailRequest.SendVia;
            invoicedetails.CustomerEmailId = invoiceDetailRequest.CustomerInfo.EmailId == null ? string.Empty : invoiceDetailRequest.CustomerInfo.EmailId;
            invoicedetails.CustomerFirstName = invoiceDetailRequest.CustomerInfo.FirstName == null ? string.Empty : invoiceDetailRequest.CustomerInfo.FirstName;
            invoicedetails.CustomerLastName = invoiceDetailRequest.CustomerInfo.LastName == null ? string.Empty : invoiceDetailRequest.CustomerInfo.LastName;
            invoicedetails.CustomerMobileNumber = invoiceDetailRequest.CustomerInfo.MobileNumber == null ? string.Empty : invoiceDetailRequest.CustomerInfo.MobileNumber;
            invoicedetails.UserId = invoiceDetailRequest.UserId;
            if (!invoiceDetailRequest.TenderType.ToLower().Equals("open"))
            {
                if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
                {
                    
                    DateTime dt = DateTime.ParseExact(invoiceDetailRequest.DueDate, "MM/dd/yyyy", null);
                    TimeSpan ts = DateTime.UtcNow.TimeOfDay;
                    DateTime dt1 = dt + ts;
                    invoicedetails.DueDate = dt1;
                }
                else
                {
                    invoicedetails.DueDate = DateTime.UtcNow;
                }
            }
            invoicedetails.IssueDate = DateTime.UtcNow;
            invoicedetails.DueDate = DateTime.UtcNow;

            invoicedetails.CompanyName = invoiceDetailRequest.CompanyName == null ? string.Empty : invoiceDetailRequest.CompanyName;
            invoicedetails.CountryCode = invoiceDetailRequest.CountryCode == null ? string.Empty : invoiceDetailRequest.CountryCode;
            invoicedetails.M_Language = invoiceDetailRequest.Language == null ? string.Empty : invoiceDetailRequest.Language;
            invoicedetails.TenderType = invoiceDetailRequest.TenderType == null ? string.Empty : invoiceDetailRequest.TenderType;
            invoicedetails.TipAmount = invoiceDetailRequest.TipAmount == null ? 0.00 : invoiceDetailRequest.TipAmount;
            invoicedetails.Latitude = invoiceDetailRequest.Latitude == null ? string.Empty : invoiceDetailRequest.Latitude;
            invoicedetails.Longitude = invoiceDetailRequest.Longitude == null ? string.Empty : invoiceDetailRequest.Longitude;
            invoicedetails.AmountTender = invoiceDetailRequest.AmountTender == 0.00 ? 0.00 : invoiceDetailRequest.AmountTender;
            invoicedetails.AmountChanges = invoiceDetailRequest.AmountChanges == 0.00 ? 0.00 : invoiceDetailRequest.AmountChanges;
            invoicedetails.IsRecurringPayment = invoiceDetailRequest.IsRecurringPayment == false ? false : invoiceDetailRequest.IsRecurringPayment;
            invoicedetails.Discount = invoiceDetailRequest.Discount <= 0 ? 0 : Convert.ToDecimal(invoiceDetailRequest.Discount);
            invoicedetails.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
            invoicedetails.ActualTotalAmount = invoiceDetailRequest.ActualTotalAmount;
            invoicedetails.IsIxdaraInvoice = invoiceDetailRequest.IsIxdaraInvoice == false ? false : false;
            invoicedetails.AllowCardOnFile = invoiceDetailRequest.AllowCardOnFile;
            invoicedetails.IsRetail = invoiceDetailRequest.IsRetail;
            invoicedetails.IsSplitPayment = invoiceDetailRequest.IsSplitPayment;
            invoicedetails.PaymentMode = invoiceDetailRequest.PaymentMethod == null ? invoiceDetailRequest.PaymentMode : invoiceDetailRequest.PaymentMethod;
            if (invoiceDetailRequest.TenderType.ToLower().Equals("invoice"))
            {
                if (!string.IsNullOrEmpty(invoiceDetailRequest.RecurringEndDate))
                {
                    
                    DateTime dt = DateTime.ParseExact(invoiceDetailRequest.RecurringEndDate, "MM/dd/yyyy", null);
                    TimeSpan ts = DateTime.UtcNow.TimeOfDay;
                    DateTime dt1 = dt + ts;
                    invoicedetails.RecurringEndDate = dt1;
                }
                else
                {
                    invoicedetails.RecurringEndDate = null;
                }
            }

            if (invoiceDetailRequest.CardDetail != null)
            {
                if (string.IsNullOrEmpty(invoiceDetailRequest.CardDetail.CardType))
                {
                    invoicedetails.PaymentMode = "Credit";
                }
                else
                {
                    invoicedetails.PaymentMode = invoiceDetailRequest.CardDetail.CardType;
                }
            }
            return invoicedetails;
        }

        /// <summary>
        /// Builds the entity for a new invoice from CreateInvoiceRequest. The tender type is always
        /// Invoice and IsRetail always true. The company name comes from CustomerInfo rather than
        /// the request itself, and CustomerId is copied. CustomerInfo must not be null.
        /// </summary>
        public static InvoiceDetails SetInvoiceData(CreateInvoiceRequest invoiceDetailRequest)
        {
            InvoiceDetails invoicedetails = new InvoiceDetails();
            invoicedetails.IsSpanishLanguage = invoiceDetailRequest.IsSpanishLanguage;
            invoicedetails.InvoiceNumber = invoiceDetailRequest.InvoiceNumber == null ? string.Empty : invoiceDetailRequest.InvoiceNumber;
            invoicedetails.MerchantId = invoiceDetailRequest.MerchantId == null ? string.Empty : invoiceDetailRequest.MerchantId;
            invoicedetails.SubTotalAmount = invoiceDetailRequest.SubTotalAmount == null ? 0.00 : invoiceDetailRequest.SubTotalAmount;
            invoicedetails.TotalAmount = invoiceDetailRequest.TotalAmount == null ? 0.00 : invoiceDetailRequest.TotalAmount;
            invoicedetails.TaxAmount = invoiceDetailRequest.TaxAmount == null ? 0.00 : invoiceDetailRequest.TaxAmount;
            invoicedetails.TaxPercentage = invoiceDetailRequest.TaxPercentage == null ? 0.00 : invoiceDetailRequest.TaxPercentage;
            invoicedetails.SendVia = invoiceDetailRequest.SendVia == null ? string.Empty : invoiceDetailRequest.SendVia;
            invoicedetails.CustomerEmailId = invoiceDetailRequest.CustomerInfo.EmailId == null ? string.Empty : invoiceDetailRequest.CustomerInfo.EmailId;
            invoicedetails.CustomerFirstName = invoiceDetailRequest.CustomerInfo.FirstName == null ? string.Empty : invoiceDetailRequest.CustomerInfo.FirstName;
            invoicedetails.CustomerLastName = invoiceDetailRequest.CustomerInfo.LastName == null ? string.Empty : invoiceDetailRequest.CustomerInfo.LastName;
            invoicedetails.CustomerMobileNumber = invoiceDetailRequest.CustomerInfo.MobileNumber == null ? string.Empty : invoiceDetailRequest.CustomerInfo.MobileNumber;
            invoicedetails.CustomerId = invoiceDetailRequest.CustomerInfo.CustomerId ;
            invoicedetails.UserId = invoiceDetailRequest.UserId;
            // A DueDate sent when the UTC clock reads 09:15 becomes that day at 09:15. An empty
            // DueDate becomes the current UTC moment. A malformed date throws FormatException out
            // of the method.
            if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
            {
                
                DateTime dt = DateTime.ParseExact(invoiceDetailRequest.DueDate, "MM/dd/yyyy", null);
                TimeSpan ts = DateTime.UtcNow.TimeOfDay;
                DateTime dt1 = dt + ts;
                invoicedetails.DueDate = dt1;
            }
            else
            {
                invoicedetails.DueDate = DateTime.UtcNow;
            }

            invoicedetails.IssueDate = DateTime.UtcNow;    
            invoicedetails.CompanyName = invoiceDetailRequest.CustomerInfo.CompanyName == null ? string.Empty : invoiceDetailRequest.CustomerInfo.CompanyName;
            invoicedetails.CountryCode = invoiceDetailRequest.CountryCode == null ? string.Empty : invoiceDetailRequest.CountryCode;
            invoicedetails.M_Language = invoiceDetailRequest.Language == null ? string.Empty : invoiceDetailRequest.Language;
            invoicedetails.TenderType = "Invoice";
            invoicedetails.Latitude = invoiceDetailRequest.Latitude == null ? string.Empty : invoiceDetailRequest.Latitude;
            invoicedetails.Longitude = invoiceDetailRequest.Longitude == null ? string.Empty : invoiceDetailRequest.Longitude;            
            if (invoiceDetailRequest.IsIxdaraInvoice)
            {
                invoicedetails.IsIxdaraInvoice = true;
            }
            else
            {
                invoicedetails.IsIxdaraInvoice = false;
            }
            invoicedetails.AllowCardOnFile = invoiceDetailRequest.AllowCardOnFile;
            invoicedetails.IsRetail = true;
            invoicedetails.InvoiceMessage = invoiceDetailRequest.InvoiceMessage;
            invoicedetails.AllowTip = invoiceDetailRequest.AllowTip;
            invoicedetails.IsReminder = invoiceDetailRequest.IsReminder;
            invoicedetails.IsShippingAddress = invoiceDetailRequest.IsShippingAddress;
            invoicedetails.IsRecurringPayment = invoiceDetailRequest.IsRecurringPayment;
            invoicedetails.InvoiceTitle = invoiceDetailRequest.InvoiceTitle == null ? string.Empty : invoiceDetailRequest.InvoiceTitle;
            invoicedetails.IsDraft = invoiceDetailRequest.IsDraft;
            invoicedetails.Discount = invoiceDetailRequest.Discount <= 0 ? 0 : Convert.ToDecimal(invoiceDetailRequest.Discount);
            // A non-recurring invoice, and a recurring one with no end date, both get a null
            // RecurringEndDate.
            if (invoiceDetailRequest.IsRecurringPayment)
            {
                if (!string.IsNullOrEmpty(invoiceDetailRequest.RecurringEndDate))
                {
                    DateTime dt = DateTime.ParseExact(invoiceDetailRequest.RecurringEndDate, "MM/dd/yyyy", null);
                    TimeSpan ts = DateTime.UtcNow.TimeOfDay;
                    DateTime dt1 = dt + ts;
                    invoicedetails.RecurringEndDate = dt1;
                }
                else
                {
                    invoicedetails.RecurringEndDate = null;
                }
            }
            else
            {
                invoicedetails.RecurringEndDate = null;
            }            
            return invoicedetails;
        }


        /// <summary>
        /// Converts a UTC time into the named system time zone. When the IsDayLightONOFF setting is
        /// exactly ON, case-sensitive, this is a plain conversion. Otherwise, if the zone name
        /// contains the text of the AST setting, the input is moved back one hour first. Any
        /// failure returns the input unchanged: an unknown zone id, a DateTime whose Kind is Local,
        /// or a missing AST setting, which makes Contains throw.
        /// </summary>
        public static DateTime ConvertTimeZone(DateTime UTCDateTime, string TimeZoneName)
        {
            try
            {
                string IsDayLightONOFF = ConfigurationManager.AppSettings["IsDayLightONOFF"];
                if (IsDayLightONOFF == "ON")
                {
                    var usIstni = DateTime.Now;
                    var usDateTime = UTCDateTime.AddHours(0);
                    var us = TimeZoneInfo.FindSystemTimeZoneById(TimeZoneName);
                    return TimeZoneInfo.ConvertTimeFromUtc(usDateTime, us);
                }
                else
                {
                    TimeZoneInfo zoneinfo = TimeZoneInfo.FindSystemTimeZoneById(TimeZoneName);

                    if (TimeZoneName.Contains(ConfigurationManager.AppSettings["AST"]))
                    {
                        var usIstni = DateTime.Now;
                        // Example: 15:00 UTC with a zone whose name contains the AST text is
                        // converted as if it were 14:00 UTC, so the local result is one hour
                        // earlier than a plain conversion.
                        var usDateTime = UTCDateTime.AddHours(-1);
                        UTCDateTime = usDateTime;
                    }

                    DateTime convertedDateTime = TimeZoneInfo.ConvertTimeFromUtc(UTCDateTime, zoneinfo);
                    return convertedDateTime;



                }
            }
            catch
            {
                return UTCDateTime;
            }

        }

        /// <summary>
        /// Same steps as ConvertTimeZone, including the ON switch, the one-hour shift for names
        /// containing the AST text and the return of the input on failure.
        /// </summary>
        public static DateTime tableTimeZone(DateTime UTCDateTime, string TimeZoneName)
        {
            try
            {
                string IsDayLightONOFF = ConfigurationManager.AppSettings["IsDayLightONOFF"];
                if (IsDayLightONOFF == "ON")
                {
                    var usIstni = DateTime.Now;
                    var usDateTime = UTCDateTime.AddHours(0);
                    var us = TimeZoneInfo.FindSystemTimeZoneById(TimeZoneName);
                    return TimeZoneInfo.ConvertTimeFromUtc(usDateTime, us);
                }
                else
                {
                    TimeZoneInfo zoneinfo = TimeZoneInfo.FindSystemTimeZoneById(TimeZoneName);

                    if (TimeZoneName.Contains(ConfigurationManager.AppSettings["AST"]))
                    {
                        var usIstni = DateTime.Now;
                        var usDateTime = UTCDateTime.AddHours(-1);
                        UTCDateTime = usDateTime;
                    }

                    DateTime convertedDateTime = TimeZoneInfo.ConvertTimeFromUtc(UTCDateTime, zoneinfo);
                    return convertedDateTime;



                }
            }
            catch
            {
                return UTCDateTime;
            }

        }
        /// <summary>
        /// Converts a time in the named zone to UTC. On any failure the input is returned
        /// unchanged, so the result is not guaranteed to be UTC. Failures include an unknown zone
        /// id, a Kind that conflicts with the zone, or a clock time skipped by a daylight-saving
        /// change.
        /// </summary>
        public static DateTime ConvertTimeToUTC(DateTime DateTime, string TimeZoneName)
        {
            try
            {
                TimeZoneInfo zoneinfo = TimeZoneInfo.FindSystemTimeZoneById(TimeZoneName);
                return TimeZoneInfo.ConvertTimeToUtc(DateTime, zoneinfo);
            }
            catch
            {
                return DateTime;
            }
        }
        /// <summary>
        /// Looks up key in the English or Spanish mobile resource file and returns the value
        /// attribute of the first item whose key matches, ignoring case and spaces around key, or
        /// null when none matches. Errors are logged and rethrown. Unlike the other traced methods,
        /// the TraceLog buffer is not flushed or cleared on error.
        /// </summary>
        public static string GetResourceValue(string key, string language)
        {
            string currFunctionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("key :");
            functionParams.Append(key);
            functionParams.Append(Environment.NewLine);

            CreateFunctionStartTrace(currFunctionName, functionParams.ToString());
            try
            {
                // A null key throws here and is logged and rethrown.
                string keyText =key.Trim();
                var doc = new System.Xml.XmlDocument();
                // Language mx or es, in any case, selects the Spanish file. Null, empty or any
                // other value selects English.
                if (!string.IsNullOrEmpty(language) && (language.ToLower().Equals("mx") || language.ToLower().Equals("es")))
                {
                    doc.Load(ResourceFilePathSpanish);
                }
                else
                {
                    doc.Load(ResourceFilePathEnglish);
                }

                System.Xml.Linq.XDocument xdoc = System.Xml.Linq.XDocument.Parse(doc.InnerXml);

                // Element and attribute names come from MobileAppStaticValue. Both sides are
                // uppercased, so the match ignores case. An item before the match that lacks the
                // key attribute throws NullReferenceException.
                var result = (from c in xdoc.Descendants(MobileAppStaticValue.itemTagXML)
                              where ((string)c.Attribute(MobileAppStaticValue.keyAttributeXML)).ToUpper().Equals(keyText.ToUpper())
                              select c.Attribute(MobileAppStaticValue.valueAttributeXML).Value).FirstOrDefault();
                
                CreateFunctionEndTrace(currFunctionName);
                return result;
            }

            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                throw;
            }
        }
        


        /// <summary>
        /// Reads the key value from AppSettings: BDKValueCHIP for transaction types 1 and 2,
        /// BDKValueMSR for every other type. It decodes data from hex, passes it with KSN to
        /// DukptNet.Dukpt.DecryptIdTech and returns the result as hex. A missing setting throws
        /// NullReferenceException at ToString, and nothing here catches errors.
        /// </summary>
        public static string DecryptDataWithKSN_BDK(string KSN, string data,int transactionType)
        {
            string BDKValue = string.Empty;
            if (transactionType == 2 || transactionType == 1)
            {
                BDKValue = ConfigurationManager.AppSettings["BDKValueCHIP"].ToString();
            }
            else {
                BDKValue = ConfigurationManager.AppSettings["BDKValueMSR"].ToString();
            }
            byte[] decBytes1 = DukptNet.Dukpt.DecryptIdTech(BDKValue, KSN, data.HexStringToByteArray());
            string decData = decBytes1.ByteArrayToHexString();
            // Only the byte count and the hex length are logged, not the decrypted contents.
            ErrorLogging.LogInfo("decBytes1 Length" + decBytes1.Length.ToString());
            ErrorLogging.LogInfo("DecryptDataWithKSN_BDK ICData length:: " + decData.Length.ToString());
            return decData;
        }

        /// <summary>
        /// Encrypting counterpart. It always uses the single BDKValue setting whatever the
        /// transaction type and calls DukptNet.Dukpt.Encrypt; input and output are hex strings, and
        /// errors propagate to the caller.
        /// </summary>
        public static string EncryptDataWithKSN_BDK(string KSN, string data)
        {
            string BDKValue = ConfigurationManager.AppSettings["BDKValue"].ToString();
            byte[] decBytes1 = DukptNet.Dukpt.Encrypt(BDKValue, KSN, data.HexStringToByteArray());
            string decData = decBytes1.ByteArrayToHexString();
            return decData;
        }

        /// <summary>
        /// Posts the request as JSON to WCFGatewaygVerifyURL and deserializes the reply, logging
        /// each step, including the full posted and received bodies. On failure it logs the inner
        /// exception, stack trace and error. It then returns the response created at the start with
        /// ErrorMessage set to Unable to connect to server.
        /// </summary>
        public static GetgVerifyDetailsResponse SendgVerifyDetailsServer(GetgVerifyDetailsRequest request)
        {
            GetgVerifyDetailsResponse postResponse = new GetgVerifyDetailsResponse();
            ErrorLogging.LogInfo("Starting SendgVerifyDetailsServer");
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);

             var resposnece = string.Empty;

            try
            {
                
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                string postData = serializer.Serialize(request);
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpWebRequest requestWriter2 = (HttpWebRequest)WebRequest.Create(System.Web.Configuration.WebConfigurationManager.AppSettings["WCFGatewaygVerifyURL"]);
                ErrorLogging.LogInfo("WCFGatewayURL" + requestWriter2.Address?.ToString());
                requestWriter2.Method = "POST";
                requestWriter2.ContentType = "application/json";
                requestWriter2.ContentLength = postData.Length;
                ErrorLogging.LogInfo("Before using StreamWriter");
                ErrorLogging.LogInfo("Before using StreamWriter" + requestWriter2.GetRequestStream().CanWrite.ToString()); 
                using (StreamWriter writer = new StreamWriter(requestWriter2.GetRequestStream()))
                {
                    ErrorLogging.LogInfo("Before requestWriter2 postData");
                    writer.Write(postData);
                    ErrorLogging.LogInfo("After requestWriter2 postData" + postData);
                }
                ErrorLogging.LogInfo("Before responseReader");
                using (StreamReader responseReader = new StreamReader(requestWriter2.GetResponse().GetResponseStream()))
                {
                    ErrorLogging.LogInfo("Before responseReader postData");
                    postData = responseReader.ReadToEnd();
                    ErrorLogging.LogInfo("After responseReader postData" + postData);
                }
                postResponse = serializer.Deserialize<GetgVerifyDetailsResponse>(postData);

               
                ErrorLogging.LogInfo("Response" + resposnece);
                return postResponse;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogInfo("Catch call" + ex.InnerException?.ToString() + "Message" + ex.Message);
                ErrorLogging.LogTrace((ex.StackTrace).ToString());
                ErrorLogging.LogError(ex);

                postResponse.ErrorMessage = "Unable to connect to server.";
                return postResponse;
            }
            finally
            {
                // The finally block runs on both the success and the failure path, so every call
                // ends with this log line.
                ErrorLogging.LogInfo("Finally call");
            }
        }
        /// <summary>
        /// Same flow as SendgVerifyDetailsServer against the AthmovilRefundURL endpoint, and it
        /// also logs the serialized response. On failure it returns the empty response object
        /// without setting any error field. A failed refund shows only as an object holding default
        /// values.
        /// </summary>
        public static MobileApp.Model.AthmovilModel.SetATHMovilRefundResponse SendRequestForATHMovilRefund(MobileApp.Model.AthmovilModel.SetATHMovilRefundRequest request)
        {
            MobileApp.Model.AthmovilModel.SetATHMovilRefundResponse postResponse = new MobileApp.Model.AthmovilModel.SetATHMovilRefundResponse();
            MobileApp.Model.AthmovilModel.Refund refund = new MobileApp.Model.AthmovilModel.Refund();
            ErrorLogging.LogInfo("Start ATHMovil Refund Request:");
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(Environment.NewLine);
            var resposnece = string.Empty;

            try
            {
                
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                string postData = serializer.Serialize(request);
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpWebRequest requestWriter2 = (HttpWebRequest)WebRequest.Create(System.Web.Configuration.WebConfigurationManager.AppSettings["AthmovilRefundURL"]);
                ErrorLogging.LogInfo("AthmovilRefundURL" + requestWriter2.Address?.ToString());
                requestWriter2.Method = "POST";
                requestWriter2.ContentType = "application/json";
                requestWriter2.ContentLength = postData.Length;
                ErrorLogging.LogInfo("Before using StreamWriter");
                ErrorLogging.LogInfo("Before using StreamWriter" + requestWriter2.GetRequestStream().CanWrite.ToString());
                using (StreamWriter writer = new StreamWriter(requestWriter2.GetRequestStream()))
                {
                    ErrorLogging.LogInfo("Before requestWriter2 postData");
                    writer.Write(postData);
                    ErrorLogging.LogInfo("After requestWriter2 postData" + postData);
                }
                ErrorLogging.LogInfo("Before responseReader");
                using (StreamReader responseReader = new StreamReader(requestWriter2.GetResponse().GetResponseStream()))
                {
                    ErrorLogging.LogInfo("Before responseReader postData");
                    postData = responseReader.ReadToEnd();
                    ErrorLogging.LogInfo("After responseReader postData" + postData);
                }
                postResponse = serializer.Deserialize<MobileApp.Model.AthmovilModel.SetATHMovilRefundResponse>(postData);
                
                ErrorLogging.LogInfo("Response" + new JavaScriptSerializer().Serialize(postResponse));
                return postResponse;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogInfo("Catch call" + ex.InnerException?.ToString() + "Message" + ex.Message);
                ErrorLogging.LogTrace((ex.StackTrace).ToString());
                ErrorLogging.LogError(ex);
                
                return postResponse;
            }
            finally
            {
                ErrorLogging.LogInfo("Finally call");
            }
        }
    }
}
