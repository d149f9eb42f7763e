/*
 * Registers a merchant identifier with a remote XML-over-HTTP service, finds and ranks its service
 * provider URLs by ping time, and posts transaction payloads to the fastest one.
 * RegisterWithDataWire runs registration and then activation, and persists the result through
 * GenericHandler. SendTransaction reloads the stored state for a user and identifier, then
 * SendDataWireAndFirstDataTransaction checks whether the cached provider is still usable, reruns
 * discovery if not, and sends the payload. On a retry status or a WebException it moves to the
 * next provider. Every request goes through SendHttpRequest. The static Get* helpers pull single
 * values out of the reply XML, and the instance fields carry the state from one step to the next.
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
using ECommerce.Entities;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Holds per-instance state across calls: the current entity object, a client reference
    /// counter, a retry counter and a pending unreachable message. Two calls on the same instance
    /// therefore affect each other, and the instance is not meant to be shared between concurrent
    /// calls.
    /// </summary>
    public class DatawireHandler
    {
        /// <summary>
        /// clientRefId is the numeric part of the outgoing client reference. retryCount is raised
        /// by both the registration path and the transaction path whenever the reply status is the
        /// Retry value, and they share it, so retries in one path count against the other. Once it
        /// passes 3, further retries give up.
        /// </summary>
        int clientRefId, retryCount;
        /// <summary>
        /// Set by ServiceDiscovery when no provider URL answers a ping. SendTransaction returns it
        /// in place of the service reply and then clears it.
        /// </summary>
        string unreachableUrlResponse;
        /// <summary>
        /// Current registration and routing state. SendRegistrationRequest replaces it on every
        /// attempt, and SendTransaction loads it from storage. Nearly every other method
        /// dereferences it, so one of those two must have run first.
        /// </summary>
        DatawireEntities objDatawireEntities;
        /// <summary>
        /// Started by StartTimer just before each POST in SendHttpRequest.
        /// </summary>
        private readonly Stopwatch objStopWatch = new Stopwatch();


        /// <summary>
        /// RegisterWithDataWire
        /// </summary>
        /// <param name="firstDataId"></param>
        /// <param name="datawireId"></param>
        /// <returns></returns>
        public bool RegisterWithDataWire(string firstDataId, out string datawireId)
        {
            // Every method here follows the same trace pattern. It builds a text of its arguments
            // for CreateFunctionStartTrace and calls CreateFunctionEndTrace only on paths that
            // reach the end of its try block.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("firstDataId : "); funcStartTraceBuilder.Append(firstDataId); funcStartTraceBuilder.Append(Environment.NewLine);
            // Only the label is traced for datawireId, because it is an out parameter with no
            // value yet.
            funcStartTraceBuilder.Append("datawireId : "); funcStartTraceBuilder.Append(Environment.NewLine); GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());

            var registrationResponse = string.Empty;
            var returnVal = false;

            try
            {
                // A null or empty identifier skips the network entirely and the method returns
                // false.
                if (!string.IsNullOrEmpty(firstDataId))
                {
                    registrationResponse = SendRegistrationRequest(firstDataId);
                    // Success means an exact match with the RegistrationSuccess resource text. The
                    // other outcomes of SendRegistrationRequest (MerchantRegistered,
                    // RegistrationFailed, TransactionCancel or an empty string after an error) all
                    // yield false.
                    returnVal = registrationResponse.Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationSuccess));
                }

                GenericHandler.CreateFunctionEndTrace(currentFuncName);
            }

            catch (Exception exception)
            {
                // Exceptions are logged and swallowed, so callers see false rather than an
                // exception.
                ErrorLogging.LogError(exception);
            }
            // The DID is read from the entity that SendRegistrationRequest built. It is filled in
            // only when the registration status matched StatusOk.
            datawireId = objDatawireEntities.DID;
            return returnVal;
        }

        #region PADataAPI internal methods

        /// <summary>
        /// SendRegistrationAndActivationRequest
        /// </summary>
        /// <param name="firstdataId"></param>
        private string SendRegistrationRequest(string firstdataId)
        {
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("firstDataId : "); funcStartTraceBuilder.Append(firstdataId); funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());

            string returnVal = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(firstdataId))
                {
                    // The identifier is split by position into a 15-character MID and the
                    // following 8-character TID. For example, a 23-character value of fifteen 'A's
                    // followed by 12345678 gives MID of fifteen 'A's and TID 12345678. Anything
                    // shorter than 23 characters throws ArgumentOutOfRangeException, which the
                    // catch below logs, and the method returns an empty string.
                    var mId = firstdataId.Substring(0, 15);  // 15
                    var sId = firstdataId.Substring(15, 8); // 8

                    // The counter is advanced, passed with width 6 to CheckZeroPaddingForElements,
                    // and followed by the ClientRefId resource suffix. SetClientRefId later
                    // recovers the number by cutting this string at its last 'V', so the number
                    // must come before a 'V' in the finished value.
                    clientRefId = clientRefId + 1;
                    var clientRefIdValue = GenericHandler.CheckZeroPaddingForElements(clientRefId, 6) + GenericHandler.GetResourceValue(DatawireReturnMessage.ClientRefId);

                    // A fresh entity is built on each attempt, including each retry recursion. Any
                    // DID, URLs or counters from a previous attempt on this instance are
                    // discarded.
                    objDatawireEntities = new DatawireEntities
                    {
                        AppID = GenericHandler.GetResourceValue(DatawireReturnMessage.ApplicationId),
                        MID = mId,
                        TID = sId,
                        ServiceId = GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceId),
                        ClientRefId = clientRefIdValue,
                        FirstdataId = firstdataId,
                        TransactionTime = DateTime.Now,
                    };

                    // DataWire registration
                    string xmlRegResponse = SendHttpRequest(DataWireRequestType.Registration);

                    var xmlReturnCode = GetReturnCode(xmlRegResponse);

                    // GetStatus returns an empty string when the reply cannot be parsed or has no
                    // status. In that case none of the branches below run and the method returns
                    // an empty string.
                    var status = GetStatus(xmlRegResponse);
                    if (!string.IsNullOrEmpty(status))
                    {
                        // The status is lower-cased before comparison, so these resource values
                        // must be lowercase to ever match.
                        if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.AccessDenied)))
                        {
                            // An access-denied status is reported as the MerchantRegistered
                            // message. RegisterWithDataWire still returns false for it, because it
                            // is not the success text.
                            xmlRegResponse = GenericHandler.GetResourceValue(DatawireReturnMessage.MerchantRegistered);
                            return xmlRegResponse;
                        }

                        if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.AuthenticationError)))
                        {
                            xmlRegResponse = GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationFailed);
                            return xmlRegResponse;
                        }

                        if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.Retry)))
                        {
                            // On a Retry status the whole registration is resent by recursion with
                            // a new entity and client reference. Starting from 0, counts 1 to 3
                            // recurse and the fourth Retry returns TransactionCancel, so a fresh
                            // instance resends at most three times.
                            retryCount++;
                            if (!(retryCount > 3))
                                return SendRegistrationRequest(firstdataId);
                            else
                            {
                                xmlRegResponse = GenericHandler.GetResourceValue(DatawireReturnMessage.TransactionCancel);
                                return xmlRegResponse;
                            }
                        }

                        if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusOk)))
                        {
                            // Get Did and URLS from Response
                            var did = GetDid(xmlRegResponse);
                            // The URL elements of the registration reply become the DiscoveryUrls
                            // that ServiceDiscovery later queries.
                            var urls = GetUrls(xmlRegResponse);
                            // The DID is stored before activation, because the activation XML is
                            // generated from this entity.
                            objDatawireEntities.DID = did;

                            // Assign values to datawire objects
                            foreach (var url in urls)
                                objDatawireEntities.DiscoveryUrls.Add(url);

                            // Activation Request
                            var xmlActivationResponse = SendActivationRequest(xmlRegResponse);
                            // Registration is persisted only if activation also reports StatusOk.
                            // A registration that succeeded but was followed by a failed
                            // activation is reported as RegistrationFailed.
                            if (GetStatus(xmlActivationResponse).ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusOk)))
                            {
                                // Saves the entity under this identifier and sets the process-wide
                                // IsRegistered flag. Convert.ToBoolean(true) is simply true.
                                GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                                GenericHandler.IsRegistered = Convert.ToBoolean(true);
                                returnVal = GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationSuccess);
                            }
                            else
                                returnVal = GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationFailed);
                        }
                        else
                        {
                            // Any status other than the four handled ones counts as a failed
                            // registration.
                            returnVal = GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationFailed);
                        }
                    }
                    // The end trace is skipped on the early-return branches above.
                    GenericHandler.CreateFunctionEndTrace(currentFuncName);
                }

            }
            catch (Exception exception)
            {
                // SendHttpRequest has no handler of its own, so network failures from registration
                // or activation surface here. They are logged, and returnVal keeps whatever was
                // set, usually empty.
                ErrorLogging.LogError(exception);
            }
            return returnVal;
        }

        /// <summary>
        /// SendActivationRequest
        /// </summary>
        private string SendActivationRequest(string xmlRegResponse)
        {
            // The xmlRegResponse argument is only traced. The activation body is generated from
            // objDatawireEntities, which must already hold the DID.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("xmlRegResponse : "); funcStartTraceBuilder.Append(xmlRegResponse); funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());

            string returnValue = string.Empty;

            try
            {
                // A WebException from the POST is caught below and an empty string is returned.
                // GetStatus then yields empty, which does not match StatusOk.
                returnValue = SendHttpRequest(DataWireRequestType.Activation);
                GenericHandler.CreateFunctionEndTrace(currentFuncName);
            }

            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
            }

            return returnValue;
        }

        /// <summary>
        /// DataServiceDiscovery
        /// </summary>
        private void ServiceDiscovery(string payLoadMessage, string firstdataId)
        {
            // Queries each discovery URL in turn and stops at the first one that yields at least
            // one provider with a successful ping. Those providers are kept sorted fastest first,
            // and the first becomes ActiveUrl. payLoadMessage is only traced.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("payLoadMessage : "); funcStartTraceBuilder.Append(payLoadMessage); funcStartTraceBuilder.Append(Environment.NewLine);
            funcStartTraceBuilder.Append("firstdataId : "); funcStartTraceBuilder.Append(firstdataId); funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());
            try
            {
                // With no discovery URLs nothing is queried and unreachableUrlResponse is not set,
                // so the caller just finds ActiveUrl unchanged.
                if (objDatawireEntities.DiscoveryUrls != null && objDatawireEntities.DiscoveryUrls.Count > 0)
                {
                    foreach (var url in objDatawireEntities.DiscoveryUrls)
                    {
                        try
                        {
                            // The request address is the discovery URL, a slash, and the
                            // ServiceId. An empty reply, which is what SendServiceDiscoveryRequest
                            // returns after any failure, skips to the next discovery URL.
                            string serviceDiscoveryResponse = SendServiceDiscoveryRequest(url + "/" + objDatawireEntities.ServiceId);
                            if (!string.IsNullOrEmpty(serviceDiscoveryResponse))
                            {
                                // Rebuilds ServiceProviderUrls from scratch with only the
                                // providers that answered a ping.
                                GetServiceUrlData(serviceDiscoveryResponse);
                                // Sorts ascending by measured ping time in milliseconds. For
                                // example, providers timed at 120 and 45 come out with the 45 ms
                                // one first, and it becomes the active URL.
                                List<DatawireServiceUrls> sortList = objDatawireEntities.ServiceProviderUrls.OrderBy(o => o.TransactionTime).ToList();
                                Collection<DatawireServiceUrls> orderedValue = new Collection<DatawireServiceUrls>(sortList);
                                if (orderedValue.Count > 0)
                                {
                                    // Replaces the list with the sorted one, so index 0 is the
                                    // fastest provider.
                                    objDatawireEntities.AssignServiceUrl(orderedValue);
                                    objDatawireEntities.ActiveUrl = objDatawireEntities.ServiceProviderUrls[0].Url;
                                    objDatawireEntities.MaxNumberOfTransaction = objDatawireEntities.ServiceProviderUrls[0].MaximumTransactionInPackage;
                                    // Resetting the count and time starts a fresh usage window for
                                    // IsValidTransaction.
                                    objDatawireEntities.TransactionCount = 0;
                                    objDatawireEntities.TransactionTime = DateTime.Now;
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
                    // If no discovery URL produced a reachable provider, the unreachable message
                    // is queued for SendTransaction to return.
                    if (objDatawireEntities.ServiceProviderUrls.Count == 0)
                    {
                        unreachableUrlResponse = GenericHandler.GetResourceValue(DatawireReturnMessage.UnreachableUrlResponse);
                    }
                }
            }

            catch (Exception exception)
            {
                // Other failures are logged. ActiveUrl is left as it was, and the caller only
                // sends if it is non-empty.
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
            // Plain GET of a discovery address. It returns the reply body, or an empty string on
            // any failure, since errors are logged here and not rethrown.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("requestUrl : "); funcStartTraceBuilder.Append(requestUrl); funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());

            var xml = string.Empty;
            try
            {
                // Advances the client reference as every other outgoing request does, although
                // this GET carries no body.
                SetClientRefId();
                var packageRequest = (HttpWebRequest)WebRequest.Create(requestUrl);
                packageRequest.UserAgent = GenericHandler.GetResourceValue(DatawireReturnMessage.UserAgent);
                packageRequest.Method = "GET";
                packageRequest.Headers.Add(HttpRequestHeader.CacheControl, "no-cache");
                packageRequest.KeepAlive = true;

                // These ServicePointManager settings are process-wide, so they apply to every
                // HttpWebRequest in the application. The callback accepts a server certificate
                // only when there are no SSL policy errors.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object send, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                        System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors)
                    { return sslPolicyErrors == SslPolicyErrors.None; };

                var packageResponse = (HttpWebResponse)packageRequest.GetResponse();
                var packageStream = packageResponse.GetResponseStream();
                if (packageStream != null)
                {
                    var packageReader = new StreamReader(packageStream, Encoding.UTF8);
                    xml = packageReader.ReadToEnd();
                    // The response and reader are closed only when a stream was returned.
                    packageResponse.Close();
                    packageReader.Close();
                }
                // SetClientRefId compares against this time to decide whether the reference
                // counter restarts.
                objDatawireEntities.SystemLastUsed = DateTime.Now;
                GenericHandler.CreateFunctionEndTrace(currentFuncName);
            }

            catch (Exception exception)
            {
                // Errors are logged and an empty string is returned, which ServiceDiscovery treats
                // as no answer.
                ErrorLogging.LogError(exception);
            }
            return xml;
        }

        /// <summary>
        /// SendPingUrlRequest
        /// </summary>
        /// <param name="pingUrl"></param>
        private long SendPingUrlRequest(string pingUrl)
        {
            // Posts a ping to one provider and returns its reported time as a number. A return of
            // 0 means failure, and GetServiceUrlData drops any provider that gets it.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("pingUrl : "); funcStartTraceBuilder.Append(pingUrl); funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());

            long transactionTime = 0;
            try
            {
                // SendHttpRequest throws WebException on an HTTP or connection failure. That is
                // handled below without logging.
                string xmlResponse = SendHttpRequest(DataWireRequestType.Ping, pingUrl: pingUrl);

                // The value taken is the full text of each ServiceCost element; the child selected
                // as transAction is not used. If the element holds only a time child with text 45,
                // Value is "45" and the method returns 45.
                var xml = XElement.Parse(xmlResponse);
                var entityFillResult = (from p in xml.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceCost))
                                        select new { element = p, transAction = p.Element(GenericHandler.GetResourceValue(DatawireReturnMessage.TransactionTime)) } into @t
                                        where @t.element != null
                                        select new { TransactionTimeMs = Convert.ToString(@t.element.Value, CultureInfo.InvariantCulture) }).ToList();

                // Returns as soon as the first entry parses as a long. An unparsable value falls
                // through to return 0. No matching element makes the [0] index throw, which is
                // caught and also yields 0.
                if (long.TryParse(entityFillResult[0].TransactionTimeMs, out transactionTime)) return transactionTime;
                GenericHandler.CreateFunctionEndTrace(currentFuncName);
            }
            catch (WebException)
            {
                // A network failure returns 0 without logging, so an unreachable provider is
                // simply left out.
                transactionTime = 0;
            }
            catch (Exception exception)
            {
                transactionTime = 0;
                ErrorLogging.LogError(exception);
            }
            return transactionTime;
        }

        #endregion

        #region Public Methods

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
            // Loads the stored state for this user and identifier, sends the payload, and appends
            // the payload and reply to the caller's builders. Both builders must be non-null,
            // since the finally block uses them even when everything else failed.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("userId : "); funcStartTraceBuilder.Append(userId); funcStartTraceBuilder.Append(Environment.NewLine);
            funcStartTraceBuilder.Append("payload : "); funcStartTraceBuilder.Append(payload); funcStartTraceBuilder.Append(Environment.NewLine);
            funcStartTraceBuilder.Append("firstdataId : "); funcStartTraceBuilder.Append(firstdataId); funcStartTraceBuilder.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());
            string returnString = string.Empty;
            try
            {

                var datawireInfo = new DatawireInfo();
                using (var entities = new ECommerceEntities())
                {
                    // Filters on both the user and the identifier, and eagerly loads
                    // FirstDataDatawire so the stored datawire id is available.
                    var userFirstData = entities.UserFirstdata.Include("FirstDataDatawire").Where(p => p.UserID == userId && p.FirstDataId == firstdataId);
                    // If no row matches, FirstOrDefault returns null and the member access throws.
                    // The catch logs it, and the method returns an empty string or the queued
                    // unreachable message.
                    objDatawireEntities = GenericHandler.GetDatawireValues(userFirstData.FirstOrDefault().FirstDataDatawire.DatawireId, out datawireInfo);
                    // Only this call talks to the network. Exceptions it rethrows end up in the
                    // catch below.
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
                // Runs on success and failure alike, so each call adds exactly one payload line
                // and one response line, which may be empty.
                FirstaDatePayLoad.AppendLine(payload);
                FirstaDateResponse.AppendLine(returnString);
            }

            // When discovery found no reachable provider, the queued message replaces the reply
            // text. It is cleared afterwards so it cannot leak into the next call on this
            // instance.
            if (!string.IsNullOrEmpty(unreachableUrlResponse))
            {
                returnString = unreachableUrlResponse;
            }
            unreachableUrlResponse = string.Empty;
            return returnString;
        }

        #endregion

        #region Transaction Processing

        /// <summary>
        /// SendDataWireAndFirstDataTransaction
        /// </summary>
        /// <param name="payloadMessageData"></param>
        /// <param name="firstdataId"></param>
        /// <returns></returns>
        private string SendDataWireAndFirstDataTransaction(string payloadMessageData, string firstdataId)
        {
            // Sends one payload to the active provider and handles the reply. Retry statuses and
            // network errors are handled by recursion after the provider list or ActiveUrl has
            // been changed.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("payloadMessageData : "); funcStartTraceBuilder.Append(payloadMessageData); funcStartTraceBuilder.Append(Environment.NewLine);
            funcStartTraceBuilder.Append("firstdataId : "); funcStartTraceBuilder.Append(firstdataId); funcStartTraceBuilder.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());

            var responseData = string.Empty;
            try
            {
                // Discovery runs only when the cached provider is missing, exhausted or older than
                // an hour. Otherwise the stored ActiveUrl is reused as is.
                if (!IsValidTransaction()) ServiceDiscovery(payloadMessageData, firstdataId);

                // With no active URL nothing is sent, responseData stays empty, and the method
                // returns an empty string.
                if (!string.IsNullOrEmpty(objDatawireEntities.ActiveUrl)) responseData = SendHttpRequest(DataWireRequestType.SimpleTransaction, payloadData: payloadMessageData);

                if (!string.IsNullOrEmpty(responseData))
                {
                    var status = GetStatus(responseData);

                    // The usage count rises when the return code equals StatusSuccess, and also
                    // when the reply has no return code at all. A non-success code leaves the
                    // count and time untouched.
                    var xmlReturnCode = GetReturnCode(responseData);
                    if (!string.IsNullOrEmpty(xmlReturnCode))
                    {
                        if (!xmlReturnCode.Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusSuccess)))
                        {
                        }
                        else
                        {
                            // Increment transaction count after successful transaction
                            objDatawireEntities.TransactionCount += 1;
                            // TransactionTime records the last successful send, so the one-hour
                            // window in IsValidTransaction runs from the most recent success or
                            // discovery.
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
                    // Handles a Retry status from the provider with the same counter as
                    // registration. Up to three resends go to the same URL, and after that the
                    // active provider is dropped.
                    if (!string.IsNullOrEmpty(status) && status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.Retry)))
                    {
                        retryCount++;
                        if (!(retryCount > 3))
                        {
                            responseData = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                        }
                        else
                        {
                            // Removes the provider whose Url equals ActiveUrl. First throws if
                            // none matches, and that exception is rethrown by the last catch
                            // below.
                            objDatawireEntities.ServiceProviderUrls.Remove(objDatawireEntities.ServiceProviderUrls.First(provider => provider.Url.Equals(objDatawireEntities.ActiveUrl)));
                            if (objDatawireEntities.ServiceProviderUrls != null)
                            {
                                // Switches to the next-fastest provider and resends. For example,
                                // with [A, B] and A active, a fourth Retry removes A, makes B
                                // active and sends to B. The new state is persisted after that
                                // resend returns.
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
                // A network failure on the active provider removes it and moves to the next one,
                // or clears ActiveUrl when none are left, and then resends by recursion. With
                // ActiveUrl empty, the recursive call fails IsValidTransaction and reruns
                // discovery. If discovery finds nothing, the call sends nothing and the recursion
                // ends.
                if (objDatawireEntities.ServiceProviderUrls.Count > 0 && objDatawireEntities.ServiceProviderUrls != null)
                {
                    objDatawireEntities.ServiceProviderUrls.Remove(objDatawireEntities.ServiceProviderUrls.First(provider => provider.Url.Equals(objDatawireEntities.ActiveUrl)));
                    if (objDatawireEntities.ServiceProviderUrls.Count > 0)
                        objDatawireEntities.ActiveUrl = objDatawireEntities.ServiceProviderUrls.ElementAt(0).Url;
                    else
                        objDatawireEntities.ActiveUrl = string.Empty;
                    // Persisting before the resend means a later call on another instance starts
                    // from the reduced list.
                    GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                    responseData = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                }
                else
                {
                    objDatawireEntities.ActiveUrl = string.Empty;
                    GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                    responseData = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                }
            }
            catch (Exception)
            {
                // Any other exception is passed on unchanged to SendTransaction, which logs it.
                throw;
            }
            return responseData;
        }


        /// <summary>
        /// Check if valid transaction based on the transaction count before
        /// making the transaction request. 
        /// </summary>
        /// <returns></returns>
        private bool IsValidTransaction()
        {
            // Returns true only when providers exist, ActiveUrl is set, fewer than
            // MaxNumberOfTransaction sends have been counted, and less than an hour has passed
            // since TransactionTime. For example, with a maximum of 10 and a count of 10 it
            // returns false, and discovery then resets the count to 0. Errors are logged and give
            // false.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());

            bool returnValue = false;
            try
            {
                if (objDatawireEntities.ServiceProviderUrls != null && objDatawireEntities.ServiceProviderUrls.Count > 0)
                    if (!string.IsNullOrEmpty(objDatawireEntities.ActiveUrl))
                    {
                        if (objDatawireEntities.TransactionCount < objDatawireEntities.MaxNumberOfTransaction)
                        {
                            var currentTime = DateTime.Now;
                            TimeSpan difference = currentTime.Subtract(objDatawireEntities.TransactionTime);
                            // The age is measured in total seconds, so 3599 seconds still passes
                            // and 3600 does not.
                            if (difference.TotalSeconds < 3600) // 1 hr = 3600 seconds
                            {
                                returnValue = true;
                            }
                        }
                    }
                GenericHandler.CreateFunctionEndTrace(currentFuncName);
            }
            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
            }
            return returnValue;
        }


        #endregion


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
            // Builds the XML body for one request type, POSTs it and returns the reply body. It
            // has no try block, so WebException from GetRequestStream or GetResponse reaches the
            // caller; SendDataWireAndFirstDataTransaction relies on that to fail over.
            // sequenceNumber is only traced.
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
            // The number passed to GenerateDataWireXml selects the message form for each type,
            // from 1 for registration to 6 for session transactions.
            switch (requestType)
            {
                case DataWireRequestType.Registration:
                    // Registration does not advance the client reference here, because
                    // SendRegistrationRequest has just set it on the new entity.
                    var xmlRegData = GenericHandler.GenerateDataWireXml(1, objDatawireEntities);
                    messageDataBytes = Encoding.UTF8.GetBytes(xmlRegData);
                    request = (HttpWebRequest)WebRequest.Create(GenericHandler.DataWireRegistrationUrl);
                    break;
                case DataWireRequestType.Activation:
                    // All other request types advance the client reference before generating the
                    // XML, so each message carries a new reference.
                    SetClientRefId();
                    var xmlActivationData = GenericHandler.GenerateDataWireXml(2, objDatawireEntities);
                    messageDataBytes = Encoding.UTF8.GetBytes(xmlActivationData);
                    request = (HttpWebRequest)WebRequest.Create(GenericHandler.DataWireRegistrationUrl);
                    break;
                case DataWireRequestType.Ping:
                    SetClientRefId();
                    var xmlPingData = GenericHandler.GenerateDataWireXml(3, objDatawireEntities);
                    messageDataBytes = Encoding.UTF8.GetBytes(xmlPingData);
                    request = (HttpWebRequest)WebRequest.Create(pingUrl);
                    break;
                case DataWireRequestType.SimpleTransaction:
                    SetClientRefId();
                    var xmlSimpleTransactionData = GenericHandler.GenerateDataWireXml(4, objDatawireEntities);
                    // The payload is inserted as a new element right after the service id element.
                    // The header is then prepended, since XElement.ToString output carries no XML
                    // declaration.
                    xmlSimpleTransactionData = AddPayLoadElementWithMessaage(xmlSimpleTransactionData, payloadData);
                    xmlSimpleTransactionData = GenericHandler.GetDataWireXmlHeader + xmlSimpleTransactionData;
                    // The complete outgoing XML, payload included, is written through the start
                    // trace.
                    GenericHandler.CreateFunctionStartTrace("XML send to First Data: ", xmlSimpleTransactionData);
                    messageDataBytes = Encoding.UTF8.GetBytes(xmlSimpleTransactionData);
                    // Transaction-type requests go to the currently selected provider, so
                    // ActiveUrl must be a valid absolute URL here.
                    request = (HttpWebRequest)WebRequest.Create(objDatawireEntities.ActiveUrl);
                    break;
                // InitiateSession and SessionTransaction follow the same build pattern as
                // SimpleTransaction, differing only in the message form number.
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
                // An unhandled type leaves request null, so no HTTP call is made and an empty
                // string is returned.
                default:
                    break;
            }
            if (request != null)
            {
                request.UserAgent = GenericHandler.GetResourceValue(DatawireReturnMessage.UserAgent);
                request.Method = "POST";
                // The length is the UTF-8 byte count, not the character count, so payloads with
                // non-ASCII text still get the correct Content-Length.
                request.ContentLength = messageDataBytes.Length;
                request.KeepAlive = true;
                request.Headers.Add(HttpRequestHeader.CacheControl, "no-cache");
                request.ContentType = "text/xml";

                // Same process-wide protocol and certificate settings as the discovery GET.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object send, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                        System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors)
                    { return sslPolicyErrors == SslPolicyErrors.None; };

                // Start the stopwatch.
                StartTimer();

                // The body is written and the stream disposed before GetResponse, which then sends
                // the request and waits for the reply. GetResponse throws WebException for error
                // status codes and connection failures.
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(messageDataBytes, 0, messageDataBytes.Length);
                }
                var receiveResponse = (HttpWebResponse)request.GetResponse();
                var receiveStream = receiveResponse.GetResponseStream();
                if (receiveStream != null)
                {
                    var reader = new StreamReader(receiveStream, Encoding.UTF8);
                    xml = reader.ReadToEnd();
                    receiveResponse.Close();
                    reader.Close();
                }
                // Updated only after a reply has been received, so a failed request leaves the
                // previous time in place for SetClientRefId.
                objDatawireEntities.SystemLastUsed = DateTime.Now;
            }
            GenericHandler.CreateFunctionEndTrace(currentFuncName);
            return xml;
        }

        /// <summary>
        /// Get Status
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        private static string GetStatus(string xmlString)
        {
            // Returns the first attribute value of the first Status element, not its text. For an
            // element carrying attributes a="x" and b="y" it returns "x". An unparsable string, no
            // such element, or an element without attributes throws inside the try, and the result
            // is an empty string.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("xmlString : "); funcStartTraceBuilder.Append(xmlString); funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());

            string statusCode = string.Empty;
            try
            {
                var resultSet = XElement.Parse(xmlString);
                var entityFillResult = (from p in resultSet.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.Status))
                                        select new { StatusCode = Convert.ToString(p.FirstAttribute.Value, CultureInfo.InvariantCulture), StatusMessage = Convert.ToString(p.Value, CultureInfo.InvariantCulture) }).ToList();
                statusCode = entityFillResult[0].StatusCode;
                GenericHandler.CreateFunctionEndTrace(currentFuncName);
            }
            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
            }
            return statusCode;
        }

        /// <summary>
        /// Get return code
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        private static string GetReturnCode(string xmlString)
        {
            // Returns the text of the first ReturnCode element. If there is none,
            // ElementAtOrDefault gives null. Callers test with IsNullOrEmpty, so null and empty
            // behave the same; a parse failure gives empty.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("xmlString : "); funcStartTraceBuilder.Append(xmlString); funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());

            string returnCode = string.Empty;
            try
            {
                var resultSet = XElement.Parse(xmlString);
                var entity = from p in resultSet.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ReturnCode))
                             select p.Value;
                returnCode = entity.ElementAtOrDefault(0);
                GenericHandler.CreateFunctionEndTrace(currentFuncName);
            }
            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
            }
            return returnCode;
        }

        /// <summary>
        /// Get the urls
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        private static IEnumerable<string> GetUrls(string xmlString)
        {
            // Collects the text of every URL element in document order. If the XML cannot be
            // parsed, the result is null rather than an empty array.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("xmlString : "); funcStartTraceBuilder.Append(xmlString); funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());
            string[] urls = null;
            try
            {
                var resultSet = XElement.Parse(xmlString);
                urls = (from p in resultSet.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.URL))
                        select p.Value).ToArray();
                GenericHandler.CreateFunctionEndTrace(currentFuncName);
            }
            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
            }
            return urls;
        }



        /// <param name="xmlString"></param>
        /// <returns></returns>
        private static string GetDid(string xmlString)
        {
            // Returns the whole text of the first RespClientId element; the Did child looked up in
            // the query is not used for the result. The where filter never removes anything,
            // because each element from Descendants is non-null. Parse failure or no such element
            // gives an empty string.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("xmlString : "); funcStartTraceBuilder.Append(xmlString); funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());

            string did = string.Empty;
            try
            {
                var resultSet = XElement.Parse(xmlString);
                var entityFillResult = (from p in resultSet.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.RespClientId))
                                        select new { xElement = p, element = p.Element(GenericHandler.GetResourceValue(DatawireReturnMessage.Did)) } into @t
                                        where @t.xElement != null
                                        select new { DID = Convert.ToString(@t.xElement.Value, CultureInfo.InvariantCulture) }).ToList();
                did = entityFillResult[0].DID;
                GenericHandler.CreateFunctionEndTrace(currentFuncName);
            }
            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
            }
            return did;
        }

        /// <summary>
        /// Update the Service Url field in the registration response xml.
        /// </summary>
        /// <param name="xmlResponse"></param>
        private void GetServiceUrlData(string xmlResponse)
        {
            // Clears the provider list, then pings every ServiceProvider entry one after another,
            // so discovery takes longer as providers are added. Only entries whose ping returns a
            // nonzero time are kept.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("xmlResponse : "); funcStartTraceBuilder.Append(xmlResponse); funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());
            try
            {
                var serviceInformation = XElement.Parse(xmlResponse);
                var serviceProvider = serviceInformation.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceProvider));
                IList<XElement> serviceProviderCollection = serviceProvider as IList<XElement> ?? serviceProvider.ToList();
                objDatawireEntities.AssignServiceUrl(new Collection<DatawireServiceUrls>());
                for (int i = 0; i < serviceProviderCollection.Count(); i++)
                {
                    var url = serviceProviderCollection.ElementAt(i).Element(GenericHandler.GetResourceValue(DatawireReturnMessage.URL));
                    var serviceUrl = new DatawireServiceUrls();


                    // An entry without a URL child leaves serviceUrl.Url unset, and that value is
                    // still passed to the ping.
                    if (url != null)
                    {
                        serviceUrl.Url = url.Value;
                    }

                    var transactionTime = SendPingUrlRequest(serviceUrl.Url);
                    // A time of 0 means the ping failed or was unreadable, so that provider is
                    // left out of ServiceProviderUrls.
                    if (transactionTime != 0)
                    {
                        serviceUrl.TransactionTime = transactionTime;
                        var maxTransaction = serviceProviderCollection.ElementAt(i).Element(GenericHandler.GetResourceValue(DatawireReturnMessage.MaxTransactionsInPackage));
                        if (maxTransaction != null)
                            serviceUrl.MaximumTransactionInPackage = Convert.ToInt32(maxTransaction.Value, CultureInfo.InvariantCulture);
                        objDatawireEntities.ServiceProviderUrls.Add(serviceUrl);
                    }
                }
                GenericHandler.CreateFunctionEndTrace(currentFuncName);
            }
            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
            }
        }

        /// <summary>
        /// Add Payload element and Message to the transaction request xml string. 
        /// </summary>
        /// <param name="xmlString"></param>
        /// <param name="payLoadMessage"></param>
        /// <returns></returns>
        private static string AddPayLoadElementWithMessaage(string xmlString, string payLoadMessage)
        {
            // Parsing happens outside the try, so malformed input XML throws to the caller. If no
            // service id element exists, indexing [0] throws inside the try, and the XML comes
            // back unchanged without a payload.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append("xmlString : "); funcStartTraceBuilder.Append(xmlString); funcStartTraceBuilder.Append(Environment.NewLine);
            funcStartTraceBuilder.Append("payLoadMessage : "); funcStartTraceBuilder.Append(payLoadMessage); funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());
            var serviceInformation = XElement.Parse(xmlString);
            try
            {
                var value = serviceInformation.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceIdText)).ToArray();
                var element = value[0];
                // The payload is added as element text, so XElement escapes markup characters in
                // it; for example, '<' is written as &lt;.
                element.AddAfterSelf(new XElement(GenericHandler.GetResourceValue(DatawireReturnMessage.PayloadText), payLoadMessage));
                GenericHandler.CreateFunctionEndTrace(currentFuncName);
            }
            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
            }
            return serviceInformation.ToString();
        }

        /// <summary>
        /// Set Client Reference Id
        /// </summary>
        private void SetClientRefId()
        {
            // Restarts the counter at 1 once at least a full 24 hours have passed since
            // SystemLastUsed. Otherwise it parses the number in front of the last 'V' of the
            // current ClientRefId and adds 1. For a value 000041Vx the cut leaves 000041, which
            // gives 41 and then 42.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());

            TimeSpan days = DateTime.Now.Subtract(objDatawireEntities.SystemLastUsed);
            // reset every day
            if (days.Days > 0)
                clientRefId = 0;
            else
            {
                var currentRef = objDatawireEntities.ClientRefId;
                // There is no try block here. A reference with no 'V' makes Remove(-1) throw, and
                // a non-numeric prefix makes Convert.ToInt32 throw; either exception goes to the
                // calling method.
                clientRefId = Convert.ToInt32(currentRef.Remove(currentRef.LastIndexOf('V')));
            }

            // The field is reloaded from the entity string each time, so the stored ClientRefId,
            // not the field, is the source of truth between calls.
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
            // Public, and called before every POST. Calling Start on a Stopwatch that is already
            // running has no effect, so elapsed time keeps accumulating from the first start.
            string currentFuncName = MethodBase.GetCurrentMethod().Name;
            var funcStartTraceBuilder = new StringBuilder();
            funcStartTraceBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentFuncName, funcStartTraceBuilder.ToString());
            objStopWatch.Start();
            GenericHandler.CreateFunctionEndTrace(currentFuncName);
        }

    }
}
