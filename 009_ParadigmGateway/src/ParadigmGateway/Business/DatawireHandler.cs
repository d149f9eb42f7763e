using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using CAPKeyDownload.Entities;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Stateful per-terminal client: it holds the current entity, the retry counter and the client
    /// reference counter across calls. An instance is not meant to be shared between concurrent
    /// requests.
    /// </summary>
    public class DatawireHandler
    {
        private readonly Stopwatch objStopWatch = new Stopwatch();
        private int clientRefId;
        private int retryCount;
        private string unreachableUrlResponse;
        private DatawireEntities objDatawireEntities;

        #region Public Methods

        public bool RegisterWithDataWire(string firstDataId, out string datawireId)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append("firstDataId : ");
            traceContents.Append(firstDataId);
            traceContents.Append(Environment.NewLine);
            traceContents.Append("datawireId : ");
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            bool isRegistered = false;
            try
            {
                if (!string.IsNullOrEmpty(firstDataId))
                {
                    // Registration counts as successful only when the inner result equals the
                    // RegistrationSuccess resource text. Every other outcome, including "already
                    // registered", yields false.
                    isRegistered = SendRegistrationRequest(firstDataId).Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationSuccess));
                }
                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            // Read after the try block. If firstDataId is null or empty, no registration runs,
            // objDatawireEntities may still be null, and this line throws.
            datawireId = objDatawireEntities.DID;

            return isRegistered;
        }

        #endregion

        #region Private Methods

        private string SendRegistrationRequest(string firstdataId)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append("firstDataId : ");
            traceContents.Append(firstdataId);
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            string finalOutput = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(firstdataId))
                {
                    // firstDataId must be at least 23 characters: the first 15 form the MID and
                    // the next 8 form the TID. A shorter ID throws ArgumentOutOfRangeException.
                    string mid = firstdataId.Substring(0, 15);
                    string tid = firstdataId.Substring(15, 8);
                    // This counter is incremented without the day-reset rule in SetClientRefId,
                    // because the registration request builds its reference here instead.
                    clientRefId++;
                    string clntRefId = GenericHandler.CheckZeroPaddingForElements(clientRefId, 6) + GenericHandler.GetResourceValue(DatawireReturnMessage.ClientRefId);
                    objDatawireEntities = new DatawireEntities
                    {
                        AppID = GenericHandler.GetResourceValue(DatawireReturnMessage.ApplicationId),
                        MID = mid,
                        TID = tid,
                        ServiceId = GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceId),
                        ClientRefId = clntRefId,
                        FirstdataId = firstdataId,
                        TransactionTime = DateTime.Now
                    };
                    string response = SendHttpRequest(DataWireRequestType.Registration);
                    string returncode = GetReturnCode(response);
                    string responseCode = GetStatus(response);
                    if (!string.IsNullOrEmpty(responseCode))
                    {
                        // An AccessDenied status is treated as the merchant already being
                        // registered, and that result is returned directly.
                        if (responseCode.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.AccessDenied)))
                        {
                            response = GenericHandler.GetResourceValue(DatawireReturnMessage.MerchantRegistered);
                            return response;
                        }
                        if (responseCode.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.AuthenticationError)))
                        {
                            response = GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationFailed);
                            return response;
                        }
                        // A Retry status makes registration call itself again. It gives up with
                        // TransactionCancel once the shared retryCount goes past 3.
                        if (responseCode.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.Retry)))
                        {
                            retryCount++;
                            if (retryCount <= 3)
                            {
                                return SendRegistrationRequest(firstdataId);
                            }
                            else
                            {
                                //transactionCancel
                                response = GenericHandler.GetResourceValue(DatawireReturnMessage.TransactionCancel);
                                return response;
                            }
                        }

                        if (responseCode.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusOk)))
                        {
                            string did = GetDid(response);
                            IEnumerable<string> urls = GetUrls(response);
                            objDatawireEntities.DID = did;
                            foreach (string url in urls)
                            {
                                objDatawireEntities.DiscoveryUrls.Add(url);
                            }
                            // Activation runs only after DID and discovery URLs from the
                            // registration response have been stored on the entity, because the
                            // activation XML is built from that entity.
                            string activationResult = SendActivationRequest(response);
                            string status = GetStatus(activationResult);

                            if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusOk)))
                            {
                                // The values are persisted and the global registered flag is set
                                // only when activation also returns OK.
                                GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                                GenericHandler.IsRegistered = Convert.ToBoolean(true);
                                finalOutput = GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationSuccess);
                            }
                            else
                                finalOutput = GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationFailed);
                        }
                        else
                            finalOutput = GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationFailed);
                    }
                    GenericHandler.CreateFunctionEndTrace(strMethodName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return finalOutput;
        }

        private string SendActivationRequest(string xmlRegResponse)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append("xmlRegResponse : ");
            traceContents.Append(xmlRegResponse);
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            try
            {
                string response = SendHttpRequest(DataWireRequestType.Activation);
                GenericHandler.CreateFunctionEndTrace(strMethodName);
                return response;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }

        private void ServiceDiscovery(string payLoadMessage, string firstdataId)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append("payLoadMessage : ");
            traceContents.Append(payLoadMessage);
            traceContents.Append(Environment.NewLine);
            traceContents.Append("firstdataId : ");
            traceContents.Append(firstdataId);
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            try
            {
                if (objDatawireEntities.DiscoveryUrls != null && objDatawireEntities.DiscoveryUrls.Count > 0)
                {
                    foreach (string discoveryurl in objDatawireEntities.DiscoveryUrls)
                    {
                        try
                        {
                            string response = SendServiceDiscoveryRequest(discoveryurl + "/" + objDatawireEntities.ServiceId);

                            if (!string.IsNullOrEmpty(response))
                            {
                                GetServiceUrlData(response);
                                // Ping results are ordered by measured transaction time, so the
                                // fastest endpoint ends up at index 0 and becomes ActiveUrl.
                                Collection<DatawireServiceUrls> providerUrls = new Collection<DatawireServiceUrls>(objDatawireEntities.ServiceProviderUrls.OrderBy(o => o.TransactionTime).ToList());
                                if (providerUrls.Count > 0)
                                {
                                    objDatawireEntities.AssignServiceUrl(providerUrls);
                                    // Index 0 is read after AssignServiceUrl has replaced the list
                                    // with the sorted one, so it refers to the fastest endpoint.
                                    objDatawireEntities.ActiveUrl = objDatawireEntities.ServiceProviderUrls[0].Url;
                                    objDatawireEntities.MaxNumberOfTransaction = objDatawireEntities.ServiceProviderUrls[0].MaximumTransactionInPackage;
                                    objDatawireEntities.TransactionCount = 0;
                                    objDatawireEntities.TransactionTime = DateTime.Now;
                                    GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                                    // Stops at the first discovery URL that yields at least one
                                    // reachable provider, so the remaining discovery URLs are not
                                    // queried.
                                    break;
                                }
                                GenericHandler.CreateFunctionEndTrace(strMethodName);
                            }
                        }
                        catch (WebException)
                        {
                        }
                    }

                    // Reached when no discovery URL produced a provider that answered its ping.
                    // The stored message is returned by SendTransaction in place of the normal
                    // response and then cleared.
                    if (objDatawireEntities.ServiceProviderUrls.Count == 0)
                    {
                        unreachableUrlResponse = GenericHandler.GetResourceValue(DatawireReturnMessage.UnreachableUrlResponse);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }

        private string SendServiceDiscoveryRequest(string requestUrl)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append("requestUrl : ");
            traceContents.Append(requestUrl);
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            string serviceDiscoveryResponse = string.Empty;
            try
            {
                SetClientRefId();
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUrl);
                request.UserAgent = GenericHandler.GetResourceValue(DatawireReturnMessage.UserAgent);
                request.Method = "GET";
                request.Headers.Add(HttpRequestHeader.CacheControl, "no-cache");
                request.KeepAlive = true;
                // This sets process-wide settings on ServicePointManager: TLS 1.1/1.2 only, and
                // certificates accepted only when there are no SSL policy errors. The settings
                // affect every later request in the process, not just this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

				HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                Stream datastream = response.GetResponseStream();
                if (datastream != null)
                {
                    StreamReader reader = new StreamReader(datastream, Encoding.UTF8);
                    serviceDiscoveryResponse = reader.ReadToEnd();
                    response.Close();
                    reader.Close();
                }
                objDatawireEntities.SystemLastUsed = DateTime.Now;
                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception ex)
            {                
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return serviceDiscoveryResponse;
        }

        public string SendTransaction(int userId, string payload, string firstdataId, string Industry)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append("userId : ");
            traceContents.Append(userId);
            traceContents.Append(Environment.NewLine);
            traceContents.Append("payload : ");
            traceContents.Append(payload);
            traceContents.Append(Environment.NewLine);
            traceContents.Append("firstdataId : ");
            traceContents.Append(firstdataId);
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            string response;
            try
            {
                DatawireInfo objDatawireInfo = new DatawireInfo();
                using (CAPKeyParadigmDataContext dbContext = new CAPKeyParadigmDataContext())
                {
                    string did = string.Empty;

                    if (Industry == "retail")
                        {
                            // For retail the datawire ID comes from the user's stored First Data
                            // record. FirstOrDefault returning null throws here. Other industry
                            // values leave did empty.
                            did = dbContext.UserFirstdata.Include("FirstDataDatawire").Where(p => p.UserID == userId && p.FirstDataId == firstdataId).FirstOrDefault().FirstDataDatawire.DatawireId;
                        }
                        if (Industry == "restaurant" || Industry == "ticket")
                        {
                            CAPKeyDownload.Business.RestaurantInformation objRestaurant = new CAPKeyDownload.Business.RestaurantInformation();
                            did = objRestaurant.GetDatawireId(userId, firstdataId);
                        }
                    
                    objDatawireEntities = GenericHandler.GetDatawireValues(did, Industry, out objDatawireInfo);
                    response = SendDataWireAndFirstDataTransaction(payload, firstdataId);
                    GenericHandler.CreateFunctionEndTrace(strMethodName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            // An unreachable-endpoint message from discovery overrides whatever the send returned.
            // It is cleared afterwards so it does not leak into the next call on this handler.
            if (!string.IsNullOrEmpty(unreachableUrlResponse))
            {
                response = unreachableUrlResponse;
            }

            unreachableUrlResponse = string.Empty;
            return response;
        }

        private string SendDataWireAndFirstDataTransaction(string payloadMessageData, string firstdataId)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append("payloadMessageData : ");
            traceContents.Append(payloadMessageData);
            traceContents.Append(Environment.NewLine);
            traceContents.Append("firstdataId : ");
            traceContents.Append(firstdataId);
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            string finalOutput = string.Empty;
            try
            {
                if (!IsValidTransaction())
                {
                    ServiceDiscovery(payloadMessageData, firstdataId);
                }

                // If discovery found nothing, ActiveUrl is empty, no request is sent, and an empty
                // output is returned. SendTransaction may then swap it for the unreachable
                // message.
                if (!string.IsNullOrEmpty(objDatawireEntities.ActiveUrl))
                {
                    finalOutput = SendHttpRequest(DataWireRequestType.SimpleTransaction, string.Empty, string.Empty, payloadMessageData);
                }

                if (!string.IsNullOrEmpty(finalOutput))
                {
                    string responseCode = GetStatus(finalOutput);
                    string returncode = GetReturnCode(finalOutput);
                    // The counter is advanced when the return code is missing or equals the
                    // success value. Only such responses count toward MaxNumberOfTransaction and
                    // refresh the one-hour window.
                    if (string.IsNullOrEmpty(returncode) || returncode.Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusSuccess)))
                    {
                        objDatawireEntities.TransactionCount += 1;
                        objDatawireEntities.TransactionTime = DateTime.Now;
                        GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                    }

                    // A Retry status resends on the same endpoint up to three times. retryCount is
                    // an instance field that is never reset in this class, so those three attempts
                    // are shared across all calls on this handler.
                    if (!string.IsNullOrEmpty(responseCode) && responseCode.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.Retry)))
                    {
                        retryCount++;
                        if (retryCount <= 3)
                        {
                            finalOutput = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                        }
                        else
                        {
                            // When retries run out, the active endpoint is dropped and the next
                            // fastest one is tried. First throws if ActiveUrl no longer matches
                            // any listed provider.
                            objDatawireEntities.ServiceProviderUrls.Remove(objDatawireEntities.ServiceProviderUrls.First(provider => provider.Url.Equals(objDatawireEntities.ActiveUrl)));

                            if (objDatawireEntities.ServiceProviderUrls != null && objDatawireEntities.ServiceProviderUrls.Count > 0)
                            {
                                objDatawireEntities.ActiveUrl = objDatawireEntities.ServiceProviderUrls.ElementAt(0).Url;
                                finalOutput = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                                GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                            }
                            else
                            {
                                // With no providers left, ActiveUrl is cleared and persisted. On
                                // the recursive call IsValidTransaction then fails, which forces a
                                // new service discovery.
                                objDatawireEntities.ActiveUrl = string.Empty;
                                GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                                finalOutput = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                            }
                        }
                    }


                }
                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (WebException)
            {
                // The Count check runs before the null check, so a null list throws here instead
                // of taking the else branch.
                if (objDatawireEntities.ServiceProviderUrls.Count > 0 && objDatawireEntities.ServiceProviderUrls != null)
                {
                    objDatawireEntities.ServiceProviderUrls.Remove(objDatawireEntities.ServiceProviderUrls.First(provider => provider.Url.Equals(objDatawireEntities.ActiveUrl)));
                    if (objDatawireEntities.ServiceProviderUrls.Count > 0)
                    {
                        objDatawireEntities.ActiveUrl = objDatawireEntities.ServiceProviderUrls.ElementAt(0).Url;
                    }
                    else
                    {
                        objDatawireEntities.ActiveUrl = string.Empty;
                    }
                    GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                    finalOutput = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                }
                else
                {
                    objDatawireEntities.ActiveUrl = string.Empty;
                    GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                    finalOutput = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                }
            }
            return finalOutput;
        }

        private bool IsValidTransaction()
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            bool transactionAvailable = false;
            try
            {
                // A cached endpoint is reused only when there is at least one provider, an active
                // URL is set, fewer than MaxNumberOfTransaction messages have gone through it, and
                // the last use was under an hour ago. If any of these fails, the caller runs
                // discovery again.
                if (objDatawireEntities.ServiceProviderUrls != null && objDatawireEntities.ServiceProviderUrls.Count > 0 && !string.IsNullOrEmpty(objDatawireEntities.ActiveUrl) && objDatawireEntities.TransactionCount < objDatawireEntities.MaxNumberOfTransaction)
                {
                    TimeSpan difference = DateTime.Now.Subtract(objDatawireEntities.TransactionTime);
                    // 3600 seconds is one hour. TransactionTime is reset by discovery and by each
                    // successful transaction, so the hour counts from the latest of those.
                    if (difference.TotalSeconds < 3600)
                    {
                        transactionAvailable = true;
                    }
                }
                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

            return transactionAvailable;
        }

        private string SendHttpRequest(DataWireRequestType requestType, string sequenceNumber = "", string pingUrl = "", string payloadData = "")
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append("requestType : ");
            traceContents.Append(requestType);
            traceContents.Append(Environment.NewLine);
            traceContents.Append("sequenceNumber : ");
            traceContents.Append(sequenceNumber);
            traceContents.Append(Environment.NewLine);
            traceContents.Append("pingUrl : ");
            traceContents.Append(pingUrl);
            traceContents.Append(Environment.NewLine);
            traceContents.Append("payloadData : ");
            traceContents.Append(payloadData);
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            HttpWebRequest request = null;
            byte[] byteArray = null;
            string output = string.Empty;

            switch (requestType)
            {
                case DataWireRequestType.Registration:
                    // The numeric argument selects which message template is generated: 1
                    // registration, 2 activation, 3 ping, 4 simple transaction, 5 session start, 6
                    // session transaction.
                    string regXml = GenericHandler.GenerateDataWireXml(1, objDatawireEntities);
                    byteArray = Encoding.UTF8.GetBytes(regXml);
                    request = (HttpWebRequest)WebRequest.Create(GenericHandler.DataWireRegistrationUrl);
                    break;
                case DataWireRequestType.Activation:
                    // Registration does not call SetClientRefId because SendRegistrationRequest
                    // has already set the reference. Every other request type takes a fresh one.
                    SetClientRefId();
                    string activationXml = GenericHandler.GenerateDataWireXml(2, objDatawireEntities);
                    byteArray = Encoding.UTF8.GetBytes(activationXml);
                    request = (HttpWebRequest)WebRequest.Create(GenericHandler.DataWireRegistrationUrl);
                    break;
                case DataWireRequestType.Ping:
                    SetClientRefId();
                    string pingXml = GenericHandler.GenerateDataWireXml(3, objDatawireEntities);
                    byteArray = Encoding.UTF8.GetBytes(pingXml);
                    request = (HttpWebRequest)WebRequest.Create(pingUrl);
                    break;
                case DataWireRequestType.SimpleTransaction:
                    SetClientRefId();
                    string simpleTransactionXml = GenericHandler.GenerateDataWireXml(4, objDatawireEntities);
                    // The payload is inserted after the service ID element, and then the XML
                    // header is prepended. Parsing happens in AddPayLoadElementWithMessaage, so
                    // the header has to be added afterwards.
                    simpleTransactionXml = AddPayLoadElementWithMessaage(simpleTransactionXml, payloadData);
                    simpleTransactionXml = GenericHandler.GetDataWireXmlHeader + simpleTransactionXml;
                    GenericHandler.CreateFunctionStartTrace("XML send to First Data: ", simpleTransactionXml);
                    byteArray = Encoding.UTF8.GetBytes(simpleTransactionXml);
                    request = (HttpWebRequest)WebRequest.Create(objDatawireEntities.ActiveUrl);
                    break;
                case DataWireRequestType.InitiateSession:
                    SetClientRefId();
                    string initiateSessionXml = GenericHandler.GenerateDataWireXml(5, objDatawireEntities);
                    initiateSessionXml = AddPayLoadElementWithMessaage(initiateSessionXml, payloadData);
                    initiateSessionXml = GenericHandler.GetDataWireXmlHeader + initiateSessionXml;
                    byteArray = Encoding.UTF8.GetBytes(initiateSessionXml);
                    request = (HttpWebRequest)WebRequest.Create(objDatawireEntities.ActiveUrl);
                    break;
                case DataWireRequestType.SessionTransaction:
                    SetClientRefId();
                    string sessionTransaction = GenericHandler.GenerateDataWireXml(6, objDatawireEntities);
                    sessionTransaction = AddPayLoadElementWithMessaage(sessionTransaction, payloadData);
                    sessionTransaction = GenericHandler.GetDataWireXmlHeader + sessionTransaction;
                    byteArray = Encoding.UTF8.GetBytes(sessionTransaction);
                    request = (HttpWebRequest)WebRequest.Create(objDatawireEntities.ActiveUrl);
                    break;
            }
            // request stays null only for a request type not handled above, in which case an empty
            // string is returned without a network call.
            if (request != null)
            {
                request.UserAgent = GenericHandler.GetResourceValue(DatawireReturnMessage.UserAgent);
                request.Method = "POST";
                request.ContentLength = byteArray.Length;
                request.KeepAlive = true;
                request.Headers.Add(HttpRequestHeader.CacheControl, "no-cache");
                request.ContentType = "text/xml";
                // The stopwatch is only ever started, never stopped or read here, so it keeps
                // accumulating across requests.
                StartTimer();
                using (Stream writer = request.GetRequestStream())
                {
                    writer.Write(byteArray, 0, byteArray.Length);
                }
                // Network failures surface as WebException from here. Callers rely on that to
                // trigger failover or to mark a ping unreachable.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                Stream dataStream = response.GetResponseStream();
                if (dataStream != null)
                {
                    StreamReader reader = new StreamReader(dataStream, Encoding.UTF8);

                    output = reader.ReadToEnd();
                    response.Close();
                    reader.Close();
                }
                objDatawireEntities.SystemLastUsed = DateTime.Now;
            }
            GenericHandler.CreateFunctionEndTrace(strMethodName);
            return output;
        }

        private static string GetStatus(string xmlString)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append("xmlString : ");
            traceContents.Append(xmlString);
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            string status = string.Empty;
            try
            {
                // Takes the first attribute of the first Status element as the status code. If
                // there is no Status element, or it has no attribute, an exception is thrown and
                // rethrown.
                status = XElement.Parse(xmlString).Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.Status)).Select(
                    p => new
                    {
                        statusCode = Convert.ToString(p.FirstAttribute.Value, CultureInfo.InvariantCulture),
                        statusMessage = Convert.ToString(p.Value, CultureInfo.InvariantCulture)
                    } ).ToList()[0].statusCode;
                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return status;
        }

        private static string GetReturnCode(string xmlString)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append("xmlString : ");
            traceContents.Append(xmlString);
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            string returnCode = string.Empty;
            try
            {
                // ElementAtOrDefault gives null when there is no ReturnCode element. Callers treat
                // null like success.
                returnCode = XElement.Parse(xmlString).Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ReturnCode)).Select(p => p.Value).ElementAtOrDefault(0);
                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return returnCode;
        }

        private static IEnumerable<string> GetUrls(string xmlString)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append("xmlString : ");
            traceContents.Append(xmlString);
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            string[] urls = null;
            try
            {
                urls = XElement.Parse(xmlString).Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.URL)).Select(p => p.Value).ToArray();
                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return urls;
        }

        private static string GetDid(string xmlString)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append("xmlString : ");
            traceContents.Append(xmlString);
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            string diD = string.Empty;
            try
            {
                // The value is taken from the whole client-ID element, not from its DID child. The
                // Where filter never removes anything, and an empty result throws on [0].
                diD = XElement.Parse(xmlString).Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.RespClientId)).Select(p => new
                {
                    xElement = p,
                    idElement = p.Element(GenericHandler.GetResourceValue(DatawireReturnMessage.Did))
                }).Where(a => a.xElement != null).Select(a => new { diD = Convert.ToString(a.xElement.Value, CultureInfo.InvariantCulture) }).ToList()[0].diD;
                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return diD;
        }

        private void GetServiceUrlData(string xmlResponse)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append("xmlResponse : ");
            traceContents.Append(xmlResponse);
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            try
            {
                IEnumerable<XElement> xElement = XElement.Parse(xmlResponse).Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceProvider));
                IList<XElement> serviceProviders = xElement as IList<XElement> ?? xElement.ToList();
                // The provider list is replaced with an empty one before it is filled, so results
                // from an earlier discovery do not carry over.
                objDatawireEntities.AssignServiceUrl(new Collection<DatawireServiceUrls>());
                // Each provider takes its URL and its maximum package size from child elements. A
                // missing URL element leaves Url unset and it is still pinged.
                for (int i = 0; i < serviceProviders.Count(); i++)
                {
                    XElement urlElement = serviceProviders.ElementAt(i).Element(GenericHandler.GetResourceValue(DatawireReturnMessage.URL));
                    DatawireServiceUrls urlData = new DatawireServiceUrls();
                    if (urlElement != null)
                    {
                        urlData.Url = urlElement.Value;
                    }
                    // Each provider is pinged during parsing. A ping that fails or returns no time
                    // (0) leaves the provider out of the list, so only reachable endpoints are
                    // kept.
                    long urlresponse = SendPingUrlRequest(urlData.Url);
                    if (urlresponse != 0)
                    {
                        urlData.TransactionTime = urlresponse;
                        XElement maxTransactionElement = serviceProviders.ElementAt(i).Element(GenericHandler.GetResourceValue(DatawireReturnMessage.MaxTransactionsInPackage));
                        if (maxTransactionElement != null)
                        {
                            urlData.MaximumTransactionInPackage = Convert.ToInt32(maxTransactionElement.Value, CultureInfo.InvariantCulture);
                        }
                        objDatawireEntities.ServiceProviderUrls.Add(urlData);
                    }
                }
                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }

        private long SendPingUrlRequest(string pingUrl)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append("pingUrl : ");
            traceContents.Append(pingUrl);
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            long pingResponse;
            try
            {
                string pingDetails = SendHttpRequest(DataWireRequestType.Ping, pingUrl: pingUrl);
                if (
                    long.TryParse(
                        XElement.Parse(pingDetails).Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceCost)).Select(p => new
                        {
                            costIdElement = p,
                            transactionTimeElement = p.Element(GenericHandler.GetResourceValue(DatawireReturnMessage.TransactionTime))
                        }).Where(a => a.transactionTimeElement != null).Select(
                            a => new { pingData = Convert.ToString(a.transactionTimeElement.Value, CultureInfo.InvariantCulture) }).ToList()[0].pingData, out pingResponse))
                {
                    // Returning early here skips the end trace for successful pings.
                    return pingResponse;
                }


                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (WebException)
            {
                // A network failure on ping is reported as 0, which the caller reads as
                // "unreachable". A missing ServiceCost element is different: it makes the indexed
                // lookup throw instead.
                pingResponse = 0;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return pingResponse;
        }

        private static string AddPayLoadElementWithMessaage(string xmlString, string payLoadMessage)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append("xmlString : ");
            traceContents.Append(xmlString);
            traceContents.Append(Environment.NewLine);
            traceContents.Append("payLoadMessage : ");
            traceContents.Append(payLoadMessage);
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            XElement xElement = XElement.Parse(xmlString);
            try
            {
                // The payload element is inserted directly after the first service ID element. The
                // template must contain one, or [0] throws.
                xElement.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceIdText)).ToArray()[0]
                    .AddAfterSelf(new XElement(GenericHandler.GetResourceValue(DatawireReturnMessage.PayloadText), payLoadMessage));
                GenericHandler.CreateFunctionEndTrace(strMethodName);
                return xElement.ToString();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
        }

        private void SetClientRefId()
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            // Depends on SystemLastUsed, which is set only after a request gets a response. A
            // failed request therefore leaves the day-gap check measured from the last successful
            // one.
            TimeSpan difference = DateTime.Now.Subtract(objDatawireEntities.SystemLastUsed);
            // A gap of a whole day or more since the last request restarts the counter, so the
            // first reference of a new day is 1. Otherwise the counter continues from the stored
            // reference, not from the field, so a handler loaded from storage keeps counting where
            // the previous one stopped.
            if (difference.Days > 0)
            {
                clientRefId = 0;
            }
            else
            {
                string clntRefId = objDatawireEntities.ClientRefId;
                // The stored client reference is the zero-padded counter followed by a suffix
                // ending in 'V'; everything before the last 'V' is parsed back to an int. If the
                // suffix resource has no 'V', LastIndexOf returns -1 and Remove throws.
                clientRefId = Convert.ToInt32(clntRefId.Remove(clntRefId.LastIndexOf('V')));
            }
            // The counter is bumped after being reset or reloaded, so every request made through
            // this method carries a fresh reference, e.g. stored "000041" plus suffix gives 42,
            // sent as "000042" plus the same suffix.
            clientRefId++;
            string CLRId = GenericHandler.CheckZeroPaddingForElements(clientRefId, 6) + GenericHandler.GetResourceValue(DatawireReturnMessage.ClientRefId);
            objDatawireEntities.ClientRefId = CLRId;
            GenericHandler.CreateFunctionEndTrace(strMethodName);
        }

        public void StartTimer()
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            objStopWatch.Start();
            GenericHandler.CreateFunctionEndTrace(strMethodName);
        }


        #endregion
    }
}
