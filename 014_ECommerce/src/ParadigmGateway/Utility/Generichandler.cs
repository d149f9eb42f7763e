using ECommerce.Entities;
using ParadigmGateway.Entities;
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

namespace ParadigmGateway.Utility
{
    /// <summary>
    /// This is a generic and static handler for all anciliary functions that are 
    /// needed during the transaction. Few of the functions include :
    /// 1. serialization of a valid object to xml.
    /// 2. deserialization of an object from a given xml.
    /// 3. Get data from config file 
    /// </summary>
    public class GenericHandler
    {
        #region Properties

        /// <summary>
        /// property to hold the xml tag to initialize communication with the DataWire Terminal
        /// </summary>
        private const string datawireHeaderXML = @"<?xml version='1.0' encoding='UTF-8'?><!DOCTYPE Request PUBLIC '-//Datawire Communication Networks INC//DTD VXN XML Version 3.0//EN' 'http://www.datawire.net/xmldtd/srs.dtd'>";

        /// <summary>
        /// property of StringBuilder object to hold the execution trace for methods
        /// </summary>
        public static StringBuilder TraceLog = new StringBuilder();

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

        /// <summary>
        /// property to hold the data-wire terminal registration state. set and get Property.
        /// </summary>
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

        /// <summary>
        /// property to hold the data-wire terminal activation state. set and get Property.
        /// </summary>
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

        /// <summary>
        /// property to hold the xml tag to initialize communication with the DataWire Terminal
        /// </summary>
        public static string GetDataWireXmlHeader
        {
            get
            {
                return datawireHeaderXML;
            }
        }

        /// <summary>
        /// Property to hold if trace is enabled
        /// </summary>
        public static bool IsTraceEnabled { get; set; }

        /// <summary>
        /// Property to hold if transaction information log is enabled
        /// </summary>
        public static bool IsTransactionInfoLogEnabled { get; set; }

        /// <summary>
        /// Property to hold if Address Verification Service is enabled
        /// </summary>
        public static bool IsAvsEnabled { get; set; }

        /// <summary>
        /// Property to hold the invalid avs general responses
        /// </summary>
        public static string InvalidAvsResponses { get; set; }
        #endregion

        #region Methods

        #region Common Methods

        /// <summary>
        /// This method will serialize a valid 'Type/Class' object to its xml representation
        /// </summary>
        /// <typeparam name="T">:the valid type</typeparam>
        /// <param name="dataToSerialize">:data to serialize</param>
        /// <returns>string object, which will have xml representation of the 'Type/Class' Object</returns>
        public static string SerializeToXml<T>(T dataToSerialize)
        {
            //MethodBase.GetCurrentMethod().Name will fetch the current method name dynamically
            string strFunctionName = MethodBase.GetCurrentMethod().Name;

            //To get the parameters passed to this method. Also to create a demarcation between this method and its ancestor
            //in the execution trace.
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append("Type : ");
            sbFunctionParams.Append(dataToSerialize);
            sbFunctionParams.Append(Environment.NewLine);

            //This sends two parameters to the method CreateFunctionStartTrace
            //strFunctionName - this is the method which has called the present function
            //sbFunctionParams.ToString() - this is the set of parameters that were passed during the call to this method.
            CreateFunctionStartTrace(strFunctionName, sbFunctionParams.ToString());

            XmlSerializer objXmlSerializer = new XmlSerializer(dataToSerialize.GetType());
            StringWriter objStringWriter = new StringWriter();
            try
            {
                using (objStringWriter)
                {
                    objXmlSerializer.Serialize(objStringWriter, dataToSerialize);
                }
                //This method ends the execution trace for the present function - which mimics a function return
                //to the method which has called the present function.
                CreateFunctionEndTrace(strFunctionName);
            }
            catch (Exception ex)
            {
                //This call is made to the logger utility, to push the error into the application log.
                ErrorLogging.LogError(ex);
            }
            return objStringWriter.ToString();
        }

        /// <summary>
        /// This method will deserialize a valid xml into valid 'Type/Class' object
        /// </summary>
        /// <typeparam name="T">:the valid class type</typeparam>
        /// <param name="TypeToDeSerialize"> : data to 'Deserialize'</param>
        /// <param name="xml"> : the xml from which the object needs to be deserialized</param>
        /// <returns> :Type T , i.e. the 'Type/Class' Object that need to be fetched from Xml</returns>
        public static T DeSerializeToType<T>(T TypeToDeSerialize, string xml)
        {
            //MethodBase.GetCurrentMethod().Name will fetch the current method name dynamically
            string strFunctionName = MethodBase.GetCurrentMethod().Name;

            //To get the parameters passed to this method. Also to create a demarcation between this method and its ancestor
            //in the execution trace.
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append("Type : ");
            sbFunctionParams.Append(TypeToDeSerialize);
            sbFunctionParams.Append(Environment.NewLine);
            sbFunctionParams.Append("xml : ");
            sbFunctionParams.Append(xml);
            sbFunctionParams.Append(Environment.NewLine);

            //This sends two parameters to the method CreateFunctionStartTrace
            //strFunctionName - this is the method which has called the present function
            //sbFunctionParams.ToString() - this is the set of parameters that were passed during the call to this method.
            CreateFunctionStartTrace(strFunctionName, sbFunctionParams.ToString());

            object objType = null;
            XmlSerializer objXmlSerializer = new XmlSerializer(TypeToDeSerialize.GetType());
            try
            {
                if (!string.IsNullOrEmpty(xml))
                {
                    StringReader objStringReader = new StringReader(xml);
                    using (objStringReader)
                    {
                        objType = objXmlSerializer.Deserialize(objStringReader);
                    }
                }
                //This method ends the execution trace for the present function - which mimics a function return
                //to the method which has called the present function.
                CreateFunctionEndTrace(strFunctionName);
            }
            catch (Exception ex)
            {
                //This call is made to the logger utility, to push the error into the application log.
                ErrorLogging.LogError(ex);
            }

            //This method will return the Inferred 'Type'
            return (T)Convert.ChangeType(objType, typeof(T));
        }

        /// <summary>
        /// This method will fetch the data from Config file
        /// </summary>
        public static void GetConfigData()
        {
            //MethodBase.GetCurrentMethod().Name will fetch the current method name dynamically
            string strFunctionName = MethodBase.GetCurrentMethod().Name;

            //To get the parameters passed to this method. Also to create a demarcation between this method and its ancestor
            //in the execution trace.
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append(Environment.NewLine);

            //This sends two parameters to the method CreateFunctionStartTrace
            //strFunctionName - this is the method which has called the present function
            //sbFunctionParams.ToString() - this is the set of parameters that were passed during the call to this method
            CreateFunctionStartTrace(strFunctionName, sbFunctionParams.ToString());

            try
            {
                //Set data of the properties from configuration file
                IsTraceEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]);
                IsTransactionInfoLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTransactionInfoLogEnabled"]);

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
        /// To add zero padding to element based on no of character required in output
        /// </summary>
        /// <param name="element"> : variable which required padding</param>
        /// <param name="numberOfDigit"> : no of character required in output</param>
        /// <returns>String : the zero padded element</returns>
        public static string CheckZeroPaddingForElements(Int64 element, int numberOfDigit)
        {
            //MethodBase.GetCurrentMethod().Name will fetch the current method name dynamically
            String strFunctionName = MethodBase.GetCurrentMethod().Name;

            //To get the parameters passed to this method. Also to create a demarcation between this method and its ancestor
            //in the execution trace.
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append("element :");
            sbFunctionParams.Append(element);
            sbFunctionParams.Append(Environment.NewLine);
            sbFunctionParams.Append("numberOfDigit :");
            sbFunctionParams.Append(numberOfDigit);
            sbFunctionParams.Append(Environment.NewLine);

            //This sends two parameters to the method CreateFunctionStartTrace
            //strFunctionName - this is the method which has called the present function
            //sbFunctionParams.ToString() - this is the set of parameters that were passed during the call to this method.
            CreateFunctionStartTrace(strFunctionName, sbFunctionParams.ToString());

            string zeroPaddedData = element.ToString("D" + numberOfDigit.ToString(), CultureInfo.InvariantCulture);

            //This method ends the execution trace for the present function - which mimics a function return
            //to the method which has called the present function.
            CreateFunctionEndTrace(strFunctionName);

            return zeroPaddedData;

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

        #endregion

        #region Common app utility and Settings

        /// <summary>
        /// This method gets the string value respective to enum DatawireReturnMessage
        /// to display the relative information about the transaction message
        /// </summary>
        /// <param name="search">enum value to search in the response xml</param>
        /// <returns>return the respective string to display for corresponding enum</returns>
        /// <remarks>Resource xml contains the mappings between enum and string</remarks>
        public static string GetResourceValue(DatawireReturnMessage search)
        {
            //MethodBase.GetCurrentMethod().Name will fetch the current method name dynamically
            String strFunctionName = MethodBase.GetCurrentMethod().Name;

            //To get the parameters passed to this method. Also to create a demarcation between this method and its ancestor
            //in the execution trace.
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append("search :");
            sbFunctionParams.Append(search);
            sbFunctionParams.Append(Environment.NewLine);

            //This sends two parameters to the method CreateFunctionStartTrace
            //strFunctionName - this is the method which has called the present function
            //sbFunctionParams.ToString() - this is the set of parameters that were passed during the call to this method.
            CreateFunctionStartTrace(strFunctionName, sbFunctionParams.ToString());

            try
            {

                XmlDocument doc = new XmlDocument();
                doc.Load(ResourceFilePath);
                XDocument objXDocument = XDocument.Parse(doc.InnerXml);
                string finalValue =
                (
                   from c in objXDocument.Descendants("item")
                   where ((string)c.Attribute("key")).Equals(search.ToString())
                   select c.Attribute("value").Value
                ).FirstOrDefault();

                //This method ends the execution trace for the present function - which mimics a function return
                //to the method which has called the present function.
                CreateFunctionEndTrace(strFunctionName);

                return finalValue;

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
        /// This method gets the string value respective to a key
        /// to display the relative information about the transaction message
        /// </summary>
        /// <param name="key">string key value to search in the response xml</param>
        /// <returns>return the respective string to display for corresponding key</returns>
        /// <remarks>Resource xml contains the mappings between key and string</remarks>
        public static string GetResourceValue(string key)
        {
            //MethodBase.GetCurrentMethod().Name will fetch the current method name dynamically
            String strFunctionName = MethodBase.GetCurrentMethod().Name;

            //To get the parameters passed to this method. Also to create a demarcation between this method and its ancestor
            //in the execution trace.
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append("key :");
            sbFunctionParams.Append(key);
            sbFunctionParams.Append(Environment.NewLine);

            //This sends two parameters to the method CreateFunctionStartTrace
            //strFunctionName - this is the method which has called the present function
            //sbFunctionParams.ToString() - this is the set of parameters that were passed during the call to this method.
            CreateFunctionStartTrace(strFunctionName, sbFunctionParams.ToString());

            try
            {
                string keyText = key.Trim();
                XmlDocument doc = new XmlDocument();
                doc.Load(ResourceFilePath);
                XDocument objXDocument = XDocument.Parse(doc.InnerXml);
                var finalValue =
                (
                   from c in objXDocument.Descendants(ParadigmStaticValue.itemTagXML)
                   where ((string)c.Attribute(ParadigmStaticValue.keyAttributeXML)).ToUpper().Equals(keyText.ToUpper())
                   select c.Attribute(ParadigmStaticValue.valueAttributeXML).Value
                ).FirstOrDefault();

                //This method ends the execution trace for the present function - which mimics a function return
                //to the method which has called the present function.
                CreateFunctionEndTrace(strFunctionName);

                return finalValue;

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

        #endregion

        #region DataWire specific methods

        /// <summary>
        /// To generate data wire formatted xml based on condition with considering datawire tags
        /// </summary>
        /// <param name="condition">: integer value parameter. Based on values xml will be generated for specific transaction operation</param>
        /// <param name="objDataWireEntities">: Class type Object data which hold the details for datawire tags</param>
        /// <returns></returns>
        public static string GenerateDataWireXml(int condition, DatawireEntities objDataWireEntities)
        {
            //MethodBase.GetCurrentMethod().Name will fetch the current method name dynamically
            String strFunctionName = MethodBase.GetCurrentMethod().Name;

            //To get the parameters passed to this method. Also to create a demarcation between this method and its ancestor
            //in the execution trace.
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append("condition :");
            sbFunctionParams.Append(condition);
            sbFunctionParams.Append(Environment.NewLine);
            sbFunctionParams.Append("objDataWireEntities :");
            sbFunctionParams.Append(objDataWireEntities);
            sbFunctionParams.Append(Environment.NewLine);

            //This sends two parameters to the method CreateFunctionStartTrace
            //strFunctionName - this is the method which has called the present function
            //sbFunctionParams.ToString() - this is the set of parameters that were passed during the call to this method.
            CreateFunctionStartTrace(strFunctionName, sbFunctionParams.ToString());

            try
            {
                string strTemp = GetDataWireXmlHeader; // Start the XML to be sent to Datawire

                XmlDocument doc = new XmlDocument();
                XmlElement request = doc.CreateElement("Request"); // Create Request element
                request.SetAttribute("Version", "3");
                doc.AppendChild(request);
                XmlElement reqclientid = doc.CreateElement("ReqClientID"); // Create ReqClientID element
                XmlElement did = doc.CreateElement("DID"); // Create DID element
                XmlElement app_id = doc.CreateElement("App"); // Create AppID element
                app_id.InnerText = objDataWireEntities.AppID;
                XmlElement mid_tid = doc.CreateElement("Auth"); // Create Mid_Tid element
                mid_tid.InnerText = objDataWireEntities.MID + "|" + objDataWireEntities.TID;
                XmlElement clientref = doc.CreateElement("ClientRef"); // Create ClientRef element
                clientref.InnerText = objDataWireEntities.ClientRefId;

                reqclientid.AppendChild(did);
                reqclientid.AppendChild(app_id);
                reqclientid.AppendChild(mid_tid);
                reqclientid.AppendChild(clientref);
                request.AppendChild(reqclientid);

                XmlElement serviceId = doc.CreateElement("ServiceID");
                serviceId.InnerText = objDataWireEntities.ServiceId;

                switch (condition)
                {
                    case 1: //The datawire device to device registration
                        XmlElement register = doc.CreateElement("Registration");
                        register.AppendChild(serviceId);
                        request.AppendChild(register);
                        break;
                    case 2:  //The datawire device to device activation
                        XmlElement activation = doc.CreateElement("Activation");
                        did.InnerText = objDataWireEntities.DID;
                        activation.AppendChild(serviceId);
                        request.AppendChild(activation);
                        break;
                    case 3:    //The datawire ping operation of terminal device to server
                        XmlElement ping = doc.CreateElement("Ping");
                        did.InnerText = objDataWireEntities.DID;
                        ping.AppendChild(serviceId);
                        request.AppendChild(ping);
                        break;
                    case 4:  //The datawire transaction operation
                        XmlElement transxn = doc.CreateElement("Transaction");
                        did.InnerText = objDataWireEntities.DID;
                        transxn.AppendChild(serviceId);
                        request.AppendChild(transxn);
                        break;
                    case 5: //The datawire Start Session operation
                        XmlElement startSession = doc.CreateElement("InitiateSession");
                        did.InnerText = objDataWireEntities.DID;
                        startSession.AppendChild(serviceId);
                        request.AppendChild(startSession);
                        break;
                }
                string strXmlOutter = doc.OuterXml;

                strTemp += strXmlOutter;
                //This method ends the execution trace for the present function - which mimics a function return
                //to the method which has called the present function.
                CreateFunctionEndTrace(strFunctionName);

                return strTemp;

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

                using (ECommerceEntities context = new ECommerceEntities())
                {
                    DatawireInfo objDataWireInfo = context.DatawireInfo.Where(p => p.DatawireID == objResource.DID).FirstOrDefault();
                    if (objDataWireInfo != null)
                    {
                        objDataWireInfo.DatwireXml = textWriter.ToString();
                        objDataWireInfo.ModifiedBy = System.Environment.MachineName;
                        objDataWireInfo.ModifiedOn = DateTime.Now;
                    }
                    else
                    {
                        DatawireInfo objDwInfo = new DatawireInfo();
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

        /// <summary>
        /// To get Datawire Entities from database for particular data wire id
        /// </summary>
        /// <param name="datawireId">string : represent required datawire id to retrieve</param>
        /// <param name="objDataWire">DatawireInfo : output database record for requested datawire id</param>
        /// <returns>DatawireEntities : return a class type object for requested datawireid, else return null</returns>
        public static DatawireEntities GetDatawireValues(string datawireId, out DatawireInfo objDataWire)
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
                using (ECommerceEntities context = new ECommerceEntities())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(DatawireEntities)); // Initilize first argument represent the class type

                    DatawireInfo objDwInfo = context.DatawireInfo.Where(p => p.DatawireID == datawireId).FirstOrDefault(); //get entity dictory against datawire id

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
        /// To convert ascii string to hex encoded string
        /// </summary>
        /// <param name="data">string : string need to be converted to hex</param>
        /// <returns>string : hex converted data </returns>
        public static string ConvertToHex(string data)
        {
            //MethodBase.GetCurrentMethod().Name will fetch the current method name dynamically
            String strFunctionName = MethodBase.GetCurrentMethod().Name;

            //To get the parameters passed to this method. Also to create a demarcation between this method and its ancestor
            //in the execution trace.
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append("data :");
            sbFunctionParams.Append(data);
            sbFunctionParams.Append(Environment.NewLine);

            //This sends two parameters to the method CreateFunctionStartTrace
            //strFunctionName - this is the method which has called the present function
            //sbFunctionParams.ToString() - this is the set of parameters that were passed during the call to this method.
            CreateFunctionStartTrace(strFunctionName, sbFunctionParams.ToString());

            StringBuilder sb = new StringBuilder();
            char[] values = data.ToCharArray();//convert string to array of characters
            try
            {
                foreach (char letter in values)
                {
                    // Convert char to int
                    int value = Convert.ToInt32(letter);

                    // convert into hex through format conversion from decimal to hex
                    string hexOutput = string.Format("{0:X2}", value);
                    sb.Append(Convert.ToString(hexOutput));
                }

                //This method ends the execution trace for the present function - which mimics a function return
                //to the method which has called the present function.
                CreateFunctionEndTrace(strFunctionName);

                return sb.ToString();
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
        /// To convert hex string to ascii string
        /// </summary>
        /// <param name="hexString">string : string need to convert</param>
        /// <returns>string : return ascii converted string of passed string</returns>
        public static string ConvertHexToAscii(string hexString)
        {
            //MethodBase.GetCurrentMethod().Name will fetch the current method name dynamically
            String strFunctionName = MethodBase.GetCurrentMethod().Name;

            //To get the parameters passed to this method. Also to create a demarcation between this method and its ancestor
            //in the execution trace.
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append("data :");
            sbFunctionParams.Append(hexString);
            sbFunctionParams.Append(Environment.NewLine);

            //This sends two parameters to the method CreateFunctionStartTrace
            //strFunctionName - this is the method which has called the present function
            //sbFunctionParams.ToString() - this is the set of parameters that were passed during the call to this method.
            CreateFunctionStartTrace(strFunctionName, sbFunctionParams.ToString());

            StringBuilder sb = new StringBuilder();

            try
            {
                for (int i = 0; i < hexString.Length; i += 2)
                {
                    string hs = hexString.Substring(i, 2);
                    sb.Append(Convert.ToChar(Convert.ToUInt32(hs, 16)));
                }
                return sb.ToString();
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
        /// To Generalize card type instead of enum type. Required for fetching card lable or name respective to card info.
        /// </summary>
        /// <param name="strCardData">string : pass card info</param>
        /// <returns></returns>
        public static string GetCardIssuer(string strCardData)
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
            //sbFunctionParams.ToString() - this is the set of parameters that were passed during the call to this method 
            CreateFunctionStartTrace(strFunctionName, sbFunctionParams.ToString());

            string eCard = string.Empty;
            try
            {
                if (String.IsNullOrEmpty(strCardData))
                    return eCard;
                string strChooseCardData = string.Empty;
                if (strCardData.Contains("="))
                    strChooseCardData = strCardData.Split('=')[0];
                else
                    strChooseCardData = strCardData;

                if (strChooseCardData.Length < 8)
                    return eCard;

                Int32 intFormat = Convert.ToInt32(strChooseCardData.Substring(0, 8));
                if (strChooseCardData.StartsWith("4"))
                    eCard = AllCardIssuers.VI.ToString();
                else if (strChooseCardData.StartsWith("5"))
                    eCard = AllCardIssuers.MC.ToString();
                else if (strChooseCardData.StartsWith("37") || strChooseCardData.StartsWith("34"))
                    eCard = AllCardIssuers.AX.ToString();
                else if (intFormat >= 35280000 && intFormat <= 35899999)
                    eCard = AllCardIssuers.JCB.ToString();
                else if ((intFormat >= 30000000 && intFormat <= 30599999) ||
                    (intFormat >= 30950000 && intFormat <= 30959999) ||
                    (intFormat >= 36000000 && intFormat <= 36999999) ||
                    (intFormat >= 38000000 && intFormat <= 39999999))
                    eCard = AllCardIssuers.DN.ToString();
                else if ((intFormat >= 60110000 && intFormat <= 60110399) ||
                    (intFormat >= 60110500 && intFormat <= 60110999) ||
                    (intFormat >= 60112000 && intFormat <= 60114999) ||
                    (intFormat >= 60117400 && intFormat <= 60117499) ||
                    (intFormat >= 60117700 && intFormat <= 60117999) ||
                    (intFormat >= 60118600 && intFormat <= 60119999) ||
                    (intFormat >= 64400000 && intFormat <= 65059999) ||
                    (intFormat >= 65061100 && intFormat <= 65999999)
                    )
                    eCard = AllCardIssuers.DCI.ToString();
                else if ((intFormat >= 62212600 && intFormat <= 62292599) ||
                 (intFormat >= 62400000 && intFormat <= 62699999) ||
                 (intFormat >= 62820000 && intFormat <= 62889999))
                    eCard = AllCardIssuers.UP.ToString();
                else if (intFormat.Equals(2150201))
                {
                    eCard = AllCardIssuers.DEBIT.ToString();
                }
                else
                    eCard = AllCardIssuers.None.ToString();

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
            }
            return eCard;
        }

        /// <summary>
        /// Convert transaction Number to string
        /// </summary>
        /// <param name="transactionType"></param>
        /// <returns></returns>
        public static string GetTransactionTypeString(int transactionType)
        {
            string transaction = string.Empty;
            switch (transactionType)
            {
                case (int)MessageType.CreditSale:
                    transaction = MessageType.CreditSale.ToString();
                    break;
                case (int)MessageType.CreditReversalRequest:
                    transaction = MessageType.CreditReversalRequest.ToString();
                    break;
                case (int)MessageType.CreditRefundRequest:
                    transaction = MessageType.CreditRefundRequest.ToString();
                    break;
                case (int)MessageType.CreditCashback:
                    transaction = MessageType.CreditCashback.ToString();
                    break;
                case (int)MessageType.CreditTORRequest:
                    transaction = MessageType.CreditTORRequest.ToString();
                    break;
                case (int)MessageType.DebitSale:
                    transaction = MessageType.DebitSale.ToString();
                    break;
                case (int)MessageType.DebitReversalRequest:
                    transaction = MessageType.DebitReversalRequest.ToString();
                    break;
                case (int)MessageType.DebitrefundRequest:
                    transaction = MessageType.DebitrefundRequest.ToString();
                    break;
                case (int)MessageType.DebitCashBack:
                    transaction = MessageType.DebitCashBack.ToString();
                    break;
                case (int)MessageType.DebitTORRequest:
                    transaction = MessageType.DebitTORRequest.ToString();
                    break;
                case (int)MessageType.Cash:
                    transaction = MessageType.Cash.ToString();
                    break;
            }
            return transaction;
        }

        /// <summary>
        /// This method will return last four card digit from full card number.
        /// </summary>
        /// <param name="strCardData">: full card number</param>
        /// <returns></returns>
        public static string GetCardLastDigits(string strCardData)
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
            //sbFunctionParams.ToString() - this is the set of parameters that were passed during the call to this method 
            CreateFunctionStartTrace(strFunctionName, sbFunctionParams.ToString());

            string strLastFourDigits = string.Empty;
            try
            {
                if (String.IsNullOrEmpty(strCardData))
                    return strLastFourDigits;
                string strChooseCardData = string.Empty;
                if (strCardData.Contains("="))
                    strChooseCardData = strCardData.Split('=')[0];
                else
                    strChooseCardData = strCardData;

                if (strChooseCardData.Length > 4)
                    strLastFourDigits = strChooseCardData.Substring(strChooseCardData.Length - 4);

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
            }
            return strLastFourDigits;
        }

        /// <summary>
        /// To Split Xml Tags on certain condition to avoid error while performing string opretions
        /// </summary>
        /// <param name="input">string : pass xml string as input string argument</param>
        /// <param name="seperator">char : character on which you need to split the input string</param>
        /// <param name="regExpFormat">string : regular expression to check before splitting the string</param>
        /// <returns>string[] : return Arrry of splitted string on defined charceter and regular expression defined condition before splitting</returns>
        public static string[] SplitTagOnSeperator(string input, char seperator, string regExpFormat)
        {
            //MethodBase.GetCurrentMethod().Name will fetch the current method name dynamically
            String strFunctionName = MethodBase.GetCurrentMethod().Name;

            //To get the parameters passed to this method. Also to create a demarcation between this method and its ancestor
            //in the execution trace.
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append("Requested input string : ");
            sbFunctionParams.Append(input);
            sbFunctionParams.Append(Environment.NewLine);
            sbFunctionParams.Append("String Seperator : ");
            sbFunctionParams.Append(seperator);
            sbFunctionParams.Append(Environment.NewLine);

            //This sends two parameters to the method CreateFunctionStartTrace
            //strFunctionName - this is the method which has called the present function
            //sbFunctionParams.ToString() - this is the set of parameters that were passed during the call to this method.
            CreateFunctionStartTrace(strFunctionName, sbFunctionParams.ToString());

            try
            {
                string[] outputstr;

                List<string> listTag = new List<string>();
                if (input.Contains(seperator))
                {
                    string[] stringList = input.Split(seperator);
                    string finalToBeAddedString = string.Empty;
                    foreach (string str in stringList)
                    {
                        if (Regex.IsMatch(str, regExpFormat))
                        {
                            if (!string.IsNullOrEmpty(finalToBeAddedString))
                                listTag.Add(finalToBeAddedString);
                            finalToBeAddedString = str;
                        }
                        else
                        {
                            finalToBeAddedString += string.IsNullOrEmpty(finalToBeAddedString) ? str : seperator.ToString() + str;
                        }
                    }
                    listTag.Add(finalToBeAddedString);
                    finalToBeAddedString = string.Empty;
                }
                outputstr = listTag.ToArray();

                //This method ends the execution trace for the present function - which mimics a function return
                //to the method which has called the present function.
                CreateFunctionEndTrace(strFunctionName);

                return outputstr;
            }
            catch (Exception ex)
            {
                //This line dumps the contents of the StringBuilder object to the trace log for debugging purposes
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                //This call is made to the logger utility, to push the error into the application log.
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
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


        #endregion

        #endregion
    }
}
