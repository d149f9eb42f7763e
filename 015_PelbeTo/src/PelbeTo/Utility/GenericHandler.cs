/*
 * Static helpers for card-transaction code. They cover XML serialization, resource lookups from
 * XML files, building and storing registration-request XML, card-data parsing (issuer from leading
 * digits, last four digits, PAN and expiry, masking), hex conversion, tag splitting, and
 * JSON-over-HTTP calls to configured endpoints. Most helpers wrap their work in
 * CreateFunctionStartTrace and CreateFunctionEndTrace, which append to the one static TraceLog
 * buffer. On failure a helper passes that buffer to ErrorLogging.LogTrace, clears it, logs the
 * exception, and then rethrows or returns a default. GetConfigData and GetDatawireValues copy
 * stored values into static flags that later callers read. The HTTP helpers report most failures
 * through an ErrorStatus text instead of throwing.
 */
using EMVRestaurant.Entities;
using log4net.Util;
using PelbeTo.Entities;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using EMVRetail.Business;
using System.Net;
using System.Web;
using System.Web.Configuration;
using System.Web.Script.Serialization;
using Iso8583TransactionEntities = ParadigmGateway.Entities.Iso8583TransactionEntities;
using DatawireEntities = ParadigmGateway.Entities.DatawireEntities;

namespace PelbeTo.Utility
{
    /// <summary>
    /// Every member is static, so the trace buffer and the flags are shared by all callers in the
    /// process. Only the catch blocks ever clear TraceLog; a successful call leaves its trace text
    /// in the buffer.
    /// </summary>
    public class GenericHandler
    {

        #region Private Variables
       /// <summary>
       /// Fixed XML declaration and DOCTYPE prefix. GenerateDataWireXml prepends it as raw text,
       /// because the XmlDocument it builds carries neither.
       /// </summary>
       private const string datawireHeaderXML = "<?xml version='1.0' encoding='UTF-8'?><!DOCTYPE Request PUBLIC '-//Datawire Communication Networks INC//DTD VXN XML Version 3.0//EN' 'http://www.datawire.net/xmldtd/srs.dtd'>";
        #endregion

        #region Properties

        #region TraceLog
        /// <summary>
        /// Shared trace buffer. The start and end trace helpers append to it, and the error paths
        /// flush it to ErrorLogging.LogTrace and then Clear it. Text from every caller therefore
        /// builds up here until some failure flushes it.
        /// </summary>
        public static StringBuilder TraceLog = new StringBuilder();
        #endregion

        #region ResourceFilePath
        /// <summary>
        /// The path is rebuilt from the ResourcePath app setting on every read, with a backslash
        /// and the file name appended. The DatawireReturnMessage overload and the single-key
        /// overload of GetResourceValue read this file.
        /// </summary>
        private static string ResourceFilePath
        {
            get
            {
                string resourcePath = Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]);
                resourcePath = resourcePath + "\\RestaurantResource.xml";
                return resourcePath;
            }
        }

        /// <summary>
        /// English variant of the resource file, loaded only when RequestLanguage is exactly "EN".
        /// </summary>
        private static string ResourceFilePath_EN
        {
            get
            {
                string resourcePath = Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]);
                resourcePath = resourcePath + "\\RestaurantResource-EN.xml";
                return resourcePath;
            }
        }
        /// <summary>
        /// Spanish variant of the resource file, loaded only when RequestLanguage is exactly "SP".
        /// </summary>
        private static string ResourceFilePath_SP
        {
            get
            {
                string resourcePath = Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]);
                resourcePath = resourcePath + "\\RestaurantResource-SP.xml";
                return resourcePath;
            }
        }
        #endregion

        #region IsRegistered
        /// <summary>
        /// Set from the stored row's IsRegistered value each time GetDatawireValues finds a row. It
        /// keeps its previous value when no row matches.
        /// </summary>
        public static Boolean IsRegistered { get; set; }
        #endregion

        #region DataWireRegistrationUrl
        /// <summary>
        /// Read from the DataWireRegistrationUrl app setting on each access. Convert.ToString on a
        /// string returns it unchanged, so a missing setting yields null.
        /// </summary>
        public static string DataWireRegistrationUrl
        {
            get
            {
                string dataWireUrl = Convert.ToString(ConfigurationManager.AppSettings["DataWireRegistrationUrl"]);
                return dataWireUrl;
            }
        }
        #endregion

        #region IsActive
        /// <summary>
        /// Set from the stored row's IsActive value each time GetDatawireValues finds a row. It
        /// keeps its previous value when no row matches.
        /// </summary>
        public static Boolean IsActive { get; set; }
        #endregion

        #region LogFilePath
        /// <summary>
        /// Reads the EMVRetailTransLog app setting on every access; nothing is cached.
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                string path = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["EMVRetailTransLog"]);
                return path;
            }
        }
        #endregion

        #region GetDataWireXmlHeader
        /// <summary>
        /// Read-only access to the fixed header constant. GenerateDataWireXml reads it through this
        /// property.
        /// </summary>
        public static string GetDataWireXmlHeader
        {
            get
            {
                return datawireHeaderXML;
            }
        }
        #endregion

        #region IsTraceEnabled
        /// <summary>
        /// Set by GetConfigData. The trace helpers in this class append to TraceLog whether or not
        /// this flag is set.
        /// </summary>
        public static Boolean IsTraceEnabled { get; set; }
        #endregion

        #region IsTransactionInfoLogEnabled
        /// <summary>
        /// Set by GetConfigData from the IsTransactionInfoLogEnabled setting; it defaults to false
        /// until that call runs.
        /// </summary>
        public static Boolean IsTransactionInfoLogEnabled { get; set; }
        #endregion

        public static bool IsAvsEnabled { get; set; }
        public static string InvalidAvsResponses { get; set; }

        #endregion

        #region Public Methods
        /// <summary>
        /// This method is used to serialize any  type 
        /// </summary>
        /// <param name="dataToSerialize">The data to serialize.</param>
        /// <returns> serialized XML</returns>
        public static string SerializeToXml<T>(T dataToSerialize)
        {
            // Appending the object itself writes its ToString() into the trace. Unless the type
            // overrides ToString, that is just the type name.
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("Type : ");
            functionParams.Append(dataToSerialize);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            // The serializer is built from the runtime type rather than T, so a derived instance
            // serializes with its own members. dataToSerialize must be non-null, because GetType
            // runs before the try block. Failures while constructing the serializer also escape to
            // the caller, since this line is outside the try.
            XmlSerializer xmlSerializer = new XmlSerializer(dataToSerialize.GetType());
            StringWriter textWriter = new StringWriter();

            try
            {
                // Disposing a StringWriter keeps its text. ToString after the using block still
                // returns everything written.
                using (textWriter)
                {
                    xmlSerializer.Serialize(textWriter, dataToSerialize);
                }
                CreateFunctionEndTrace(functionName);
            }
            catch (Exception exception)
            {
                // Here the exception is only logged. The method then returns whatever text was
                // written before the failure, which may be empty.
                ErrorLogging.LogError(exception);
            }
            return textWriter.ToString();
        }

        /// <summary>
        /// The TypeToDeSerialize instance is used only for its runtime type and its trace text. It
        /// is not filled in; a new object is created and returned.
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
            // As in SerializeToXml, the serializer targets the argument's runtime type, so the
            // argument must be non-null.
            XmlSerializer serializer = new XmlSerializer(TypeToDeSerialize.GetType());
            try
            {
                // Null or empty xml skips deserialization and leaves result null.
                // Convert.ChangeType hands null back unchanged when T is a reference type.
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
                // A deserialization error is logged and swallowed, so for a reference type T the
                // caller gets the same null as for empty input.
                ErrorLogging.LogError(ex);
            }
            return (T)Convert.ChangeType(result, typeof(T));
        }

        /// <summary>
        /// Must run before IsTraceEnabled and IsTransactionInfoLogEnabled hold configured values;
        /// until then both stay false. Convert.ToBoolean treats a missing setting as false and
        /// accepts "true" or "false" in any case. Any other text throws FormatException, which is
        /// logged and rethrown here.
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
                // The accumulated trace is flushed before the error is logged, so the log shows
                // the calls that led up to the failure. The same flush, clear and log sequence
                // appears in the catch blocks below.
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// This function is used creates function start trace using function name and params.
        /// </summary>
        /// <param name="functionName">function name</param>
        /// <param name="functionParams">function params</param>
        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            // Writes a header line, then a dash rule as long as that header including its newline,
            // then the caller's parameter text, then a second rule. For functionName "X" the
            // header is "=> Start of function : X" plus a newline, so on Windows the rule holds 26
            // dashes.
            string startFunctionText = "=> Start of function : " + functionName + Environment.NewLine;
            string formattingText = new string('-', startFunctionText.Length) + Environment.NewLine;

            TraceLog.Append(startFunctionText);
            TraceLog.Append(formattingText);
            // functionParams is appended exactly as given, so each caller ends its entries with
            // its own newline.
            TraceLog.Append(functionParams);
            TraceLog.Append(formattingText);
        }

        /// <summary>
        /// This function is used creates function end trace using function name.
        /// </summary>
        /// <param name="functionName">function name</param>
        public static void CreateFunctionEndTrace(string functionName)
        {
            // Adds one line and no rule. Calls that leave by an early return or an exception never
            // add it, so a start line with no matching end line shows where a call left early.
            string endFunctionText = "=> End of function : " + functionName + Environment.NewLine;
            TraceLog.Append(endFunctionText);
        }

        /// <summary>
        /// This function is used to add zero for element depending on nuberOfDigit specified
        /// </summary>
        /// <param name="element">Element</param>
        /// <param name="numberOfDigit">Total Number Of Digit</param>
        /// <returns>Returns zero padded element</returns>
        public static string CheckZeroPaddingForElements(long element, int numberOfDigit)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("element :");
            functionParams.Append(element);
            functionParams.Append(Environment.NewLine);
            functionParams.Append("numberOfDigit :");
            functionParams.Append(numberOfDigit);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());

            // The "D" format pads with leading zeros to at least numberOfDigit digits and never
            // truncates. For example, 42 with 6 gives "000042", 1234567 with 4 gives "1234567",
            // and -42 with 6 gives "-000042". InvariantCulture keeps the minus sign independent of
            // the server culture.
            string checkZeroPaddingForElements = element.ToString("D" + numberOfDigit.ToString(), CultureInfo.InvariantCulture);
            CreateFunctionEndTrace(functionName);
            return checkZeroPaddingForElements;
        }

        /// <summary>
        /// Get Resource value for given key.
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string GetResourceValue(DatawireReturnMessage search)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("search :");
            functionParams.Append(search);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());

            try
            {
                // The resource file is read from disk on every call, and its InnerXml is parsed
                // again into an XDocument for the LINQ query. Nothing is cached between calls.
                XmlDocument resourceManagerDocument = new XmlDocument();
                resourceManagerDocument.Load(ResourceFilePath);
                XDocument resourceManagerXdoc = XDocument.Parse(resourceManagerDocument.InnerXml);
                // The key must equal search.ToString() exactly, case included, unlike the string
                // overloads, which compare in upper case. The first matching item wins, and
                // FirstOrDefault yields null when no item matches.
                string resource = resourceManagerXdoc.Descendants("item")
                    .Where(c => ((string)c.Attribute("key")).Equals(search.ToString()))
                    .Select(c => c.Attribute("value").Value)
                    .FirstOrDefault();
                CreateFunctionEndTrace(functionName);
                return resource;
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(exception);
                // The inner exception is logged as a separate entry before the original exception
                // is rethrown.
                ErrorLogging.LogError(exception.InnerException); //ACA-597
                throw;
            }
        }


        /// <summary>
        /// Get Resource value for given key.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetResourceValue(string key, string RequestLanguage)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("key :");
            functionParams.Append(key);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());

            try
            {
                // Trim applies only to the lookup key. A null key throws here and goes through the
                // catch below.
                string keyText = key.Trim();
                XmlDocument resourceManagerDocument = new XmlDocument();
                // Only the exact upper-case codes "EN" and "SP" load a file; the comparison is
                // case-sensitive.
                if (RequestLanguage == "EN")
                {

                   
                    resourceManagerDocument.Load(ResourceFilePath_EN);
                }
                if (RequestLanguage == "SP")
                {
             
                    resourceManagerDocument.Load(ResourceFilePath_SP);
                }
                string resource = string.Empty;

                // A null or empty RequestLanguage skips the lookup, and the method returns
                // string.Empty rather than null.
                if(!string.IsNullOrEmpty(RequestLanguage))
                {
                    XDocument resourceManagerXdoc = XDocument.Parse(resourceManagerDocument.InnerXml);
                    // Both sides are upper-cased, so "Amount", "AMOUNT" and " amount " (after
                    // Trim) all match an item keyed "amount". The element and attribute names come
                    // from ParadigmStaticValue. FirstOrDefault gives null when nothing matches.
                    resource = resourceManagerXdoc.Descendants(ParadigmStaticValue.itemTagXML)
                   .Where(c => ((string)c.Attribute(ParadigmStaticValue.keyAttributeXML)).ToUpper().Equals(keyText.ToUpper()))
                   .Select(c => c.Attribute(ParadigmStaticValue.valueAttributeXML).Value)
                   .FirstOrDefault();
                }
                

                CreateFunctionEndTrace(functionName);
                return resource;
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(exception);
                throw;
            }
        }


        /// <summary>
        /// Get Resource value for given key.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetResourceValue(string key)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("key :");
            functionParams.Append(key);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());

            try
            {
                string keyText = key.Trim();
                XmlDocument resourceManagerDocument = new XmlDocument();
                // Same case-insensitive lookup as the language overload, but always against the
                // file from ResourceFilePath.
                resourceManagerDocument.Load(ResourceFilePath);
                XDocument resourceManagerXdoc = XDocument.Parse(resourceManagerDocument.InnerXml);
                 string resource = resourceManagerXdoc.Descendants(ParadigmStaticValue.itemTagXML)
                    .Where(c => ((string)c.Attribute(ParadigmStaticValue.keyAttributeXML)).ToUpper().Equals(keyText.ToUpper()))
                    .Select(c => c.Attribute(ParadigmStaticValue.valueAttributeXML).Value)
                    .FirstOrDefault();
                CreateFunctionEndTrace(functionName);
                return resource;
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException); //ACA-597
                throw;
            }
        }

        /// <summary>
        /// Generates DataWire XML to Register, Activate, Ping or Initiate Session.
        /// </summary>
        /// <param name="condition">Condition Value</param>
        /// <param name="objDataWireEntities">DataWireEntities object</param>
        /// <returns>XML data</returns>
        public static string GenerateDataWireXml(int condition, DatawireEntities objDataWireEntities)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("condition :");
            functionParams.Append(condition);
            functionParams.Append(Environment.NewLine);
            functionParams.Append("objDataWireEntities :");
            functionParams.Append(objDataWireEntities);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());

            try
            {
                //Get datawire xml header
                string dataWireXml = GetDataWireXmlHeader;

                XmlDocument xmlDoc = new XmlDocument();
                // The root element is Request with Version="3". Every condition shares the
                // ReqClientID block built next.
                XmlElement requestElement = xmlDoc.CreateElement("Request");
                requestElement.SetAttribute("Version", "3");
                xmlDoc.AppendChild(requestElement);

                XmlElement reqClientIdElement = xmlDoc.CreateElement("ReqClientID");
                // DID is created empty and filled per condition in the switch. Setting its
                // InnerText later still shows in the output, because the same node object is
                // already linked into the tree.
                XmlElement didElement = xmlDoc.CreateElement("DID");
                XmlElement appElement = xmlDoc.CreateElement("App");
                appElement.InnerText = objDataWireEntities.AppID;
                XmlElement authElement = xmlDoc.CreateElement("Auth");
                // Auth joins MID and TID with a pipe; MID "123" and TID "45" give "123|45".
                authElement.InnerText = string.Concat(objDataWireEntities.MID, "|", objDataWireEntities.TID);

                XmlElement clientRefElement = xmlDoc.CreateElement("ClientRef");
                clientRefElement.InnerText = objDataWireEntities.ClientRefId;

                reqClientIdElement.AppendChild(didElement);
                reqClientIdElement.AppendChild(appElement);
                reqClientIdElement.AppendChild(authElement);
                reqClientIdElement.AppendChild(clientRefElement);
                requestElement.AppendChild(reqClientIdElement);

                XmlElement serviceIdElement = xmlDoc.CreateElement("ServiceID");
                serviceIdElement.InnerText = objDataWireEntities.ServiceId;

                // condition picks the single element that wraps ServiceID. Register leaves DID
                // empty, while Activate, Ping, Transaction and InitiateSession put
                // objDataWireEntities.DID into it. A value that matches no case adds no wrapper,
                // so Request then holds only ReqClientID.
                switch (condition)
                {
                    case (int)ParadigmDatawire.DatawireCondition.Register:
                        XmlElement registrationElement = xmlDoc.CreateElement("Registration");
                        registrationElement.AppendChild(serviceIdElement);
                        requestElement.AppendChild(registrationElement);
                        break;
                    case (int)ParadigmDatawire.DatawireCondition.Activate:
                        XmlElement activationElement = xmlDoc.CreateElement("Activation");
                        didElement.InnerText = objDataWireEntities.DID;
                        activationElement.AppendChild(serviceIdElement);
                        requestElement.AppendChild(activationElement);
                        break;
                    case (int)ParadigmDatawire.DatawireCondition.Ping:
                        XmlElement pingElement = xmlDoc.CreateElement("Ping");
                        didElement.InnerText = objDataWireEntities.DID;
                        pingElement.AppendChild(serviceIdElement);
                        requestElement.AppendChild(pingElement);
                        break;
                    case (int)ParadigmDatawire.DatawireCondition.Transaction:
                        XmlElement TransactionElement = xmlDoc.CreateElement("Transaction");
                        didElement.InnerText = objDataWireEntities.DID;
                        TransactionElement.AppendChild(serviceIdElement);
                        requestElement.AppendChild(TransactionElement);
                        break;
                    case (int)ParadigmDatawire.DatawireCondition.InitiateSession:
                        XmlElement initiateSessionElement = xmlDoc.CreateElement("InitiateSession");
                        didElement.InnerText = objDataWireEntities.DID;
                        initiateSessionElement.AppendChild(serviceIdElement);
                        requestElement.AppendChild(initiateSessionElement);
                        break;

                }

                // OuterXml of this document carries no XML declaration. The returned text is
                // therefore the fixed header immediately followed by the Request element.
                var xmlMsg = xmlDoc.OuterXml;
                dataWireXml = dataWireXml + xmlMsg;
                CreateFunctionEndTrace(functionName);
                return dataWireXml;
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException); //ACA-597
                throw;
            }

        }

        /// <summary>
        /// This method is used to Add/Update Datawire xml based on key given.
        /// </summary>
        /// <param name="objResource">datawireEntity object</param>
        /// <param name="firstdataId">datawire id</param>
        /// <returns></returns>
        public static void AddUpdateDatawireValues(DatawireEntities objResource, string firstdataId)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("objResource :");
            functionParams.Append(objResource);
            functionParams.Append(Environment.NewLine);
            functionParams.Append("firstdataId :");
            functionParams.Append(firstdataId);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());

            try
            {
                // The whole entity is stored as its XML serialization. GetDatawireValues reverses
                // this with a serializer of the same type.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(DatawireEntities));
                var textWriter = new StringWriter(CultureInfo.InvariantCulture);
                using (textWriter)
                {
                    xmlSerializer.Serialize(textWriter, objResource);
                }

                using (var context = new EMVRestParadigmDataContext())
                {
                    // Update-or-insert keyed on objResource.DID: an existing row gets its XML and
                    // modified fields replaced, otherwise a new row is added.
                    DatawireInfo objDataWire = context.DatawireInfo.Where(p => p.DatawireID == objResource.DID).FirstOrDefault();
                    if (objDataWire != null)
                    {
                        objDataWire.DatwireXml = textWriter.ToString();
                        objDataWire.ModifiedBy = Environment.MachineName;
                        // The machine name and local time record who changed the row and when. The
                        // row's IsRegistered and IsActive flags are left as they are on update.
                        objDataWire.ModifiedOn = DateTime.Now;
                    }
                    else
                    {
                        DatawireInfo objDataWireNew = new DatawireInfo();
                        objDataWireNew.DatawireID = objResource.DID;
                        objDataWireNew.DatwireXml = textWriter.ToString();
                        objDataWireNew.CreatedBy = Environment.MachineName;
                        objDataWireNew.CreatedOn = DateTime.Now;
                        // New rows start out registered and active. These are the values
                        // GetDatawireValues later copies into the static flags.
                        objDataWireNew.IsRegistered = true;
                        objDataWireNew.IsActive = true;
                        context.DatawireInfo.Add(objDataWireNew);
                    }

                    // A single SaveChanges commits either the update or the insert. A failure is
                    // flushed, logged and rethrown.
                    context.SaveChanges();
                }
                CreateFunctionEndTrace(functionName);
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException); //ACA-597
                throw;
            }

        }

        /// <summary>
        /// This method is used to Get Datawire xml based on key given.
        /// </summary>
        /// <param name="datawireId">datawire Id</param>
        /// <returns>datawireEntity object</returns>
        public static DatawireEntities GetDatawireValues(string datawireId, out DatawireInfo objDataWire)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("datawireId :");
            functionParams.Append(datawireId);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            DatawireEntities dataWireEntities = null;
            try
            {
                using (var context = new EMVRestParadigmDataContext())
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(DatawireEntities));
                    // objDataWire is assigned inside the try, and any exception is rethrown. On a
                    // normal return it is null when no row has this id.
                    objDataWire = context.DatawireInfo.Where(p => p.DatawireID == datawireId).FirstOrDefault();
                    if (objDataWire != null)
                    {
                      // Side effect: the static IsRegistered and IsActive properties take this
                      // row's flags, so later readers see the last row looked up.
                      IsRegistered= Convert.ToBoolean(objDataWire.IsRegistered);
                      IsActive= Convert.ToBoolean(objDataWire.IsActive);
                      string dataWireXml = objDataWire.DatwireXml;
                        // A row with empty XML returns null just as a missing row does; check
                        // objDataWire to tell the two apart.
                        if (!string.IsNullOrEmpty(dataWireXml))
                        {
                            using (var reader = new System.IO.StringReader(dataWireXml))
                            {
                                dataWireEntities = xmlSerializer.Deserialize(reader) as DatawireEntities;
                            }
                        }
                    }
                }
                CreateFunctionEndTrace(functionName);
                return dataWireEntities;
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException);
                throw;
            }
        }

        /// <summary>
        /// Convert data into hex format.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string ConvertToHex(string data)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("data :");
            functionParams.Append(data);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());

            StringBuilder hex = new StringBuilder();
            // data must be non-null.
            char[] values = data.ToCharArray();
            try
            {
                foreach (char letter in values)
                {
                    int value = Convert.ToInt32(letter);
                    // Each UTF-16 code unit becomes upper-case hex with no padding or separator.
                    // For example, "AB" gives "4142", a tab (9) gives "9", and U+20AC gives
                    // "20AC", so the number of digits per character varies.
                    string intIntoHexstring = string.Format("{0:X}", value);
                    hex.Append(Convert.ToString(intIntoHexstring));
                }
                CreateFunctionEndTrace(functionName);
                return hex.ToString();
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException); //ACA-597
                throw;
            }
        }


        /// <summary>
        /// Converting hex data into ascii.
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public static string ConvertHexToAscii(string hexString)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("data :");
            functionParams.Append(hexString);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            StringBuilder sb = new StringBuilder();
            try
            {
                // Reads two hex digits per character, so "4142" gives "AB". An odd-length input
                // makes the last Substring throw, and non-hex digits throw from ToUInt32. Both are
                // flushed, logged and rethrown by the catch.
                for (int i = 0; i < hexString.Length; i += 2)
                {
                    string hs = hexString.Substring(i, 2);
                    // Two hex digits give a value from 0 to 255, so the result holds only
                    // characters in that range.
                    sb.Append(Convert.ToChar(Convert.ToUInt32(hs, 16)));
                }
                return sb.ToString();

            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException); //ACA-597
                throw;
            }
        }



        /// <summary>
        /// Returns the card type based on PAN/Track2/Track1.
        /// </summary>
        /// <param name="objTransactionEntities"></param>
        /// <returns></returns>
        public static CardIssuer GetCardIssuer(Iso8583TransactionEntities objTransactionEntities)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("objTransactionEntities : ");
            functionParams.Append(objTransactionEntities);
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            CardIssuer cardIssuer = CardIssuer.None;
            string cardNumber = string.Empty;
            // Source precedence is PAN, then Track 2, then Track 1 with its first character
            // dropped. Track data is used whole, so the checks below read only its leading digits.
            if (!string.IsNullOrEmpty(objTransactionEntities.PrimaryAccountNumber))
                cardNumber = objTransactionEntities.PrimaryAccountNumber.Trim();
            else if (!string.IsNullOrEmpty(objTransactionEntities.Track2Data))
                cardNumber = objTransactionEntities.Track2Data.Trim();
            else if (!string.IsNullOrEmpty(objTransactionEntities.Track1Data))
                cardNumber = objTransactionEntities.Track1Data.Trim().Substring(1);
            // An exception here or further down goes straight to the caller, because this overload
            // has no catch. For example, "2221…" gives 22, which the third check maps to MC.
            int raedCardIssuerNumber = Convert.ToInt32(cardNumber.Substring(0, 2));
            // The checks run in order and the first match wins: 4, then 5, then 22 to 27, then 34
            // or 37, then the eight-digit ranges.
            if (cardNumber.StartsWith("4"))
                cardIssuer = CardIssuer.Visa;
            else if (cardNumber.StartsWith("5"))
                cardIssuer = CardIssuer.MC;
            else if (raedCardIssuerNumber >= 22 && raedCardIssuerNumber <= 27)
            {
                cardIssuer = CardIssuer.MC;
            }
            else if (cardNumber.StartsWith("37") || cardNumber.StartsWith("34"))
                cardIssuer = CardIssuer.Elvibex;
            else
            {
                if (!string.IsNullOrEmpty(cardNumber))
                {
                    // The first eight characters are compared as one integer. For example,
                    // "60110123…" gives 60110123, which lies in 60110000–60110399, so the result
                    // is DCI. 60110450 falls in the gap between the first two 6011 ranges and
                    // stays None.
                    int cardnumber = Convert.ToInt32(cardNumber.Substring(0, 8));
                    if (cardnumber >= 30000000 && cardnumber <= 30599999 || //3000 0000 - 3059 9999
                        cardnumber >= 30950000 && cardnumber <= 30959999 || //3095 0000 - 3095 9999
                        cardnumber >= 36000000 && cardnumber <= 36999999 || //3600 0000 - 3699 9999
                        cardnumber >= 38000000 && cardnumber <= 39999999 || //3800 0000 - 3999 9999
                        cardnumber >= 35280000 && cardnumber <= 35899999 || //3528 0000 - 3589 9999
                        cardnumber >= 60110000 && cardnumber <= 60110399 || //6011 0000 - 6011 0399
                        cardnumber >= 60110500 && cardnumber <= 60110999 || //6011 0500 - 6011 0999
                        cardnumber >= 60112000 && cardnumber <= 60114999 || //6011 2000 - 6011 4999
                        cardnumber >= 60117400 && cardnumber <= 60117499 || //6011 7400 - 6011 7499
                        cardnumber >= 60117700 && cardnumber <= 60117999 || //6011 7700 - 6011 7999
                        cardnumber >= 60118600 && cardnumber <= 60119999 || //6011 8600 - 6011 9999
                        cardnumber >= 62212600 && cardnumber <= 62292599 || //6221 2600 - 6229 2599
                        cardnumber >= 62400000 && cardnumber <= 62699999 || //6240 0000 - 6269 9999
                        cardnumber >= 62820000 && cardnumber <= 62889999 || //6282 0000 - 6288 9999
                        cardnumber >= 64400000 && cardnumber <= 65059999 || //6440 0000 - 6505 9999
                        cardnumber >= 65061100 && cardnumber <= 65999999    //6506 1100 - 6599 9999
                        )
                        cardIssuer = CardIssuer.DCI;


                    // The prefix equals 2150201 only when the first eight characters are
                    // "02150201", since parsing drops the leading zero; that case becomes DEBIT.
                    // None of the DCI ranges contain this value, so the order of the two checks
                    // does not matter.
                    if (cardnumber.Equals(2150201))
                    {

                        cardIssuer = CardIssuer.DEBIT;
                    }
                }
            }



            CreateFunctionEndTrace(functionName);
            return cardIssuer;
        }

        /// <summary>
        /// Returns the card type based on PAN/Track2/Track1.
        /// </summary>
        /// <param name="strCardData"></param>
        /// <returns></returns>
        public static string GetCardIssuer(string strCardData)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("strCardData : ");
            // Card data is masked before it enters the shared trace, so only its last four
            // characters appear there.
            functionParams.Append(MaskCardData(strCardData));
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            string cardIssuer = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(strCardData))
                    return cardIssuer;
                string strCardNumber = string.Empty;
                // For Track 2 style data only the part before the first '=' is kept:
                // "4111111111111111=2512…" gives "4111111111111111".
                if (strCardData.Contains("="))
                    strCardNumber = strCardData.Split('=')[0];
                else
                    strCardNumber = strCardData;
                // With fewer than eight characters the method returns the empty string without
                // classifying, because the range checks need an eight-digit prefix.
                if (strCardNumber.Length < 8)
                    return cardIssuer;
                // A non-digit among the first eight characters makes ToInt32 throw. The catch logs
                // it and the method returns the empty string.
                int cardnumber = Convert.ToInt32(strCardNumber.Substring(0, 8));

                // Unlike the CardIssuer overload, this one returns AllCardIssuers names and has no
                // 22-to-27 rule. It splits JCB and UP out of the DCI group and ends in None's name
                // instead of an empty string. For example, "22210000…" passes every check and
                // gives None.
                if (strCardNumber.StartsWith("4"))
                    cardIssuer = AllCardIssuers.VI.ToString();
                else if (strCardNumber.StartsWith("5"))
                    cardIssuer = AllCardIssuers.MC.ToString();
                else if (strCardNumber.StartsWith("37") || strCardNumber.StartsWith("34"))
                    cardIssuer = AllCardIssuers.AX.ToString();
                else if (cardnumber >= 35280000 && cardnumber <= 35899999)
                    cardIssuer = AllCardIssuers.JCB.ToString();
                else if (cardnumber >= 30000000 && cardnumber <= 30599999 || //3000 0000 - 3059 9999
                cardnumber >= 30950000 && cardnumber <= 30959999 || //3095 0000 - 3095 9999
                cardnumber >= 36000000 && cardnumber <= 36999999 || //3600 0000 - 3699 9999
                cardnumber >= 38000000 && cardnumber <= 39999999 //3800 0000 - 3999 9999
                )
                    cardIssuer = AllCardIssuers.DN.ToString();
                else if (cardnumber >= 60110000 && cardnumber <= 60110399 || //6011 0000 - 6011 0399
cardnumber >= 60110500 && cardnumber <= 60110999 || //6011 0500 - 6011 0999
cardnumber >= 60112000 && cardnumber <= 60114999 || //6011 2000 - 6011 4999
cardnumber >= 60117400 && cardnumber <= 60117499 || //6011 7400 - 6011 7499
cardnumber >= 60117700 && cardnumber <= 60117999 || //6011 7700 - 6011 7999
cardnumber >= 60118600 && cardnumber <= 60119999 || //6011 8600 - 6011 9999
cardnumber >= 64400000 && cardnumber <= 65059999 || //6440 0000 - 6505 9999
cardnumber >= 65061100 && cardnumber <= 65999999    //6506 1100 - 6599 9999
)
                    cardIssuer = AllCardIssuers.DCI.ToString();
                else if (cardnumber >= 62212600 && cardnumber <= 62292599 ||   //6221 2600 - 6229 2599
cardnumber >= 62400000 && cardnumber <= 62699999 ||           //6240 0000 - 6269 9999
cardnumber >= 62820000 && cardnumber <= 62889999              //6282 0000 - 6288 9999
)
                    cardIssuer = AllCardIssuers.UP.ToString();
                else if (cardnumber.Equals(2150201))
                    cardIssuer = AllCardIssuers.DEBIT.ToString();
                else
                    cardIssuer = AllCardIssuers.None.ToString();

                CreateFunctionEndTrace(functionName);
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException); //ACA-597
            }
            return cardIssuer;
        }

        /// <summary>
        /// Returns the Transaction type based on given Transaction type value.
        /// </summary>
        /// <param name="transactionType"></param>
        /// <returns></returns>
        public static string GetTransactionTypeString(int transactionType)
        {
            // Maps a numeric TransactionType value to the string form of the matching MessageType
            // member. Any value without a case returns string.Empty. Unlike the other helpers,
            // this method writes no trace.
            string transactionTypeString = string.Empty;
            switch (transactionType)
            {
                case (int)ParadigmStaticValue.TransactionType.CreditSale:
                    transactionTypeString = MessageType.CreditSale.ToString();
                    break;

                case (int)ParadigmStaticValue.TransactionType.CreditReversalRequest:
                    transactionTypeString = MessageType.CreditReversalRequest.ToString();
                    break;

                case (int)ParadigmStaticValue.TransactionType.CreditRefundRequest:
                    transactionTypeString = MessageType.CreditRefundRequest.ToString();
                    break;

                case (int)ParadigmStaticValue.TransactionType.CreditCashback:
                    transactionTypeString = MessageType.CreditCashback.ToString();
                    break;

                case (int)ParadigmStaticValue.TransactionType.CreditTORRequest:
                    transactionTypeString = MessageType.CreditTORRequest.ToString();
                    break;

                case (int)ParadigmStaticValue.TransactionType.DebitSale:
                    transactionTypeString = MessageType.DebitSale.ToString();
                    break;

                case (int)ParadigmStaticValue.TransactionType.DebitReversalRequest:
                    transactionTypeString = MessageType.DebitReversalRequest.ToString();
                    break;

                case (int)ParadigmStaticValue.TransactionType.DebitrefundRequest:
                    transactionTypeString = MessageType.DebitrefundRequest.ToString();
                    break;

                case (int)ParadigmStaticValue.TransactionType.DebitCashBack:
                    transactionTypeString = MessageType.DebitCashBack.ToString();
                    break;
                case (int)ParadigmStaticValue.TransactionType.DebitTORRequest:
                    transactionTypeString = MessageType.DebitTORRequest.ToString();
                    break;


                case (int)ParadigmStaticValue.TransactionType.Cash:
                    transactionTypeString = MessageType.Cash.ToString();
                    break;
            }

            return transactionTypeString;
        }

        /// <summary>
        /// Returns last 4 digits of PAN/Track2/Track1.
        /// </summary>
        /// <param name="strCardData"></param>
        /// <returns></returns>
        public static string GetCardLastDigits(string strCardData)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("strCardData : ");
            functionParams.Append(MaskCardData(strCardData));
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());
            string last4digits = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(strCardData))
                    return last4digits;

                string strCardNumber = string.Empty;

                // Track 2 style input is cut at the first '=', so the digits after it are not
                // taken as the end of the PAN.
                if (strCardData.Contains("="))
                    strCardNumber = strCardData.Split('=')[0];
                else
                    strCardNumber = strCardData;

                // More than four characters are required. A 16-digit PAN gives its last four
                // digits, while input of exactly four characters returns the empty string.
                if (strCardNumber.Length > 4)
                    last4digits = strCardNumber.Substring((strCardNumber.Length - 4));
                CreateFunctionEndTrace(functionName);
            }
            catch (Exception exception)
            {
                // Failures are logged and swallowed, and the caller gets whatever last4digits
                // held, here the empty string.
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException); //ACA-597
            }
            return last4digits;
        }

        /// <summary>
        /// This method is used to split track data into PAN and exp date.
        /// </summary>
        /// <param name="strCardData">track1/track2</param>
        /// <param name="strPan">OUT:PAN</param>
        /// <param name="strExpiryDate">OUT:ExpirayDate</param>
        public static void GetPanAndExpiryDate(string strCardData, out string strPan, out string strExpiryDate)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParams = new StringBuilder();
            functionParams.Append("strCardData : ");
            functionParams.Append(MaskCardData(strCardData));
            functionParams.Append(Environment.NewLine);
            CreateFunctionStartTrace(functionName, functionParams.ToString());

            // Both outputs start empty, so an early return or a swallowed exception leaves them as
            // string.Empty.
            strPan = string.Empty;
            strExpiryDate = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(strCardData))
                    return;
                // Without the separator nothing is parsed, even when the input is a bare PAN.
                if (strCardData.Contains(ParadigmStaticValue.split_equals))
                {
                    string[] splitTrack = strCardData.Split(ParadigmStaticValue.split_equals);
                    strPan = (splitTrack.Length > 0) ? Convert.ToString(splitTrack[0]).Trim() : string.Empty;
                    // The expiry is the first four characters after the separator. For example,
                    // "4111111111111111=2512101…" gives PAN "4111111111111111" and expiry "2512".
                    // With fewer than four characters after it, Substring throws and the catch
                    // swallows it; strPan is already set by then.
                    strExpiryDate = (splitTrack.Length > 1) ? Convert.ToString(splitTrack[1]).Substring(0, 4).Trim() : string.Empty;
                }
                functionParams.Append("Output strPan : ");
                functionParams.Append(strPan);
                functionParams.Append(Environment.NewLine);
                functionParams.Append("Output strExpiryDate : ");
                functionParams.Append(strExpiryDate);
                functionParams.Append(Environment.NewLine);
                CreateFunctionEndTrace(functionName);

            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException); //ACA-597
            }
        }

        /// <summary>
        /// This method is used to split terminalDetails according to given seperator.
        /// </summary>
        /// <param name="input">terminal messages</param>
        /// <param name="seperator">given seperator</param>
        /// <param name="regExpFormat">pattern that marks the start of a tag</param>
        public static string[] SplitTagOnSeperator(string input, char seperator, string regExpFormat)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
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
                string[] returnVal;
                List<string> splitArr = new List<string>();
                // Input that lacks the separator returns an empty array, not a one-element array.
                // A null input throws into the catch.
                if (input.Contains(seperator))
                {
                    string[] splitValues = input.Split(seperator);
                    string tempTag = string.Empty;
                    foreach (string splitValue in splitValues)
                    {
                        // A piece that matches regExpFormat starts a new tag and flushes the
                        // previous one. Other pieces are joined back onto the current tag with the
                        // separator restored. With ',' and "^T\d:", "T1:a,b,T2:c" gives "T1:a,b"
                        // and "T2:c".
                        if (Regex.IsMatch(splitValue, regExpFormat))
                        {
                            // Pieces that come before the first match gather into their own entry,
                            // which is flushed here when the first match arrives.
                            if (!string.IsNullOrEmpty(tempTag))
                                splitArr.Add(tempTag);
                            tempTag = splitValue;
                        }
                        else
                        {
                            // While tempTag is still empty, a piece is taken without a separator,
                            // so a leading empty piece adds nothing.
                            tempTag += string.IsNullOrEmpty(tempTag) ? splitValue : seperator + splitValue;
                        }
                    }
                    // The last tag is flushed only here, after the loop.
                    splitArr.Add(tempTag);
                    tempTag = string.Empty;
                }
                returnVal = splitArr.ToArray();
                CreateFunctionEndTrace(functionName);
                return returnVal;
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException); //ACA-597
                // Every failure reaches the caller as an ArgumentNullException built from this
                // string. The original exception and the trace go only to the log.
                throw new System.ArgumentNullException("Error in string splitting.");
            }
        }



        #endregion

        #region Private Methods
        private static string MaskCardData(string cardData)
        {
            // Null or empty input is returned as it is.
            if (string.IsNullOrEmpty(cardData))
                return cardData;
            // All but the last four characters become '*', so "4111111111111111" gives twelve
            // stars followed by "1111". Input of four or fewer characters is starred entirely;
            // "1234" gives "****".
            return cardData.Length > 4 ? new string('*', cardData.Length - 4) + cardData.Substring(cardData.Length - 4) : new string('*', cardData.Length);
        }
        #endregion
        /// <summary>
        /// Sends a GET to the AppSettings base URL plus MerchantId and "/coupons/current", then
        /// deserializes the JSON reply. Any exception gives back a default response with
        /// ErrorStatus set to "Unable to connect to server."; this method never throws.
        /// </summary>
        public static TapRewardSignUpResponse SendTapRewardSignUp(TapRewardSignUpRequest request)
        {
            TapRewardSignUpResponse result = new TapRewardSignUpResponse();
            ErrorLogging.LogTrace("Starting SendACHServer");
            string resmessage = string.Empty;
            try
            {
                var sendJSON = new JavaScriptSerializer();
                // The request is serialized but never written, since the GET sends no body.
                // postData is then reused to hold the response text.
                string postData = sendJSON.Serialize(request);

                // ServicePointManager.SecurityProtocol is process-wide. This assignment limits
                // every later HTTPS call in the process to TLS 1.1 and 1.2, not only this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                // The URL is the AppSettings base with MerchantId and "/coupons/current" appended
                // as plain text.
                HttpWebRequest requestRes = (HttpWebRequest)WebRequest.Create(WebConfigurationManager.AppSettings["WCFTapRewardSignUp"] + request.MerchantId + "/coupons/current");
                ErrorLogging.LogTrace("WCFGatewayURL" + requestRes.Address);
                requestRes.Method = "GET";
                requestRes.ContentType = "application/json";
                ErrorLogging.LogTrace("Before using StreamWriter");

                ErrorLogging.LogTrace("Before responseReader");

                // GetResponse throws WebException for connection failures and for non-success HTTP
                // status codes, so those cases land in the catch.
                using (var responseReader = new StreamReader(requestRes.GetResponse().GetResponseStream()))
                {
                    ErrorLogging.LogTrace("Before responseReader postData");
                    postData = responseReader.ReadToEnd();
                    ErrorLogging.LogTrace("After responseReader postData" + postData);
                }
                // Deserialize replaces the default instance. If it throws, the catch sets
                // ErrorStatus on the earlier default instance instead.
                result = sendJSON.Deserialize<TapRewardSignUpResponse>(postData);
                ErrorLogging.LogTrace("Response" + resmessage);
                ErrorLogging.LogTrace(new JavaScriptSerializer().Serialize(result));
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace("Catch call" + ex.InnerException + "Message" + ex.Message);
                // ErrorStatus is the only failure signal. The same text covers a timeout, an HTTP
                // error status and unparsable JSON.
                result.ErrorStatus = "Unable to connect to server.";
            }
            finally
            {
                ErrorLogging.LogTrace("Finally call");
            }
            // Reached on success and on handled failure alike, after the finally block has logged.
            return result;
        }
        /// <summary>
        /// GET to the AppSettings base plus MerchantId. The flow and failure handling match
        /// SendTapRewardSignUp.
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
                // Returning inside try still runs finally, so "Finally call" is logged after the
                // return value is chosen.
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
        /// GET keyed by request.merchant_id, using the same base setting that SendCreateMerchant
        /// POSTs to without an id.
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
        /// The POST flow shared by the methods below serializes the request to JSON, sets
        /// ContentLength, writes the body, then reads and deserializes the reply. Any exception
        /// yields a default response with ErrorStatus set.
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
                // ContentLength is set from the length of the JSON string. It has to be set before
                // the request stream is first opened.
                requestRes.ContentLength = postData.Length;
                ErrorLogging.LogTrace("Before using StreamWriter");

                // GetRequestStream is first called here only to log CanWrite; the body is written
                // through the call in the using block below.
                ErrorLogging.LogTrace("Before using StreamWriter" + requestRes.GetRequestStream().CanWrite);


                // Disposing the StreamWriter flushes and closes the request stream. That must
                // happen before GetResponse so the full body has been sent.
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
        /// POSTs the request JSON to the AppSettings base URL with no id in the path; otherwise the
        /// flow matches SendCreateCustomerByPhoneNumber.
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
        /// POSTs the request JSON to its own AppSettings base URL with no id in the path. Failures
        /// come back as a default response with ErrorStatus set.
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
        /// POSTs to the same base setting that GetMerchantByID extends with a merchant id.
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
        /// POSTs to the base plus cust_id and "/simpleorders". Only WebException is caught here, so
        /// a deserialization error or any other exception reaches the caller.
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
                // For an HTTP error status, the response body is written to the console rather
                // than to ErrorLogging.
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    Console.WriteLine(new StreamReader(ex.Response.GetResponseStream()).ReadToEnd());
                }
                // A 400 reply is recognized by comparing the exception's message text and is
                // reported as message "Id Already exists" with statuscode "200". Other web errors
                // return the default response unchanged, with no ErrorStatus.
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
        /// Same POST flow, with "/orders" in place of "/simpleorders". Here every exception becomes
        /// ErrorStatus, as in the other methods.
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
        /// POSTs to the base plus cust_id, then "/tos/offers?merchant_id=" and merchantId.
        /// merchantId goes in the query string and the request JSON is the body.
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
