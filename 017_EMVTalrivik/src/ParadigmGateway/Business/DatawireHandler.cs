/*
 * Registers an id with Datawire and then relays transaction payloads through a service-provider
 * URL chosen by discovery. All connection state lives in the shared objDatawireEntities field:
 * SendRegistrationRequest builds it and SendTransaction reloads it from storage, and every other
 * method reads or writes that same object. Registration posts a registration request, stores the
 * DID and discovery URLs from the reply, posts an activation request, and on success persists the
 * entity through GenericHandler.AddUpdateDatawireValues. Sending a transaction first checks
 * IsValidTransaction and, if that fails, runs ServiceDiscovery to ping the providers and pick the
 * lowest ping value. It then posts the payload to ActiveUrl and, on Retry statuses or
 * WebExceptions, fails over to the next provider. Each request after registration first advances
 * ClientRefId through SetClientRefId.
 */
#region Using Directives 
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Xml.Linq;
using System.Net;
using System.Collections.ObjectModel;
using System.Net.Security;
using EMVTalrivik.Entities;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using log4net;
#endregion

namespace ParadigmGateway.Business
{
    /// <summary>
    /// This class Contains all methods used for Datewire Registration And Transactions
    /// </summary>
    public class DatawireHandler
    {
        /// <summary>
        /// Started by StartTimer just before each POST in SendHttpRequest. Stopwatch.Start on a
        /// running stopwatch does not reset it, so elapsed time keeps adding up for as long as this
        /// handler instance lives.
        /// </summary>
        private readonly System.Diagnostics.Stopwatch objStopWatch = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Numeric part of ClientRefId, starting at 0 for each instance. SendRegistrationRequest
        /// increments it directly. SetClientRefId reloads it from the stored ClientRefId, or resets
        /// it after a day without use, before incrementing.
        /// </summary>
        int clientRefId;
        /// <summary>
        /// Used by both the registration retry and the transaction retry. This class only ever
        /// increments it, so the limit of three counts every Retry status this instance has seen,
        /// not only those from the current call.
        /// </summary>
        int retryCount;
        /// <summary>
        /// Set by ServiceDiscovery when no provider could be pinged. SendTransaction returns it in
        /// place of the real response and then clears it.
        /// </summary>
        string unreachableUrlResponse;
        /// <summary>
        /// Gets or sets the Datawire Entities
        /// </summary>
        private DatawireEntities objDatawireEntities;

        /// <summary>
        /// This method is used register the datawire services
        /// </summary>
        /// <param name="firstDataId"></param>
        /// <returns></returns>
        public bool RegisterWithDataWire(string firstDataId, out string datawireId, out string _statusCode)
        {
            var infoLogString = new System.Text.StringBuilder();
            infoLogString.Append("firstDataId : ");
            infoLogString.Append(firstDataId);
            infoLogString.Append(Environment.NewLine);
            infoLogString.Append("datawireId : ");
            infoLogString.Append(Environment.NewLine);
            // The trace shows an empty datawireId label because the out value is only known after
            // the request finishes.
            GenericHandler.CreateFunctionStartTrace("RegisterWithDataWire", infoLogString.ToString());
            string status = string.Empty;
            bool isRegistrationSuccess = false;
            try
            {
                // A null or empty id skips the request entirely, leaving status empty and the
                // result false.
                if (!string.IsNullOrEmpty(firstDataId))
                {
                    //Send DatawireRegistration Request
                    status = SendRegistrationRequest(firstDataId);

                    // Success is an exact, case-sensitive Equals between the string
                    // SendRegistrationRequest returned and the RegistrationSuccess resource value.
                    isRegistrationSuccess = status.Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationSuccess));
                }
                GenericHandler.CreateFunctionEndTrace("RegisterWithDataWire");
               
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed. Execution then continues to fill the out
                // values below.
                ErrorLogging.LogError(ex);
            }
            // The out values are assigned after the try, so they are written on every path that
            // reaches here. datawireId comes from the shared entity that SendRegistrationRequest
            // built.
            datawireId = objDatawireEntities.DID;
            _statusCode = status;
            return isRegistrationSuccess;
        }

        /// <summary>
        /// This method is used to send DatawireRegistration Request
        /// </summary>
        /// <param name="firstdataId"></param>
        /// <returns></returns>
        private string SendRegistrationRequest(string firstdataId)
        {

            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("firstDataId : ");
            stringBuilder.Append(firstdataId);
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SendRegistrationRequest", stringBuilder.ToString());
            var objardwireRes = string.Empty;
            try
            {
                // The same empty-id guard as the caller; with an empty id, nothing is sent and an
                // empty string is returned.
                if (!string.IsNullOrEmpty(firstdataId))
                {
                    // ServicePointManager settings are process-wide and apply to requests created
                    // afterwards. The callback accepts a server certificate only when there are no
                    // SSL policy errors.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    ServicePointManager.ServerCertificateValidationCallback =
                        (se, cert, chain, sslerror) =>
                        {
                            return sslerror == SslPolicyErrors.None;
                        };
                    // The id is split by position: characters 0 to 14 become MID and 15 to 22
                    // become TID. An id of exactly 23 characters is used in full. A shorter id
                    // makes Substring throw; the catch logs it and the method returns empty.
                    var mid = firstdataId.Substring(0, 15);
                    var tid = firstdataId.Substring(15, 8);
                    // The field is incremented before formatting, so the first registration on a
                    // fresh instance uses 1. It is formatted with CheckZeroPaddingForElements(…,
                    // 6) and followed by the ClientRefId resource text. The Registration request
                    // does not call SetClientRefId, so this is the only place its ref is set.
                    clientRefId++;
                    var ref1 = GenericHandler.CheckZeroPaddingForElements(clientRefId, 6) + GenericHandler.GetResourceValue(DatawireReturnMessage.ClientRefId);

                    // A new entity replaces any earlier shared state. XML generation, DID and URL
                    // storage, and persistence all read and write this one object from here on.
                    objDatawireEntities = new DatawireEntities
                        {
                            AppID = GenericHandler.GetResourceValue(DatawireReturnMessage.ApplicationId),
                            MID = mid,
                            TID = tid,
                            ServiceId = GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceId),
                            ClientRefId = ref1,
                            FirstdataId = firstdataId,
                            TransactionTime = DateTime.Now
                        };

                    // SendHttpRequest has no try of its own, so a WebException from it lands in
                    // this method's catch and the result stays empty.
                    var registrationResponse = SendHttpRequest(DataWireRequestType.Registration);

                    // GetStatus returns the first attribute of the first Status element, or empty
                    // if parsing fails. An empty status skips every branch below, and the method
                    // returns empty.
                    string status = GetStatus(registrationResponse);
                    if (!string.IsNullOrEmpty(status))
                    {
                        // AccessDenied and AuthenticationError end the call at once with the
                        // lowercased status, before any retry or persistence. Only the status is
                        // lowercased, so the resource values match only if they are lowercase
                        // themselves.
                        if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.AccessDenied)))
                        {
                            return status.ToLower();
                        }
                        if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.AuthenticationError)))
                        {
                            return status.ToLower();
                        }
                        if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.Retry)))
                        {
                            // With retryCount at 1, 2 or 3, a nested full registration runs again,
                            // creating a new entity and a new client ref. When a Retry status
                            // pushes it to 4, the lowercased TransactionCancel enum name is
                            // returned.
                            retryCount++;
                            if (retryCount <= 3)
                            {
                                // After the nested attempt returns, this call's own result is
                                // still decided by the checks below, using this attempt's status.
                                SendRegistrationRequest(firstdataId);
                            }
                            else
                            {
                                return DatawireReturnMessage.TransactionCancel.ToString().ToLower();
                            }
                        }
                        if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusOk)))
                        {
                            // Parse Datawire res to get DID                            
                            string did = GetDid(registrationResponse);
                            // Parse Datawire res to get Urls
                            IEnumerable<string> urls = GetUrls(registrationResponse);
                            // The DID must be stored before activation, because
                            // SendHttpRequest(Activation) builds its XML from this entity.
                            objDatawireEntities.DID = did;
                            foreach (string url in urls)
                            {
                                // These discovery URLs are what ServiceDiscovery later combines
                                // with ServiceId to find transaction providers.
                                objDatawireEntities.DiscoveryUrls.Add(url);
                            }
                            // Send Datawire Activation Request                           
                            string actRes = SendActivationRequest(registrationResponse);
                            // Activation is judged by the same StatusOk comparison. An empty or
                            // unparsable activation reply gives an empty status, which leads to
                            // ActivationFailed.
                            if (GetStatus(actRes).ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusOk)))
                            {
                                // The entity is persisted only after both registration and
                                // activation succeed. IsRegistered is a static flag on
                                // GenericHandler.
                                GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                                GenericHandler.IsRegistered = Convert.ToBoolean(true);
                                // The result is the enum member's name lowercased, not a resource
                                // value.
                                objardwireRes = DatawireReturnMessage.RegistrationSuccess.ToString().ToLower();
                            }
                            else
                            {
                                objardwireRes = DatawireReturnMessage.ActivationFailed.ToString().ToLower();
                            }

                        }
                        else
                        {
                            // Any other status is passed back to the caller, lowercased.
                            objardwireRes = status.ToLower();
                        }
                    }
                    GenericHandler.CreateFunctionEndTrace("SendRegistrationRequest");
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // An empty result means the id was empty, the status was empty, or an exception was
            // logged.
            return objardwireRes;
        }

        /// <summary>
        /// This method is used to send activation 
        /// </summary>
        /// <param name="xmlRegResponse"></param>
        /// <returns></returns>
        private string SendActivationRequest(string xmlRegResponse)
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("xmlRegResponse : ");
            stringBuilder.Append(xmlRegResponse);
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SendActivationRequest", stringBuilder.ToString());
            var httpresponse = string.Empty;
            try
            {
                // The registration XML passed in is only written to the trace; the activation body
                // is generated from the shared entity, so the caller must have stored the DID
                // first. Any exception, including a WebException, is logged and an empty string is
                // returned.
                httpresponse = SendHttpRequest(DataWireRequestType.Activation);
                GenericHandler.CreateFunctionEndTrace("SendActivationRequest");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return httpresponse;
        }
        /// <summary>
        /// This Method is used to get Service Urls Based on ppd service url
        /// </summary>
        /// <param name="payLoadMessage"></param>
        /// <param name="firstdataId"></param>
        private void ServiceDiscovery(string payLoadMessage, string firstdataId)
        {

            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("payLoadMessage : ");
            stringBuilder.Append(payLoadMessage);
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("firstdataId : ");
            stringBuilder.Append(firstdataId);
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("ServiceDiscovery", stringBuilder.ToString());
            try
            {
                // Discovery runs only when registration stored discovery URLs. Otherwise nothing
                // changes, and unreachableUrlResponse keeps its current value.
                if (objDatawireEntities.DiscoveryUrls != null && objDatawireEntities.DiscoveryUrls.Count > 0)
                {
                    // URLs are tried in stored order. The first one that yields at least one
                    // provider with a usable ping ends the loop.
                    foreach (string url in objDatawireEntities.DiscoveryUrls)
                    {
                        try
                        {
                            // The request URL is the discovery URL, a slash, and the entity's
                            // ServiceId.
                            string discoveryResponse = SendServiceDiscoveryRequest(url + "/" + objDatawireEntities.ServiceId);
                            // SendServiceDiscoveryRequest returns empty on any exception, so an
                            // unreachable discovery URL just moves the loop on to the next one.
                            if (!string.IsNullOrEmpty(discoveryResponse))
                            {
                                // GetServiceUrlData rebuilds ServiceProviderUrls by pinging each
                                // listed provider. It keeps only providers with a nonzero ping
                                // value and stores that value in each provider's TransactionTime.
                                GetServiceUrlData(discoveryResponse);
                                // The list is sorted ascending by that ping value, and OrderBy is
                                // stable, so ties keep response order. For example, pings of 120
                                // and 45 put the 45 provider first.
                                var providerUrls = objDatawireEntities.ServiceProviderUrls.OrderBy(o => o.TransactionTime).ToList();
                                var orderedProviderUrls = new Collection<DatawireServiceUrls>(providerUrls);
                                if (orderedProviderUrls.Count > 0)
                                {

                                    // After the ordered list is assigned, its first entry becomes
                                    // ActiveUrl, and that entry's MaximumTransactionInPackage
                                    // becomes the cap IsValidTransaction checks.
                                    objDatawireEntities.AssignServiceUrl(orderedProviderUrls);
                                    objDatawireEntities.ActiveUrl = objDatawireEntities.ServiceProviderUrls[0].Url;
                                    objDatawireEntities.MaxNumberOfTransaction =
                                        objDatawireEntities.ServiceProviderUrls[0].MaximumTransactionInPackage;
                                    // The count is reset and the time stamped so
                                    // IsValidTransaction accepts the new provider for up to
                                    // MaxNumberOfTransaction sends or one hour.
                                    objDatawireEntities.TransactionCount = 0;
                                    objDatawireEntities.TransactionTime = DateTime.Now;
                                GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                                    // The break leaves the loop right after the provider is
                                    // persisted, so the end trace below is not written on this
                                    // path.
                                    break;
                                }
                                GenericHandler.CreateFunctionEndTrace("ServiceDiscovery");
                            }
                        }
                    catch (WebException)
                    {
                        //cannot connect to  the remote server
                    }
                    }
                // Checked after the loop, and only when discovery URLs existed. Zero providers
                // sets the message SendTransaction will return instead of a response.
                if (objDatawireEntities.ServiceProviderUrls.Count == 0)
                    {
                        unreachableUrlResponse =
                        GenericHandler.GetResourceValue(DatawireReturnMessage.UnreachableUrlResponse);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

        }

        /// <summary>
        /// This method is used to Send Service Discovery Request
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <returns></returns>
        private string SendServiceDiscoveryRequest(string requestUrl)
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("requestUrl : ");
            stringBuilder.Append(requestUrl);
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SendServiceDiscoveryRequest", stringBuilder.ToString());
            var serviceResponse = string.Empty;
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.ServerCertificateValidationCallback =
                            (se, cert, chain, sslerror) =>
                            {
                                return sslerror == SslPolicyErrors.None;
                };
                  // ClientRefId is advanced on the entity before this GET, even though the GET
                  // sends no body.
                  SetClientRefId();
                  HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUrl);
                  request.UserAgent = GenericHandler.GetResourceValue(DatawireReturnMessage.UserAgent);
                  request.Method = "GET";
                  request.Headers.Add(HttpRequestHeader.CacheControl, "no-cache");
                  request.KeepAlive = true;
                  // HttpWebRequest.GetResponse throws a WebException for connection failures and
                  // error status codes. The catch below logs it and the method returns empty.
                  var res = (HttpWebResponse)request.GetResponse();
                
                  Stream receiveStream = res.GetResponseStream();
                  if (receiveStream != null)
                  {
                    using (StreamReader readStream = new StreamReader(receiveStream,
                                                                 System.Text.Encoding.UTF8))
                    {
                        serviceResponse = readStream.ReadToEnd();
                        res.Close();
                        readStream.Close();
                    }
                  }
                // SystemLastUsed is stamped only after a reply has been read. SetClientRefId uses
                // it to decide whether the counter resets.
                objDatawireEntities.SystemLastUsed = DateTime.Now;
                GenericHandler.CreateFunctionEndTrace("SendServiceDiscoveryRequest");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return serviceResponse;
        }

        /// <summary>
        /// This method is used to Send Ping Url Request
        /// </summary>
        /// <returns></returns>
        private long SendPingUrlRequest(string pingUrl)
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("pingUrl : ");
            stringBuilder.Append(pingUrl);
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SendPingUrlRequest", stringBuilder.ToString());

            // Zero is the failure value; GetServiceUrlData drops any provider whose ping returns
            // it.
            long calculatedTimeMilliSeconds = 0;
            try
            {
                // The ping posts straight to the provider URL. A WebException from it falls into
                // the first catch and gives 0.
                string httpresponse = SendHttpRequest(DataWireRequestType.Ping, "", pingUrl);

                // An empty or malformed reply makes XElement.Parse throw, and the general catch
                // turns that into 0.
                var xDoc = XElement.Parse(httpresponse);

                // This collects the text of every descendant named by the ServiceCost resource, in
                // document order. XElement.Value joins the text of any child elements.
                var txStringList = xDoc.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceCost))
                  .Select(p => new
                  {
                      element = p,
                      firstName = p.Element(GenericHandler.GetResourceValue(DatawireReturnMessage.TransactionTime))

                  }).Where(a => a.element != null).Select(a => new
                  {
                      value = Convert.ToString(a.element.Value, CultureInfo.InvariantCulture)
                  }).ToList();

                // Only the first match is parsed. No match throws an index error, which returns 0.
                // Non-numeric text makes TryParse fail, and 0 falls through to the final return.
                bool isConvertSuccess = long.TryParse(txStringList[0].value, out calculatedTimeMilliSeconds);

                if (isConvertSuccess)
                {
                    // A successful parse returns before the end trace is written.
                    return calculatedTimeMilliSeconds;
                }
                GenericHandler.CreateFunctionEndTrace("SendPingUrlRequest");
            }
            catch (WebException)
            {
                //cannot connect to  the remote server
                calculatedTimeMilliSeconds = 0;
            }
            catch (Exception ex)
            {
                calculatedTimeMilliSeconds = 0;
                ErrorLogging.LogError(ex);
            }
            return calculatedTimeMilliSeconds;
        }
        /// <summary>
        /// Sends one payload for a stored user and id pair. It returns the provider's raw XML
        /// reply, the unreachable-provider message, or empty on failure. The payload and raw result
        /// are always appended to the two caller-supplied builders.
        /// </summary>
        public string SendTransaction(int userId, string payload, string firstdataId, ref System.Text.StringBuilder FirstaDateResponse, ref System.Text.StringBuilder FirstaDatePayLoad)
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("userId : ");
            stringBuilder.Append(userId);
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("payload : ");
            stringBuilder.Append(payload);
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("firstdataId : ");
            stringBuilder.Append(firstdataId);
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SendTransaction", stringBuilder.ToString());

            var pGtrandHttpResponse = string.Empty;
            try
            {
                var datawireInfo = new DatawireInfo();
                // The data context stays open for the whole send and is disposed once the response
                // is back or an exception leaves the block.
                using (var objEntities = new EMVTicketParadigmDataContext())
                {
                    //Fetch from DB
                    var detailFirstdata = objEntities.UserFirstdata.Include("FirstDataDatawire").Where(
                        p => p.UserID == userId && p.FirstDataId == firstdataId);

                    // FirstOrDefault gives null when no row matches both userId and firstdataId.
                    // The resulting NullReferenceException is caught below, and the call returns
                    // empty. The loaded values replace the shared entity, so provider state from
                    // earlier calls on this instance is not reused, though clientRefId and
                    // retryCount fields carry over.
                    objDatawireEntities = GenericHandler.GetDatawireValues(detailFirstdata.FirstOrDefault().FirstDataDatawire.DatawireId, out datawireInfo);

                        // All discovery, failover and retry logic happens inside this call and
                        // writes its progress back through AddUpdateDatawireValues.
                        pGtrandHttpResponse = SendDataWireAndFirstDataTransaction(payload, firstdataId);
                        GenericHandler.CreateFunctionEndTrace("SendTransaction");
                    }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            finally
            {
                // The finally block runs after success or failure. The builders receive the raw
                // response, which is empty on failure, before any unreachable-message substitution
                // below.
                FirstaDatePayLoad.AppendLine(payload);
                FirstaDateResponse.AppendLine(pGtrandHttpResponse);
            }
            // The unreachable message replaces even a non-empty response once discovery failed
            // during this call.
            if (!string.IsNullOrEmpty(unreachableUrlResponse))
            {
                pGtrandHttpResponse = unreachableUrlResponse;
            }
            // Cleared so the next call on this instance does not inherit the message.
            unreachableUrlResponse = string.Empty;
            return pGtrandHttpResponse;
        }
        /// <summary>
        /// This method is used to Send DataWire And FirstData Transaction and Get Response
        /// </summary>
        /// <param name="payloadMessageData"></param>
        /// <param name="firstdataId"></param>
        /// <returns></returns>
        private string SendDataWireAndFirstDataTransaction(string payloadMessageData, string firstdataId)
        {
           
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("payloadMessageData : ");
            stringBuilder.Append(payloadMessageData);
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("firstdataId : ");
            stringBuilder.Append(firstdataId);
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(
                "SendDataWireAndFirstDataTransaction", stringBuilder.ToString());
            var pGtrandHttpResponse = string.Empty;
            try
            {
                // A stale or exhausted provider triggers rediscovery first. If discovery finds no
                // provider, ActiveUrl stays empty, nothing is sent, and empty is returned.
                if (!IsValidTransaction())
                    ServiceDiscovery(payloadMessageData, firstdataId);
                if (!string.IsNullOrEmpty(objDatawireEntities.ActiveUrl))
                {
                    // SimpleTransaction posts to ActiveUrl, with the payload inserted after the
                    // ServiceId element of the generated XML.
                    pGtrandHttpResponse = SendHttpRequest(DataWireRequestType.SimpleTransaction, "", "", payloadMessageData);
                }
                if (!string.IsNullOrEmpty(pGtrandHttpResponse))
                {
                    var status = GetStatus(pGtrandHttpResponse).ToString();
                    var returnCode = GetReturnCode(pGtrandHttpResponse).ToString();
                    // A reply counts as a delivered transaction when the ReturnCode text is empty
                    // or equals the StatusSuccess resource. For example, with
                    // MaxNumberOfTransaction 10, ten counted replies make the eleventh call fail
                    // IsValidTransaction and rediscover.
                    if (string.IsNullOrEmpty(returnCode) || (returnCode.Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusSuccess))))
                {
                    objDatawireEntities.TransactionCount += 1;
                    objDatawireEntities.TransactionTime = DateTime.Now;
                    GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                }
                    // Retry handling runs after counting, so one reply can be both counted and
                    // retried.
                    if (!string.IsNullOrEmpty(status) && (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.Retry))))
                {
                    // Up to three resends go to the same ActiveUrl, but the counter is the shared
                    // instance field.
                    retryCount++;
                    if (retryCount <= 3)
                    {
                            pGtrandHttpResponse = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                    }
                    else
                    {
                            // Past the limit, the provider whose Url equals ActiveUrl is removed.
                            // The next entry, which is the next-lowest ping after the discovery
                            // sort, takes over.
                            objDatawireEntities.ServiceProviderUrls.Remove(objDatawireEntities.ServiceProviderUrls.First(provider => provider.Url.Equals(objDatawireEntities.ActiveUrl)));
                            if (objDatawireEntities.ServiceProviderUrls != null && objDatawireEntities.ServiceProviderUrls.Count > 0)
                        {
                                objDatawireEntities.ActiveUrl = objDatawireEntities.ServiceProviderUrls.ElementAt(0).Url;
                                pGtrandHttpResponse = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                                // The new active provider is persisted only after the resend to it
                                // has returned.
                                GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                        }
                        else
                        {
                                // With no providers left, ActiveUrl is cleared and persisted. The
                                // recursive call then fails IsValidTransaction and runs
                                // ServiceDiscovery again.
                                objDatawireEntities.ActiveUrl = String.Empty;
                                GenericHandler.AddUpdateDatawireValues(
                                    objDatawireEntities, firstdataId, true, true);
                             pGtrandHttpResponse = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                         }
                    }
                }
                
                }
                GenericHandler.CreateFunctionEndTrace(
                      "SendDataWireAndFirstDataTransaction");
            }
            catch(WebException)
            {
                // A WebException from SendHttpRequest triggers the same failover: remove the
                // active provider, promote the next or clear ActiveUrl, persist, and resend. A
                // level of recursion ends when a send completes or ActiveUrl is still empty after
                // discovery, in which case no request is made.
                if (objDatawireEntities.ServiceProviderUrls.Count > 0 && objDatawireEntities.ServiceProviderUrls!=null)
                {
                    objDatawireEntities.ServiceProviderUrls.Remove(objDatawireEntities.ServiceProviderUrls.First(provider => provider.Url.Equals(objDatawireEntities.ActiveUrl)));
                    if (objDatawireEntities.ServiceProviderUrls.Count > 0)
                        objDatawireEntities.ActiveUrl = objDatawireEntities.ServiceProviderUrls.ElementAt(0).Url;                    
                    else
                        objDatawireEntities.ActiveUrl = String.Empty;
                    GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId, true, true);
                    pGtrandHttpResponse = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                }
                else
                {
                    // With no provider list at all, ActiveUrl is cleared so the resend starts with
                    // rediscovery.
                    objDatawireEntities.ActiveUrl = String.Empty;
                    GenericHandler.AddUpdateDatawireValues(
                        objDatawireEntities, firstdataId, true, true);
                    pGtrandHttpResponse = SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                }
            }
            catch(Exception)
            {
                // Any other exception propagates to SendTransaction, which logs it and returns
                // empty.
                throw;
            }
            return pGtrandHttpResponse;
        }

        /// <summary>
        /// This method is used to Check whether SendHttpRequest is Valid
        /// </summary>
        /// <returns></returns>
        private bool IsValidTransaction()
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("IsValidTransaction", stringBuilder.ToString());
            bool isValid = false;
            try
            {
                // All four conditions must hold: providers exist, an ActiveUrl is set,
                // TransactionCount is below MaxNumberOfTransaction, and the last counted send was
                // under 3600 seconds ago. For example, 59 minutes passes and 60 minutes forces
                // rediscovery.
                if (objDatawireEntities.ServiceProviderUrls != null &&
                                objDatawireEntities.ServiceProviderUrls.Count > 0)
                {
                                if (!string.IsNullOrEmpty(objDatawireEntities.ActiveUrl))
                    {
                        if (objDatawireEntities.TransactionCount < objDatawireEntities.MaxNumberOfTransaction)
                        {
                            // This is the entity-level TransactionTime, a DateTime stamped on
                            // counted sends, not a provider's ping value.
                            TimeSpan serviceExpireTime = DateTime.Now.Subtract(objDatawireEntities.TransactionTime);
                            if (serviceExpireTime.TotalSeconds < 3600)
                                {
                                    isValid = true;
                                }
                            }
                        }
                    }
                GenericHandler.CreateFunctionEndTrace("IsValidTransaction");
                
            }
            catch (Exception ex)
            {
                // An exception leaves isValid false, which makes the caller rediscover.
                ErrorLogging.LogError(ex);
            }
            return isValid;
        }

        /// <summary>
        /// This method is used to Send Datawire Transaction And FirstdateInitiate Session
        /// </summary>
        /// <param name="requestType"></param>
        /// <param name="sequenceNumber"></param>
        /// <param name="pingUrl"></param>
        /// <param name="payloadData"></param>
        /// <returns></returns>
        private string SendHttpRequest(DataWireRequestType requestType, string sequenceNumber = "",
                                        string pingUrl = "", string payloadData = "")
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("requestType : ");
            stringBuilder.Append(requestType);
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("sequenceNumber : ");
            stringBuilder.Append(sequenceNumber);
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("pingUrl : ");
            stringBuilder.Append(pingUrl);
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("payloadData : ");
            stringBuilder.Append(payloadData);
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SendHttpRequest", stringBuilder.ToString());
            HttpWebRequest request = null;
            byte[] data = null;
            string serviceResponse = string.Empty;

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            ServicePointManager.ServerCertificateValidationCallback =
                        (se, cert, chain, sslerror) =>
                        {
                            return sslerror == SslPolicyErrors.None;
                        };
            // The numbers 1 to 6 passed to GenerateDataWireXml choose the message built for each
            // request type. A type not listed leaves request null, and an empty string is
            // returned.
            switch (requestType)
            {
                // Registration skips SetClientRefId because SendRegistrationRequest has just set
                // ClientRefId on the new entity.
                case DataWireRequestType.Registration:
                    var xml1 = GenericHandler.GenerateDataWireXml(1, objDatawireEntities);
                    data = System.Text.Encoding.UTF8.GetBytes(xml1);
                    request = (HttpWebRequest)WebRequest.Create(GenericHandler.DataWireRegistrationUrl);
                    break;
                case DataWireRequestType.Activation:
                    // Every later type advances ClientRefId before the entity is handed to
                    // GenerateDataWireXml.
                    SetClientRefId();
                    var xml2 = GenericHandler.GenerateDataWireXml(2, objDatawireEntities); //ActivationRequest 
                    data = System.Text.Encoding.UTF8.GetBytes(xml2);
                    request = (HttpWebRequest)WebRequest.Create(GenericHandler.DataWireRegistrationUrl);
                    break;
                case DataWireRequestType.Ping:
                    SetClientRefId();
                    var xml3 = GenericHandler.GenerateDataWireXml(3, objDatawireEntities);
                    data = System.Text.Encoding.UTF8.GetBytes(xml3);
                    request = (HttpWebRequest)WebRequest.Create(pingUrl);
                    break;
                case DataWireRequestType.SimpleTransaction:
                    SetClientRefId();
                    var xml4 = GenericHandler.GenerateDataWireXml(4, objDatawireEntities); //GPSimpleTransactionRequest 
                    // The payload is inserted as an element, then GetDataWireXmlHeader is
                    // prepended as text, since XElement.ToString emits no XML declaration.
                    xml4 = AddPayLoadElementWithMessaage(xml4, payloadData);               //Add Payload Message
                    xml4 = GenericHandler.GetDataWireXmlHeader + xml4;
                    data = System.Text.Encoding.UTF8.GetBytes(xml4);
                    request = (HttpWebRequest)WebRequest.Create(objDatawireEntities.ActiveUrl);
                    break;
                case DataWireRequestType.InitiateSession:
                    SetClientRefId();
                    var xml5 = GenericHandler.GenerateDataWireXml(5, objDatawireEntities);     //GPInitiateSession 
                    xml5 = AddPayLoadElementWithMessaage(xml5, payloadData);                //Add Payload Message
                    xml5 = GenericHandler.GetDataWireXmlHeader + xml5;
                    data = System.Text.Encoding.UTF8.GetBytes(xml5);
                    request = (HttpWebRequest)WebRequest.Create(objDatawireEntities.ActiveUrl);
                    break;
                case DataWireRequestType.SessionTransaction:
                    SetClientRefId();
                    var xml6 = GenericHandler.GenerateDataWireXml(6, objDatawireEntities);
                    xml6 = AddPayLoadElementWithMessaage(xml6, payloadData);                        //Add Payload Message
                    xml6 = GenericHandler.GetDataWireXmlHeader + xml6;
                    data = System.Text.Encoding.UTF8.GetBytes(xml6);
                    request = (HttpWebRequest)WebRequest.Create(objDatawireEntities.ActiveUrl);
                    break;
            }

            // request is null only for an unlisted type, which skips sending.
            if (request != null)
            {
                request.UserAgent = GenericHandler.GetResourceValue(DatawireReturnMessage.UserAgent);
                request.Method = "POST";
                // ContentLength must be the byte count after UTF-8 encoding, not the character
                // count. For example, ten ASCII characters plus one "é" make 12 bytes.
                request.ContentLength = data.Length;
                request.KeepAlive = true;
                request.Headers.Add(HttpRequestHeader.CacheControl, "no-cache");
                request.ContentType = "text/xml";
                // The timer starts just before the request stream opens.
                StartTimer();
                // This method has no try, so WebExceptions from GetRequestStream or GetResponse
                // reach the caller, which decides on failover.
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(data, 0, data.Length); // Send the data.
                }

                var httpResponse = (HttpWebResponse)request.GetResponse();

                Stream receiveStream = httpResponse.GetResponseStream();
                if (receiveStream != null)
                {
                    using (StreamReader readStream = new StreamReader(receiveStream,
                                                                 System.Text.Encoding.UTF8))
                    {
                        serviceResponse = readStream.ReadToEnd();
                        httpResponse.Close();
                        readStream.Close();
                    }
                }
                // SystemLastUsed changes only after a reply has been fully read.
                objDatawireEntities.SystemLastUsed = DateTime.Now;
            }
            GenericHandler.CreateFunctionEndTrace("SendHttpRequest");
            return serviceResponse;
        }

        /// <summary>
        /// This method is used to get Array Of Status from XML string
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        private static string GetStatus(string xmlString)
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("xmlString : ");
            stringBuilder.Append(xmlString);
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("GetStatus", stringBuilder.ToString());
            // Returns the first attribute of the first Status element, not the element text. A
            // parse error, no Status element, or an element without attributes all lead to the
            // catch, and empty is returned.
            string statusCode = string.Empty;
            try
            {
                //Parse
                XElement statusRes = XElement.Parse(xmlString);
                var returnStringList = statusRes.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.Status))
                        .Select(p => new
                        {
                            statusId = p.FirstAttribute.Value,
                            status = p.Value
                        }).Select(a => new
                        {
                            statusCode = Convert.ToString(a.statusId, CultureInfo.InvariantCulture),
                            status = Convert.ToString(a.status, CultureInfo.InvariantCulture)

                        }).ToList();
                // Indexing an empty list throws, and the catch turns that into an empty result.
                statusCode = returnStringList[0].statusCode;
                GenericHandler.CreateFunctionEndTrace("GetStatus");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return statusCode;
        }

        /// <summary>
        /// This method is used get the ReturnCode From Given XML String 
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        private static string GetReturnCode(string xmlString)
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("xmlString : ");
            stringBuilder.Append(xmlString);
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("GetReturnCode", stringBuilder.ToString());
            string returnCode = string.Empty;
            try
            {

                //Parse
                XElement xmlPayload = XElement.Parse(xmlString);
                var urlList = xmlPayload.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ReturnCode))
                                        .Select(p => p.Value);
                // ElementAtOrDefault gives null when no ReturnCode element exists. A parse error
                // instead leaves the empty string.
                returnCode = urlList.ElementAtOrDefault(0);
                GenericHandler.CreateFunctionEndTrace("GetReturnCode");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return returnCode;
        }

        /// <summary>
        /// This method is used to Get DiscoveryUrls
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        private static IEnumerable<string> GetUrls(string xmlString)
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("xmlString : ");
            stringBuilder.Append(xmlString);
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("GetUrls", stringBuilder.ToString());
            string[] urlStrings = null;
            try
            {
                //Parse
                XElement urls = XElement.Parse(xmlString);
                // Takes every URL-named descendant in document order, keeping duplicates.
                urlStrings = urls.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.URL)).
                    Select(p => p.Value).ToArray();
                GenericHandler.CreateFunctionEndTrace("GetUrls");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // On a parse error this returns null rather than an empty array.
            return urlStrings;
        }
        /// <summary>
        /// This method is used to Get DID from the Given XML String
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        private static string GetDid(string xmlString)
        {

            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("xmlString : ");
            stringBuilder.Append(xmlString);
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("GetDid", stringBuilder.ToString());
            string did = string.Empty;
            try
            {

                var xDoc = XElement.Parse(xmlString);

                // Matches descendants named by the RespClientId resource; the text kept is each
                // element's own Value.
                var respclientidList = xDoc.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.RespClientId))
                    .Select(p => new
                    {
                        xElement = p,
                        subElement = p.Element(GenericHandler.GetResourceValue(DatawireReturnMessage.Did))
                    }).Where(a => a.xElement != null).Select(a => new
                    {
                        didText = Convert.ToString(a.xElement.Value, CultureInfo.InvariantCulture)
                    }).ToList();

                // The DID is the Value of the first matching element, which in LINQ to XML joins
                // the text of all its descendants. No match throws, and empty is returned.
                did = respclientidList[0].didText;
                GenericHandler.CreateFunctionEndTrace("GetDid");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return did;
        }

        /// <summary>
        /// This method is used to get Service Url Data
        /// </summary>
        /// <param name="xmlResponse"></param>
        private void GetServiceUrlData(string xmlResponse)
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("xmlResponse : ");
            stringBuilder.Append(xmlResponse);
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("GetServiceUrlData", stringBuilder.ToString());
            try
            {
                var xcDoc = XElement.Parse(xmlResponse);
                var serviceProviders =
                            xcDoc.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceProvider));

                // The sequence is materialized once, so Count and ElementAt in the loop do not
                // re-run the query.
                var providers = serviceProviders as IList<XElement> ?? serviceProviders.ToList();

                // An empty collection is assigned before filling, so providers from a previous
                // discovery do not carry over.
                objDatawireEntities.AssignServiceUrl(new Collection<DatawireServiceUrls>());
                for (int i = 0; i < providers.Count(); i++)
                {
                    // If the URL child is missing, the ping is sent with whatever Url the new
                    // object holds. Any exception there gives 0, and the provider is left out.
                    XElement serviceProviderUrl = providers.ElementAt(i).Element(GenericHandler.GetResourceValue(DatawireReturnMessage.URL));
                    var serviceProvider = new DatawireServiceUrls();
                    if (serviceProviderUrl != null)
                    {
                        serviceProvider.Url = serviceProviderUrl.Value;
                    }
                    // Pings run one after another, one POST per provider, so discovery time grows
                    // with the number of providers.
                    long calculatedTimeMilliSeconds = SendPingUrlRequest(serviceProvider.Url);
                    if (calculatedTimeMilliSeconds != 0)
                    {
                        serviceProvider.TransactionTime = calculatedTimeMilliSeconds;

                        XElement maximumTransactionsInPackageElement =
                                        providers.ElementAt(i).Element(
                                            GenericHandler.GetResourceValue(DatawireReturnMessage.MaxTransactionsInPackage));
                        // The null check covers only the conversion. The Add below runs for every
                        // provider with a nonzero ping. A non-integer value makes Convert.ToInt32
                        // throw, and the catch abandons the remaining providers.
                        if (maximumTransactionsInPackageElement != null)
                            serviceProvider.MaximumTransactionInPackage = Convert.ToInt32(
                                            maximumTransactionsInPackageElement.Value, CultureInfo.InvariantCulture);
                            objDatawireEntities.ServiceProviderUrls.Add(serviceProvider);
                        
                    }
                }
                GenericHandler.CreateFunctionEndTrace("GetServiceUrlData");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
        }

        /// <summary>
        /// This method is used to Add Payload Message
        /// </summary>
        /// <param name="xmlString"></param>
        /// <param name="payLoadMessage"></param>
        /// <returns></returns>
        private static string AddPayLoadElementWithMessaage(string xmlString, string payLoadMessage)
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("xmlString : ");
            stringBuilder.Append(xmlString);
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("payLoadMessage : ");
            stringBuilder.Append(payLoadMessage);
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("AddPayLoadElementWithMessaage", stringBuilder.ToString());
            //Parse
            XElement payloadRes = XElement.Parse(xmlString);
            try
            {
                // The payload becomes the next sibling of the first ServiceIdText element.
                // XElement escapes string content when serialized, so a "<" in the payload is
                // written as "&lt;". If no such element exists, the index error is logged and the
                // XML is returned without a payload.
                var serviceIdElements = payloadRes.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceIdText)).ToArray();
                var parentElement = serviceIdElements[0];
                parentElement.AddAfterSelf(new XElement(GenericHandler.GetResourceValue(DatawireReturnMessage.PayloadText), payLoadMessage));
                GenericHandler.CreateFunctionEndTrace("AddPayLoadElementWithMessaage");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // XElement.ToString returns indented XML without a declaration.
            return payloadRes.ToString();
        }

        /// <summary>
        /// This method is used to set ClientRefId
        /// </summary>
        private void SetClientRefId()
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SetClientRefId", stringBuilder.ToString());
            // Days > 0 means at least 24 hours since SystemLastUsed. At 23 hours 59 minutes the
            // stored count continues; at 24 hours the counter restarts at 0 and becomes 1 below.
            TimeSpan sequenceExpireTime = DateTime.Now.Subtract(objDatawireEntities.SystemLastUsed);
            if (sequenceExpireTime.Days > 0)
            {
                clientRefId = 0;
            }
            else
            {
                string refId = objDatawireEntities.ClientRefId;
                // The stored ref is cut at its last 'V' and the rest parsed. For example, a
                // leading "000041" gives 41, and the next ref uses 42. A ref with no 'V' makes
                // Remove throw, and this method has no try.
                clientRefId = Convert.ToInt32((refId.Remove(refId.LastIndexOf('V'))));
            }
            clientRefId++;
            // Uses the same format as registration: six-place padding via
            // CheckZeroPaddingForElements followed by the ClientRefId resource text.
            var ref1 = GenericHandler.CheckZeroPaddingForElements(clientRefId, 6) + GenericHandler.GetResourceValue(DatawireReturnMessage.ClientRefId);
            objDatawireEntities.ClientRefId = ref1;
            GenericHandler.CreateFunctionEndTrace("SetClientRefId");
        }

        /// <summary>
        /// This methosd is used to Start the Stopwatch
        /// </summary>
        public void StartTimer()
        {

            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("StartTimer", stringBuilder.ToString());
            // Start resumes a running or stopped stopwatch without resetting its elapsed time.
            objStopWatch.Start();
            GenericHandler.CreateFunctionEndTrace("StartTimer");
        }
    }
 }
