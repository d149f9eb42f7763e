/*
 * Registers a merchant terminal with a remote XML-over-HTTPS service, activates it, and keeps the
 * resulting identifiers in a DatawireEntities instance held by the handler. RegisterWithDataWire
 * calls SendRegistrationRequest. That method builds the entity from the caller's id, posts a
 * registration request through SendHttpRequest and reads the status from the XML reply. On an ok
 * status it stores the DID and discovery URLs, then posts an activation request through
 * SendActivationRequest. Only when activation also reports ok are the values saved through
 * GenericHandler and the success resource text returned. SendHttpRequest reads objDatawireEntities
 * for every request type, so a registration must create that entity before any other request is
 * sent.
 */
using DatawireIDRegistration.Entities;
using DatawireIDRegistration.Utility;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Script.Serialization;
using System.Xml.Linq;

namespace DatawireIDRegistration.Business
{
    /// <summary>
    /// DatawireHandler is used for communication with First Data
    /// </summary>
    public class DatawireHandler
    {
        /// <summary>
        /// Counter behind the client reference. SendRegistrationRequest increments it on every
        /// attempt, including retries. SetClientRefId recomputes it from the current reference
        /// before each non-registration request.
        /// </summary>
        private int clientRefId;
        /// <summary>
        /// Counts retry statuses on the instance, so the count carries across the recursive calls
        /// in SendRegistrationRequest; once it passes 3 the attempt is cancelled.
        /// </summary>
        private int retryCount;
        /// <summary>
        /// Null until SendRegistrationRequest runs with a non-empty id. It is then read by
        /// SendHttpRequest to build every request body and by SetClientRefId for numbering, and
        /// RegisterWithDataWire reads its DID.
        /// </summary>
        private DatawireEntities objDatawireEntities;
        /// <summary>
        /// Started by StartTimer just before each request body is written.
        /// </summary>
        private readonly Stopwatch objStopWatch = new Stopwatch();

        /// <summary>
        /// Registers the merchant terminal with Datawire and returns the Datawire ID.
        /// </summary>
        public bool RegisterWithDataWire(string firstDataId, out string datawireId)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            var sbLogger = new StringBuilder();
            sbLogger.Append(string.Concat("Function called: ", methodName, " ", DateTime.Now.ToString(), Environment.NewLine));
            sbLogger.Append(Environment.NewLine);
            // The start trace gets the header text. The buffer is then logged and cleared before
            // the request, so the end log below holds only the outcome.
            GenericHandler.CreateFunctionStartTrace(methodName, sbLogger.ToString());
            var isRegistrationSuccess = false;
            try
            {
                // A null or empty id sends nothing and leaves the result false; datawireId then
                // comes from whatever entity an earlier call left, or is null.
                if (!string.IsNullOrEmpty(firstDataId))
                {
                    ErrorLogging.LogInfo(sbLogger.ToString());
                    sbLogger.Clear();
                    // Success is a string match: SendRegistrationRequest returns a resource
                    // message, and only the RegistrationSuccess text counts. Already-registered,
                    // failed, cancelled or empty results all give false.
                    isRegistrationSuccess = SendRegistrationRequest(firstDataId).Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationSuccess));
                    sbLogger.Append("IsRegistrationSuccess: " + isRegistrationSuccess + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the caller just sees false.
                sbLogger.Append("exception:" + ex);
                sbLogger.Append("inner exception:" + ex.InnerException);
            }
            finally
            {
                ErrorLogging.LogInfo("RegisterWithDataWire function end:" + sbLogger + Environment.NewLine);
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            // Read after the finally block. The null-conditional covers the case where no entity
            // was ever built. Because the DID is stored before activation, a failed activation
            // still returns false together with a non-null DID.
            datawireId = objDatawireEntities?.DID;
            ErrorLogging.LogInfo("datawireId : " + datawireId + Environment.NewLine);
            return isRegistrationSuccess;
        }

        /// <summary>
        /// Method will be used to communicate with datawire
        /// </summary>
        private string SendRegistrationRequest(string firstdataId)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            var sbLogger = new StringBuilder();
            sbLogger.Append(string.Concat("Function called: ", methodName, " ", DateTime.Now.ToString(), Environment.NewLine));
            sbLogger.Append("firstDataId : ");
            sbLogger.Append(firstdataId);
            sbLogger.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbLogger.ToString());

            var registerResponse = string.Empty;
            ErrorLogging.LogInfo("FirstdataId: " + firstdataId);
            try
            {
                if (!string.IsNullOrEmpty(firstdataId))
                {
                    // Both settings are process-wide ServicePointManager state and affect every
                    // later HTTP request in the AppDomain. The callback accepts the server
                    // certificate only when there are no SSL policy errors.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    ServicePointManager.ServerCertificateValidationCallback = delegate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };

                    // The id is split by position: characters 0–14 become the merchant id and
                    // 15–22 the terminal id. For example, 15 'A's followed by 8 'B's gives MID of
                    // all 'A's and TID of all 'B's. Anything past 23 characters is ignored, and a
                    // shorter id makes Substring throw ArgumentOutOfRangeException, which the
                    // catch below logs before an empty result is returned.
                    var merchantId = firstdataId.Substring(0, 15);
                    var terminalId = firstdataId.Substring(15, 8);

                    // Incremented before building the reference, so the first call on a new
                    // handler uses 1, padded to six places by CheckZeroPaddingForElements,
                    // followed by the ClientRefId resource suffix.
                    clientRefId++;
                    var refId = GenericHandler.CheckZeroPaddingForElements(clientRefId, 6) + GenericHandler.GetResourceValue(DatawireReturnMessage.ClientRefId);
                    sbLogger.Append("clientReferId:" + refId + Environment.NewLine);
                    // A fresh entity replaces any earlier one on each attempt, so a retry starts
                    // without a DID or discovery URLs from before.
                    objDatawireEntities = new DatawireEntities
                    {
                        AppID = GenericHandler.GetResourceValue(DatawireReturnMessage.ApplicationId),
                        MID = merchantId,
                        TID = terminalId,
                        ServiceId = GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceId),
                        ClientRefId = refId,
                        FirstdataId = firstdataId,
                        TransactionTime = DateTime.Now
                    };
                    sbLogger.Append("Datawire Request :" + Environment.NewLine);
                    var objJavaScriptSerializer = new JavaScriptSerializer();
                    sbLogger.Append(objJavaScriptSerializer.Serialize(objDatawireEntities) + Environment.NewLine);
                    ErrorLogging.LogInfo(sbLogger.ToString());
                    sbLogger.Clear();

                    // SendHttpRequest builds the registration XML from objDatawireEntities, so the
                    // entity must be assigned above before this call.
                    var xmlResponse = SendHttpRequest(DataWireRequestType.Registration);

                    sbLogger.Append("xmlResponse:" + Environment.NewLine + xmlResponse + Environment.NewLine);

                    // The return code is only logged here; the branches below are chosen by the
                    // status alone.
                    var returnCode = GetReturnCode(xmlResponse);
                    sbLogger.Append("returnCode from GetReturnCode function:" + returnCode);
                    sbLogger.Append(Environment.NewLine);
                    if (!string.IsNullOrEmpty(returnCode))
                    {
                        returnCode.Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusSuccess));
                    }

                    // GetStatus yields the first Status element's first attribute, or an empty
                    // string if parsing fails. An empty status skips every branch and leaves
                    // registerResponse empty, which the caller treats as failure.
                    var status = GetStatus(xmlResponse);
                    sbLogger.Append("status  from GetStatus function:" + status);
                    sbLogger.Append(Environment.NewLine);
                    if (!string.IsNullOrEmpty(status))
                    {
                        // Each check lower-cases the status before comparing, so only resource
                        // values written in lower case can match. Access denied is reported as the
                        // merchant-registered message rather than as success.
                        if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.AccessDenied)))
                        {
                            xmlResponse = GenericHandler.GetResourceValue(DatawireReturnMessage.MerchantRegistered);
                            sbLogger.Append("AccessDenied respone: " + xmlResponse);
                            sbLogger.Append(Environment.NewLine);
                            return xmlResponse;
                        }

                        if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.AuthenticationError)))
                        {
                            xmlResponse = GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationFailed);
                            sbLogger.Append("AuthenticationError respone: " + xmlResponse);
                            sbLogger.Append(Environment.NewLine);
                            return xmlResponse;
                        }

                        // Retries recurse, and each recursion increments clientRefId again and
                        // rebuilds the entity. The first three retry statuses raise the count to
                        // 1, 2 and 3 and retry. The fourth raises it to 4 and returns
                        // TransactionCancel. Each nested call logs in its own finally as well.
                        if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.Retry)))
                        {
                            retryCount++;
                            if (retryCount <= 3)
                            {
                                return SendRegistrationRequest(firstdataId);
                            }
                            else
                            {
                                xmlResponse = GenericHandler.GetResourceValue(DatawireReturnMessage.TransactionCancel);
                                sbLogger.Append("Retry xmlResponse : " + xmlResponse);
                                sbLogger.Append(Environment.NewLine);
                                return xmlResponse;
                            }
                        }

                        if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusOk)))
                        {
                            // GetDid returns an empty string when no RespClientId element has a
                            // Did child. GetUrls returns an empty array when no URL elements
                            // exist, or null if parsing failed, in which case the loop below
                            // throws and the catch logs it.
                            var did = GetDid(xmlResponse);
                            var urls = GetUrls(xmlResponse);
                            sbLogger.Append("get GetDid & serviceDiscoveryUrls from GetUrls function: DID:" + did + ",serviceDiscoveryUrls:" + urls + Environment.NewLine);
                            sbLogger.Append(Environment.NewLine);

                            // Stored before activation so that RegisterWithDataWire can read the
                            // DID even when activation fails.
                            objDatawireEntities.DID = did;
                            foreach (var url in urls)
                            {
                                objDatawireEntities.DiscoveryUrls.Add(url);
                            }

                            sbLogger.Append("Start merchat activation process" + DateTime.Now.ToString() + Environment.NewLine);
                            sbLogger.Append("call SendActivationRequest from SendRegistrationRequest");
                            ErrorLogging.LogInfo(sbLogger.ToString());
                            sbLogger.Clear();

                            // The registration reply is passed only for logging; the activation
                            // body is built from objDatawireEntities inside SendHttpRequest.
                            var xmlActResponse = SendActivationRequest(xmlResponse);

                            sbLogger.Append(xmlActResponse + Environment.NewLine);
                            sbLogger.Append("End merchat activation process" + Environment.NewLine);

                            // SendActivationRequest returns an empty string on error, and
                            // GetStatus of that is empty, so any activation failure falls to
                            // RegistrationFailed.
                            if (GetStatus(xmlActResponse).ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusOk)))
                            {
                                sbLogger.Append("call AddUpdateDatawireValues from SendRegistrationRequest if GetStatus is ok" + DateTime.Now.ToString() + Environment.NewLine);
                                ErrorLogging.LogInfo(sbLogger.ToString());
                                sbLogger.Clear();
                                // Values are persisted through GenericHandler before the shared
                                // GenericHandler.IsRegistered flag is set and success is reported.
                                GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                                GenericHandler.IsRegistered = Convert.ToBoolean(true);
                                registerResponse = GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationSuccess);
                                sbLogger.Append("registerResponse " + registerResponse);
                                sbLogger.Append(Environment.NewLine);
                            }
                            else
                            {
                                registerResponse = GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationFailed);
                                sbLogger.Append(Environment.NewLine);
                                sbLogger.Append("registerResponse:" + registerResponse + Environment.NewLine);
                            }
                        }
                        else
                        {
                            // Any non-empty status other than the four handled ones counts as a
                            // failed registration.
                            registerResponse = GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationFailed);
                            ErrorLogging.LogInfo("registerResponse : " + registerResponse + Environment.NewLine);
                        }
                    }

                    // Reached only on paths without an early return; the access-denied,
                    // authentication-error and retry branches return before the end trace.
                    GenericHandler.CreateFunctionEndTrace(methodName);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed; registerResponse keeps the value it had
                // when the exception occurred. These include a short id, XML errors and HTTP
                // errors rethrown by SendHttpRequest.
                sbLogger.Append("catch exception" + ex);
                sbLogger.Append("inner exception" + ex.InnerException);
            }
            finally
            {
                // Runs for the early returns too, so every path writes its buffered log.
                ErrorLogging.LogInfo("SendRegistrationRequest function response: " + Environment.NewLine + sbLogger + Environment.NewLine);
            }
            return registerResponse;
        }

        /// <summary>
        /// A general method invoked only when a direct Http communication to firstdata is required
        /// </summary>
        private string SendHttpRequest(DataWireRequestType requestType, string sequenceNumber = "", string pingUrl = "", string payloadData = "")
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            var sbLogger = new StringBuilder();
            sbLogger.Append(string.Concat(methodName, " function called", DateTime.Now.ToString(), Environment.NewLine));
            sbLogger.Append("requestType : ");
            sbLogger.Append(requestType);
            sbLogger.Append(Environment.NewLine);
            sbLogger.Append("sequenceNumber : ");
            sbLogger.Append(sequenceNumber);
            sbLogger.Append(Environment.NewLine);
            sbLogger.Append("pingUrl : ");
            sbLogger.Append(pingUrl);
            sbLogger.Append(Environment.NewLine);
            sbLogger.Append("payloadData : ");
            sbLogger.Append(payloadData);
            sbLogger.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbLogger.ToString());
            HttpWebRequest objWebrequest = null;

            byte[] byteData = null;
            var xmlResponse = string.Empty;
            try
            {
                // Resets the same process-wide TLS settings as the caller before any request
                // object is created.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.ServerCertificateValidationCallback = delegate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };

                string xmlString;
                // Each case builds XML through GenerateDataWireXml with a selector, 1 to 6, paired
                // with its request type, then encodes it as UTF-8. Registration and Activation
                // post to DataWireRegistrationUrl, Ping posts to the pingUrl argument, and the
                // three transaction types post to the entity's ActiveUrl. A type with no case
                // leaves objWebrequest null, so nothing is sent and an empty string is returned.
                switch (requestType)
                {
                    case DataWireRequestType.Registration:
                        sbLogger.Append("call GenerateDataWireXml function for Registration " + Environment.NewLine);
                        ErrorLogging.LogInfo(sbLogger.ToString());
                        sbLogger.Clear();
                        xmlString = GenericHandler.GenerateDataWireXml(1, objDatawireEntities);
                        sbLogger.Append(Environment.NewLine);
                        sbLogger.Append("XML Request for registration : " + Environment.NewLine);
                        sbLogger.Append(xmlString + Environment.NewLine);
                        byteData = Encoding.UTF8.GetBytes(xmlString);
                        sbLogger.Append(Environment.NewLine);
                        sbLogger.Append("DataWireRegistrationUrl: " + GenericHandler.DataWireRegistrationUrl + Environment.NewLine);
                        objWebrequest = (HttpWebRequest)WebRequest.Create(GenericHandler.DataWireRegistrationUrl);
                        var objJavaScriptSerializer = new JavaScriptSerializer();
                        sbLogger.Append(Environment.NewLine);
                        sbLogger.Append(" objWebrequest datawire for Registration :" + Environment.NewLine +
                                        objJavaScriptSerializer.Serialize(objWebrequest) + Environment.NewLine);
                        break;
                    case DataWireRequestType.Activation:
                        sbLogger.Append("call GenerateDataWireXml function for Activation " + Environment.NewLine);
                        ErrorLogging.LogInfo(sbLogger.ToString());
                        sbLogger.Clear();
                        // Every case but Registration renumbers the client reference first;
                        // registration gets its reference from SendRegistrationRequest.
                        SetClientRefId();
                        xmlString = GenericHandler.GenerateDataWireXml(2, objDatawireEntities);
                        sbLogger.Append("XML Request for activation:" + DateTime.Now.ToString() + Environment.NewLine);
                        sbLogger.Append(xmlString + Environment.NewLine);
                        byteData = Encoding.UTF8.GetBytes(xmlString);
                        sbLogger.Append("DataWireRegistrationUrl: " + GenericHandler.DataWireRegistrationUrl + Environment.NewLine);
                        objWebrequest = (HttpWebRequest)WebRequest.Create(GenericHandler.DataWireRegistrationUrl);
                        var objJavaScriptSerializer1 = new JavaScriptSerializer();
                        sbLogger.Append("objWebrequest for activation : " + Environment.NewLine +
                                        objJavaScriptSerializer1.Serialize(objWebrequest) + Environment.NewLine);
                        break;
                    case DataWireRequestType.Ping:
                        sbLogger.Append("call GenerateDataWireXml function for Ping  " + Environment.NewLine);
                        ErrorLogging.LogInfo(sbLogger.ToString());
                        sbLogger.Clear();
                        SetClientRefId();
                        var pingXmlString = GenericHandler.GenerateDataWireXml(3, objDatawireEntities);
                        sbLogger.Append("xml request for Ping:" + DateTime.Now.ToString() + Environment.NewLine);
                        sbLogger.Append(pingXmlString + Environment.NewLine);
                        byteData = Encoding.UTF8.GetBytes(pingXmlString);
                        objWebrequest = (HttpWebRequest)WebRequest.Create(pingUrl);
                        var objJavaScriptSerializer2 = new JavaScriptSerializer();
                        sbLogger.Append("objWebrequest for Ping Type: " + Environment.NewLine +
                                        objJavaScriptSerializer2.Serialize(objWebrequest) + Environment.NewLine);
                        break;
                    case DataWireRequestType.SimpleTransaction:
                        sbLogger.Append("call GenerateDataWireXml function for SimpleTransaction  " + Environment.NewLine);
                        ErrorLogging.LogInfo(sbLogger.ToString());
                        sbLogger.Clear();
                        SetClientRefId();
                        var transactionXmlString = GenericHandler.GenerateDataWireXml(4, objDatawireEntities);
                        sbLogger.Append("xml request for SimpleTransaction:" + DateTime.Now.ToString() + Environment.NewLine);
                        sbLogger.Append(transactionXmlString + Environment.NewLine);
                        sbLogger.Append("AddPayLoadElementWithMessaage function call" + DateTime.Now.ToString() + Environment.NewLine);
                        ErrorLogging.LogInfo(sbLogger.ToString());
                        sbLogger.Clear();
                        // The payload element goes in first, and the header text is prepended only
                        // afterwards, because the insertion re-serializes the element tree through
                        // XElement.ToString.
                        transactionXmlString = AddPayLoadElementWithMessaage(transactionXmlString, payloadData);
                        transactionXmlString = GenericHandler.GetDataWireXmlHeader + transactionXmlString;
                        sbLogger.Append("response from AddPayLoadElementWithMessaage and XML send to First Data  " + transactionXmlString + Environment.NewLine);
                        byteData = Encoding.UTF8.GetBytes(transactionXmlString);
                        objWebrequest = (HttpWebRequest)WebRequest.Create(objDatawireEntities.ActiveUrl);
                        var objJavaScriptSerializer3 = new JavaScriptSerializer();
                        sbLogger.Append("objWebrequest for SimpleTransaction : " + Environment.NewLine +
                                        objJavaScriptSerializer3.Serialize(objWebrequest) + Environment.NewLine);
                        break;
                    case DataWireRequestType.InitiateSession:
                        sbLogger.Append("call GenerateDataWireXml function for InitiateSession " + Environment.NewLine);
                        ErrorLogging.LogInfo(sbLogger.ToString());
                        sbLogger.Clear();
                        SetClientRefId();
                        var transactionRequest = GenericHandler.GenerateDataWireXml(5, objDatawireEntities);
                        sbLogger.Append("creates xml string for transaction request:" + DateTime.Now.ToString() + Environment.NewLine);
                        sbLogger.Append(transactionRequest + Environment.NewLine);
                        sbLogger.Append("AddPayLoadElementWithMessaage function call" + DateTime.Now.ToString() + Environment.NewLine);
                        ErrorLogging.LogInfo(sbLogger.ToString());
                        sbLogger.Clear();
                        transactionRequest = AddPayLoadElementWithMessaage(transactionRequest, payloadData);
                        sbLogger.Append("response from AddPayLoadElementWithMessaage :" + transactionRequest + Environment.NewLine);
                        transactionRequest = GenericHandler.GetDataWireXmlHeader + transactionRequest;
                        byteData = Encoding.UTF8.GetBytes(transactionRequest);
                        objWebrequest = (HttpWebRequest)WebRequest.Create(objDatawireEntities.ActiveUrl);
                        var objJavaScriptSerializer4 = new JavaScriptSerializer();
                        sbLogger.Append("objWebrequest for InitiateSession" + Environment.NewLine);
                        sbLogger.Append(objJavaScriptSerializer4.Serialize(objWebrequest) + Environment.NewLine);
                        break;
                    case DataWireRequestType.SessionTransaction:
                        sbLogger.Append("call GenerateDataWireXml function for SessionTransaction " + Environment.NewLine);
                        ErrorLogging.LogInfo(sbLogger.ToString());
                        sbLogger.Clear();
                        SetClientRefId();
                        var sessionTransactionRequest = GenericHandler.GenerateDataWireXml(6, objDatawireEntities);
                        // Same steps as the other transaction types, but the raw XML is not logged
                        // before the payload is added.
                        sessionTransactionRequest = AddPayLoadElementWithMessaage(sessionTransactionRequest, payloadData);
                        sbLogger.Append("response from AddPayLoadElementWithMessaage :" + sessionTransactionRequest + Environment.NewLine);
                        sessionTransactionRequest = GenericHandler.GetDataWireXmlHeader + sessionTransactionRequest;
                        byteData = Encoding.UTF8.GetBytes(sessionTransactionRequest);
                        objWebrequest = (HttpWebRequest)WebRequest.Create(objDatawireEntities.ActiveUrl);
                        var objJavaScriptSerializer5 = new JavaScriptSerializer();
                        sbLogger.Append("objWebrequest for SessionTransaction" + Environment.NewLine);
                        sbLogger.Append(objJavaScriptSerializer5.Serialize(objWebrequest) + Environment.NewLine);
                        break;
                }
                if (objWebrequest != null)
                {
                    objWebrequest.UserAgent = GenericHandler.GetResourceValue(DatawireReturnMessage.UserAgent);
                    objWebrequest.Method = "POST";
                    // ContentLength must equal the UTF-8 byte count that is written below, not the
                    // character count of the XML string.
                    objWebrequest.ContentLength = byteData.Length;
                    objWebrequest.KeepAlive = true;
                    objWebrequest.Headers.Add(HttpRequestHeader.CacheControl, "no-cache");
                    objWebrequest.ContentType = "text/xml";
                    // Applied again just before connecting, so the settings in force match these
                    // even if other code changed them since the top of the method.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    ServicePointManager.ServerCertificateValidationCallback = delegate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                    // Started immediately before the request stream opens.
                    StartTimer();
                    using (var requestStream = objWebrequest.GetRequestStream())
                    {
                        requestStream.Write(byteData, 0, byteData.Length);
                    }
                    var objJavaScriptSerializer6 = new JavaScriptSerializer();
                    sbLogger.Append(objJavaScriptSerializer6.Serialize(objWebrequest) + Environment.NewLine);
                    // GetResponse throws WebException on error statuses and connection failures;
                    // the catch below rethrows it to the caller.
                    var response = (HttpWebResponse)objWebrequest.GetResponse();
                    sbLogger.Append(Environment.NewLine);
                    var objJavaScriptSerializer7 = new JavaScriptSerializer();
                    sbLogger.Append("Response from objWebrequest:" + Environment.NewLine +
                                    objJavaScriptSerializer7.Serialize(response) + Environment.NewLine);
                    var dataStream = response.GetResponseStream();

                    // The whole body is read as UTF-8 text. With no response stream, xmlResponse
                    // stays empty.
                    if (dataStream != null)
                    {
                        var reader = new StreamReader(dataStream, Encoding.UTF8);
                        xmlResponse = reader.ReadToEnd();
                        response.Close();
                        reader.Close();
                    }
                    sbLogger.Append("XML Response :" + Environment.NewLine + xmlResponse + Environment.NewLine);
                    // Stamped only after a response has been read; SetClientRefId compares against
                    // this time to decide whether to continue numbering.
                    objDatawireEntities.SystemLastUsed = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                sbLogger.Append("catch function " + Environment.NewLine);
                sbLogger.Append("exception " + ex);
                sbLogger.Append("inner exception " + ex.InnerException);
                // The error is logged to the buffer and rethrown with its original stack. The
                // finally block writes the buffer before the exception leaves.
                throw;
            }
            finally
            {
                ErrorLogging.LogInfo(sbLogger.ToString());
            }
            return xmlResponse;
        }

        /// <summary>
        /// Stopwatch.Start has no effect on a running watch and never resets it, so repeated calls
        /// keep accumulating from the first start.
        /// </summary>
        public void StartTimer()
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            var sbLogger = new StringBuilder();
            sbLogger.Append(Environment.NewLine);
            objStopWatch.Start();
        }

        /// <summary>
        /// Sets the next client reference on the entity before each non-registration request.
        /// </summary>
        private void SetClientRefId()
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            var sbLogger = new StringBuilder();
            sbLogger.Append(Environment.NewLine);
            // Within a day of the last use (diff.Days of 0, or negative if the clock went back),
            // numbering continues from the current reference. Otherwise the counter restarts at 0,
            // so the next reference is 1.
            var diff = DateTime.Now.Subtract(objDatawireEntities.SystemLastUsed);
            if (diff.Days <= 0)
            {
                var lastClientId = objDatawireEntities.ClientRefId;
                // Parses the text before the last 'V' as the number. For example, a reference with
                // "000007" before a 'V' at index 6 yields 7, and the next reference is 8. A
                // reference without 'V' makes Remove(-1) throw ArgumentOutOfRangeException, which
                // reaches SendHttpRequest's catch and is rethrown.
                clientRefId = Convert.ToInt32(lastClientId.Remove(lastClientId.LastIndexOf('V')));
            }
            else
            {
                clientRefId = 0;
            }

            clientRefId++;
            var clientData = GenericHandler.CheckZeroPaddingForElements(clientRefId, 6) + GenericHandler.GetResourceValue(DatawireReturnMessage.ClientRefId);
            objDatawireEntities.ClientRefId = clientData;
        }

        /// <summary>
        /// Add Payload Element with messaage and return string
        /// </summary>
        private static string AddPayLoadElementWithMessaage(string xmlString, string payLoadMessage)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            var sbLogger = new StringBuilder();
            sbLogger.Append(methodName + " function called" + DateTime.Now.ToString() + Environment.NewLine);
            sbLogger.Append("xmlString : ");
            sbLogger.Append(xmlString);
            sbLogger.Append(Environment.NewLine);
            sbLogger.Append("payLoadMessage : ");
            sbLogger.Append(payLoadMessage);
            sbLogger.Append(Environment.NewLine);
            // Parsed outside the try, so malformed XML throws to SendHttpRequest rather than being
            // ignored.
            var xdoc = XElement.Parse(xmlString);

            try
            {
                // Inserts the payload as a sibling right after the first ServiceIdText element. If
                // there is none, element[0] throws, the error is swallowed, and the XML is
                // returned without a payload.
                var element = xdoc.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceIdText)).ToArray();
                element[0].AddAfterSelf(new XElement(GenericHandler.GetResourceValue(DatawireReturnMessage.PayloadText), payLoadMessage));
            }
            catch
            {
                // ignored
            }
            finally
            {
                // Logs the inputs whether or not the insertion succeeded.
                ErrorLogging.LogInfo("finally function for AddPayLoadElementWithMessaage:" + sbLogger + DateTime.Now.ToString() + Environment.NewLine);
            }
            return xdoc.ToString();
        }

        /// <summary>
        /// Gets the return code from the registration response
        /// </summary>
        private static string GetReturnCode(string xmlString)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            var sbLogger = new StringBuilder();
            sbLogger.Append("xmlString : ");
            sbLogger.Append(xmlString);
            sbLogger.Append(Environment.NewLine);
            var returnCode = string.Empty;

            try
            {
                // Matches descendants by the resource name and takes the first value. With no
                // match ElementAtOrDefault gives null. If parsing fails the result stays an empty
                // string, and the caller's IsNullOrEmpty check covers both cases.
                var xdoc = XElement.Parse(xmlString).Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ReturnCode));
                returnCode = xdoc
                    .Select(p => p.Value)
                    .ElementAtOrDefault(0);
            }
            catch
            {
                // ignored
            }

            return returnCode;
        }
        /// <summary>
        /// Gets the service discovery urls from the registration response
        /// </summary>
        private static IEnumerable<string> GetUrls(string xmlString)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            var sbLogger = new StringBuilder();
            sbLogger.Append("xmlString : ");
            sbLogger.Append(xmlString);
            sbLogger.Append(Environment.NewLine);
            IEnumerable<string> urls = null;
            try
            {
                // Returns every matching element's text in document order. No matches gives an
                // empty array, and a parse failure is logged and returns null.
                var xdoc = XElement.Parse(xmlString).Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.URL));
                urls = xdoc.Select(p => p.Value).ToArray();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
            }
            return urls;
        }

        /// <summary>
        /// Gets the DID from the registration response
        /// </summary>
        private static string GetDid(string xmlString)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            var sbLogger = new StringBuilder();
            sbLogger.Append("xmlString : ");
            sbLogger.Append(xmlString);
            sbLogger.Append(Environment.NewLine);
            var did = string.Empty;

            try
            {
                // Looks for a direct Did child under each RespClientId element and takes the first
                // one found. If none exists, ToList()[0] throws ArgumentOutOfRangeException, which
                // is logged, and an empty string is returned.
                var xdoc = XElement.Parse(xmlString).Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.RespClientId));
                did = xdoc.Select(p => new { element = p, did = p.Element(GenericHandler.GetResourceValue(DatawireReturnMessage.Did)) })
                  .Where(c => c.did != null)
                  .Select(c => new
                  {
                      DID = Convert.ToString(c.did.Value, CultureInfo.InvariantCulture)
                  }).ToList()[0].DID;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
            }
            return did;
        }

        /// <summary>
        /// Gets the status code from the response
        /// </summary>
        private static string GetStatus(string xmlString)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            var sbLogger = new StringBuilder();
            sbLogger.Append("xmlString : ");
            sbLogger.Append(xmlString);
            sbLogger.Append(Environment.NewLine);
            var returnCode = string.Empty;

            try
            {
                // Takes the first Status element's first attribute as the code; the element text
                // is projected but not used. No Status element, or one without attributes, throws
                // inside the try and yields an empty string.
                var xdoc = XElement.Parse(xmlString).Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.Status));
                returnCode = xdoc.Select(p => new
                {
                    statuscode = Convert.ToString(p.FirstAttribute.Value, CultureInfo.InvariantCulture),
                    message = Convert.ToString(p.Value, CultureInfo.InvariantCulture)
                }).ToList()[0].statuscode;
            }
            catch
            {
                // ignored
            }

            return returnCode;
        }

        /// <summary>
        /// Send activation request
        /// </summary>
        private string SendActivationRequest(string xmlRegResponse)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            var sbLogger = new StringBuilder();
            sbLogger.Append(methodName + "function called" + DateTime.Now.ToString());
            sbLogger.Append("xmlRegResponse : ");
            sbLogger.Append(xmlRegResponse);
            sbLogger.Append(Environment.NewLine);
            var response = string.Empty;
            try
            {
                // Creating a request using URI (Activation URI aka Bootup URI here)
                sbLogger.Append("SendHttpRequest function called from SendActivationRequest function");
                // The buffer is written and cleared before the call, so the later log holds only
                // the response.
                ErrorLogging.LogInfo(sbLogger.ToString());
                sbLogger.Clear();
                response = SendHttpRequest(DataWireRequestType.Activation);
                sbLogger.Append("sendHttpRequest response:" + response + Environment.NewLine);
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                // Errors, including those rethrown by SendHttpRequest, are logged and give an
                // empty response, which the caller's status check treats as not ok.
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
            }
            finally
            {
                ErrorLogging.LogInfo(sbLogger.ToString());
            }
            return response;
        }
    }
}
