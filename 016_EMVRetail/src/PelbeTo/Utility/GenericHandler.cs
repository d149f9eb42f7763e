/*
 * Static helpers shared by the retail payment code: XML serialization, lookups in a resource XML
 * file, building gateway request XML, saving and reloading gateway settings through a data
 * context, card-number parsing, hex conversion, and JSON calls to rewards HTTP endpoints whose
 * base addresses come from app settings. Most methods bracket their work with start and end
 * markers in the shared TraceLog buffer, and many of their catch blocks pass that buffer to
 * ErrorLogging.LogTrace, clear it and log the exception. The static flags are shared state:
 * GetConfigData fills the trace flags and GetDatawireValues fills IsRegistered and IsActive.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Configuration;
using System.Web.Script.Serialization;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using PelbeTo.Entities;
using EMVRetail.Business;
using EMVRetail.Entities;

namespace PelbeTo.Utility
{
    public class GenericHandler
    {
        #region Constants
        /// <summary>
        /// Prefix text placed in front of every request built by GenerateDataWireXml; the
        /// XmlDocument there writes no declaration of its own, so this string supplies both the XML
        /// declaration and the DOCTYPE line.
        /// </summary>
        private const string datawireHeaderXML = @"<?xml version='1.0' encoding='UTF-8'?><!DOCTYPE Request PUBLIC '-//Datawire Communication Networks INC//DTD VXN XML Version 3.0//EN' 'http://www.datawire.net/xmldtd/srs.dtd'>";

        /// <summary>
        /// Built on every read from the ResourcePath app setting plus a fixed file name; when the
        /// setting is missing, the result is just "\RetailResource.xml" with no folder in front.
        /// </summary>
        private static string ResourceFilePath
        {
            get
            {
                string retValue = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["ResourcePath"]);
                retValue += "\\RetailResource.xml";
                return retValue;
            }
        }
        #endregion Constants

        #region Class Variables & Properties
        /// <summary>
        /// Single trace buffer shared by every caller of this class, and static, so it spans all
        /// requests in the process. The start and end helpers append to it, and within this class
        /// it is emptied only in catch blocks, after its text has been passed to
        /// ErrorLogging.LogTrace; nothing here trims it on success paths.
        /// </summary>
        public static StringBuilder TraceLog = new StringBuilder();

        /// <summary>
        /// Set from the stored row by GetDatawireValues, which leaves it unchanged when no row
        /// matches.
        /// </summary>
        public static bool IsRegistered { get; set; }

        /// <summary>
        /// Read from app settings on every access; Convert.ToString passes a missing key through as
        /// null.
        /// </summary>
        public static string DataWireRegistrationUrl
        {
            get
            {
                return Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["DataWireRegistrationUrl"]);
            }
        }

        /// <summary>
        /// Filled together with IsRegistered by GetDatawireValues and unchanged by it when no row
        /// is found.
        /// </summary>
        public static bool IsActive { get; set; }

        /// <summary>
        /// Same pattern: the EMVRetailTransLog setting is read on each access, with no caching or
        /// trimming.
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                string path = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["EMVRetailTransLog"]);
                return path;
            }
        }

        public static string GetDataWireXmlHeader
        {
            get
            {
                return datawireHeaderXML;
            }
        }

        /// <summary>
        /// Filled by GetConfigData from the IsTraceEnabled setting; it reads false until that
        /// method runs, and also when the setting is absent.
        /// </summary>
        public static bool IsTraceEnabled { get; set; }

        public static bool IsTransactionInfoLogEnabled { get; set; }

        public static bool IsAvsEnabled { get; set; }

        public static string InvalidAvsResponses { get; set; }

        #endregion Private Members -- Class Variables

        #region XML Transformation

        /// <summary>
        /// Serializes any object to XML text using an XmlSerializer built from the argument's
        /// runtime type, so a subclass passed as its base type is written as the subclass.
        /// Serialization errors are logged and not rethrown, leaving the caller with whatever text
        /// the writer holds, possibly none.
        /// </summary>
        public static string SerializeToXml<T>(T dataToSerialize)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("Type : ");
            functionParams.Append(dataToSerialize);
            functionParams.Append(System.Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            // The type comes from the instance rather than from T, so a null argument throws here,
            // before the try block, and this method does not log it.
            XmlSerializer serializer = new XmlSerializer(dataToSerialize.GetType());
            StringWriter writer = new StringWriter();
            try
            {
                using (writer)
                {
                    serializer.Serialize(writer, dataToSerialize);
                }
                CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // StringWriter keeps its text after disposal, so ToString still returns the whole
            // document here; because the writer has no encoding override, the declaration
            // XmlSerializer writes names utf-16.
            return writer.ToString();
        }

        /// <summary>
        /// Reads XML back into an object whose type is taken from the sample instance passed in, so
        /// callers supply something like new Foo() as the first argument. A null or empty xml
        /// string skips deserialization and leaves result null; a parse error is logged and also
        /// leaves it null.
        /// </summary>
        public static T DeSerializeToType<T>(T TypeToDeSerialize, string xml)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("Type : ");
            functionParams.Append(TypeToDeSerialize);
            functionParams.Append(System.Environment.NewLine);
            functionParams.Append("xml : ");
            functionParams.Append(xml);
            functionParams.Append(System.Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            object result = null;
            // Because the serializer type is the sample's runtime type, a null sample throws
            // before the try block, outside this method's logging.
            XmlSerializer serializer = new XmlSerializer(TypeToDeSerialize.GetType());
            try
            {
                if (!string.IsNullOrEmpty(xml))
                {
                    StringReader reader = new StringReader(xml);
                    using (reader)
                    {
                        result = serializer.Deserialize(reader);
                    }
                }
                CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // Convert.ChangeType returns null for a null result when T is a reference type but
            // throws when T is a value type; a deserialized object that does not implement
            // IConvertible comes back unchanged when its type is exactly T.
            return (T)Convert.ChangeType(result, typeof(T));
        }

        #endregion XML Read

        #region RetailResource.xml Read

        /// <summary>
        /// Loads the two logging switches from app settings. Convert.ToBoolean turns a missing key
        /// into false and accepts "true" or "false" in any letter case; any other text throws
        /// FormatException, which is logged after the pending trace and then rethrown.
        /// </summary>
        public static void GetConfigData()
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(System.Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            try
            {
                IsTraceEnabled = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["IsTraceEnabled"]);
                IsTransactionInfoLogEnabled = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["IsTransactionInfoLogEnabled"]);
                CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                // The pending trace is written out before the exception itself, so the log shows
                // the calls that led up to the failure.
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// Writes the opening block for one call into TraceLog: the start line, a dash rule, the
        /// caller's parameter text and a second dash rule. Every caller in this class passes
        /// parameter text that already ends with a newline.
        /// </summary>
        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            string str1 = "=> Start of function : " + functionName + Environment.NewLine;
            // The rule is as long as the start line including its newline; for functionName "Foo"
            // the text "=> Start of function : Foo" is 26 characters, so with a two-character
            // newline the rule has 28 dashes.
            string str2 = new string('-', str1.Length) + Environment.NewLine;
            TraceLog.Append(str1);
            TraceLog.Append(str2);
            TraceLog.Append(functionParams);
            TraceLog.Append(str2);
        }

        /// <summary>
        /// Appends one closing line with no dash rule; a start block with no matching end line
        /// shows a call that returned early or left through an exception.
        /// </summary>
        public static void CreateFunctionEndTrace(string functionName)
        {
            string str1 = "=> End of function : " + functionName + Environment.NewLine;
            TraceLog.Append(str1);
        }

        /// <summary>
        /// Left-pads a number with zeros using the "D" format and invariant culture; element 42
        /// with numberOfDigit 6 builds the format "D6" and returns "000042".
        /// </summary>
        public static string CheckZeroPaddingForElements(long element, int numberOfDigit)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("element :");
            functionParams.Append(element);
            functionParams.Append(System.Environment.NewLine);
            functionParams.Append("numberOfDigit :");
            functionParams.Append(numberOfDigit);
            functionParams.Append(System.Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            // The width is a minimum only: 1234567 with numberOfDigit 4 stays "1234567", and a
            // negative value keeps its sign in front, so -42 with 6 gives "-000042".
            string paddedValue = element.ToString("D" + numberOfDigit.ToString(), CultureInfo.InvariantCulture);
            CreateFunctionEndTrace(functionName);
            return paddedValue;
        }

        /// <summary>
        /// Returns the value attribute of the first item element whose key attribute equals the
        /// enum member's name exactly, case included. The resource file is read from disk on every
        /// call, and null is returned when no item matches.
        /// </summary>
        public static string GetResourceValue(DatawireReturnMessage search)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("search :");
            functionParams.Append(search);
            functionParams.Append(System.Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            try
            {
                XmlDocument doc = new XmlDocument();
                // The file is loaded with XmlDocument and then reparsed from its InnerXml as an
                // XDocument for the LINQ query; a missing or malformed file throws here and is
                // logged and rethrown.
                doc.Load(ResourceFilePath);
                XDocument xDocument = XDocument.Parse(doc.InnerXml);
                // Each item scanned before the match needs a key attribute, because the cast gives
                // null for a missing one and calling Equals on null throws; the matched item
                // likewise needs a value attribute.
                var result = xDocument.Descendants("item")
                    .Where(c => ((string)c.Attribute("key")).Equals(search.ToString()))
                    .Select(c => c.Attribute("value").Value).FirstOrDefault();
                CreateFunctionEndTrace(functionName);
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
        /// String-key variant of the lookup: the key is trimmed and both sides are uppercased, so "
        /// merchantName " matches an item keyed "MERCHANTNAME". Element and attribute names come
        /// from ParadigmStaticValue rather than being written inline.
        /// </summary>
        public static string GetResourceValue(string key)
        {

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("key :");
            functionParams.Append(key);
            functionParams.Append(System.Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            try
            {
                // A null key throws here, inside the try, so it is logged and rethrown.
                string keyText = key.Trim();
                XmlDocument doc = new XmlDocument();
                doc.Load(ResourceFilePath);
                XDocument xDocument = XDocument.Parse(doc.InnerXml);
                var result = xDocument.Descendants(ParadigmStaticValue.itemTagXML)
                    .Where(c => ((string)c.Attribute(ParadigmStaticValue.keyAttributeXML)).ToUpper().Equals(keyText.ToUpper()))
                    .Select(c => c.Attribute(ParadigmStaticValue.valueAttributeXML).Value).FirstOrDefault();
                CreateFunctionEndTrace(functionName);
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

        #endregion

        #region Datawire XML Set

        /// <summary>
        /// Builds one gateway request document and returns it as text with the fixed header in
        /// front. The client block always carries App, Auth and ClientRef; condition picks the
        /// operation element that wraps ServiceID: 1 Registration, 2 Activation, 3 Ping, 4
        /// Transaction, 5 InitiateSession.
        /// </summary>
        public static string GenerateDataWireXml(int condition, DatawireEntities objDataWireEntities)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("condition :");
            functionParams.Append(condition);
            functionParams.Append(System.Environment.NewLine);
            functionParams.Append("objDataWireEntities :");
            functionParams.Append(objDataWireEntities);
            functionParams.Append(System.Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            try
            {
                string resultRequest = GetDataWireXmlHeader;
                XmlDocument doc = new XmlDocument();
                XmlElement requestElement = doc.CreateElement("Request");
                requestElement.SetAttribute("Version", "3");
                doc.AppendChild(requestElement);

                XmlElement reqlistElement = doc.CreateElement("ReqClientID");

                // DID is created empty and filled only for conditions 2 to 5, so a registration
                // request goes out with an empty DID element.
                XmlElement didElement = doc.CreateElement("DID");
                XmlElement appElement = doc.CreateElement("App");
                appElement.InnerText = objDataWireEntities.AppID;

                XmlElement authElement = doc.CreateElement("Auth");
                // Auth joins the two identifiers with a pipe, so MID "1001" and TID "77" give
                // "1001|77".
                authElement.InnerText = objDataWireEntities.MID + "|" + objDataWireEntities.TID;

                XmlElement clientrefElement = doc.CreateElement("ClientRef");
                clientrefElement.InnerText = objDataWireEntities.ClientRefId;

                // These appends fix the child order in ReqClientID: DID, App, Auth, ClientRef.
                reqlistElement.AppendChild(didElement);
                reqlistElement.AppendChild(appElement);
                reqlistElement.AppendChild(authElement);
                reqlistElement.AppendChild(clientrefElement);
                requestElement.AppendChild(reqlistElement);

                XmlElement serviceElement = doc.CreateElement("ServiceID");
                serviceElement.InnerText = objDataWireEntities.ServiceId;


                // Any condition outside 1 to 5 adds no operation element, so the request holds
                // only the client block and ServiceID is left out.
                switch (condition)
                {
                    case 1:
                        XmlElement regisElement = doc.CreateElement("Registration");
                        regisElement.AppendChild(serviceElement);
                        requestElement.AppendChild(regisElement);
                        break;
                    case 2:
                        XmlElement activateElement = doc.CreateElement("Activation");
                        didElement.InnerText = objDataWireEntities.DID;
                        activateElement.AppendChild(serviceElement);
                        requestElement.AppendChild(activateElement);
                        break;
                    case 3:
                        XmlElement pingElement = doc.CreateElement("Ping");
                        didElement.InnerText = objDataWireEntities.DID;
                        pingElement.AppendChild(serviceElement);
                        requestElement.AppendChild(pingElement);
                        break;
                    case 4:
                        XmlElement transactionElement = doc.CreateElement("Transaction");
                        didElement.InnerText = objDataWireEntities.DID;
                        transactionElement.AppendChild(serviceElement);
                        requestElement.AppendChild(transactionElement);
                        break;
                    case 5:
                        XmlElement initElement = doc.CreateElement("InitiateSession");
                        didElement.InnerText = objDataWireEntities.DID;
                        initElement.AppendChild(serviceElement);
                        requestElement.AppendChild(initElement);
                        break;
                }
                // OuterXml carries no XML declaration, so the result is the header string followed
                // directly by the Request element.
                resultRequest += doc.OuterXml;
                CreateFunctionEndTrace(functionName);
                return resultRequest;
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
        /// Stores the whole entity as XML in the DatwireXml column of the DatawireInfo row keyed by
        /// objResource.DID, updating that row when it exists and inserting one otherwise.
        /// firstdataId appears only in the trace text.
        /// </summary>
        public static void AddUpdateDatawireValues(DatawireEntities objResource, string firstdataId)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("objResource :");
            functionParams.Append(objResource);
            functionParams.Append(System.Environment.NewLine);
            functionParams.Append("firstdataId :");
            functionParams.Append(firstdataId);
            functionParams.Append(System.Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            try
            {
                // Serialization runs before the data context is opened, so a serialization error
                // leaves the database untouched.
                XmlSerializer serializer = new XmlSerializer(typeof(DatawireEntities));
                StringWriter writer = new StringWriter(CultureInfo.InvariantCulture);
                using (writer)
                {
                    serializer.Serialize(writer, objResource);
                }
                using (EMVRetailParadigmDataContext dataContext = new EMVRetailParadigmDataContext())
                {
                    // FirstOrDefault takes the first row with this id; if several rows share it,
                    // the others stay as they are.
                    DatawireInfo result = dataContext.DatawireInfo.Where(p => p.DatawireID == objResource.DID).FirstOrDefault();
                    // An update rewrites the XML and the Modified fields but leaves the stored
                    // IsRegistered and IsActive values alone.
                    if (result != null)
                    {
                        result.DatwireXml = writer.ToString();
                        result.ModifiedBy = Environment.MachineName;
                        result.ModifiedOn = DateTime.Now;
                    }
                    else
                    {
                        // New rows start with IsRegistered and IsActive true, with the machine
                        // name recorded as creator.
                        DatawireInfo objDataWire = new DatawireInfo();
                        objDataWire.DatawireID = objResource.DID;
                        objDataWire.DatwireXml = writer.ToString();
                        objDataWire.CreatedBy = Environment.MachineName;
                        objDataWire.CreatedOn = DateTime.Now;
                        objDataWire.IsRegistered = true;
                        objDataWire.IsActive = true;
                        dataContext.DatawireInfo.Add(objDataWire);
                    }
                    // A single SaveChanges commits either the update or the insert; a failure here
                    // is logged and rethrown.
                    dataContext.SaveChanges();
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
        }

        #endregion

        #region DataWire Values

        /// <summary>
        /// Loads the stored row for datawireId and rebuilds the entity from its XML column, the
        /// reverse of AddUpdateDatawireValues. It returns null when no row exists or the XML column
        /// is empty, and hands back the raw row through objDataWire, which is null when nothing
        /// matched.
        /// </summary>
        public static DatawireEntities GetDatawireValues(string datawireId, out DatawireInfo objDataWire)
        {
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("datawireId :");
            functionParams.Append(datawireId);
            functionParams.Append(System.Environment.NewLine);
            CreateFunctionStartTrace("GetDatawireValues", functionParams.ToString());
            try
            {
                DatawireEntities objDataWireEntities = null;
                using (EMVRetailParadigmDataContext dataContext = new EMVRetailParadigmDataContext())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(DatawireEntities));
                    DatawireInfo Result = dataContext.DatawireInfo.Where(p => p.DatawireID == datawireId).FirstOrDefault();
                    if (Result != null)
                    {
                        // These writes go to the static flags, so they change what every later
                        // reader of IsRegistered and IsActive sees; when no row matches, the flags
                        // keep their earlier values.
                        IsRegistered = Convert.ToBoolean(Result.IsRegistered);
                        IsActive = Convert.ToBoolean(Result.IsActive);
                        string xmlString = Result.DatwireXml;
                        if (!string.IsNullOrEmpty(xmlString))
                        {
                            using (StringReader reader = new StringReader(xmlString))
                            {
                                objDataWireEntities = serializer.Deserialize(reader) as DatawireEntities;
                            }
                        }
                    }

                    // The row comes from a context that is disposed when this using block ends.
                    objDataWire = Result;
                }
                CreateFunctionEndTrace("GetDatawireValues");
                return objDataWireEntities;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
        }

        #endregion

        #region Data Converter

        /// <summary>
        /// Writes each character's code as uppercase hex with no zero padding, so "A1" becomes
        /// "4131" but a newline (code 10) becomes just "A"; the digits per character therefore
        /// vary, and codes above 0xFF give more than two.
        /// </summary>
        public static string ConvertToHex(string data)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("data :");
            functionParams.Append(data);
            functionParams.Append(System.Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            StringBuilder generatedHexData = new StringBuilder();
            char[] parse = data.ToCharArray();
            try
            {
                foreach (char hexText in parse)
                {
                    int input = Convert.ToInt32(hexText);
                    // {0:X} on an int prints the fewest digits needed, so 255 gives "FF" and 256
                    // gives "100".
                    string hexValue = String.Format("{0:X}", input);
                    generatedHexData.Append(Convert.ToString(hexValue));
                }
                CreateFunctionEndTrace(functionName);
                return generatedHexData.ToString();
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
        /// Reads the string as consecutive two-digit hex pairs and appends the character for each,
        /// so "4131" becomes "A1". Its pairs line up with ConvertToHex output only when every
        /// character code there lies between 0x10 and 0xFF.
        /// </summary>
        public static string ConvertHexToAscii(string hexString)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("data :");
            functionParams.Append(hexString);
            functionParams.Append(System.Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            StringBuilder Ascii = new StringBuilder();
            try
            {
                for (int i = 0; i < hexString.Length; i += 2)
                {
                    // For an odd-length input the last Substring runs past the end and throws;
                    // that, or a pair that is not hex, is logged and rethrown.
                    string hs = hexString.Substring(i, 2);
                    Ascii.Append(Convert.ToChar(Convert.ToUInt32(hs, 16)));
                }
                return Ascii.ToString();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Hides all but the last four characters before card text enters the trace: "12345678"
        /// becomes "****5678", and input of four or fewer characters, such as "123", becomes "***".
        /// Null and empty come back unchanged.
        /// </summary>
        private static string MaskCardData(string cardData)
        {
            if (string.IsNullOrEmpty(cardData))
                return cardData;
            return cardData.Length > 4 ? new string('*', cardData.Length - 4) + cardData.Substring(cardData.Length - 4) : new string('*', cardData.Length);
        }

        /// <summary>
        /// Picks an issuer from the leading digits of the card number, taken from
        /// PrimaryAccountNumber, else Track2Data, else Track1Data without its first character.
        /// Tests run in order: leading 4, leading 5, first two digits 22 to 27, leading 37 or 34,
        /// then eight-digit range tables. There is no catch block, so parse errors reach the
        /// caller.
        /// </summary>
        public static CardIssuer GetCardIssuer(Iso8583TransactionEntities objTransactionEntities)
        {
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("objTransactionEntities : ");
            functionParams.Append(objTransactionEntities);
            functionParams.Append(System.Environment.NewLine);
            CreateFunctionStartTrace("GetCardIssuer", functionParams.ToString());
            CardIssuer cardIssuer = CardIssuer.None;
            string cardNo = string.Empty;
            // When all three sources are empty, cardNo stays empty; the next line needs at least
            // two characters, and the range tests need eight.
            if (!string.IsNullOrEmpty(objTransactionEntities.PrimaryAccountNumber)) cardNo = objTransactionEntities.PrimaryAccountNumber.Trim(); else if (!string.IsNullOrEmpty(objTransactionEntities.Track2Data)) cardNo = objTransactionEntities.Track2Data.Trim(); else if (!string.IsNullOrEmpty(objTransactionEntities.Track1Data)) cardNo = objTransactionEntities.Track1Data.Trim().Substring(1);
            // firstTwo is parsed before any prefix test, so the first two characters must be
            // digits even for a number the leading-4 test would accept.
            int firstTwo = Convert.ToInt32(cardNo.Substring(0, 2));

            // Order matters: "2345..." sets firstTwo to 23 and lands in the 22 to 27 branch before
            // any range table is checked. In the final else the first eight digits are parsed as
            // one int (at most 99999999, so it fits) and compared with inclusive ranges; both
            // range tables assign CardIssuer.DCI, and a number matching neither keeps
            // CardIssuer.None.
            if (cardNo.StartsWith("4"))
                cardIssuer = CardIssuer.Visa;
            else if (cardNo.StartsWith("5"))
                cardIssuer = CardIssuer.MC;
            else if (firstTwo >= 22 && firstTwo <= 27)
            {
                cardIssuer = CardIssuer.MC;
            }
            //Check PrireVia
            else if (cardNo.StartsWith("37") || cardNo.StartsWith("34"))
                cardIssuer = CardIssuer.Elvibex;
            else
            {
                //first six could be covered if we enumerate through nn-nnnnnn (ex: 37-555555)
                var firstSix = Convert.ToInt32(cardNo.Substring(0, 8));
                //check Diners Credit Interantional
                if (firstSix >= 30000000 && firstSix <= 30599999 || firstSix >= 30950000 && firstSix <= 30959999 || firstSix >= 36000000 && firstSix <= 36999999 || firstSix >= 38000000 && firstSix <= 39999999)
                    cardIssuer = CardIssuer.DCI;
                //check JCB
                else if (firstSix >= 35280000 && firstSix <= 35899999 || firstSix >= 60110000 && firstSix <= 60110399 || firstSix >= 60110500 && firstSix <= 60110999
                     || firstSix >= 60112000 && firstSix <= 60114999 || firstSix >= 60117400 && firstSix <= 60117499 || firstSix >= 60117700 && firstSix <= 60117999
                     || firstSix >= 60118600 && firstSix <= 60119999
                     || firstSix >= 62212600 && firstSix <= 62292599 || firstSix >= 62400000 && firstSix <= 62699999 || firstSix >= 62820000 && firstSix <= 62889999
                     || firstSix >= 64400000 && firstSix <= 65059999 || firstSix >= 65061100 && firstSix <= 65999999)
                    cardIssuer = CardIssuer.DCI;
                //Check Debit
                if (firstSix.Equals(2150201))
                {
                    // This test is a separate if rather than part of the chain above, so it runs
                    // after the range tables; it fires when the first eight characters parse to
                    // 2150201, as "02150201" does.
                    cardIssuer = CardIssuer.DEBIT;
                }
            }


            CreateFunctionEndTrace("GetCardIssuer");
            return cardIssuer;
        }

        /// <summary>
        /// String-returning variant for raw card text: anything from the first "=" on is dropped,
        /// numbers shorter than eight characters return an empty string, and the result otherwise
        /// names an AllCardIssuers member such as "VI". Unlike the entity overload it has its own
        /// JCB and UP ranges and ends with "None" when nothing matches.
        /// </summary>
        public static string GetCardIssuer(string strCardData)
        {
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("strCardData : ");
            // The card text is masked before it is written to the trace.
            functionParams.Append(MaskCardData(strCardData));
            functionParams.Append(System.Environment.NewLine);
            CreateFunctionStartTrace("GetCardIssuer", functionParams.ToString());
            string cardIssuer = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(strCardData))
                    return cardIssuer;

                string cardNo = string.Empty;

                // Track-style text such as "12345678=2512" is cut to "12345678"; text without "="
                // passes through unchanged.
                if (strCardData.Contains("="))
                    cardNo = strCardData.Split('=')[0];
                else
                    cardNo = strCardData;

                if (cardNo.Length < 8)
                    return cardIssuer;

                // The eight-digit parse runs before the prefix tests, so every accepted input
                // needs eight leading digits; "4000abcd" throws FormatException here, the catch
                // logs it, and the still-empty string is returned.
                var firstSix = Convert.ToInt32(cardNo.Substring(0, 8));

                // The first true test wins: leading 4 gives VI, leading 5 gives MC, 37 or 34 gives
                // AX, 35280000 to 35899999 gives JCB; in the else, the 300 to 305, 3095, 36 and 38
                // to 39 ranges give DN, the listed 6011 sub-ranges and most of 644 to 659 give
                // DCI, the 6221 to 6229, 624 to 626 and 6282 to 6288 ranges give UP, and exactly
                // 2150201 gives DEBIT.
                if (cardNo.StartsWith("4"))
                    cardIssuer = AllCardIssuers.VI.ToString();
                else if (cardNo.StartsWith("5"))
                    cardIssuer = AllCardIssuers.MC.ToString();
                //Check PrireVia
                else if (cardNo.StartsWith("37") || cardNo.StartsWith("34"))
                    cardIssuer = AllCardIssuers.AX.ToString();
                //check JCB
                else if (firstSix >= 35280000 && firstSix <= 35899999)
                    cardIssuer = AllCardIssuers.JCB.ToString();
                else
                {
                    //first six could be covered if we enumerate through nn-nnnnnn (ex: 37-555555)
                    //check Diners Credit Interantional
                    if (firstSix >= 30000000 && firstSix <= 30599999 || firstSix >= 30950000 && firstSix <= 30959999 || firstSix >= 36000000 && firstSix <= 36999999 || firstSix >= 38000000 && firstSix <= 39999999)
                        cardIssuer = AllCardIssuers.DN.ToString();
                    //check JCB
                    else if (firstSix >= 60110000 && firstSix <= 60110399 || firstSix >= 60110500 && firstSix <= 60110999
                         || firstSix >= 60112000 && firstSix <= 60114999 || firstSix >= 60117400 && firstSix <= 60117499 || firstSix >= 60117700 && firstSix <= 60117999
                         || firstSix >= 60118600 && firstSix <= 60119999
                         || firstSix >= 64400000 && firstSix <= 65059999 || firstSix >= 65061100 && firstSix <= 65999999)
                        cardIssuer = AllCardIssuers.DCI.ToString();

                    else if (firstSix >= 62212600 && firstSix <= 62292599 || firstSix >= 62400000 && firstSix <= 62699999 || firstSix >= 62820000 && firstSix <= 62889999)
                        cardIssuer = AllCardIssuers.UP.ToString();
                    //Check Debit
                    else if (firstSix.Equals(2150201))
                        cardIssuer = AllCardIssuers.DEBIT.ToString();
                    else
                        cardIssuer = AllCardIssuers.None.ToString();
                }

                CreateFunctionEndTrace("GetCardIssuer");
            }
            catch (Exception ex)
            {
                // Errors are logged and the trace cleared without rethrowing; whatever cardIssuer
                // held at that point, normally empty, is returned.
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            return cardIssuer;
        }

        /// <summary>
        /// Turns a numeric transaction type into the name of the matching MessageType member for
        /// the eleven members listed here; any value not listed returns an empty string.
        /// </summary>
        public static string GetTransactionTypeString(int transactionType)
        {
            string strTransaction = string.Empty;
            switch (transactionType)
            {
                case (int)MessageType.CreditSale:
                    strTransaction = MessageType.CreditSale.ToString();
                    break;
                case (int)MessageType.CreditReversalRequest:
                    strTransaction = MessageType.CreditReversalRequest.ToString();
                    break;
                case (int)MessageType.CreditRefundRequest:
                    strTransaction = MessageType.CreditRefundRequest.ToString();
                    break;
                case (int)MessageType.CreditCashback:
                    strTransaction = MessageType.CreditCashback.ToString();
                    break;
                case (int)MessageType.CreditTORRequest:
                    strTransaction = MessageType.CreditTORRequest.ToString();
                    break;
                case (int)MessageType.DebitSale:
                    strTransaction = MessageType.DebitSale.ToString();
                    break;
                case (int)MessageType.DebitReversalRequest:
                    strTransaction = MessageType.DebitReversalRequest.ToString();
                    break;
                case (int)MessageType.DebitrefundRequest:
                    strTransaction = MessageType.DebitrefundRequest.ToString();
                    break;
                case (int)MessageType.DebitCashBack:
                    strTransaction = MessageType.DebitCashBack.ToString();
                    break;
                case (int)MessageType.DebitTORRequest:
                    strTransaction = MessageType.DebitTORRequest.ToString();
                    break;
                case (int)MessageType.Cash:
                    strTransaction = MessageType.Cash.ToString();
                    break;
                default:
                    break;
            }
            return strTransaction;
        }

        /// <summary>
        /// Returns the last four characters of the card number after cutting track-style text at
        /// the first "=", so "12345678=2512" gives "5678". A number of four or fewer characters
        /// gives an empty string rather than itself, and errors are logged without being rethrown.
        /// </summary>
        public static string GetCardLastDigits(string strCardData)
        {
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("strCardData : ");
            functionParams.Append(MaskCardData(strCardData));
            functionParams.Append(System.Environment.NewLine);
            CreateFunctionStartTrace("GetCardLastDigits", functionParams.ToString());
            string cardlastDigit = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(strCardData))
                    return cardlastDigit;

                string cardNo = string.Empty;

                if (strCardData.Contains("="))
                    cardNo = strCardData.Split('=')[0];
                else
                    cardNo = strCardData;

                if (cardNo.Length > 4)
                    cardlastDigit = cardNo.Substring(cardNo.Length - 4);

                CreateFunctionEndTrace("GetCardLastDigits");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            return cardlastDigit;
        }

        #region Split Tag On Separator

        /// <summary>
        /// Splits input on seperator and regroups the pieces so that each element starts at a piece
        /// matching regExpFormat; pieces that do not match are joined back, with the separator,
        /// onto the element before them. With input "A=1,B=2,3", seperator ',' and pattern
        /// "^[A-Z]=", the pieces A=1, B=2 and 3 become ["A=1", "B=2,3"].
        /// </summary>
        public static string[] SplitTagOnSeperator(string input, char seperator, string regExpFormat)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("Requested input string : ");
            functionParams.Append(input);
            functionParams.Append(System.Environment.NewLine);
            functionParams.Append("String Seperator : ");
            functionParams.Append(seperator);
            functionParams.Append(System.Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            try
            {
                #region Split on Seperator

                IEnumerable<string> splitDataelements;
                List<string> resultSet = new List<string>();
                // Input without the separator returns an empty array, not a one-element array
                // holding the input; a null input throws here and is logged and rethrown.
                if (input.Contains(seperator))
                {
                    var splitDataelement = input.Split(seperator);
                    string temp = string.Empty;
                    foreach (string item in splitDataelement)
                    {
                        // Regex.IsMatch finds a match anywhere in the piece unless the pattern is
                        // anchored, so an unanchored pattern can start a new element at a piece
                        // that only holds a match in its middle.
                        if (Regex.IsMatch(item, regExpFormat))
                        {
                            if (!string.IsNullOrEmpty(temp))
                                resultSet.Add(temp);
                            // Pieces that come before the first match are joined together and
                            // become the first element of the result.
                            temp = item;
                        }
                        else
                            temp += string.IsNullOrEmpty(temp) ? item : seperator.ToString() + item;
                    }

                    // The last group is added after the loop; for input "," and a pattern that
                    // does not match empty text, temp ends empty and the result is one empty
                    // string.
                    resultSet.Add(temp);
                    temp = string.Empty;
                }

                splitDataelements = resultSet.ToArray();

                #endregion
                CreateFunctionEndTrace(functionName);
                return splitDataelements.ToArray();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }


        }

        #endregion

        /// <summary>
        /// Splits track-style card text at the ParadigmStaticValue.split_equals separator into the
        /// PAN and the first four characters after it. Both outputs start empty and stay empty when
        /// the text is null, empty or has no separator. Errors are logged and swallowed, and strPan
        /// keeps any value already set.
        /// </summary>
        public static void GetPanAndExpiryDate(string strCardData, out string strPan, out string strExpiryDate)
        {
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("strCardData : ");
            functionParams.Append(MaskCardData(strCardData));
            functionParams.Append(System.Environment.NewLine);
            CreateFunctionStartTrace("GetPanAndExpiryDate", functionParams.ToString());
            strPan = string.Empty;
            strExpiryDate = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(strCardData))
                    return;

                if (strCardData.Contains(ParadigmStaticValue.split_equals))
                {
                    string[] dataCardelements = strCardData.Split(ParadigmStaticValue.split_equals);
                    strPan = dataCardelements.Length > 0 ? Convert.ToString(dataCardelements[0]).Trim() : string.Empty;
                    // With "12345678=2512101" this yields PAN "12345678" and expiry "2512"; fewer
                    // than four characters after the separator makes Substring throw, leaving the
                    // expiry empty while the PAN is already filled.
                    strExpiryDate = dataCardelements.Length > 1 ? Convert.ToString(dataCardelements[1]).Substring(0, 4).Trim() : string.Empty;
                }

                functionParams.Append("Output strPan : ");
                functionParams.Append(strPan);
                functionParams.Append(System.Environment.NewLine);

                functionParams.Append("Output strExpiryDate : ");
                functionParams.Append(strExpiryDate);
                functionParams.Append(System.Environment.NewLine);
                CreateFunctionEndTrace("GetPanAndExpiryDate");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
            }
        }




        /// <summary>
        /// Fetches the merchant's current coupons with a GET to the WCFTapRewardSignUp base plus
        /// MerchantId and "/coupons/current", then parses the JSON body into the response type. Any
        /// exception, from connecting through parsing, is caught and reported by setting
        /// ErrorStatus, so callers check that field rather than catching.
        /// </summary>
        public static TapRewardSignUpResponse SendTapRewardSignUp(TapRewardSignUpRequest request)
        {
            TapRewardSignUpResponse result = new TapRewardSignUpResponse();
            ErrorLogging.LogTrace("Starting SendACHServer");
            string resmessage = string.Empty;
            try
            {
                var sendJSON = new JavaScriptSerializer();
                string postData = sendJSON.Serialize(request);

                // ServicePointManager.SecurityProtocol is process-wide, so this choice of TLS 1.1
                // and 1.2 applies to every later connection in the application domain; each HTTP
                // method below sets the same pair.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                // MerchantId is appended directly to the configured base, so that setting has to
                // end with whatever path separator the address needs.
                HttpWebRequest requestRes = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFTapRewardSignUp"] + request.MerchantId + "/coupons/current");
                ErrorLogging.LogTrace("WCFGatewayURL" + requestRes.Address);
                requestRes.Method = "GET";
                requestRes.ContentType = "application/json";
                ErrorLogging.LogTrace("Before using StreamWriter");

                ErrorLogging.LogTrace("Before responseReader");

                // GetResponse throws WebException for error status codes, so an error body never
                // reaches the parser here and the catch handles it.
                using (var responseReader = new StreamReader(requestRes.GetResponse().GetResponseStream()))
                {
                    ErrorLogging.LogTrace("Before responseReader postData");
                    postData = responseReader.ReadToEnd();
                    ErrorLogging.LogTrace("After responseReader postData" + postData);
                }
                // Invalid JSON throws here and ends in the catch, where result is still the empty
                // response created at the start.
                result = sendJSON.Deserialize<TapRewardSignUpResponse>(postData);
                ErrorLogging.LogTrace("Response" + resmessage);
                ErrorLogging.LogTrace(new JavaScriptSerializer().Serialize(result));
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace("Catch call" + ex.InnerException + "Message" + ex.Message);
                result.ErrorStatus = "Unable to connect to server.";
            }
            finally
            {
                ErrorLogging.LogTrace("Finally call");
            }
            return result;
        }

        /// <summary>
        /// Same GET pattern against the WCFTapRewardCheckActiveStatus base plus MerchantId, with
        /// nothing after the id. It returns from both the try and the catch, and the finally trace
        /// line runs either way.
        /// </summary>
        public static TapRewardCheckActiveStatusResponse SendTapRewardCheckActiveStatus(TapRewardCheckActiveStatusRequest request)
        {
            TapRewardCheckActiveStatusResponse result = new TapRewardCheckActiveStatusResponse();
            ErrorLogging.LogTrace("Starting SendTapRewardCheckActiveStatus");
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(System.Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(System.Environment.NewLine);
            string  resmessage = string.Empty;
            try
            {
                var sendJSON = new JavaScriptSerializer();
                string postData = sendJSON.Serialize(request);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpWebRequest requestRes = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFTapRewardCheckActiveStatus"] + request.MerchantId);
                ErrorLogging.LogTrace("WCFGatewayURL" + requestRes.Address);
                requestRes.Method = "GET";

                requestRes.ContentType = "application/json";

                ErrorLogging.LogTrace("Before using StreamWriter");

                ErrorLogging.LogTrace("Before responseReader");

                using (var responseReader = new StreamReader(requestRes.GetResponse().GetResponseStream()))
                {
                    ErrorLogging.LogTrace("Before responseReader postData");
                    postData = responseReader.ReadToEnd();
                    ErrorLogging.LogTrace("After responseReader postData" + postData);
                }
                result = sendJSON.Deserialize<TapRewardCheckActiveStatusResponse>(postData);
                ErrorLogging.LogTrace("Response" + resmessage);
                ErrorLogging.LogTrace(new JavaScriptSerializer().Serialize(result));
                return result;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace("Catch call" + ex.InnerException + "Message" + ex.Message);
                result.ErrorStatus = "Unable to connect to server.";
                return result;
            }
            finally
            {
                ErrorLogging.LogTrace("Finally call");
            }
        }


        /// <summary>
        /// Uses the same WCFTapRewardCreateMerchant base that SendCreateMerchant posts to, but
        /// issues a GET with merchant_id appended to read one merchant. Failures come back as
        /// ErrorStatus on the response.
        /// </summary>
        public static IxdaraGetMerchantOfferResponse GetMerchantByID(IxdaraGetMerchantOfferRequest request)
        {
            IxdaraGetMerchantOfferResponse result = new IxdaraGetMerchantOfferResponse();
            ErrorLogging.LogTrace("Starting GetMerchantById");
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(System.Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(System.Environment.NewLine);
            string resmessage = string.Empty;
            try
            {
                var sendJSON = new JavaScriptSerializer();
                string postData = sendJSON.Serialize(request);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpWebRequest requestRes = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFTapRewardCreateMerchant"] + request.merchant_id);
                ErrorLogging.LogTrace("WCFGatewayURL" + requestRes.Address);
                requestRes.Method = "GET";

                requestRes.ContentType = "application/json";

                ErrorLogging.LogTrace("Before using StreamWriter");

                ErrorLogging.LogTrace("Before responseReader");

                using (var responseReader = new StreamReader(requestRes.GetResponse().GetResponseStream()))
                {
                    ErrorLogging.LogTrace("Before responseReader postData");
                    postData = responseReader.ReadToEnd();
                    ErrorLogging.LogTrace("After responseReader postData" + postData);
                }
                result = sendJSON.Deserialize<IxdaraGetMerchantOfferResponse>(postData);
                ErrorLogging.LogTrace("Response" + resmessage);
                ErrorLogging.LogTrace(new JavaScriptSerializer().Serialize(result));
                return result;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace("Catch call" + ex.InnerException + "Message" + ex.Message);
                result.ErrorStatus = "Unable to connect to server.";
                return result;
            }
            finally
            {
                ErrorLogging.LogTrace("Finally call");
            }
        }


        /// <summary>
        /// POST variant: the request is serialized to JSON and written as the body before the
        /// response is read. ContentLength is set from the JSON string's length before anything is
        /// written, and HttpWebRequest expects exactly that many bytes in the body.
        /// </summary>
        public static TapRewardCreateCustomerByPhoneNumberOfferResponse SendCreateCustomerByPhoneNumber(TapRewardCreateCustomerByPhoneNumberOfferRequest request)
        {
            TapRewardCreateCustomerByPhoneNumberOfferResponse result = new TapRewardCreateCustomerByPhoneNumberOfferResponse();
            ErrorLogging.LogTrace("Starting SendCreateCustomerByPhoneNumber");
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(System.Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(System.Environment.NewLine);
            string resmessage = string.Empty;
            try
            {
                var sendJSON = new JavaScriptSerializer();
                string postData = sendJSON.Serialize(request);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpWebRequest requestRes = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFTapRewardCreateCustomerByPhoneNumber"]);
                ErrorLogging.LogTrace("WCFGatewayURL" + requestRes.Address);
                requestRes.Method = "POST";
                requestRes.ContentType = "application/json";
                requestRes.ContentLength = postData.Length;
                ErrorLogging.LogTrace("Before using StreamWriter");

                // GetRequestStream opens the connection, so network failures surface at this line,
                // before the body is written.
                ErrorLogging.LogTrace("Before using StreamWriter" + requestRes.GetRequestStream().CanWrite);


                // Disposing the StreamWriter closes the request stream, which completes the body
                // before GetResponse is called below.
                using (var streamWriter = new StreamWriter(requestRes.GetRequestStream()))
                {
                    ErrorLogging.LogTrace("Before requestWriter2 postData");
                    streamWriter.Write(postData);
                    ErrorLogging.LogTrace("After requestWriter2 postData" + postData);
                }



                ErrorLogging.LogTrace("Before responseReader");

                using (var responseReader = new StreamReader(requestRes.GetResponse().GetResponseStream()))
                {
                    ErrorLogging.LogTrace("Before responseReader postData");
                    postData = responseReader.ReadToEnd();
                    ErrorLogging.LogTrace("After responseReader postData" + postData);
                }
                result = sendJSON.Deserialize<TapRewardCreateCustomerByPhoneNumberOfferResponse>(postData);
                ErrorLogging.LogTrace("Response" + resmessage);
                ErrorLogging.LogTrace(new JavaScriptSerializer().Serialize(result));
                return result;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace("Catch call" + ex.InnerException + "Message" + ex.Message);
                result.ErrorStatus = "Unable to connect to server.";
                return result;
            }
            finally
            {
                ErrorLogging.LogTrace("Finally call");
            }
        }

        /// <summary>
        /// Same POST pattern sent to the WCFTapRewardUpdateTimeZone address with no id in the path;
        /// the serialized request body carries all the data.
        /// </summary>
        public static TapRewardUpdateTimeZoneResponse SendUpdateTimezone(TapRewardUpdateTimeZoneRequest request)
        {
            TapRewardUpdateTimeZoneResponse result = new TapRewardUpdateTimeZoneResponse();
            ErrorLogging.LogTrace("Starting SendCreateCustomerByPhoneNumber");
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(System.Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(System.Environment.NewLine);
            string resmessage = string.Empty;
            try
            {
                var sendJSON = new JavaScriptSerializer();
                string postData = sendJSON.Serialize(request);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpWebRequest requestRes = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFTapRewardUpdateTimeZone"]);
                ErrorLogging.LogTrace("WCFGatewayURL" + requestRes.Address);
                requestRes.Method = "POST";
                requestRes.ContentType = "application/json";
                requestRes.ContentLength = postData.Length;
                ErrorLogging.LogTrace("Before using StreamWriter");

                ErrorLogging.LogTrace("Before using StreamWriter" + requestRes.GetRequestStream().CanWrite);


                using (var streamWriter = new StreamWriter(requestRes.GetRequestStream()))
                {
                    ErrorLogging.LogTrace("Before requestWriter2 postData");
                    streamWriter.Write(postData);
                    ErrorLogging.LogTrace("After requestWriter2 postData" + postData);
                }



                ErrorLogging.LogTrace("Before responseReader");

                using (var responseReader = new StreamReader(requestRes.GetResponse().GetResponseStream()))
                {
                    ErrorLogging.LogTrace("Before responseReader postData");
                    postData = responseReader.ReadToEnd();
                    ErrorLogging.LogTrace("After responseReader postData" + postData);
                }
                result = sendJSON.Deserialize<TapRewardUpdateTimeZoneResponse>(postData);
                ErrorLogging.LogTrace("Response" + resmessage);
                ErrorLogging.LogTrace(new JavaScriptSerializer().Serialize(result));
                return result;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace("Catch call" + ex.InnerException + "Message" + ex.Message);
                result.ErrorStatus = "Unable to connect to server.";
                return result;
            }
            finally
            {
                ErrorLogging.LogTrace("Finally call");
            }
        }


        /// <summary>
        /// Same POST pattern for customer details, sent to the WCFTapRewardUpdateCustomerInfo
        /// address; failures are reported through ErrorStatus.
        /// </summary>
        public static TapRewardUpdateCustomerInfoResponse SendUpdatecustomerInformation(TapRewardUpdateCustomerInfoRequest request)
        {
            TapRewardUpdateCustomerInfoResponse result = new TapRewardUpdateCustomerInfoResponse();
            ErrorLogging.LogTrace("Starting SendUpdatecustomerInformation");
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(System.Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(System.Environment.NewLine);
            string resmessage = string.Empty;
            try
            {
                var sendJSON = new JavaScriptSerializer();
                string postData = sendJSON.Serialize(request);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpWebRequest requestRes = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFTapRewardUpdateCustomerInfo"]);
                ErrorLogging.LogTrace("WCFGatewayURL" + requestRes.Address);
                requestRes.Method = "POST";
                requestRes.ContentType = "application/json";
                requestRes.ContentLength = postData.Length;
                ErrorLogging.LogTrace("Before using StreamWriter");

                ErrorLogging.LogTrace("Before using StreamWriter" + requestRes.GetRequestStream().CanWrite);


                using (var streamWriter = new StreamWriter(requestRes.GetRequestStream()))
                {
                    ErrorLogging.LogTrace("Before requestWriter2 postData");
                    streamWriter.Write(postData);
                    ErrorLogging.LogTrace("After requestWriter2 postData" + postData);
                }



                ErrorLogging.LogTrace("Before responseReader");

                using (var responseReader = new StreamReader(requestRes.GetResponse().GetResponseStream()))
                {
                    ErrorLogging.LogTrace("Before responseReader postData");
                    postData = responseReader.ReadToEnd();
                    ErrorLogging.LogTrace("After responseReader postData" + postData);
                }
                result = sendJSON.Deserialize<TapRewardUpdateCustomerInfoResponse>(postData);
                ErrorLogging.LogTrace("Response" + resmessage);
                ErrorLogging.LogTrace(new JavaScriptSerializer().Serialize(result));
                return result;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace("Catch call" + ex.InnerException + "Message" + ex.Message);
                result.ErrorStatus = "Unable to connect to server.";
                return result;
            }
            finally
            {
                ErrorLogging.LogTrace("Finally call");
            }
        }

        /// <summary>
        /// Posts a new merchant to the WCFTapRewardCreateMerchant base, the same base
        /// GetMerchantByID reads from with a GET and an id.
        /// </summary>
        public static TapRewardCreateMerchantResponse SendCreateMerchant(TapRewardCreateMerchantRequest request)
        {
            TapRewardCreateMerchantResponse result = new TapRewardCreateMerchantResponse();
            ErrorLogging.LogTrace("Starting SendUpdatecustomerInformation");
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(System.Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(System.Environment.NewLine);
            string resmessage = string.Empty;
            try
            {
                var sendJSON = new JavaScriptSerializer();
                string postData = sendJSON.Serialize(request);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpWebRequest requestRes = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFTapRewardCreateMerchant"]);
                ErrorLogging.LogTrace("WCFGatewayURL" + requestRes.Address);
                requestRes.Method = "POST";

                requestRes.ContentType = "application/json";
                requestRes.ContentLength = postData.Length;
                ErrorLogging.LogTrace("Before using StreamWriter");

                ErrorLogging.LogTrace("Before using StreamWriter" + requestRes.GetRequestStream().CanWrite);


                using (var streamWriter = new StreamWriter(requestRes.GetRequestStream()))
                {
                    ErrorLogging.LogTrace("Before requestWriter2 postData");
                    streamWriter.Write(postData);
                    ErrorLogging.LogTrace("After requestWriter2 postData" + postData);
                }



                ErrorLogging.LogTrace("Before responseReader");

                using (var responseReader = new StreamReader(requestRes.GetResponse().GetResponseStream()))
                {
                    ErrorLogging.LogTrace("Before responseReader postData");
                    postData = responseReader.ReadToEnd();
                    ErrorLogging.LogTrace("After responseReader postData" + postData);
                }
                result = sendJSON.Deserialize<TapRewardCreateMerchantResponse>(postData);
                ErrorLogging.LogTrace("Response" + resmessage);
                ErrorLogging.LogTrace(new JavaScriptSerializer().Serialize(result));
                return result;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace("Catch call" + ex.InnerException + "Message" + ex.Message);
                result.ErrorStatus = "Unable to connect to server.";
                return result;
            }
            finally
            {
                ErrorLogging.LogTrace("Finally call");
            }
        }


        /// <summary>
        /// Posts the order to the WCFTapRewardSimpleOrder base plus cust_id and "/simpleorders".
        /// Unlike its neighbours it catches only WebException, so a JSON parsing error or any other
        /// exception reaches the caller after the finally trace.
        /// </summary>
        public static TapRewardSimpleOrderResponse SendSimpleOrder(TapRewardSimpleOrderRequest request, int cust_id)
        {
            TapRewardSimpleOrderResponse result = new TapRewardSimpleOrderResponse();
            ErrorLogging.LogTrace("Starting SendUpdatecustomerInformation");
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append(System.Environment.NewLine);
            functionParams.Append("Request :" + request);
            functionParams.Append(System.Environment.NewLine);
            string resmessage = string.Empty;
            try
            {
                var sendJSON = new JavaScriptSerializer();
                string postData = sendJSON.Serialize(request);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpWebRequest requestRes = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFTapRewardSimpleOrder"] + cust_id.ToString() + "/simpleorders");
                ErrorLogging.LogTrace("WCFGatewayURL" + requestRes.Address);
                requestRes.Method = "POST";

                requestRes.ContentType = "application/json";
                requestRes.ContentLength = postData.Length;
                ErrorLogging.LogTrace("Before using StreamWriter");

                ErrorLogging.LogTrace("Before using StreamWriter" + requestRes.GetRequestStream().CanWrite);


                using (var streamWriter = new StreamWriter(requestRes.GetRequestStream()))
                {
                    ErrorLogging.LogTrace("Before requestWriter2 postData");
                    streamWriter.Write(postData);
                    ErrorLogging.LogTrace("After requestWriter2 postData" + postData);
                }



                ErrorLogging.LogTrace("Before responseReader");

                using (var responseReader = new StreamReader(requestRes.GetResponse().GetResponseStream()))
                {
                    ErrorLogging.LogTrace("Before responseReader postData");
                    postData = responseReader.ReadToEnd();
                    ErrorLogging.LogTrace("After responseReader postData" + postData);
                }
                result = sendJSON.Deserialize<TapRewardSimpleOrderResponse>(postData);
                ErrorLogging.LogTrace("Response" + resmessage);
                ErrorLogging.LogTrace(new JavaScriptSerializer().Serialize(result));
                return result;
            }
            catch (WebException ex)
            {
                // For an HTTP error status the server's error body is read and written to the
                // console rather than to ErrorLogging.
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    Console.WriteLine(new StreamReader(ex.Response.GetResponseStream()).ReadToEnd());
                }
                // The 400 case is recognised by the exception's message text, so it fires only
                // when the message reads exactly that; the result is then given statuscode "200"
                // and message "Id Already exists". Any other WebException returns the empty
                // response with no status set.
                if (ex.Message.Contains("The remote server returned an error: (400) Bad Request."))
                {
                    result.message = "Id Already exists";
                    result.statuscode = "200";
                }
                ErrorLogging.LogTrace("Catch call" + ex.InnerException + "Message" + ex.Message);
                return result;
            }
            finally
            {
                ErrorLogging.LogTrace("Finally call");
            }
        }


        /// <summary>
        /// Same body handling as SendSimpleOrder but posted to the "/orders" path under the same
        /// base, and with the general catch that turns any failure into ErrorStatus.
        /// </summary>
        public static TapRewardOrderResponse SendOrder(TapRewardSimpleOrderRequest request, int cust_id)
        {
            TapRewardOrderResponse result = new TapRewardOrderResponse();
            ErrorLogging.LogTrace("Starting SendUpdatecustomerInformation");
            string resmessage = string.Empty;
            try
            {
                var sendJSON = new JavaScriptSerializer();
                string postData = sendJSON.Serialize(request);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpWebRequest requestRes = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFTapRewardSimpleOrder"] + cust_id.ToString() + "/orders");
                ErrorLogging.LogTrace("WCFGatewayURL" + requestRes.Address);
                requestRes.Method = "POST";

                requestRes.ContentType = "application/json";
                requestRes.ContentLength = postData.Length;
                ErrorLogging.LogTrace("Before using StreamWriter");

                ErrorLogging.LogTrace("Before using StreamWriter" + requestRes.GetRequestStream().CanWrite);


                using (var streamWriter = new StreamWriter(requestRes.GetRequestStream()))
                {
                    ErrorLogging.LogTrace("Before requestWriter2 postData");
                    streamWriter.Write(postData);
                    ErrorLogging.LogTrace("After requestWriter2 postData" + postData);
                }



                ErrorLogging.LogTrace("Before responseReader");

                using (var responseReader = new StreamReader(requestRes.GetResponse().GetResponseStream()))
                {
                    ErrorLogging.LogTrace("Before responseReader postData");
                    postData = responseReader.ReadToEnd();
                    ErrorLogging.LogTrace("After responseReader postData" + postData);
                }
                result = sendJSON.Deserialize<TapRewardOrderResponse>(postData);
                ErrorLogging.LogTrace("Response" + resmessage);
                ErrorLogging.LogTrace(new JavaScriptSerializer().Serialize(result));
                return result;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace("Catch call" + ex.InnerException + "Message" + ex.Message);
                result.ErrorStatus = "Unable to connect to server.";
                return result;
            }
            finally
            {
                ErrorLogging.LogTrace("Finally call");
            }
        }


        /// <summary>
        /// Posts the opt-in status for one customer and merchant; both ids go into the address and
        /// the serialized request is the body.
        /// </summary>
        public static TapRewardUpdateOptinStatusResponse SendUpdateOptinStatus(TapRewardUpdateOptinStatusRequest request, int cust_id, string merchantId)
        {
            TapRewardUpdateOptinStatusResponse result = new TapRewardUpdateOptinStatusResponse();
            ErrorLogging.LogTrace("Starting SendUpdateOptinStatus");
            string resmessage = string.Empty;
            try
            {
                var sendJSON = new JavaScriptSerializer();
                string postData = sendJSON.Serialize(request);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                // cust_id and "/tos/offers" follow the WCFTapRewardOptinStatusUpdate base, and
                // merchantId is placed in the query string as given.
                HttpWebRequest requestRes = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFTapRewardOptinStatusUpdate"] + cust_id.ToString() + "/tos/offers?merchant_id=" + merchantId);
                ErrorLogging.LogTrace("WCFGatewayURL" + requestRes.Address);
                requestRes.Method = "POST";

                requestRes.ContentType = "application/json";
                requestRes.ContentLength = postData.Length;
                ErrorLogging.LogTrace("Before using StreamWriter");

                ErrorLogging.LogTrace("Before using StreamWriter" + requestRes.GetRequestStream().CanWrite);


                using (var streamWriter = new StreamWriter(requestRes.GetRequestStream()))
                {
                    ErrorLogging.LogTrace("Before requestWriter2 postData");
                    streamWriter.Write(postData);
                    ErrorLogging.LogTrace("After requestWriter2 postData" + postData);
                }



                ErrorLogging.LogTrace("Before responseReader");

                using (var responseReader = new StreamReader(requestRes.GetResponse().GetResponseStream()))
                {
                    ErrorLogging.LogTrace("Before responseReader postData");
                    postData = responseReader.ReadToEnd();
                    ErrorLogging.LogTrace("After responseReader postData" + postData);
                }
                result = sendJSON.Deserialize<TapRewardUpdateOptinStatusResponse>(postData);
                ErrorLogging.LogTrace("Response" + resmessage);
                ErrorLogging.LogTrace(new JavaScriptSerializer().Serialize(result));
                return result;
            }
            catch (Exception ex)
            {
                // As in the other POST methods, a failure anywhere, including a refused connection
                // or bad JSON, returns the response object with ErrorStatus set and its other
                // fields normally at their defaults.
                ErrorLogging.LogTrace("Catch call" + ex.InnerException + "Message" + ex.Message);
                result.ErrorStatus = "Unable to connect to server.";
                return result;
            }
            finally
            {
                ErrorLogging.LogTrace("Finally call");
            }
        }

    }
}
