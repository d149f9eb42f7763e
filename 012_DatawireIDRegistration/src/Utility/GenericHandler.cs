/*
 * Gathers the static helpers of the Datawire registration: app-setting accessors, lookup of
 * message texts in an XML resource file, a shared trace buffer, building of Datawire request XML
 * and saving a terminal's session values to the DatawireInfo table. The three working methods
 * bracket their work with CreateFunctionStartTrace and CreateFunctionEndTrace, which write to
 * TraceLog only when IsTraceEnabled is set. On an exception they hand the buffered trace to
 * ErrorLogging.LogTrace, clear the buffer, log the exception and rethrow it. Settings are read
 * from ConfigurationManager on each property access, not cached.
 */
using DatawireIDRegistration.Entities;
using DatawireIDRegistration.Entitys;
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DatawireIDRegistration.Utility
{
    /// <summary>
    /// Settings, resource texts, trace and Datawire XML helpers used by the registration.
    /// </summary>
    public class GenericHandler
    {
        /// <summary>
        /// GenerateDataWireXml adds this text in front of the serialized document, because the
        /// XmlDocument it builds carries no declaration or doctype of its own.
        /// </summary>
        const string datawireHeaderXML = "<?xml version='1.0' encoding='UTF-8'?><!DOCTYPE Request PUBLIC '-//Datawire Communication Networks INC//DTD VXN XML Version 3.0//EN' 'http://www.datawire.net/xmldtd/srs.dtd'>";
        /// <summary>
        /// With no ResourcePath setting, Path.Combine with an empty string yields just the file
        /// name, so the file is then looked up relative to the working directory.
        /// </summary>
        private static string ResourceFilePath { get => Path.Combine(ConfigurationManager.AppSettings["ResourcePath"] ?? string.Empty, "RetailResource.xml"); }
        public static bool IsRegistered { get; set; }
        public static string DataWireRegistrationUrl { get => Convert.ToString(ConfigurationManager.AppSettings["DataWireRegistrationUrl"]); }
        public static string LogFilePath { get => ConfigurationManager.AppSettings["LogDirectory"] ?? string.Empty; }
        /// <summary>
        /// Convert.ToBoolean returns false for a missing setting but throws FormatException for
        /// text that is not true or false.
        /// </summary>
        public static bool IsTraceEnabled { get => Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]); }
        public static bool IsTransactionInfoLogEnabled { get => Convert.ToBoolean(ConfigurationManager.AppSettings["IsTransactionInfoLogEnabled"]); }
        public static string GetDataWireXmlHeader
        {
            get { return datawireHeaderXML; }
        }

        /// <summary>
        /// Trace of the current calls; written to the trace log and cleared when a method fails.
        /// </summary>
        public static StringBuilder TraceLog = new StringBuilder();

        /// <summary>
        /// Used to handle start of function trace logging
        /// </summary>
        public static void CreateFunctionStartTrace(string functionName, string functionParams)
        {
            if (!IsTraceEnabled)
            {
                return;
            }
            string log = "=> Start of function : " + functionName + Environment.NewLine;
            // The dash line counts the newline as well: for GetResourceValue the 39-character text
            // plus a two-character Windows newline gives 41 dashes.
            string horizontalLine = new String('-', log.Length) + Environment.NewLine;
            TraceLog.Append(log);
            TraceLog.Append(horizontalLine);
            // The parameter text is appended as given; the callers end it with a newline
            // themselves.
            TraceLog.Append(functionParams);
            TraceLog.Append(horizontalLine);
        }

        /// <summary>
        /// Used to handle end of function trace
        /// </summary>
        public static void CreateFunctionEndTrace(string functionName)
        {
            if (!IsTraceEnabled)
            {
                return;
            }
            TraceLog.Append("=> End of function : " + functionName + Environment.NewLine);
        }

        /// <summary>
        /// Used to check and return element as number by the length, padded with leading zeros
        /// </summary>
        public static string CheckZeroPaddingForElements(long element, int numberOfDigit)
        {
            // The D format pads to at least numberOfDigit digits and never cuts: 42 with 6 gives
            // 000042, 1234567 with 4 stays 1234567, and -42 with 4 gives -0042.
            return element.ToString("D" + numberOfDigit.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the value of the resource item whose key is the name of search (item key="..." value="...").
        /// </summary>
        /// <exception cref="Exception"> Resource file not found</exception>
        public static string GetResourceValue(DatawireReturnMessage search)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            CreateFunctionStartTrace(functionName, "search :" + search + Environment.NewLine);
            try
            {
                XmlDocument resDoc = new XmlDocument();
                resDoc.Load(ResourceFilePath);
                // The loaded XML is parsed again as an XDocument, and the first item whose key
                // equals the enum member's name supplies the value; no match returns null, while
                // an item without a key attribute throws NullReferenceException, which the catch
                // logs and rethrows.
                string returnval = XDocument.Parse(resDoc.InnerXml).Descendants("item")
                .Where(c => ((string)c.Attribute("key")).Equals(search.ToString()))
                .Select(c => c.Attribute("value").Value).FirstOrDefault();
                CreateFunctionEndTrace(functionName);
                return returnval;
            }
            catch (Exception ex)
            {
                // The trace gathered so far is written before the error, so the error log can be
                // read against the calls that led to it.
                ErrorLogging.LogTrace(TraceLog.ToString());
                TraceLog.Clear();
                ErrorLogging.LogError(ex);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Generates the Datawire request xml: header, ReqClientID and the service element
        /// </summary>
        /// <param name="condition">1- System Registration,2-Activation,3-Ping,4-Transaction,5-InitiateSession</param>
        /// <param name="objDataWireEntities">device information</param>
        public static string GenerateDataWireXml(int condition, DatawireEntities objDataWireEntities)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            CreateFunctionStartTrace(functionName, "condition :" + condition + Environment.NewLine);
            try
            {
                string dataWireXml = GetDataWireXmlHeader;
                XmlDocument document = new XmlDocument();
                XmlElement elementroot = document.CreateElement("Request");
                elementroot.SetAttribute("Version", "3");
                document.AppendChild(elementroot);
                // The DID element is created empty here and filled only after the service type is
                // known.
                XmlElement ReqClientID = document.CreateElement("ReqClientID");
                XmlElement DID = document.CreateElement("DID");
                XmlElement App = document.CreateElement("App");
                App.InnerText = objDataWireEntities.AppID;
                XmlElement Auth = document.CreateElement("Auth");
                // Auth joins merchant and terminal with a pipe: MID 123 and TID 456 give 123|456,
                // and a null MID gives |456.
                Auth.InnerText = objDataWireEntities.MID + "|" + objDataWireEntities.TID;
                XmlElement ClientRef = document.CreateElement("ClientRef");
                ClientRef.InnerText = objDataWireEntities.ClientRefId;
                // The children are appended in the order DID, App, Auth, ClientRef, which is the
                // order they appear in the request.
                ReqClientID.AppendChild(DID);
                ReqClientID.AppendChild(App);
                ReqClientID.AppendChild(Auth);
                ReqClientID.AppendChild(ClientRef);
                elementroot.AppendChild(ReqClientID);

                string serviceElementName = null;
                // A condition outside 1 to 5 leaves the name null, so the request then has only
                // ReqClientID with an empty DID and no service element.
                switch (condition)
                {
                    case 1: serviceElementName = "Registration"; break;
                    case 2: serviceElementName = "Activation"; break;
                    case 3: serviceElementName = "Ping"; break;
                    case 4: serviceElementName = "Transaction"; break;
                    case 5: serviceElementName = "InitiateSession"; break;
                }
                if (serviceElementName != null)
                {
                    // Registration is the only request sent with an empty DID.
                    if (condition != 1)
                    {
                        DID.InnerText = objDataWireEntities.DID;
                    }
                    XmlElement subelementRoot = document.CreateElement(serviceElementName);
                    XmlElement ServiceID = document.CreateElement("ServiceID");
                    ServiceID.InnerText = objDataWireEntities.ServiceId;
                    subelementRoot.AppendChild(ServiceID);
                    elementroot.AppendChild(subelementRoot);
                }
                // For condition 3 the result is the header text followed by a Request element with
                // Version 3, the filled ReqClientID and a Ping element holding ServiceID.
                dataWireXml += document.OuterXml;
                CreateFunctionEndTrace(functionName);
                return dataWireXml;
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
        /// Stores the registration values (as XML) in DatawireInfo under the DID
        /// </summary>
        /// <param name="objResource"> Device details</param>
        /// <param name="firstdataId"> Firstdata id (merchant + terminal)</param>
        /// <param name="isRegistered"> System Registration status</param>
        /// <param name="isActive"> Device Activation Status</param>
        public static void AddUpdateDatawireValues(DatawireEntities objResource, string firstdataId, bool isRegistered = true, bool isActive = true)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            CreateFunctionStartTrace(functionName, "firstdataId :" + firstdataId + Environment.NewLine);
            try
            {
                // The entity is serialized before the database is opened, so a serialization
                // failure never leaves a half-done database change.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(DatawireEntities));
                StringWriter stringWriter = new StringWriter(CultureInfo.InvariantCulture);
                using (stringWriter)
                {
                    xmlSerializer.Serialize(stringWriter, objResource);
                }

                using (DataWireRegistrationDB dbEntity = new DataWireRegistrationDB())
                {
                    // The row is matched on the DID of the entity, not on firstdataId, which is
                    // only written to the trace.
                    DatawireInfo objInfo = dbEntity.DatawireInfo.Where(p => p.DatawireID == objResource.DID).FirstOrDefault();
                    if (objInfo != null)
                    {
                        // StringWriter keeps its text after disposal, so ToString still returns
                        // the serialized XML. An existing row gets only new XML and modified
                        // fields; isRegistered and isActive are applied only when a row is
                        // created.
                        objInfo.DatwireXml = stringWriter.ToString();
                        objInfo.ModifiedBy = Environment.MachineName;
                        objInfo.ModifiedOn = DateTime.Now;
                    }
                    else
                    {
                        objInfo = new DatawireInfo();
                        objInfo.DatawireID = objResource.DID;
                        objInfo.DatwireXml = stringWriter.ToString();
                        objInfo.CreatedBy = Environment.MachineName;
                        objInfo.CreatedOn = DateTime.Now;
                        objInfo.IsRegistered = isRegistered;
                        objInfo.IsActive = isActive;
                        dbEntity.DatawireInfo.Add(objInfo);
                    }
                    // A single SaveChanges commits either the update or the insert.
                    dbEntity.SaveChanges();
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
    }
}
