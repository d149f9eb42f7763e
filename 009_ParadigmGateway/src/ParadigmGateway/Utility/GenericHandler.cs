using CAPKeyDownload.Business;
using CAPKeyDownload.Entities;

using ParadigmGateway.Entities;
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Linq.Expressions;
using System.Data.Entity.Infrastructure;
using System.Globalization;
using System.Xml.Linq;
using System.Configuration;
using System.Reflection;
using System.Security.Cryptography;

namespace ParadigmGateway.Utility
{
    public class GenericHandler
    {
        const string datawireHeaderXML = "<?xml version='1.0' encoding='UTF-8'?><!DOCTYPE Request PUBLIC '-//Datawire Communication Networks INC//DTD VXN XML Version 3.0//EN' 'http://www.datawire.net/xmldtd/srs.dtd'>";
        /// <summary>
        /// Hold the path to the Retail Resource file
        /// </summary>
        private static string ResourceFilePath
        {
            get
            {
                string strFile = Convert.ToString(ConfigurationManager.AppSettings["ResourcePath"]);
                strFile += "\\RetailResource.xml";
                return strFile;
            }
        }
        public static bool IsRegistered { get; set; }
        /// <summary>
        /// property to hold the data-wire registration url
        /// </summary>
        public static string DataWireRegistrationUrl
        {
            get
            {
                return Convert.ToString(ConfigurationManager.AppSettings["DataWireRegistrationUrl"]);
            }
        }
        public static bool IsActive { get; set; }
        
        /// <summary>
        /// Holds the log file path from the config file
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                string strLogFile = Convert.ToString(ConfigurationManager.AppSettings["EMVRetailTransLog"]);
                return strLogFile;
            }
        }
        public static string GetDataWireXmlHeader
        {
            get { return datawireHeaderXML; }
        }
        public static bool IsTraceEnabled { get; set; }
        public static bool IsTransactionInfoLogEnabled { get; set; }
        public static bool IsAvsEnabled { get; set; }
        public static string InvalidAvsResponses { get; set; }

        /// <summary>
        /// This buffer is shared by all calls in the process. It is written to the error log and
        /// cleared only when a method fails, so it grows on success.
        /// </summary>
        public static StringBuilder TraceLog = new StringBuilder();
        /// <summary>
        /// Used to convert objects to xml string
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataToSerialize"></param>
        /// <returns></returns>
        public static string SerializeToXml<T>(T dataToSerialize)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParam = new StringBuilder();
            functionParam.Append("Type : ");
            functionParam.Append(dataToSerialize);
            functionParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, functionParam.ToString());
            // The runtime type of the value is serialized, not T. A derived instance therefore
            // keeps its own members.
            XmlSerializer xmlSerializer = new XmlSerializer(dataToSerialize.GetType());
            StringWriter textWriter = new StringWriter();
            try
            {
                using (textWriter)
                {
                    xmlSerializer.Serialize(textWriter, dataToSerialize);
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                // The trace is flushed before the error is logged so the steps that led to the
                // failure appear first. It is then cleared so the next failure does not repeat
                // them.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
            // The text is read after the writer is disposed. StringWriter still keeps its buffer
            // after Dispose.
            return textWriter.ToString();
        }
        /// <summary>
        /// Used to Deserialize xml to object 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="TypeToDeSerialize"></param>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static T DeSerializeToType<T>(T TypeToDeSerialize, string xml)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParam = new StringBuilder();
            functionParam.Append("Type : ");
            functionParam.Append(TypeToDeSerialize);
            functionParam.Append(Environment.NewLine);
            functionParam.Append("xml : ");
            functionParam.Append(xml);
            functionParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, functionParam.ToString());
            object obj = null;
            XmlSerializer xmlSerializer = new XmlSerializer(TypeToDeSerialize.GetType());
            try
            {
                // Null or empty XML is not parsed. The result is then the converted null, which is
                // null for reference types.
                if (!string.IsNullOrEmpty(xml))
                {
                    StringReader txtReader = new StringReader(xml);
                    using (txtReader)
                    {
                        obj = xmlSerializer.Deserialize(txtReader);
                    }
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
            return (T)Convert.ChangeType(obj, typeof(T));
        }
        /// <summary>
        /// This will get all the web.config values and update the value in config variables
        /// </summary>
        public static void GetConfigData()
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParam = new StringBuilder();
            functionParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, functionParam.ToString());
            try
            {
                // A missing key converts to false. Text that is not "true" or "false" throws.
                IsTraceEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]);
                IsTransactionInfoLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTransactionInfoLogEnabled"]);
                GenericHandler.CreateFunctionEndTrace(functionName);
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
        /// To Write execution trace when a Method/Function is called.
        /// This method initializes the StringBuilder object which holds the trace, by pushing in the:
        /// Name of the caller method and the method's calling parameters.
        /// </summary>
        /// <param name="functionName">: the fetched caller method name</param>
        /// <param name="functionParams">: the parameter set passed to that method</param>
        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            string strStart = "=> Start of function : " + functionName + Environment.NewLine;
            string strFunctionParamStart = new string('-', strStart.Length) + Environment.NewLine;

            TraceLog.Append(strStart);
            TraceLog.Append(strFunctionParamStart);
            TraceLog.Append(functionParams);
            TraceLog.Append(strFunctionParamStart);
        }
        /// <summary>
        /// To Write execution trace when a Method/Function is about to be exited.
        /// This method terminates the StringBuilder object which holds the trace with the caller method name and the
        /// return actions.
        /// </summary>
        /// <param name="functionName">: the fetched caller method name</param>
        public static void CreateFunctionEndTrace(string functionName)
        {
            string strEnd = "=> End of function : " + functionName + Environment.NewLine;

            TraceLog.Append(strEnd);
        }

        /// <summary>
        /// Used to check and return element as number by the length
        /// </summary>
        /// <param name="element"> InvoiceNo or ReferenceNo</param>
        /// <param name="numberOfDigit"> Number of characters to be returned</param>
        /// <returns> Input element with padded 0s</returns>
        public static string CheckZeroPaddingForElements(long element, int numberOfDigit)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParam = new StringBuilder();
            functionParam.Append("element :");
            functionParam.Append(element);
            functionParam.Append(Environment.NewLine);
            functionParam.Append("numberOfDigit :");
            functionParam.Append(numberOfDigit);
            functionParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, functionParam.ToString());
            // The "D" format pads with leading zeros and never cuts. For example, 42 with 6 digits
            // gives "000042", 1234567 with 4 digits stays "1234567", and -42 with 5 digits gives
            // "-00042". Invariant culture keeps the output the same on every server.
            string expectedText = element.ToString("D" + numberOfDigit.ToString(), CultureInfo.InvariantCulture);
            GenericHandler.CreateFunctionEndTrace(functionName);
            return expectedText;
        }
       
        /// <summary>
        /// This function will return the actual value to sent in xml
        /// </summary>
        /// <param name="search"> search string</param>
        /// <returns> Actual Value to be added in xml</returns>
        /// <exception cref="exception"> Resource file not found</exception>
        public static string GetResourceValue(DatawireReturnMessage search)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParam = new StringBuilder();
            functionParam.Append("search :");
            functionParam.Append(search);
            functionParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, functionParam.ToString());
            try
            {
                XmlDocument resDoc = new XmlDocument();
                resDoc.Load(ResourceFilePath);
                // This overload matches the enum name against the key exactly, with case counted.
                // The file is loaded again on every call, and a missing key returns null.
                string returnval = XDocument.Parse(resDoc.InnerXml).Descendants("item")
                .Where(c => ((string)c.Attribute("key")).Equals(search.ToString()))
                .Select(c => c.Attribute("value").Value).FirstOrDefault();
                GenericHandler.CreateFunctionEndTrace(functionName);
                return returnval;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw;
            }
        }
        public static string GetResourceValue(string key)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParam = new StringBuilder();
            functionParam.Append("key :");
            functionParam.Append(key);
            functionParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, functionParam.ToString());
            try
            {
                string keyText = key.Trim();
                XmlDocument resDoc = new XmlDocument();
                resDoc.Load(ResourceFilePath);
                // Unlike the enum overload, the key is trimmed and compared without regard to
                // case.
                string returnval = XDocument.Parse(resDoc.InnerXml).Descendants(ParadigmStaticValue.itemTagXML)
                .Where(c => ((string)c.Attribute(ParadigmStaticValue.keyAttributeXML)).ToUpper().Equals(keyText.ToUpper()))
                .Select(c => c.Attribute(ParadigmStaticValue.valueAttributeXML).Value).FirstOrDefault();
                GenericHandler.CreateFunctionEndTrace(functionName);
                return returnval;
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
        /// This function will generate xml of header, serviceid and device information
        /// </summary>
        /// <param name="condition">1- System Registration,2-Activation,3-Ping,4-Transaction,5-InitiateSession</param>
        /// <param name="objDataWireEntities">device information</param>
        /// <returns>DataWire xml</returns>
        public static string GenerateDataWireXml(int condition, DatawireEntities objDataWireEntities)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParam = new StringBuilder();
            functionParam.Append("condition :");
            functionParam.Append(condition);
            functionParam.Append(Environment.NewLine);
            functionParam.Append("objDataWireEntities :");
            functionParam.Append(objDataWireEntities);
            functionParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, functionParam.ToString());
            try
            {

                // The XML declaration and DOCTYPE are added as plain text because the XmlDocument
                // built below holds only the Request element. The header must come first in the
                // request.
                string dataWireXml = GetDataWireXmlHeader;
                XmlDocument document = new XmlDocument();
                XmlElement elementroot = document.CreateElement("Request");
                elementroot.SetAttribute("Version", "3");
                document.AppendChild(elementroot);
                XmlElement ReqClientID = document.CreateElement("ReqClientID");
                XmlElement DID = document.CreateElement("DID");
                XmlElement App = document.CreateElement("App");
                App.InnerText = objDataWireEntities.AppID;
                XmlElement Auth = document.CreateElement("Auth");
                // Auth is the merchant id and the terminal id joined by '|', for example
                // "MID123|TID01".
                Auth.InnerText = objDataWireEntities.MID + "|" + objDataWireEntities.TID;
                XmlElement ClientRef = document.CreateElement("ClientRef");
                ClientRef.InnerText = objDataWireEntities.ClientRefId;
                // Child order in ReqClientID is fixed as DID, App, Auth, ClientRef. DID stays
                // empty unless a case below fills it in.
                ReqClientID.AppendChild(DID);
                ReqClientID.AppendChild(App);
                ReqClientID.AppendChild(Auth);
                ReqClientID.AppendChild(ClientRef);
                elementroot.AppendChild(ReqClientID);

                XmlElement subelementRoot;
                XmlElement ServiceID = document.CreateElement("ServiceID");
                ServiceID.InnerText = objDataWireEntities.ServiceId;
                // A condition outside 1–5 gives a request with no service element. Each case fills
                // DID before OuterXml is read, because the element has already been appended
                // above.
                switch (condition)
                {
                    // Registration is the only request sent with an empty DID.
                    case 1:                        
                        subelementRoot = document.CreateElement("Registration");
                        subelementRoot.AppendChild(ServiceID);
                        elementroot.AppendChild(subelementRoot);
                        break;
                    case 2:                        
                        subelementRoot = document.CreateElement("Activation");
                        DID.InnerText = objDataWireEntities.DID;
                        subelementRoot.AppendChild(ServiceID);
                        elementroot.AppendChild(subelementRoot);
                        break;
                    case 3:                        
                        subelementRoot = document.CreateElement("Ping");
                        DID.InnerText = objDataWireEntities.DID;
                        subelementRoot.AppendChild(ServiceID);
                        elementroot.AppendChild(subelementRoot);
                        break;                  
                    case 4:                        
                        subelementRoot = document.CreateElement("Transaction");
                        DID.InnerText = objDataWireEntities.DID;
                        subelementRoot.AppendChild(ServiceID);
                        elementroot.AppendChild(subelementRoot);
                        break;
                    case 5:
                        subelementRoot = document.CreateElement("InitiateSession");
                        DID.InnerText = objDataWireEntities.DID;
                        subelementRoot.AppendChild(ServiceID);
                        elementroot.AppendChild(subelementRoot);
                        break;

                }
                string xmlString = document.OuterXml;
                dataWireXml += xmlString;
                GenericHandler.CreateFunctionEndTrace(functionName);
                return dataWireXml;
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
        /// To Add and Update Datawire Entities Values in database
        /// </summary>
        /// <param name="objResource">: represent entity object to add or update</param>
        /// <param name="firstdataId">: represent the required datawire id to update entity object</param>
        /// <param name="isRegistered">: indicate datwire registration status flag</param>
        /// <param name="isActive">: indicate datwire ativation status flag</param>
        public static void AddUpdateDatawireValues(DatawireEntities objResource, string firstdataId, bool isRegistered = true, bool isActive = true)
        {
            //MethodBase.GetCurrentMethod().Name will fetch the current method name dynamically
            String strFunctionName = MethodBase.GetCurrentMethod().Name;

            //To get the parameters passed to this method. Also to create a demarcation between this method and its ancestor
            //in the execution trace.
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append("objResource :");
            sbFunctionParams.Append(objResource);
            sbFunctionParams.Append(Environment.NewLine);
            sbFunctionParams.Append("firstdataId :");
            sbFunctionParams.Append(firstdataId);
            sbFunctionParams.Append(Environment.NewLine);

            //This sends two parameters to the method CreateFunctionStartTrace
            //strFunctionName - this is the method which has called the present function
            //sbFunctionParams.ToString() - this is the set of parameters that were passed during the call to this method.
            CreateFunctionStartTrace(strFunctionName, sbFunctionParams.ToString());

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(DatawireEntities)); // Initilize first argument represent the class type
                StringWriter textWriter = new StringWriter(CultureInfo.InvariantCulture); // To hold the byte stream for class serialization
                using (textWriter)
                {
                    serializer.Serialize(textWriter, objResource); // Serialize the class object to bye stream in memory to pass the values directly to DB.
                }

                using (ECommerce.Entities.ECommerceEntities context = new ECommerce.Entities.ECommerceEntities())
                {
                    ECommerce.Entities.DatawireInfo objDataWireInfo = context.DatawireInfo.Where(p => p.DatawireID == objResource.DID).FirstOrDefault();
                    if (objDataWireInfo != null)
                    {
                        objDataWireInfo.DatwireXml = textWriter.ToString();
                        objDataWireInfo.ModifiedBy = System.Environment.MachineName;
                        objDataWireInfo.ModifiedOn = DateTime.Now;
                    }
                    else
                    {
                        ECommerce.Entities.DatawireInfo objDwInfo = new ECommerce.Entities.DatawireInfo();
                        objDwInfo.DatawireID = objResource.DID;
                        objDwInfo.DatwireXml = textWriter.ToString();
                        objDwInfo.CreatedBy = System.Environment.MachineName;
                        objDwInfo.CreatedOn = System.DateTime.Now;
                        objDwInfo.IsRegistered = true;
                        objDwInfo.IsActive = true;

                        context.DatawireInfo.Add(objDwInfo);
                    }
                    context.SaveChanges(); // Save changes as per Database primary entiy set.
                }
                //This method ends the execution trace for the present function - which mimics a function return
                //to the method which has called the present function.
                CreateFunctionEndTrace(strFunctionName);
            }
            catch (Exception ex)
            {
                //This line dumps the contents of the StringBuilder object to the trace log for debugging purposes
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                //This call is made to the logger utility, to push the error into the application log.
                ErrorLogging.LogError(ex);
                throw;
            }
        }
        public static DatawireEntities GetDatawireValues(string datawireId,string Industry, out DatawireInfo objDataWire)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParam = new StringBuilder();
            functionParam.Append("datawireId :");
            functionParam.Append(datawireId);
            functionParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, functionParam.ToString());
            try
            {
                DatawireEntities objDataWireEntities = null;
                using (CAPKeyParadigmDataContext dbEntity = new CAPKeyParadigmDataContext())
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(DatawireEntities));
                    DatawireInfo objWire = new DatawireInfo();
                    // The industry match is case-sensitive. Retail reads the database directly,
                    // while restaurant and ticket use RestaurantInformation.
                    if (Industry == "retail")
                    {
                        objWire = dbEntity.DatawireInfo.Where(p => p.DatawireID == datawireId).FirstOrDefault();
                    }
                    if (Industry == "restaurant" || Industry == "ticket")
                    {
                        RestaurantInformation objRest = new RestaurantInformation();
                        DatawireInfoModel objdata = objRest.GetDatawireInfo(datawireId);
                        objWire.DatawireID = objdata.DatawireID;
                        objWire.DatwireXml = objdata.DatwireXml;
                        objWire.IsRegistered = objdata.IsRegistered;
                        objWire.IsActive = objdata.IsActive;
                    }

                    if (objWire != null)
                    {
                        // Loading a record also sets the static IsRegistered and IsActive flags.
                        // These are shared by every caller in the process.
                        IsRegistered = Convert.ToBoolean(objWire.IsRegistered);
                        IsActive = Convert.ToBoolean(objWire.IsActive);
                        string sVal = objWire.DatwireXml;
                        // A record without stored XML returns null while still passing the record
                        // back through objDataWire.
                        if (!string.IsNullOrEmpty(sVal))
                        {
                            using (StringReader stringReader = new StringReader(sVal))
                            {

                                objDataWireEntities = xmlSerializer.Deserialize(stringReader) as DatawireEntities;

                            }
                        }
                    }
                    objDataWire = objWire;
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
                return objDataWireEntities;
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
        /// This function will convert string to Hex
        /// </summary>
        /// <param name="data"></param>
        /// <returns>Hex string</returns>
        public static String ConvertToHex(String data)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParam = new StringBuilder();
            functionParam.Append("data :");
            functionParam.Append(data);
            functionParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, functionParam.ToString());
            StringBuilder hxString = new StringBuilder();
            Char[] arrChar = data.ToCharArray();
            try
            {
                foreach (Char str in arrChar)
                {
                    // "X" writes no fixed width. 'A' (65) gives "41", but a character below 16,
                    // such as '\n', gives the single digit "A", and characters above 255 give
                    // three or four digits. The output splits back into pairs correctly only when
                    // every character is in the range 16–255.
                    int hexOutput = Convert.ToInt32(str);
                    String hexVal = String.Format("{0:X}", hexOutput);
                    hxString.Append(Convert.ToString(hexVal));
                }

                GenericHandler.CreateFunctionEndTrace(functionName);
                return hxString.ToString();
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
        /// This function will convert Hex to ascii text
        /// </summary>
        /// <param name="hexString"> Hex string</param>
        /// <returns>Decoded asscii text</returns>
        public static string ConvertHexToAscii(String hexString)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParam = new StringBuilder();
            functionParam.Append("data :");
            functionParam.Append(hexString);
            functionParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, functionParam.ToString());
            StringBuilder sb = new StringBuilder();
            try
            {
                // The input is read two hex digits at a time, so "4142" gives "AB". An odd length
                // makes the last Substring throw.
                for (int i = 0; i < hexString.Length; i += 2)
                {
                    String hs = hexString.Substring(i, 2);
                    sb.Append(Convert.ToChar(Convert.ToUInt32(hs, 16)));
                }
                return sb.ToString();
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
        /// This method will check the card type.
        /// </summary>
        /// <param name="objTransactionEntities">: transaction data holding the account data</param>
        /// <returns></returns>
        public static CardIssuer GetCardIssuer(Iso8583TransactionEntities objTransactionEntities)
        {
            //MethodBase.GetCurrentMethod().Name will fetch the current method name dynamically
            String strFunctionName = MethodBase.GetCurrentMethod().Name;

            //To get the parameters passed to this method. Also to create a demarcation between this method and its ancestor
            //in the execution trace.
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append("objTransactionEntities : ");
            sbFunctionParams.Append(objTransactionEntities);
            sbFunctionParams.Append(Environment.NewLine);


            //This sends two parameters to the method CreateFunctionStartTrace
            //strFunctionName - this is the method which has called the present function
            //sbFunctionParams.ToString() - this is the set of parameters that were passed during the call to this method 
            CreateFunctionStartTrace(strFunctionName, sbFunctionParams.ToString());

            CardIssuer cardIssuer = CardIssuer.None;

            string strCardData = string.Empty;

            if (!string.IsNullOrEmpty(objTransactionEntities.PrimaryAccountNumber))
                strCardData = objTransactionEntities.PrimaryAccountNumber.Trim();
            else if (!string.IsNullOrEmpty(objTransactionEntities.Track2Data))
                strCardData = objTransactionEntities.Track2Data.Trim();
            else if (!string.IsNullOrEmpty(objTransactionEntities.Track1Data))
                strCardData = objTransactionEntities.Track1Data.Trim().Substring(1);


            int intBin = Convert.ToInt32(strCardData.Substring(0, 2));

            if (strCardData.StartsWith("4"))
                cardIssuer = CardIssuer.Visa;
            else if (strCardData.StartsWith("5"))
                cardIssuer = CardIssuer.MC;
            else if ((intBin >= 22) && (!(intBin > 27)))
            {
                cardIssuer = CardIssuer.MC;
            }
            else if (strCardData.StartsWith("37") || strCardData.StartsWith("34"))
                cardIssuer = CardIssuer.Elvibex;
            else
            {
                Int32 intFormat = Convert.ToInt32(strCardData.Substring(0, 8));
                if ((intFormat >= 30000000 && intFormat <= 30599999) ||
                    (intFormat >= 30950000 && intFormat <= 30959999) ||
                    (intFormat >= 36000000 && intFormat <= 36999999) ||
                    (intFormat >= 38000000 && intFormat <= 39999999) ||
                    (intFormat >= 35280000 && intFormat <= 35899999) ||
                    (intFormat >= 60110000 && intFormat <= 60110399) ||
                    (intFormat >= 60110500 && intFormat <= 60110999) ||
                    (intFormat >= 60112000 && intFormat <= 60114999) ||
                    (intFormat >= 60117400 && intFormat <= 60117499) ||
                    (intFormat >= 60117700 && intFormat <= 60117999) ||
                    (intFormat >= 60118600 && intFormat <= 60119999) ||
                    (intFormat >= 62212600 && intFormat <= 62292599) ||
                    (intFormat >= 62400000 && intFormat <= 62699999) ||
                    (intFormat >= 62820000 && intFormat <= 62889999) ||
                    (intFormat >= 64400000 && intFormat <= 65059999) ||
                    (intFormat >= 65061100 && intFormat <= 65999999)

                    )
                    cardIssuer = CardIssuer.DCI;
                if (intFormat.Equals(2150201))
                {
                    cardIssuer = CardIssuer.DEBIT;
                }
                if (cardIssuer.Equals(CardIssuer.None) && strCardData.StartsWith("8"))
                {
                    cardIssuer = CardIssuer.UnionPay;
                }
            }
            //This method ends the execution trace for the present function - which mimics a function return
            //to the method which has called the present function.
            CreateFunctionEndTrace(strFunctionName);

            return cardIssuer;
        }

        /// <summary>
        /// For TransArmor validation. This will get the creditcard issuer type based on string passed. String can be track1/track2/acct number
        /// </summary>
        /// <param name="strCardData"> Card details are taken from tansaction params</param>
        /// <returns> CardIssuer</returns>
        public static string GetCardIssuer(string strCardData)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParam = new StringBuilder();
            functionParam.Append("strCardData : ");
            // Non-empty card data is written to the trace as "****", so the trace never holds the
            // account number.
            functionParam.Append(string.IsNullOrEmpty(strCardData) ? strCardData : "****");
            functionParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, functionParam.ToString());
            string issuerName = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(strCardData))
                {
                    return issuerName;
                }

                string issuerBinNumber = string.Empty;
                // Track 2 data keeps the account number before '='. For example,
                // "4111111111111111=2512..." gives "4111111111111111".
                if (strCardData.Contains("="))
                {
                    issuerBinNumber = strCardData.Split('=')[0];
                }
                else
                {
                    issuerBinNumber = strCardData;
                }

                // Anything shorter than eight characters returns an empty string, not "None".
                // Callers can tell missing data apart from an unknown brand.
                if (issuerBinNumber.Length < 8)
                {
                    return issuerName;
                }

                // The number is parsed before the prefix checks. A non-numeric prefix therefore
                // ends in the catch block even for a card starting with 4, and the method returns
                // an empty string.
                int binValue = Convert.ToInt32(issuerBinNumber.Substring(0, 8));

                if (issuerBinNumber.StartsWith("4"))
                {
                    issuerName = AllCardIssuers.VI.ToString();
                }
                else if (issuerBinNumber.StartsWith("5"))
                {
                    issuerName = AllCardIssuers.MC.ToString();
                }
                else if (issuerBinNumber.StartsWith("37") || issuerBinNumber.StartsWith("34"))
                {
                    issuerName = AllCardIssuers.AX.ToString();
                }

                else if ((binValue >= 35280000 && binValue <= 35899999))
                {
                    issuerName = AllCardIssuers.JCB.ToString();
                }
                else if ((binValue >= 30000000 && binValue <= 30599999) || (binValue >= 30950000 && binValue <= 30959999) || (binValue >= 36000000 && binValue <= 36999999) || (binValue >= 38000000 && binValue <= 39999999))
                {
                    issuerName = AllCardIssuers.DN.ToString();
                }

                else if ((binValue >= 60110000 && binValue <= 60110399) || (binValue >= 60110500 && binValue <= 60110999)
                    || (binValue >= 60112000 && binValue <= 60114999) || (binValue >= 60117400 && binValue <= 60117499)
                    || (binValue >= 60117700 && binValue <= 60117999) || (binValue >= 60118600 && binValue <= 60119999)
                    || (binValue >= 64400000 && binValue <= 65059999) || (binValue >= 65061100 && binValue <= 65999999))
                {
                    issuerName = AllCardIssuers.DCI.ToString();
                }

                else if ((binValue >= 62212600 && binValue <= 62292599) || (binValue >= 62400000 && binValue <= 62699999)
                    || (binValue >= 62820000 && binValue <= 62889999))
                {
                    issuerName = AllCardIssuers.UP.ToString();
                }

                else if (binValue.Equals(2150201))
                {
                    issuerName = AllCardIssuers.DEBIT.ToString();
                }
                else
                {
                    issuerName = AllCardIssuers.None.ToString();
                }

                GenericHandler.CreateFunctionEndTrace(functionName);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }

            return issuerName;
        }

        /// <summary>
        /// This will convrt int TransactionType to string format
        /// </summary>
        /// <param name="transactionType"></param>
        /// <returns></returns>
        public static string GetTransactionTypeString(int transactionType)
        {
            string stringTranType = string.Empty;
            switch (transactionType)
            {
                // Credit and EBT types map to their message names. Any other value gives an empty
                // string.
                case (int)TransactionType.CreditSale:
                    stringTranType = MessageType.CreditSale.ToString(); break;
                case (int)TransactionType.CreditReversal:
                    stringTranType = MessageType.CreditReversalRequest.ToString(); break;
                case (int)TransactionType.CreditReturn:
                    stringTranType = MessageType.CreditRefundRequest.ToString(); break;
                case (int)TransactionType.CreditCashBack:
                    stringTranType = MessageType.CreditCashback.ToString(); break;
                case (int)TransactionType.CreditVoid:
                    stringTranType = MessageType.CreditTORRequest.ToString(); break;

                case (int)TransactionType.EBTSale:
                    stringTranType = MessageType.DebitSale.ToString(); break;
                case (int)TransactionType.EBTReversal:
                    stringTranType = MessageType.DebitReversalRequest.ToString(); break;
                case (int)TransactionType.EBTReturn:
                    stringTranType = MessageType.DebitrefundRequest.ToString(); break;
                case (int)TransactionType.EBTCashBack:
                    stringTranType = MessageType.DebitCashBack.ToString(); break;
                case (int)TransactionType.EBTVoid:
                    stringTranType = MessageType.DebitTORRequest.ToString(); break;

                // Cash-only cashback uses its own message name, not a credit or debit one.
                case (int)TransactionType.JustCashback:
                    stringTranType = MessageType.Cash.ToString(); break;

            }

            return stringTranType;
        }

        /// <summary>
        /// Get last 4 digits of card used
        /// </summary>
        /// <param name="strCardData"></param>
        /// <returns></returns>
        public static string GetCardLastDigits(string strCardData)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParam = new StringBuilder();
            functionParam.Append("strCardData : ");
            // The same masking as in GetCardIssuer keeps the card number out of the trace.
            functionParam.Append(string.IsNullOrEmpty(strCardData) ? strCardData : "****");
            functionParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, functionParam.ToString());
            string acctNumLast4 = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(strCardData))
                {
                    return acctNumLast4;
                }

                string strCardAcctNum = string.Empty;
                // Track 2 data is cut at '=' so the last four digits come from the account number
                // and not from the discretionary data.
                if (strCardData.Contains("="))
                {
                    strCardAcctNum = strCardData.Split('=')[0];
                }
                else
                {
                    strCardAcctNum = strCardData;
                }

                // Only numbers longer than four characters give a result. Exactly four characters
                // returns an empty string.
                if (strCardAcctNum.Length > 4)
                {
                    acctNumLast4 = strCardAcctNum.Substring(strCardAcctNum.Length - 4);
                }

                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }

            return acctNumLast4;
        }
        public static string[] SplitTagOnSeperator(string input, char seperator, string regExpFormat)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParam = new StringBuilder();
            functionParam.Append("Requested input string : ");
            functionParam.Append(input);
            functionParam.Append(Environment.NewLine);
            functionParam.Append("String Seperator : ");
            functionParam.Append(seperator);
            functionParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, functionParam.ToString());
            List<string> lstSplit;
            try
            {
                lstSplit = new List<string>();
                // Input without the separator returns an empty array, not the input as a single
                // item.
                if (input.Contains(seperator))
                {
                    string[] result = input.Split(seperator);
                    string restOftheString = string.Empty;
                    foreach (string item in result)
                    {
                        // An item that matches the pattern starts a new group. Items that do not
                        // match are joined to the current group, with the separator put back. For
                        // example, "A1;x;B2" with pattern "^[A-Z]\d" gives ["A1;x", "B2"].
                        if (Regex.IsMatch(item, regExpFormat))
                        {
                            if (!string.IsNullOrEmpty(restOftheString))
                            {

                                lstSplit.Add(restOftheString);
                            }
                            restOftheString = item;
                        }
                        else
                        {
                            restOftheString = restOftheString + (string.IsNullOrEmpty(restOftheString) ? (item) : seperator.ToString() + item);
                        }
                    }
                    // The last group is added after the loop because no following match closes it.
                    // Leading items that do not match form a group of their own.
                    lstSplit.Add(restOftheString);
                    restOftheString = string.Empty;
                }
                string[] arrResult = lstSplit.ToArray();
                GenericHandler.CreateFunctionEndTrace(functionName);
                return arrResult;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }
        /// <summary>
        /// To mask card data before it is written to the execution trace
        /// </summary>
        /// <param name="cardData">: card number or track data</param>
        /// <returns>String : the masked card data</returns>
        private static string MaskCardData(string cardData)
        {
            if (string.IsNullOrEmpty(cardData))
                return cardData;
            return new string('*', cardData.Length);
        }
        /// <summary>
        /// To get Datawire Entities from database for particular data wire id
        /// </summary>
        /// <param name="datawireId">string : represent required datawire id to retrieve</param>
        /// <param name="objDataWire">DatawireInfo : output database record for requested datawire id</param>
        /// <returns>DatawireEntities : return a class type object for requested datawireid, else return null</returns>
        public static DatawireEntities GetDatawireValues(string datawireId, out ECommerce.Entities.DatawireInfo objDataWire)
        {
            //MethodBase.GetCurrentMethod().Name will fetch the current method name dynamically
            String strFunctionName = MethodBase.GetCurrentMethod().Name;

            //To get the parameters passed to this method. Also to create a demarcation between this method and its ancestor
            //in the execution trace.
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append("datawireId :");
            sbFunctionParams.Append(datawireId);
            sbFunctionParams.Append(Environment.NewLine);

            //This sends two parameters to the method CreateFunctionStartTrace
            //strFunctionName - this is the method which has called the present function
            //sbFunctionParams.ToString() - this is the set of parameters that were passed during the call to this method.
            CreateFunctionStartTrace(strFunctionName, sbFunctionParams.ToString());

            try
            {
                DatawireEntities objTempWeDataWireEntities = null;
                //Check Datawire members are registered in database as per requested Datawire Id
                using (ECommerce.Entities.ECommerceEntities context = new ECommerce.Entities.ECommerceEntities())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(DatawireEntities)); // Initilize first argument represent the class type

                    ECommerce.Entities.DatawireInfo objDwInfo = context.DatawireInfo.Where(p => p.DatawireID == datawireId).FirstOrDefault(); //get entity dictory against datawire id

                    if (objDwInfo != null)
                    {
                        //Get data from database of DataWire Members
                        IsRegistered = Convert.ToBoolean(objDwInfo.IsRegistered); // get registered flag
                        IsActive = Convert.ToBoolean(objDwInfo.IsActive); // get activation flag

                        string dbTempResource = objDwInfo.DatwireXml; // get xml for requested dataWire Id
                        if (!string.IsNullOrEmpty(dbTempResource))
                        {
                            using (StringReader textReader = new StringReader(dbTempResource))
                            {
                                objTempWeDataWireEntities = serializer.Deserialize(textReader) as DatawireEntities; // serializer create a class type object from xml passed in method as 2nd parameter
                            }
                        }
                    }
                    objDataWire = objDwInfo;
                }
                //This method ends the execution trace for the present function - which mimics a function return
                //to the method which has called the present function.
                CreateFunctionEndTrace(strFunctionName);

                return objTempWeDataWireEntities;//Return dictionary entity
            }
            catch (Exception ex)
            {
                //This line dumps the contents of the StringBuilder object to the trace log for debugging purposes
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                //This call is made to the logger utility, to push the error into the application log.
                ErrorLogging.LogError(ex);
                throw;
            }
        }
        /// <summary>
        /// To get card number and expiry date from full card information
        /// </summary>
        /// <param name="strCardData">string : full card information which requires extraction of card number and expiry date</param>
        /// <param name="strPan">string : output card number </param>
        /// <param name="strExpiryDate">string : output card expiry date</param>
        public static void GetPanAndExpiryDate(string strCardData, out string strPan, out string strExpiryDate)
        {
            //MethodBase.GetCurrentMethod().Name will fetch the current method name dynamically
            String strFunctionName = MethodBase.GetCurrentMethod().Name;

            //To get the parameters passed to this method. Also to create a demarcation between this method and its ancestor
            //in the execution trace.
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append("strCardData : ");
            sbFunctionParams.Append(MaskCardData(strCardData));
            sbFunctionParams.Append(Environment.NewLine);


            //This sends two parameters to the method CreateFunctionStartTrace
            //strFunctionName - this is the method which has called the present function
            //sbFunctionParams.ToString() - this is the set of parameters that were passed during the call to this method.
            CreateFunctionStartTrace(strFunctionName, sbFunctionParams.ToString());

            strPan = string.Empty;
            strExpiryDate = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(strCardData))
                    return;
                string tempData = string.Empty;
                if (strCardData.Contains(ParadigmStaticValue.split_equals))
                {
                    string[] outputstr;

                    outputstr = strCardData.Split(ParadigmStaticValue.split_equals);
                    strPan = outputstr.Length != 0 ? Convert.ToString(outputstr[0]).Trim() : string.Empty;
                    strExpiryDate = outputstr.Length > 1 ? Convert.ToString(outputstr[1]).Substring(0, 4).Trim() : string.Empty;
                }

                sbFunctionParams.Append("Output strPan : ");
                sbFunctionParams.Append(MaskCardData(strPan));
                sbFunctionParams.Append(Environment.NewLine);
                sbFunctionParams.Append("Output strExpiryDate : ");
                sbFunctionParams.Append(strExpiryDate);
                sbFunctionParams.Append(Environment.NewLine);

                //This method ends the execution trace for the present function - which mimics a function return
                //to the method which has called the present function.
                CreateFunctionEndTrace(strFunctionName);
            }
            catch (Exception ex)
            {
                //This line dumps the contents of the StringBuilder object to the trace log for debugging purposes
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                //This call is made to the logger utility, to push the error into the application log.
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
            }
        }

        // added from 019_GiftCardTransaction's copy of this class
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
        public static List<string> GenerateGifCardNumber()
        {
            RandomNumberGenerator random = RandomNumberGenerator.Create();
            int numberOfCards = 1;
            int lengthOfVoucher = 10;
            List<string> codes = new List<string>();
            char[] keys = "0123456789".ToCharArray();


            Console.WriteLine("Vouchers: ");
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
            string giftCardTrack2BinRange = ConfigurationManager.AppSettings["GiftCardBinRange"].ToString();
            return Enumerable.Range(1, lengthOfVoucher)
                .Select(k => keys[NextSecureIndex(random, keys.Length)])
                .Aggregate(giftCardTrack2BinRange, (e, c) => e + c);
        }
        public static string RandomDigits(int length)
        {
            var random = RandomNumberGenerator.Create();
            string s = string.Empty;
            for (int i = 0; i < length; i++)
                s = String.Concat(s, NextSecureIndex(random, 10).ToString());
            return s;
        }
        private static int NextSecureIndex(RandomNumberGenerator random, int maxExclusive)
        {
            byte[] buffer = new byte[4];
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
    }
}
