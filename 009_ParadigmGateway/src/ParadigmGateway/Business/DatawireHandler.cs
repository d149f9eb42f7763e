/*
 * Registers a merchant with Datawire and sends transactions through it, using HTTP requests that
 * carry XML messages. Registration splits the identifier into MID and TID, posts a registration
 * request, and stores the returned DID and discovery URLs. It then posts an activation request and
 * saves the values through GenericHandler. A transaction loads the saved Datawire values for the
 * user and runs service discovery when the current provider is missing, exhausted or older than an
 * hour; discovery pings each listed provider and sorts them by reported transaction time, lowest
 * first. It then posts the payload to the active URL, retrying on a Retry status and moving to
 * another provider after failures. Every step works on the shared objDatawireEntities field, which
 * a registration or SendTransaction call must set before SendHttpRequest, the single place that
 * builds and sends each request type, can run.
 */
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
    /// All methods read and write the instance fields below, so calls made on one instance from
    /// several threads at once would share that state.
    /// </summary>
    public class DatawireHandler
    {
        /// <summary>
        /// Started by StartTimer just before each request body is written in SendHttpRequest.
        /// </summary>
        private readonly Stopwatch objStopWatch = new Stopwatch();
        /// <summary>
        /// Numeric part of the client reference id. SendRegistrationRequest increments it directly,
        /// while SetClientRefId reloads it from the stored ClientRefId before adding one.
        /// </summary>
        private int clientRefId;
        /// <summary>
        /// Counts Retry statuses on this instance and is shared by the registration and transaction
        /// retry paths. Both allow another attempt while the count is at most 3, so starting from
        /// 0, a request that keeps answering Retry is sent four times before giving up.
        /// </summary>
        private int retryCount;
        /// <summary>
        /// Set by ServiceDiscovery when no provider could be used. Both SendTransaction overloads
        /// return it in place of the transaction response and then clear it so it does not carry
        /// into the next call.
        /// </summary>
        private string unreachableUrlResponse;
        /// <summary>
        /// Working state for the current registration or transaction: ids, discovery and provider
        /// URLs, the active URL, counters and timestamps. SendHttpRequest and SetClientRefId read
        /// it, so it must be assigned first.
        /// </summary>
        private DatawireEntities objDatawireEntities;

        #region Public Methods

        /// <summary>
        /// Returns true only when SendRegistrationRequest yields exactly the RegistrationSuccess
        /// resource text; already registered, failed and cancelled outcomes all return false. A
        /// null or empty firstDataId skips the request entirely. Exceptions are logged with the
        /// accumulated trace and rethrown.
        /// </summary>
        public bool RegisterWithDataWire(string firstDataId, out string datawireId)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append("firstDataId : ");
            traceContents.Append(firstDataId);
            traceContents.Append(Environment.NewLine);
            // The datawireId label is traced with no value because the out parameter has not been
            // assigned yet.
            traceContents.Append("datawireId : ");
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            bool isRegistered = false;
            try
            {
                if (!string.IsNullOrEmpty(firstDataId))
                {
                    isRegistered = SendRegistrationRequest(firstDataId).Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationSuccess));
                }
                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception ex)
            {
                // The trace buffer is written to the error log and cleared before the exception is
                // logged, so the steps leading to this failure are kept and a later failure logs
                // only its own trace.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            // Read from the shared entity, so it carries the DID stored during a registration that
            // reached StatusOk, whatever the final result.
            datawireId = objDatawireEntities.DID;

            return isRegistered;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns one of the DatawireReturnMessage resource texts describing the outcome, or an
        /// empty string when the reply status is empty or the id is null or empty. Status codes are
        /// lowercased before comparison, so the resource values they are matched against must be
        /// lowercase to match. On a StatusOk registration it records the DID and discovery URLs and
        /// sends activation. Only if activation also reports StatusOk does it save the entity and
        /// set GenericHandler.IsRegistered.
        /// </summary>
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
                    // The id must be at least 23 characters long. Characters 0 to 14 become the
                    // MID and 15 to 22 the TID; a shorter id throws ArgumentOutOfRangeException,
                    // which is logged and rethrown.
                    string mid = firstdataId.Substring(0, 15);
                    string tid = firstdataId.Substring(15, 8);
                    // Each registration attempt, including each Retry recursion, bumps the
                    // counter. The reference id is the counter passed to
                    // CheckZeroPaddingForElements with width 6, followed by the ClientRefId
                    // resource suffix.
                    clientRefId++;
                    string clntRefId = GenericHandler.CheckZeroPaddingForElements(clientRefId, 6) + GenericHandler.GetResourceValue(DatawireReturnMessage.ClientRefId);
                    // A new entity replaces any earlier state on this handler, so the registration
                    // message is built only from these values.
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
                    // Parsing throws on an empty or non-XML reply, and the catch below logs and
                    // rethrows it.
                    string response = SendHttpRequest(DataWireRequestType.Registration);
                    string returncode = GetReturnCode(response);
                    string responseCode = GetStatus(response);
                    if (!string.IsNullOrEmpty(responseCode))
                    {
                        // AccessDenied is reported as MerchantRegistered, so the public callers
                        // see a non-success text and return false. These early returns skip the
                        // end trace.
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
                        // Retry resends the whole registration by recursion with a new client
                        // reference id, bounded by retryCount; past the limit the
                        // TransactionCancel text is returned.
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
                            // The DID and discovery URLs come from the registration reply;
                            // ServiceDiscovery later queries these discovery URLs.
                            string did = GetDid(response);
                            IEnumerable<string> urls = GetUrls(response);
                            objDatawireEntities.DID = did;
                            foreach (string url in urls)
                            {
                                objDatawireEntities.DiscoveryUrls.Add(url);
                            }
                            // Activation posts a message built from the same entity, which now
                            // carries the DID, to the registration URL.
                            string activationResult = SendActivationRequest(response);
                            string status = GetStatus(activationResult);

                            // GetStatus throws if the activation reply has no Status element, so
                            // only a StatusOk activation persists the entity.
                            if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusOk)))
                            {
                                // Saving here makes the DID and discovery URLs available to later
                                // SendTransaction calls through GenericHandler.GetDatawireValues.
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

        /// <summary>
        /// Sends the activation message through SendHttpRequest, which first renews the client
        /// reference id. It returns the raw reply XML; network errors are logged and propagate to
        /// the caller.
        /// </summary>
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

        /// <summary>
        /// DataServiceDiscovery
        /// </summary>
        private void ServiceDiscovery(string payLoadMessage, string firstdataId)
        {
            // Tries the discovery URLs one at a time until one yields a usable provider list. It
            // then takes the provider at index 0 after sorting by ping transaction time as the
            // active URL, resets TransactionCount to 0, stamps TransactionTime and saves the
            // entity. Errors other than per-URL WebExceptions are logged and not rethrown, so the
            // caller goes on with whatever ActiveUrl the entity then holds.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("payLoadMessage : "); funcStartTraceBuilder.Append(payLoadMessage); funcStartTraceBuilder.Append(Environment.NewLine);
            funcStartTraceBuilder.Append("firstdataId : "); funcStartTraceBuilder.Append(firstdataId); funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());
            try
            {
                if (objDatawireEntities.DiscoveryUrls != null && objDatawireEntities.DiscoveryUrls.Count > 0)
                {
                    foreach (var url in objDatawireEntities.DiscoveryUrls)
                    {
                        // A WebException here is swallowed so the loop moves on to the next
                        // discovery URL.
                        try
                        {
                            // The request URL is the discovery URL, a slash and the ServiceId.
                            // SendServiceDiscoveryRequest returns an empty string on any error,
                            // which skips this URL.
                            string serviceDiscoveryResponse = SendServiceDiscoveryRequest(url + "/" + objDatawireEntities.ServiceId);
                            if (!string.IsNullOrEmpty(serviceDiscoveryResponse))
                            {
                                // GetServiceUrlData replaces ServiceProviderUrls with the
                                // providers that answered a ping. Sorting by TransactionTime
                                // ascending puts the lowest reported time first, e.g. providers
                                // reporting 300 and 120 are ordered 120, 300.
                                GetServiceUrlData(serviceDiscoveryResponse);
                                List<DatawireServiceUrls> sortList = objDatawireEntities.ServiceProviderUrls.OrderBy(o => o.TransactionTime).ToList();
                                Collection<DatawireServiceUrls> orderedValue = new Collection<DatawireServiceUrls>(sortList);
                                if (orderedValue.Count > 0)
                                {
                                    objDatawireEntities.AssignServiceUrl(orderedValue);
                                    // The entry at index 0 supplies both the URL to send to and
                                    // the number of transactions allowed before IsValidTransaction
                                    // forces another discovery.
                                    objDatawireEntities.ActiveUrl = objDatawireEntities.ServiceProviderUrls[0].Url;
                                    objDatawireEntities.MaxNumberOfTransaction = objDatawireEntities.ServiceProviderUrls[0].MaximumTransactionInPackage;
                                    objDatawireEntities.TransactionCount = 0;
                                    objDatawireEntities.TransactionTime = DateTime.Now;
                                    // Persisting here keeps the chosen provider across later
                                    // SendTransaction calls, which reload the entity from
                                    // GenericHandler.GetDatawireValues.
                                    GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                                    // Break the loop if correct values are obtained from service discovery.
                                    break;
                                }
                                else
                                    GenericHandler.CreateFunctionEndTrace(currentFuncName);
                            }
                        }
                        catch (WebException)
                        {
                        }
                    }
                    // When no discovery URL produced a usable provider, the unreachable text is
                    // left for SendTransaction to return.
                    if (objDatawireEntities.ServiceProviderUrls.Count == 0)
                    {
                        unreachableUrlResponse = GenericHandler.GetResourceValue(DatawireReturnMessage.UnreachableUrlResponse);
                    }
                }
            }

            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
            }
        }

        /// <summary>
        /// SendServiceDiscoveryRequest
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <returns></returns>
        private string SendServiceDiscoveryRequest(string requestUrl)
        {
            // Issues a GET for the provider list and returns the body, or an empty string when
            // anything fails, because every exception is caught and logged here. It also renews
            // the client reference id and updates SystemLastUsed.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("requestUrl : "); funcStartTraceBuilder.Append(requestUrl); funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());

            var xml = string.Empty;
            try
            {
                SetClientRefId();
                var packageRequest = (HttpWebRequest)WebRequest.Create(requestUrl);
                packageRequest.UserAgent = GenericHandler.GetResourceValue(DatawireReturnMessage.UserAgent);
                packageRequest.Method = "GET";
                packageRequest.Headers.Add(HttpRequestHeader.CacheControl, "no-cache");
                packageRequest.KeepAlive = true;

                // ServicePointManager settings are static and apply to every later HttpWebRequest
                // in the application domain. The callback accepts a server certificate only when
                // there are no SSL policy errors.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object send, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                        System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors)
                    { return sslPolicyErrors == SslPolicyErrors.None; };

                // GetResponse throws WebException for HTTP error statuses and connection failures;
                // here the exception lands in the catch, and the method returns an empty string.
                var packageResponse = (HttpWebResponse)packageRequest.GetResponse();
                var packageStream = packageResponse.GetResponseStream();
                if (packageStream != null)
                {
                    var packageReader = new StreamReader(packageStream, Encoding.UTF8);
                    xml = packageReader.ReadToEnd();
                    packageResponse.Close();
                    packageReader.Close();
                }
                // SystemLastUsed feeds the daily counter reset in SetClientRefId.
                objDatawireEntities.SystemLastUsed = DateTime.Now;
                GenericHandler.CreateFunctionEndTrace(currentFuncName);
            }

            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
            }
            return xml;
        }

        /// <summary>
        /// Looks up the DID for the user and FirstData id, loads the saved Datawire state for it
        /// and sends the payload. Industry "retail" reads the DID through UserFirstdata and its
        /// FirstDataDatawire, while "restaurant" and "ticket" use RestaurantInformation. Any other
        /// value leaves the DID empty and still calls GetDatawireValues with it. Exceptions are
        /// logged with the trace and rethrown.
        /// </summary>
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
                            // FirstOrDefault returns null when no row matches the user and id, and
                            // dereferencing it then throws, so the caller receives that exception
                            // after it is logged.
                            did = dbContext.UserFirstdata.Include("FirstDataDatawire").Where(p => p.UserID == userId && p.FirstDataId == firstdataId).FirstOrDefault().FirstDataDatawire.DatawireId;
                        }
                        if (Industry == "restaurant" || Industry == "ticket")
                        {
                            CAPKeyDownload.Business.RestaurantInformation objRestaurant = new CAPKeyDownload.Business.RestaurantInformation();
                            did = objRestaurant.GetDatawireId(userId, firstdataId);
                        }
                    
                    // The loaded entity becomes the shared state for this transaction and replaces
                    // anything a previous call left.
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

            if (!string.IsNullOrEmpty(unreachableUrlResponse))
            {
                response = unreachableUrlResponse;
            }

            unreachableUrlResponse = string.Empty;
            return response;
        }

        /// <summary>
        /// SendDataWireAndFirstDataTransaction
        /// </summary>
        /// <param name="payloadMessageData"></param>
        /// <param name="firstdataId"></param>
        /// <returns></returns>
        private string SendDataWireAndFirstDataTransaction(string payloadMessageData, string firstdataId)
        {
            // Sends the payload to the active provider and returns the raw reply, or an empty
            // string when no active URL is left after discovery. It calls itself to retry, both on
            // a Retry status and after a WebException. Each recursive call rechecks
            // IsValidTransaction and may run discovery again.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("payloadMessageData : "); funcStartTraceBuilder.Append(payloadMessageData); funcStartTraceBuilder.Append(Environment.NewLine);
            funcStartTraceBuilder.Append("firstdataId : "); funcStartTraceBuilder.Append(firstdataId); funcStartTraceBuilder.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());

            var responseData = string.Empty;
            try
            {
                // Discovery runs when providers are missing, ActiveUrl is empty, the provider's
                // transaction limit is reached or an hour has passed since TransactionTime.
                if (!IsValidTransaction()) ServiceDiscovery(payloadMessageData, firstdataId);

                // If discovery found nothing, ActiveUrl stays empty and no request is sent.
                // responseData then stays empty, so the status handling below is skipped.
                if (!string.IsNullOrEmpty(objDatawireEntities.ActiveUrl)) responseData = SendHttpRequest(DataWireRequestType.SimpleTransaction, payloadData: payloadMessageData);

                if (!string.IsNullOrEmpty(responseData))
                {
                    var status = GetStatus(responseData);

                    var xmlReturnCode = GetReturnCode(responseData);
                    // TransactionCount rises when the return code equals the StatusSuccess text or
                    // when the reply has no return code. Any other return code leaves the count
                    // and the saved state untouched.
                    if (!string.IsNullOrEmpty(xmlReturnCode))
                    {
                        if (!xmlReturnCode.Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusSuccess)))
                        {
                        }
                        else
                        {
                            // Increment transaction count after successful transaction
                            objDatawireEntities.TransactionCount += 1;
                            objDatawireEntities.TransactionTime = DateTime.Now;
                            GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                        }
                    }
                    else
                    {
                        // Increment transaction count after successful transaction
                        objDatawireEntities.TransactionCount += 1;
                        objDatawireEntities.TransactionTime = DateTime.Now;
                        GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                    }
                    // A Retry status resends the same payload by recursion while retryCount is at
                    // most 3. Beyond that, the active provider is removed, the first remaining
                    // provider becomes active and the payload goes to it. First and ElementAt(0)
                    // throw when no provider matches ActiveUrl or none remains.
                    if (!string.IsNullOrEmpty(status) && status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.Retry)))
                    {
                        retryCount++;
                        if (!(retryCount > 3))
                        {
                            // The recursive reply replaces this one, so the caller receives the
                            // response from the last attempt.
                            responseData = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                        }
                        else
                        {
                            objDatawireEntities.ServiceProviderUrls.Remove(objDatawireEntities.ServiceProviderUrls.First(provider => provider.Url.Equals(objDatawireEntities.ActiveUrl)));
                            if (objDatawireEntities.ServiceProviderUrls != null)
                            {
                                objDatawireEntities.ActiveUrl = objDatawireEntities.ServiceProviderUrls.ElementAt(0).Url;
                                responseData = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                                GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                            }
                            else
                            {
                                objDatawireEntities.ActiveUrl = string.Empty;
                                GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                                responseData = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                            }
                        }


                    }

                }
                GenericHandler.CreateFunctionEndTrace(currentFuncName);
            }
            catch (WebException)
            {
                // After a WebException (connection failure or HTTP error status), the active
                // provider is dropped and the next one becomes active, or ActiveUrl is cleared.
                // The entity is saved and the payload is sent again.
                if (objDatawireEntities.ServiceProviderUrls.Count > 0 && objDatawireEntities.ServiceProviderUrls != null)
                {
                    objDatawireEntities.ServiceProviderUrls.Remove(objDatawireEntities.ServiceProviderUrls.First(provider => provider.Url.Equals(objDatawireEntities.ActiveUrl)));
                    if (objDatawireEntities.ServiceProviderUrls.Count > 0)
                        objDatawireEntities.ActiveUrl = objDatawireEntities.ServiceProviderUrls.ElementAt(0).Url;
                    else
                        objDatawireEntities.ActiveUrl = string.Empty;
                    GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                    responseData = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                }
                else
                {
                    // With ActiveUrl cleared, the recursive call's IsValidTransaction returns
                    // false, so discovery runs again before anything is sent.
                    objDatawireEntities.ActiveUrl = string.Empty;
                    GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                    responseData = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return responseData;
        }

        /// <summary>
        /// Decides whether the current provider can still be used without a new discovery. For
        /// example, with MaxNumberOfTransaction 10, TransactionCount 9 and TransactionTime 30
        /// minutes ago it returns true. After the next successful send the count is 10 and it
        /// returns false, as it also does once 3600 seconds have passed since TransactionTime.
        /// </summary>
        private bool IsValidTransaction()
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceContents = new StringBuilder();
            traceContents.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, traceContents.ToString());
            bool transactionAvailable = false;
            try
            {
                if (objDatawireEntities.ServiceProviderUrls != null && objDatawireEntities.ServiceProviderUrls.Count > 0 && !string.IsNullOrEmpty(objDatawireEntities.ActiveUrl) && objDatawireEntities.TransactionCount < objDatawireEntities.MaxNumberOfTransaction)
                {
                    TimeSpan difference = DateTime.Now.Subtract(objDatawireEntities.TransactionTime);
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

        /// <summary>
        /// Common method to send HTTP Request for all activities.
        /// </summary>
        /// <param name="requestType"></param>
        /// <param name="sequenceNumber"></param>
        /// <param name="pingUrl"></param>
        /// <param name="payloadData"></param>
        /// <returns></returns>
        private string SendHttpRequest(DataWireRequestType requestType, string sequenceNumber = "", string pingUrl = "",
            string payloadData = "")
        {
            // Builds the XML for the request type, POSTs it as text/xml and returns the UTF-8
            // body. It returns an empty string when the type matches no case or the response has
            // no stream. Network and HTTP errors are not caught here;
            // SendDataWireAndFirstDataTransaction and SendPingUrlRequest handle WebException from
            // it.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("requestType : "); funcStartTraceBuilder.Append(requestType); funcStartTraceBuilder.Append(Environment.NewLine);
            funcStartTraceBuilder.Append("sequenceNumber : "); funcStartTraceBuilder.Append(sequenceNumber); funcStartTraceBuilder.Append(Environment.NewLine);
            funcStartTraceBuilder.Append("pingUrl : "); funcStartTraceBuilder.Append(pingUrl); funcStartTraceBuilder.Append(Environment.NewLine);
            funcStartTraceBuilder.Append("payloadData : "); funcStartTraceBuilder.Append(payloadData); funcStartTraceBuilder.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());

            HttpWebRequest request = null;
            byte[] messageDataBytes = null;
            string xml = string.Empty;
            switch (requestType)
            {
                // Registration does not renew the client reference id because
                // SendRegistrationRequest has just set it. Every other type calls SetClientRefId
                // first so each message carries the next id. Each case passes its own selector to
                // GenerateDataWireXml.
                case DataWireRequestType.Registration:
                    var xmlRegData = GenericHandler.GenerateDataWireXml(1, objDatawireEntities);
                    messageDataBytes = Encoding.UTF8.GetBytes(xmlRegData);
                    request = (HttpWebRequest)WebRequest.Create(GenericHandler.DataWireRegistrationUrl);
                    break;
                case DataWireRequestType.Activation:
                    SetClientRefId();
                    var xmlActivationData = GenericHandler.GenerateDataWireXml(2, objDatawireEntities);
                    messageDataBytes = Encoding.UTF8.GetBytes(xmlActivationData);
                    request = (HttpWebRequest)WebRequest.Create(GenericHandler.DataWireRegistrationUrl);
                    break;
                // Ping posts to the provider URL under test rather than to ActiveUrl.
                case DataWireRequestType.Ping:
                    SetClientRefId();
                    var xmlPingData = GenericHandler.GenerateDataWireXml(3, objDatawireEntities);
                    messageDataBytes = Encoding.UTF8.GetBytes(xmlPingData);
                    request = (HttpWebRequest)WebRequest.Create(pingUrl);
                    break;
                case DataWireRequestType.SimpleTransaction:
                    SetClientRefId();
                    var xmlSimpleTransactionData = GenericHandler.GenerateDataWireXml(4, objDatawireEntities);
                    // Types that carry a payload insert it after the service id element and
                    // prepend the XML header, because XElement.ToString emits no XML declaration.
                    xmlSimpleTransactionData = AddPayLoadElementWithMessaage(xmlSimpleTransactionData, payloadData);
                    xmlSimpleTransactionData = GenericHandler.GetDataWireXmlHeader + xmlSimpleTransactionData;
                    GenericHandler.CreateFunctionStartTrace("XML send to First Data: ", xmlSimpleTransactionData);
                    messageDataBytes = Encoding.UTF8.GetBytes(xmlSimpleTransactionData);
                    request = (HttpWebRequest)WebRequest.Create(objDatawireEntities.ActiveUrl);
                    break;
                case DataWireRequestType.InitiateSession:
                    SetClientRefId();
                    var xmlInitiateTransSessionData = GenericHandler.GenerateDataWireXml(5, objDatawireEntities);
                    xmlInitiateTransSessionData = AddPayLoadElementWithMessaage(xmlInitiateTransSessionData, payloadData);
                    xmlInitiateTransSessionData = GenericHandler.GetDataWireXmlHeader + xmlInitiateTransSessionData;
                    messageDataBytes = Encoding.UTF8.GetBytes(xmlInitiateTransSessionData);
                    request = (HttpWebRequest)WebRequest.Create(objDatawireEntities.ActiveUrl);
                    break;
                case DataWireRequestType.SessionTransaction:
                    SetClientRefId();
                    var xmlTransSessionData = GenericHandler.GenerateDataWireXml(6, objDatawireEntities);
                    xmlTransSessionData = AddPayLoadElementWithMessaage(xmlTransSessionData, payloadData);
                    xmlTransSessionData = GenericHandler.GetDataWireXmlHeader + xmlTransSessionData;
                    messageDataBytes = Encoding.UTF8.GetBytes(xmlTransSessionData);
                    request = (HttpWebRequest)WebRequest.Create(objDatawireEntities.ActiveUrl);
                    break;
                // Unknown types leave request null, so nothing is sent and an empty string is
                // returned.
                default:
                    break;
            }
            if (request != null)
            {
                request.UserAgent = GenericHandler.GetResourceValue(DatawireReturnMessage.UserAgent);
                request.Method = "POST";
                // ContentLength is set from the encoded byte count, which must match the bytes
                // written to the request stream below.
                request.ContentLength = messageDataBytes.Length;
                request.KeepAlive = true;
                request.Headers.Add(HttpRequestHeader.CacheControl, "no-cache");
                request.ContentType = "text/xml";

                // The same process-wide TLS and certificate settings as in
                // SendServiceDiscoveryRequest are applied again before each POST.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object send, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                        System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors)
                    { return sslPolicyErrors == SslPolicyErrors.None; };

                // Start the stopwatch.
                StartTimer();

                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(messageDataBytes, 0, messageDataBytes.Length);
                }
                // For HTTP error statuses GetResponse throws WebException instead of returning.
                var receiveResponse = (HttpWebResponse)request.GetResponse();
                var receiveStream = receiveResponse.GetResponseStream();
                if (receiveStream != null)
                {
                    var reader = new StreamReader(receiveStream, Encoding.UTF8);
                    xml = reader.ReadToEnd();
                    receiveResponse.Close();
                    reader.Close();
                }
                // Updated only after a response arrives, so a failed request leaves SystemLastUsed
                // unchanged.
                objDatawireEntities.SystemLastUsed = DateTime.Now;
            }
            GenericHandler.CreateFunctionEndTrace(currentFuncName);
            return xml;
        }

        /// <summary>
        /// Returns the value of the first attribute of the first Status element anywhere in the
        /// reply. Empty or malformed XML throws XmlException, a reply without a Status element
        /// throws from the [0] index and a Status element with no attributes throws from
        /// FirstAttribute; each is logged and rethrown.
        /// </summary>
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

        /// <summary>
        /// Returns the text of the first ReturnCode element, or null when there is none. Callers
        /// treat null like an empty code through string.IsNullOrEmpty. Unparseable XML throws.
        /// </summary>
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

        /// <summary>
        /// Collects the text of every URL element in the reply, at any depth and in document order;
        /// a reply without URL elements yields an empty array.
        /// </summary>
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

        /// <summary>
        /// Returns the full text content of the first RespClientId element; for an element with
        /// children this is all of its descendant text joined together. A reply without one throws
        /// from the [0] index.
        /// </summary>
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

        /// <summary>
        /// Rebuilds ServiceProviderUrls from the discovery reply. The list is reset through
        /// AssignServiceUrl with an empty collection, then each ServiceProvider element is pinged.
        /// Only providers returning a non-zero transaction time are added, with their
        /// MaxTransactionsInPackage value when present. For example, three providers where one ping
        /// fails with a WebException leave two entries. Pings run one after another.
        /// </summary>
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
                objDatawireEntities.AssignServiceUrl(new Collection<DatawireServiceUrls>());
                for (int i = 0; i < serviceProviders.Count(); i++)
                {
                    XElement urlElement = serviceProviders.ElementAt(i).Element(GenericHandler.GetResourceValue(DatawireReturnMessage.URL));
                    DatawireServiceUrls urlData = new DatawireServiceUrls();
                    if (urlElement != null)
                    {
                        urlData.Url = urlElement.Value;
                    }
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

        /// <summary>
        /// Posts a Ping message to one provider and returns the TransactionTime value from the
        /// first ServiceCost element that has one, e.g. 120 for a TransactionTime of 120. It
        /// returns 0 on a WebException or when that value is not a valid long, since TryParse then
        /// sets pingResponse to 0; the caller treats 0 as unreachable. A reply with no such
        /// ServiceCost element throws from the [0] index, and the exception is rethrown.
        /// </summary>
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
                    // Returning here skips the end trace for a successful ping.
                    return pingResponse;
                }


                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (WebException)
            {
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

        /// <summary>
        /// Adds a PayloadText element holding the payload as text right after the first
        /// ServiceIdText element and returns the XML without a declaration. XElement escapes
        /// characters such as &lt; and &amp; in the payload when serialized. A message without a
        /// ServiceIdText element throws from the [0] index, which is logged and rethrown. A
        /// malformed xmlString throws from Parse before the try, so it is not logged here.
        /// </summary>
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

        /// <summary>
        /// Set Client Reference Id
        /// </summary>
        private void SetClientRefId()
        {
            // Computes the next client reference id and stores it on the entity.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());

            // When 24 hours or more have passed since SystemLastUsed, the counter restarts and the
            // new value is 1. Otherwise the number before the last 'V' in the stored ClientRefId
            // is parsed and incremented. For example, a stored id whose text before its last 'V'
            // is 000042 gives 43, which is written back with width 6 plus the resource suffix. A
            // stored id without a 'V' makes LastIndexOf return -1 and Remove throw.
            TimeSpan days = DateTime.Now.Subtract(objDatawireEntities.SystemLastUsed);
            // reset every day
            if (days.Days > 0)
                clientRefId = 0;
            else
            {
                var currentRef = objDatawireEntities.ClientRefId;
                clientRefId = Convert.ToInt32(currentRef.Remove(currentRef.LastIndexOf('V')));
            }

            clientRefId = clientRefId + 1;
            var clientRefIdValue = GenericHandler.CheckZeroPaddingForElements(clientRefId, 6) + GenericHandler.GetResourceValue(DatawireReturnMessage.ClientRefId);
            objDatawireEntities.ClientRefId = clientRefIdValue;
            GenericHandler.CreateFunctionEndTrace(currentFuncName);
        }

        /// <summary>
        /// Start the request stopwatch.
        /// </summary>
        public void StartTimer()
        {
            // Start on an already running Stopwatch has no effect, so repeated calls keep timing
            // from the first start.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());
            objStopWatch.Start();
            GenericHandler.CreateFunctionEndTrace(currentFuncName);
        }


        #endregion
        /// <summary>
        /// Send Transaction
        /// </summary>
        /// <param name="payload"></param>
        /// <param name="firstdataId"></param>
        /// <param name="FirstaDateResponse"></param>
        /// <param name="FirstaDatePayLoad"></param>
        /// <returns></returns>
        public string SendTransaction(int userId, string payload, string firstdataId, ref StringBuilder FirstaDateResponse, ref StringBuilder FirstaDatePayLoad)
        {
            // Variant that reads the DID from the ECommerce data context and uses the
            // GetDatawireValues overload without an industry. Unlike the Industry overload, it
            // logs and swallows every exception and returns an empty string or the unreachable
            // text. The finally block appends the payload and the result to the caller's builders
            // even on failure, before the unreachable text is applied, so the builder receives the
            // raw transaction result.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("userId : "); funcStartTraceBuilder.Append(userId); funcStartTraceBuilder.Append(Environment.NewLine);
            funcStartTraceBuilder.Append("payload : "); funcStartTraceBuilder.Append(payload); funcStartTraceBuilder.Append(Environment.NewLine);
            funcStartTraceBuilder.Append("firstdataId : "); funcStartTraceBuilder.Append(firstdataId); funcStartTraceBuilder.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());
            string returnString = string.Empty;
            try
            {

                var datawireInfo = new ECommerce.Entities.DatawireInfo();
                using (var entities = new ECommerce.Entities.ECommerceEntities())
                {
                    var userFirstData = entities.UserFirstdata.Include("FirstDataDatawire").Where(p => p.UserID == userId && p.FirstDataId == firstdataId);
                    // When no row matches, FirstOrDefault returns null and the dereference throws;
                    // the catch below logs it and returnString stays empty.
                    objDatawireEntities = GenericHandler.GetDatawireValues(userFirstData.FirstOrDefault().FirstDataDatawire.DatawireId, out datawireInfo);
                    returnString = SendDataWireAndFirstDataTransaction(payload, firstdataId);
                    GenericHandler.CreateFunctionEndTrace(currentFuncName);
                }
            }
            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
            }
            finally
            {
                FirstaDatePayLoad.AppendLine(payload);
                FirstaDateResponse.AppendLine(returnString);
            }

            if (!string.IsNullOrEmpty(unreachableUrlResponse))
            {
                returnString = unreachableUrlResponse;
            }
            unreachableUrlResponse = string.Empty;
            return returnString;
        }
        /// <summary>
        /// This method is used register the datawire services
        /// </summary>
        /// <param name="firstDataId"></param>
        /// <returns></returns>
        public bool RegisterWithDataWire(string firstDataId, out string datawireId, out string _statusCode)
        {
            // Runs the same registration flow as the two-parameter overload but also returns the
            // outcome text from SendRegistrationRequest. It logs exceptions without rethrowing
            // them; it then returns false with an empty status.
            var infoLogString = new System.Text.StringBuilder();
            infoLogString.Append("firstDataId : ");
            infoLogString.Append(firstDataId);
            infoLogString.Append(Environment.NewLine);
            infoLogString.Append("datawireId : ");
            infoLogString.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("RegisterWithDataWire", infoLogString.ToString());
            string status = string.Empty;
            bool isRegistrationSuccess = false;
            try
            {
                if (!string.IsNullOrEmpty(firstDataId))
                {
                    //Send DatawireRegistration Request
                    status = SendRegistrationRequest(firstDataId);

                    isRegistrationSuccess = status.Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationSuccess));
                }
                GenericHandler.CreateFunctionEndTrace("RegisterWithDataWire");
               
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            datawireId = objDatawireEntities.DID;
            // _statusCode lets the caller tell the already registered, failed and cancelled
            // outcomes apart, since all of them return false.
            _statusCode = status;
            return isRegistrationSuccess;
        }
    }
}
