/*
 * Registers a terminal with a remote transaction gateway over HTTPS and then posts XML payloads
 * through it, choosing among service provider URLs by measured response time. Registration splits
 * the id into two parts, posts a registration message, reads the status, id and discovery URLs
 * from the reply, posts an activation and persists the result. A transaction first reloads stored
 * values into objDatawireEntities and runs service discovery when the current provider is no
 * longer usable. It then posts the payload to ActiveUrl, and on retry statuses or web errors it
 * drops providers and resends recursively. Nearly every method reads or writes
 * objDatawireEntities, clientRefId, retryCount and unreachableUrlResponse, so that entity must be
 * populated before any request is built.
 */
using System;
using System.Data.Entity;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using EMVRestaurant.Entities;
using PelbeTo.Entities;
using System.Xml.Linq;
using System.Collections.ObjectModel;
using PelbeTo.Utility;
using System.Collections.Generic;
using DatawireEntities = ParadigmGateway.Entities.DatawireEntities;
using DatawireServiceUrls = ParadigmGateway.Entities.DatawireServiceUrls;

namespace PelbeTo.Business
{
    /// <summary>
    /// Keeps its state in instance fields between calls, so one instance carries the reference
    /// counter, retry count and selected provider from one request to the next.
    /// </summary>
    public class DatawireHandler
    {
        #region Members

        /// <summary>
        /// Numeric client reference counter; it is passed with width 6 to
        /// CheckZeroPaddingForElements and followed by a resource suffix to form ClientRefId, and
        /// SetClientRefId rebuilds it from the stored string by cutting at its last 'V'.
        /// </summary>
        private int clientRefId;
        /// <summary>
        /// Counts retry statuses; it is only ever incremented here, so the limit of three applies
        /// across all registrations and transactions made on one instance.
        /// </summary>
        private int retryCount;
        /// <summary>
        /// Set by ServiceDiscovery when no provider URL survives; SendTransaction returns it in
        /// place of the gateway response and then clears it.
        /// </summary>
        private string unreachableUrlResponse;

        /// <summary>
        /// Started by StartTimer just before each POST body is written.
        /// </summary>
        private readonly System.Diagnostics.Stopwatch objStopWatch = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Shared request state: SendRegistrationRequest creates it, SendTransaction replaces it
        /// with stored values, and most other methods dereference it without a null check.
        /// </summary>
        private DatawireEntities objDatawireEntities;

        #endregion Members

        #region Methods

        /// <summary>
        /// To Register with DataWire
        /// </summary>
        /// <param DatwireName="firstDataId" MarkdownHighlight="true">FirstDataId to register with Datawire</param>
        /// <param DatwireName="datawireId" MarkdownHighlight="true">Registered Datawire Id</param>
        /// <returns>Returns Boolean value if Datawire Registration is succesful or not</returns>
        public bool RegisterWithDataWire(string firstDataId, out string datawireId)
        {
            // Each method begins by tracing its name, taken by reflection, plus its parameters;
            // the matching end trace is written only when the try body finishes without an
            // exception.
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append("firstDataId : ");
            methodParameters.Append(firstDataId);
            methodParameters.Append(Environment.NewLine);
            // The out parameter has no value yet at this point, so only its label is traced.
            methodParameters.Append("datawireId : ");
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            // These defaults are what the caller gets when the id is empty or the registration
            // throws.
            var statusResponse = string.Empty;
            var isRegisteredSuccessfully = false;

            try
            {
                // A null or empty id skips the request entirely and the method reports failure.
                if (!string.IsNullOrEmpty(firstDataId))
                {
                    statusResponse = this.SendRegistrationRequest(firstDataId);

                    // The comparison is ordinal and case-sensitive, so success requires the
                    // returned text to match the RegistrationSuccess resource exactly.
                    isRegisteredSuccessfully = statusResponse.Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.RegistrationSuccess));
                }

                GenericHandler.CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed; the method then still returns false.
                ErrorLogging.LogError(ex);
            }

            // The id is read from the shared entity, which SendRegistrationRequest replaces and
            // then updates with the DID from the reply, so it reflects the registration just
            // attempted on this instance.
            datawireId = objDatawireEntities.DID;

            return isRegisteredSuccessfully;
        }

        /// <summary>
        /// Returns a lower-cased status text: the status from the reply, the RegistrationSuccess,
        /// ActivationFailed or TransactionCancel enum names, or an empty string when the id is
        /// empty or an exception is caught.
        /// </summary>
        private string SendRegistrationRequest(string firstdataId)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append("firstDataId : ");
            methodParameters.Append(firstdataId);
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            var statusResult = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(firstdataId))
                {
                    // Both settings are process-wide ServicePointManager values, so they apply to
                    // every later request in the application domain; the callback accepts a
                    // certificate only when the TLS policy check reports no errors.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
                    // The id must be at least 23 characters: the first 15 become MID and the next
                    // 8 become TID, so for a 23-character id characters 0 to 14 and 15 to 22 are
                    // used; a shorter id throws ArgumentOutOfRangeException, which the catch logs,
                    // leaving an empty result.
                    var mid = firstdataId.Substring(0, 15);
                    var tid = firstdataId.Substring(15, 8);

                    // The counter starts at 0 on a new instance, so the first registration uses 1.
                    clientRefId = clientRefId + 1;

                    // With clientRefId 1, the padded number for width 6 is followed by the
                    // ClientRefId resource text to give the reference sent with the registration.
                    var clientRefID = GenericHandler.CheckZeroPaddingForElements(clientRefId, 6) + GenericHandler.GetResourceValue(DatawireReturnMessage.ClientRefId);

                    // A new entity replaces any earlier one, so state from a previous registration
                    // or transaction on this instance is no longer used.
                    objDatawireEntities = new DatawireEntities
                    {
                        AppID = GenericHandler.GetResourceValue(DatawireReturnMessage.ApplicationId),
                        MID = mid,
                        TID = tid,
                        ServiceId = GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceId),
                        ClientRefId = clientRefID,
                        FirstdataId = firstdataId,
                        TransactionTime = DateTime.Now
                    };

                    //Send Request To Datawire for Registration
                    var xmlRegResponse = this.SendHttpRequest(DataWireRequestType.Registration);

                    //Retrieve Return Code from the DataWire Registration Response XML
                    var returnCode = GetReturnCode(xmlRegResponse);

                    if (!string.IsNullOrEmpty(returnCode)
                        && !returnCode.Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusSuccess)))
                    {

                    }

                    // Retrieve status from the DataWire Regsitration Response XML
                    var status = GetStatus(xmlRegResponse);

                    // An empty status, which GetStatus returns when the reply cannot be parsed or
                    // has no status element, skips every branch and leaves the result empty.
                    if (!string.IsNullOrEmpty(status))
                    {
                        // The status is lower-cased before each comparison, so a resource value
                        // only matches if its text is itself lower case.
                        if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.AccessDenied)))
                        {
                            // Access denied and authentication errors end the registration at once
                            // and hand back the lower-cased status.
                            xmlRegResponse = status.ToLower();
                            statusResult = xmlRegResponse;
                            return statusResult;
                        }
                        else if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.AuthenticationError)))
                        {
                            xmlRegResponse = status.ToLower();
                            statusResult = xmlRegResponse;
                            return statusResult;
                        }
                        else if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.Retry)))
                        {
                            // Retry statuses up to the third send the registration again
                            // recursively; the fourth, when retryCount exceeds 3, ends with the
                            // lower-cased TransactionCancel name.
                            retryCount++;

                            if (retryCount > 3)
                            {
                                xmlRegResponse = DatawireReturnMessage.TransactionCancel.ToString().ToLower();
                                statusResult = xmlRegResponse;
                                return statusResult;
                            }
                            else this.SendRegistrationRequest(firstdataId);
                        }

                        //If Ok. Send Activation request to Reg Datawire Url in Xml
                        if (status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusOk)))
                        {
                            //Retrieve DID from Registration Response Xml
                            var did = GetDid(xmlRegResponse);

                            //Retrieve URls from Registration Response Xml
                            var urls = GetUrls(xmlRegResponse);

                            //Updating DID
                            objDatawireEntities.DID = did;

                            // The URLs from the reply are appended in document order, and
                            // ServiceDiscovery later tries them in that same order; if GetUrls
                            // failed it returned null, this loop throws and the outer catch logs
                            // it with an empty result.
                            foreach (var url in urls)
                            {
                                objDatawireEntities.DiscoveryUrls.Add(url);
                            }

                            //Send Activation Request
                            var activationRespone = this.SendActivationRequest(xmlRegResponse);

                            // GetStatus returns an empty string when the activation reply is empty
                            // or unparsable, so that case falls to ActivationFailed rather than
                            // throwing.
                            if (GetStatus(activationRespone).ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusOk)))
                            {
                                // Only a fully activated registration is persisted, keyed by the
                                // id, and the IsRegistered flag on GenericHandler is set to true.
                                GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId);
                                GenericHandler.IsRegistered = Convert.ToBoolean(true);
                                // The enum name is lower-cased, so the text returned is
                                // "registrationsuccess"; RegisterWithDataWire compares it against
                                // the resource value.
                                statusResult = DatawireReturnMessage.RegistrationSuccess.ToString().ToLower();
                            }
                            else
                            {
                                // Registration succeeded but activation did not return the OK
                                // status, so nothing is persisted.
                                statusResult = DatawireReturnMessage.ActivationFailed.ToString().ToLower();
                            }
                        }
                        else
                        {
                            // Any other status is passed back lower-cased for the caller to
                            // compare.
                            statusResult = status.ToLower();
                        }
                    }

                    // Reached only on the non-empty id path when no early return occurred.
                    GenericHandler.CreateFunctionEndTrace(currentMethodName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return statusResult;
        }

        /// <summary>
        /// Builds its message from objDatawireEntities, which SendRegistrationRequest has just
        /// updated with the DID and URLs; the parameter is only written to the trace.
        /// </summary>
        private string SendActivationRequest(string xmlRegResponse)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append("xmlRegResponse : ");
            methodParameters.Append(xmlRegResponse);
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            var status = string.Empty;

            try
            {
                // Returns the raw reply; a failed request is logged and yields an empty string,
                // which the caller treats as a failed activation.
                status = this.SendHttpRequest(DataWireRequestType.Activation);

                GenericHandler.CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return status;
        }

        /// <summary>
        /// Tries each discovery URL in order until one yields at least one provider that answered a
        /// ping, then makes the fastest of them ActiveUrl; the payload parameter is only traced.
        /// </summary>
        private void ServiceDiscovery(string payLoadMessage, string firstdataId)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append("payLoadMessage : ");
            methodParameters.Append(payLoadMessage);
            methodParameters.Append(Environment.NewLine);
            methodParameters.Append("firstdataId : ");
            methodParameters.Append(firstdataId);
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            try
            {
                // With no discovery URLs nothing changes, so ActiveUrl keeps whatever value it
                // had.
                if (objDatawireEntities.DiscoveryUrls != null && objDatawireEntities.DiscoveryUrls.Count > 0)
                {
                    foreach (var discoveryUrl in objDatawireEntities.DiscoveryUrls)
                    {
                        try
                        {
                            // The service id is appended as a path segment: a discovery URL d and
                            // service id s give d/s.
                            var serviceDiscoveryXmlResponse = this.SendServiceDiscoveryRequest(discoveryUrl + @"/" + objDatawireEntities.ServiceId);

                            // SendServiceDiscoveryRequest returns an empty string on any error, so
                            // an unreachable discovery URL is simply skipped and the next one is
                            // tried.
                            if (!string.IsNullOrEmpty(serviceDiscoveryXmlResponse))
                            {
                                // Replaces ServiceProviderUrls with only those providers that
                                // returned a non-zero ping time.
                                GetServiceUrlData(serviceDiscoveryXmlResponse);

                                // Sorting by measured ping time puts the fastest first; pings of
                                // 120 ms and 45 ms order the 45 ms provider ahead.
                                var query = from o in objDatawireEntities.ServiceProviderUrls
                                            orderby o.TransactionTime
                                            select o;

                                var sortedServiceProviderUrls = new Collection<DatawireServiceUrls>(query.ToList());

                                if (sortedServiceProviderUrls.Count > 0)
                                {
                                    // After the sorted list is assigned, the first entry supplies
                                    // ActiveUrl and the per-provider transaction limit.
                                    objDatawireEntities.AssignServiceUrl(sortedServiceProviderUrls);
                                    objDatawireEntities.ActiveUrl = objDatawireEntities.ServiceProviderUrls[0].Url;
                                    objDatawireEntities.MaxNumberOfTransaction = objDatawireEntities.ServiceProviderUrls[0].MaximumTransactionInPackage;
                                    // Resetting the count and timestamp starts a fresh window that
                                    // IsValidTransaction checks: up to MaxNumberOfTransaction
                                    // sends within one hour.
                                    objDatawireEntities.TransactionCount = 0;
                                    objDatawireEntities.TransactionTime = DateTime.Now;

                                    // Persisting here lets the next SendTransaction reload the
                                    // chosen provider instead of rediscovering.
                                    GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId);

                                    // The first discovery URL that produces providers ends the
                                    // search, so later discovery URLs are not contacted.
                                    break;
                                }

                                // Reached only when a reply arrived but produced no reachable
                                // provider, because the success path breaks out before this line.
                                GenericHandler.CreateFunctionEndTrace(currentMethodName);
                            }
                        }
                        catch (WebException)
                        {
                        }
                    }

                    // After all discovery URLs are tried, an empty provider list records the
                    // unreachable message, which SendTransaction returns to its caller.
                    if (objDatawireEntities.ServiceProviderUrls.Count == 0)
                    {
                        unreachableUrlResponse = GenericHandler.GetResourceValue(DatawireReturnMessage.UnreachableUrlResponse);
                    }
                }
            }
            catch (Exception ex)
            {
                // Other exceptions, such as a null entity or list, are logged and discovery ends
                // without a provider.
                ErrorLogging.LogError(ex);
            }
        }

        /// <summary>
        /// Fetches the discovery reply by GET and returns its body, or an empty string when
        /// anything fails.
        /// </summary>
        private string SendServiceDiscoveryRequest(string requestUrl)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append("requestUrl : ");
            methodParameters.Append(requestUrl);
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            var serviceDiscoveryXmlResponse = string.Empty;
            try
            {
                // Advances the shared reference counter and stores it in objDatawireEntities, so
                // the sequence moves with every outgoing request.
                SetClientRefId();

                // Creates an HttpWebRequest with the specified URL.
                var serviceProviderREquest = (HttpWebRequest)WebRequest.Create(requestUrl);

                serviceProviderREquest.UserAgent = GenericHandler.GetResourceValue(DatawireReturnMessage.UserAgent);

                // Set the Method property of the request to GET.
                serviceProviderREquest.Method = "GET";

                // Update headers
                serviceProviderREquest.Headers.Add(HttpRequestHeader.CacheControl, @"no-cache");

                serviceProviderREquest.KeepAlive = true;

                // Same process-wide TLS and certificate settings as the registration path, applied
                // again before the GET is sent.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

                // GetResponse throws WebException for connection failures and non-success HTTP
                // statuses; the catch below logs it and the method returns an empty string.
                var webResponse = (HttpWebResponse)serviceProviderREquest.GetResponse();

                var responseStream = webResponse.GetResponseStream();

                // A null response stream leaves the result empty.
                if (responseStream != null)
                {
                    var streamReader = new StreamReader(responseStream, Encoding.UTF8);

                    serviceDiscoveryXmlResponse = streamReader.ReadToEnd();

                    webResponse.Close();
                    streamReader.Close();
                }

                // SetClientRefId compares against this time to decide whether the reference
                // counter restarts.
                objDatawireEntities.SystemLastUsed = DateTime.Now;

                GenericHandler.CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return serviceDiscoveryXmlResponse;
        }

        /// <summary>
        /// Returns the milliseconds reported in the ping reply, or 0 when the request, parsing or
        /// number conversion fails; GetServiceUrlData drops any provider that yields 0.
        /// </summary>
        private long SendPingUrlRequest(string pingUrl)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append("pingUrl : ");
            methodParameters.Append(pingUrl);
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            long milliseconds;
            try
            {
                // Posts the ping message directly to the provider URL rather than to ActiveUrl.
                var xmlResponse = this.SendHttpRequest(DataWireRequestType.Ping, string.Empty, pingUrl);

                var xmlDoc = XElement.Parse(xmlResponse);

                // Collects the TransactionTime child of each ServiceCost element and uses the
                // first one; a value of "37" gives 37.
                var data = (from p in xmlDoc.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceCost))
                            let timeElement = p.Element(GenericHandler.GetResourceValue(DatawireReturnMessage.TransactionTime))
                            where timeElement != null
                            select new { TransactionTimeMs = Convert.ToString(timeElement.Value, CultureInfo.InvariantCulture) }).ToList();
                // When no element matched, data[0] throws and the catch returns 0; when the text
                // is not a whole number, TryParse sets milliseconds to 0 and execution falls
                // through to return it.
                if (long.TryParse(data[0].TransactionTimeMs, out milliseconds))
                {
                    return milliseconds;
                }
                GenericHandler.CreateFunctionEndTrace(currentMethodName);
            }
            catch (WebException)
            {
                // A failed HTTP request yields 0 without logging, which marks that provider as
                // unusable.
                milliseconds = 0;
            }
            catch (Exception ex)
            {
                milliseconds = 0;
                ErrorLogging.LogError(ex);
            }
            return milliseconds;
        }

        /// <summary>
        /// Reloads the stored gateway values for this user and id, sends the payload, and appends
        /// the payload and reply to the caller's builders.
        /// </summary>
        public string SendTransaction(int userId, string payload, string firstdataId, ref StringBuilder FirstaDateResponse, ref StringBuilder FirstaDatePayLoad)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append("userId : ");
            methodParameters.Append(userId);
            methodParameters.Append(Environment.NewLine);
            methodParameters.Append("payload : ");
            methodParameters.Append(payload);
            methodParameters.Append(Environment.NewLine);
            methodParameters.Append("firstdataId : ");
            methodParameters.Append(firstdataId);
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            var firstDataResponse = string.Empty;
            try
            {
                var datawirInfo = new DatawireInfo();

                using (var objEMVRestParadigmDataContext = new EMVRestParadigmDataContext())
                {
                    // Finds the user's record for this id, loading its related FirstDataDatawire
                    // row in the same query.
                    var userFirstdata = objEMVRestParadigmDataContext.UserFirstdata.Include("FirstDataDatawire")
                             .Where(p => p.UserID == userId && p.FirstDataId == firstdataId);

                    // With no matching record, FirstOrDefault returns null and the dereference
                    // throws; the catch logs it and the caller gets an empty response.
                    objDatawireEntities = GenericHandler.GetDatawireValues(userFirstdata.FirstOrDefault().FirstDataDatawire.DatawireId, out datawirInfo);

                    // The context stays open during the send, although only the lookup above uses
                    // it.
                    firstDataResponse = this.SendDataWireAndFirstDataTransaction(payload, firstdataId);
                }

                GenericHandler.CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            finally
            {
                // Runs even after a failure, so the caller's log builders always receive the
                // payload and whatever reply was obtained; both must be non-null or this block
                // throws to the caller.
                FirstaDatePayLoad.AppendLine(payload);
                FirstaDateResponse.AppendLine(firstDataResponse);
            }
            // A discovery failure during this send replaces the gateway reply with the unreachable
            // message.
            if (!string.IsNullOrEmpty(unreachableUrlResponse))
            {
                firstDataResponse = unreachableUrlResponse;
            }

            // Cleared so the message does not carry over into the next transaction on this
            // instance.
            unreachableUrlResponse = string.Empty;

            return firstDataResponse;
        }

        /// <summary>
        /// To send payload message to DataWire and First Data
        /// </summary>
        /// <param DatwireName="payloadMessageData" MarkdownHighlight="true">Payload message data</param>
        /// <param DatwireName="firstdataId" MarkdownHighlight="true">User's firstdataId associate with the rest device</param>
        /// <returns>First Data Xml Response</returns>
        private string SendDataWireAndFirstDataTransaction(string payloadMessageData, string firstdataId)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append("payloadMessageData : ");
            methodParameters.Append(payloadMessageData);
            methodParameters.Append(Environment.NewLine);
            methodParameters.Append("firstdataId : ");
            methodParameters.Append(firstdataId);
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            var firstDataResponse = string.Empty;

            try
            {
                // Discovery runs only when the current provider is missing, exhausted or older
                // than an hour; otherwise the stored ActiveUrl is reused.
                if (!this.IsValidTransaction()) this.ServiceDiscovery(payloadMessageData, firstdataId);

                // Without an active URL nothing is sent and an empty response is returned, which
                // also ends any recursive resend chain.
                if (!string.IsNullOrEmpty(objDatawireEntities.ActiveUrl))
                    firstDataResponse = this.SendHttpRequest(DataWireRequestType.SimpleTransaction, string.Empty, string.Empty, payloadMessageData);

                if (!string.IsNullOrEmpty(firstDataResponse))
                {
                    // Status and return code are read separately from the same reply; either may
                    // be empty when the element is absent.
                    var status = GetStatus(firstDataResponse);
                    var httpStatus = GetReturnCode(firstDataResponse);
                    if (!string.IsNullOrEmpty(httpStatus)
                        && !httpStatus.Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.StatusSuccess)))
                    {

                    }
                    else
                    {
                        // A reply whose return code is empty or equal to the success resource
                        // counts toward the provider's limit; with a limit of 10, a count of 9
                        // becomes 10 and the next send triggers discovery.
                        objDatawireEntities.TransactionCount = objDatawireEntities.TransactionCount + 1;
                        objDatawireEntities.TransactionTime = DateTime.Now;
                        // Save the data to Database
                        GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId);
                    }
                    // The retry status is compared lower-cased, like the registration statuses.
                    if (!string.IsNullOrEmpty(status)
                        && status.ToLower().Equals(GenericHandler.GetResourceValue(DatawireReturnMessage.Retry)))
                    {
                        // Shares retryCount with registration, so retries already counted there
                        // reduce the attempts left here.
                        retryCount++;

                        // First throws when ActiveUrl is not in the list; that exception reaches
                        // the final catch and is rethrown.
                        if (retryCount > 3)
                        {
                            //Remove the active url if connection to url cannot be established
                            objDatawireEntities.ServiceProviderUrls.Remove(objDatawireEntities.ServiceProviderUrls.First(provider => provider.Url.Equals(objDatawireEntities.ActiveUrl)));

                            if (objDatawireEntities.ServiceProviderUrls != null)
                            {
                                // The next remaining provider becomes active before the same
                                // payload is sent again.
                                objDatawireEntities.ActiveUrl = objDatawireEntities.ServiceProviderUrls.ElementAt(0).Url;

                                // Save the data to Database
                                firstDataResponse = this.SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                                // The entity is persisted after the recursive send, so it records
                                // the state that send left behind.
                                GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId);
                            }
                            else
                            {
                                objDatawireEntities.ActiveUrl = string.Empty;
                                GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId);
                                firstDataResponse = this.SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                            }
                        }
                        else
                        {
                            // Below the limit the same payload is resent to the same provider, and
                            // the nested call's response replaces this one.
                            firstDataResponse = this.SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                        }
                    }
                }
                GenericHandler.CreateFunctionEndTrace(currentMethodName);
            }
            catch (WebException)
            {
                // A web failure removes the failing provider and promotes the next one; with
                // providers A and B and A failing, the list becomes B alone, B becomes active and
                // the payload is resent.
                if (objDatawireEntities.ServiceProviderUrls.Count > 0 && objDatawireEntities.ServiceProviderUrls != null)
                {
                    //Remove the active url if connection to url cannot be established
                    objDatawireEntities.ServiceProviderUrls.Remove(objDatawireEntities.ServiceProviderUrls.First(provider => provider.Url.Equals(objDatawireEntities.ActiveUrl)));
                    // Once the last provider is removed ActiveUrl is cleared, so the resend fails
                    // IsValidTransaction and runs discovery again.
                    if (objDatawireEntities.ServiceProviderUrls.Count > 0)
                        objDatawireEntities.ActiveUrl = objDatawireEntities.ServiceProviderUrls.ElementAt(0).Url;
                    else
                        objDatawireEntities.ActiveUrl = string.Empty;

                    // Save the data to Database
                    GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId);
                    // The recursion ends when a send succeeds or when no active URL remains after
                    // discovery.
                    firstDataResponse = this.SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                }
                else
                {
                    // With no providers left, clearing ActiveUrl forces the resend through
                    // discovery.
                    objDatawireEntities.ActiveUrl = string.Empty;

                    // Save the data to Database
                    GenericHandler.AddUpdateDatawireValues(objDatawireEntities, firstdataId);

                    firstDataResponse = this.SendDataWireAndFirstDataTransaction(payloadMessageData, firstdataId);
                }
            }
            catch (Exception)
            {
                // Other exceptions go up to SendTransaction, which logs them and returns an empty
                // response.
                throw;
            }

            return firstDataResponse;
        }

        /// <summary>
        /// True only when a provider list exists, ActiveUrl is set, the count is below the limit
        /// and less than an hour has passed since TransactionTime; with a limit of 10, count 9 at
        /// 59 minutes passes, while count 10 or 61 minutes fails.
        /// </summary>
        private bool IsValidTransaction()
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            var isValidTransaction = false;

            try
            {
                // An empty or null list means no provider is known, so discovery must run.
                if (objDatawireEntities.ServiceProviderUrls != null && objDatawireEntities.ServiceProviderUrls.Count > 0)
                {
                    if (!string.IsNullOrEmpty(objDatawireEntities.ActiveUrl))
                    {
                        if (objDatawireEntities.TransactionCount < objDatawireEntities.MaxNumberOfTransaction)
                        {
                            var elapsedDuration = DateTime.Now.Subtract(objDatawireEntities.TransactionTime);

                            // 3600 seconds is one hour measured from the last discovery or counted
                            // transaction.
                            if (elapsedDuration.TotalSeconds < 3600)
                            {
                                isValidTransaction = true;
                            }
                        }
                    }
                }
                GenericHandler.CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                // Any exception, such as a null entity, is logged and treated as invalid, which
                // sends the caller into discovery.
                ErrorLogging.LogError(ex);
            }

            return isValidTransaction;
        }
        /// <summary>
        /// To Send Http Request
        /// </summary>
        /// <param DatwireName="requestType" MarkdownHighlight="true">Request type of Datawire</param>
        /// <param DatwireName="sequenceNumber" MarkdownHighlight="true">Sequence Number. Default value to string.Empty</param>
        /// <param DatwireName="payloadData" MarkdownHighlight="true">Payload message. Default value to string.Empty</param>
        /// <returns>Returns Http response</returns>
        private string SendHttpRequest(DataWireRequestType requestType, string sequenceNumber = "", string pingUrl = "", string payloadData = "")
        {
            // Builds the message for the requested kind, posts it and returns the reply body;
            // exceptions from sending are not caught here.
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append("requestType : ");
            methodParameters.Append(requestType);
            methodParameters.Append(Environment.NewLine);
            methodParameters.Append("sequenceNumber : ");
            methodParameters.Append(sequenceNumber);
            methodParameters.Append(Environment.NewLine);
            methodParameters.Append("pingUrl : ");
            methodParameters.Append(pingUrl);
            methodParameters.Append(Environment.NewLine);
            methodParameters.Append("payloadData : ");
            methodParameters.Append(payloadData);
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            HttpWebRequest firstDataRequest = null;

            byte[] data = null;

            string xmlResponse = string.Empty;

            // Only the protocol is set here; the certificate callback set elsewhere stays in force
            // process-wide.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // Each case passes its own number to GenerateDataWireXml; registration and activation
            // post to the registration URL, ping to the given URL, and the three payload kinds to
            // ActiveUrl.
            switch (requestType)
            {
                // No SetClientRefId call here, because SendRegistrationRequest has already set
                // ClientRefId on the new entity.
                case DataWireRequestType.Registration:
                    var registrationXml = GenericHandler.GenerateDataWireXml(1, objDatawireEntities);

                    data = Encoding.UTF8.GetBytes(registrationXml);

                    firstDataRequest = (HttpWebRequest)WebRequest.Create(GenericHandler.DataWireRegistrationUrl);

                    break;
                case DataWireRequestType.Activation:
                    // Every other kind advances the reference counter before its message is
                    // generated.
                    SetClientRefId();

                    var activationXml = GenericHandler.GenerateDataWireXml(2, objDatawireEntities);

                    data = Encoding.UTF8.GetBytes(activationXml);

                    firstDataRequest = (HttpWebRequest)WebRequest.Create(GenericHandler.DataWireRegistrationUrl);
                    break;
                case DataWireRequestType.Ping:
                    SetClientRefId();

                    var pingXml = GenericHandler.GenerateDataWireXml(3, objDatawireEntities);

                    data = Encoding.UTF8.GetBytes(pingXml);

                    firstDataRequest = (HttpWebRequest)WebRequest.Create(pingUrl);
                    break;

                case DataWireRequestType.SimpleTransaction:
                    SetClientRefId();

                    var sendXml = GenericHandler.GenerateDataWireXml(4, objDatawireEntities);
                    // The payload goes in after the service id element, and the XML header is
                    // prefixed because XElement.ToString does not emit a declaration.
                    sendXml = AddPayLoadElementWithMessaage(sendXml, payloadData);
                    sendXml = GenericHandler.GetDataWireXmlHeader + sendXml;
                    // The complete outgoing message, payload included, is written to the trace.
                    GenericHandler.CreateFunctionStartTrace("XML send to First Data: ", sendXml);
                    data = Encoding.UTF8.GetBytes(sendXml);

                    firstDataRequest = (HttpWebRequest)WebRequest.Create(objDatawireEntities.ActiveUrl);
                    break;
                case DataWireRequestType.InitiateSession:
                    SetClientRefId();

                    var initiateSessionXml = GenericHandler.GenerateDataWireXml(5, objDatawireEntities);
                    initiateSessionXml = AddPayLoadElementWithMessaage(initiateSessionXml, payloadData);
                    initiateSessionXml = GenericHandler.GetDataWireXmlHeader + initiateSessionXml;
                    data = Encoding.UTF8.GetBytes(initiateSessionXml);

                    firstDataRequest = (HttpWebRequest)WebRequest.Create(objDatawireEntities.ActiveUrl);
                    break;
                case DataWireRequestType.SessionTransaction:
                    SetClientRefId();

                    var sessionTransactionXml = GenericHandler.GenerateDataWireXml(6, objDatawireEntities);
                    sessionTransactionXml = AddPayLoadElementWithMessaage(sessionTransactionXml, payloadData);
                    sessionTransactionXml = GenericHandler.GetDataWireXmlHeader + sessionTransactionXml;
                    data = Encoding.UTF8.GetBytes(sessionTransactionXml);

                    firstDataRequest = (HttpWebRequest)WebRequest.Create(objDatawireEntities.ActiveUrl);
                    break;
            }

            // A request type with no case leaves the request null, and an empty reply is returned.
            if (firstDataRequest != null)
            {
                // Set user agent
                firstDataRequest.UserAgent = GenericHandler.GetResourceValue(DatawireReturnMessage.UserAgent);

                // Set the Method property of the request to POST.
                firstDataRequest.Method = "POST";

                // Set the ContentLength property of the WebRequest.
                firstDataRequest.ContentLength = data.Length;

                firstDataRequest.KeepAlive = true;

                // Update headers
                firstDataRequest.Headers.Add(HttpRequestHeader.CacheControl, @"no-cache");

                // Set the ContentType property of the WebRequest.
                firstDataRequest.ContentType = @"text/xml";

                // From here on, failures writing the body or reading the response are not caught,
                // so WebException reaches callers; SendDataWireAndFirstDataTransaction relies on
                // that for failover, and SendPingUrlRequest turns it into 0.
                StartTimer();

                // Get the request stream.
                using (var requestStream = firstDataRequest.GetRequestStream())
                {
                    // Write data to the request stream.
                    requestStream.Write(data, 0, data.Length);
                }

                // Get the response.
                var webResponse = (HttpWebResponse)firstDataRequest.GetResponse();

                // Get the stream containing content returned by the server.
                var responseStream = webResponse.GetResponseStream();

                // A null response stream leaves the reply empty.
                if (responseStream != null)
                {
                    var streamReader = new StreamReader(responseStream, Encoding.UTF8);

                    xmlResponse = streamReader.ReadToEnd();

                    webResponse.Close();
                    streamReader.Close();
                }

                // Updated after every completed request, which feeds the day check in
                // SetClientRefId.
                objDatawireEntities.SystemLastUsed = DateTime.Now;
            }

            GenericHandler.CreateFunctionEndTrace(currentMethodName);

            return xmlResponse;
        }

        /// <summary>
        /// Returns the first attribute's value of the first Status element; for an element with
        /// attributes a="x" b="y" that is "x".
        /// </summary>
        private static string GetStatus(string xmlString)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append("xmlString : ");
            methodParameters.Append(xmlString);
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            var status = string.Empty;
            try
            {
                // Empty or malformed text throws here; the catch logs it and an empty status is
                // returned.
                var xmlDoc = XElement.Parse(xmlString);

                var data = (from p in xmlDoc.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.Status))
                            select new
                            {
                                StatusCode = Convert.ToString(p.FirstAttribute.Value, CultureInfo.InvariantCulture),
                                StatusMessage = Convert.ToString(p.Value, CultureInfo.InvariantCulture)
                            }).ToList();

                // No matching element makes data[0] throw, and an element without attributes makes
                // FirstAttribute null; both end as an empty status.
                status = data[0].StatusCode;

                GenericHandler.CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return status;
        }

        /// <summary>
        /// Returns the text of the first ReturnCode element, null when none exists, or an empty
        /// string on a parse failure; callers test it with IsNullOrEmpty, which covers both.
        /// </summary>
        private static string GetReturnCode(string xmlString)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append("xmlString : ");
            methodParameters.Append(xmlString);
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            string httpStatus = string.Empty;
            try
            {
                var xmlDoc = XElement.Parse(xmlString);

                var data = from p in xmlDoc.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ReturnCode))
                           select p.Value;

                // ElementAtOrDefault gives null rather than throwing when the sequence is empty.
                httpStatus = data.ElementAtOrDefault(0);

                GenericHandler.CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return httpStatus;
        }

        /// <summary>
        /// To get Urls from the dataiwre registeration request
        /// </summary>
        /// <param DatwireName="xmlString" MarkdownHighlight="true">Xml response from datawire</param>
        /// <returns>IEnumerable<string> collection of urls</returns>
        private static IEnumerable<string> GetUrls(string xmlString)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append("xmlString : ");
            methodParameters.Append(xmlString);
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            string[] urls = null;
            try
            {
                var xmlDoc = XElement.Parse(xmlString);

                var data = from p in xmlDoc.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.URL))
                           select p.Value;

                urls = data.ToArray();

                GenericHandler.CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return urls;
        }

        /// <summary>
        /// To get DID from the DataWire Registration response
        /// </summary>
        /// <param DatwireName="xmlString" MarkdownHighlight="true">Datawire registration xml response</param>
        /// <returns>Returns Datawire Id (DID)</returns>
        private static string GetDid(string xmlString)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append("xmlString : ");
            methodParameters.Append(xmlString);
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            var datawireId = string.Empty;
            try
            {
                var xmlDoc = XElement.Parse(xmlString);

                var data = (from p in xmlDoc.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.RespClientId))
                            let payloadElement = p.Element(GenericHandler.GetResourceValue(DatawireReturnMessage.Did))
                            where payloadElement != null
                            select new { DID = Convert.ToString(payloadElement.Value, CultureInfo.InvariantCulture) }).ToList();

                datawireId = data[0].DID;

                GenericHandler.CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return datawireId;
        }

        /// <summary>
        /// Rebuilds ServiceProviderUrls from the discovery reply, keeping only providers whose ping
        /// returned a non-zero time; ServiceDiscovery then sorts them.
        /// </summary>
        private void GetServiceUrlData(string xmlResponse)
        {
            var currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append("xmlResponse : ");
            methodParameters.Append(xmlResponse);
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            try
            {
                var xmlDoc = XElement.Parse(xmlResponse);

                IEnumerable<XElement> dataIel = xmlDoc.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceProvider));

                var data = dataIel as IList<XElement> ?? dataIel.ToList();

                // Starting from a new empty collection discards providers from any earlier
                // discovery before the new ones are added.
                objDatawireEntities.AssignServiceUrl(new Collection<DatawireServiceUrls>());

                for (int i = 0; i < data.Count(); i++)
                {
                    var urlElement = data.ElementAt(i).Element(GenericHandler.GetResourceValue(DatawireReturnMessage.URL));

                    var serviceUrl = new DatawireServiceUrls();

                    if (urlElement != null)
                    {
                        serviceUrl.Url = urlElement.Value;
                    }

                    // Each provider is pinged in turn, so discovery takes roughly the sum of all
                    // ping round trips.
                    var transactionTimeMs = SendPingUrlRequest(serviceUrl.Url);

                    // A zero time means the ping failed, so that provider is left out of the list.
                    if (transactionTimeMs != 0)
                    {
                        serviceUrl.TransactionTime = transactionTimeMs;

                        var transactionTimes = data.ElementAt(i).Element(GenericHandler.GetResourceValue(DatawireReturnMessage.MaxTransactionsInPackage));

                        // The limit is parsed with invariant culture; non-numeric text throws
                        // FormatException, the catch logs it, and any remaining providers are not
                        // processed.
                        if (transactionTimes != null) serviceUrl.MaximumTransactionInPackage = Convert.ToInt32(transactionTimes.Value, CultureInfo.InvariantCulture);

                        // Add Service Url to List
                        objDatawireEntities.ServiceProviderUrls.Add(serviceUrl);
                    }
                }
                GenericHandler.CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
        }

        /// <summary>
        /// To add Payload element adter Service Id node in xml
        /// </summary>
        /// <param DatwireName="xmlString" MarkdownHighlight="true">Xml string to which payload message needs to be added</param>
        /// <param DatwireName="payLoadMessage" MarkdownHighlight="true">payload message data</param>
        /// <returns>string type xml with added Payload element</returns>
        private static string AddPayLoadElementWithMessaage(string xmlString, string payLoadMessage)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append("xmlString : ");
            methodParameters.Append(xmlString);
            methodParameters.Append(Environment.NewLine);
            methodParameters.Append("payLoadMessage : ");
            methodParameters.Append(payLoadMessage);
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            // Parsing sits outside the try, so malformed XML throws to SendHttpRequest and on to
            // its caller.
            var xDoc = XElement.Parse(xmlString);

            try
            {
                var serviceIdNode = xDoc.Descendants(GenericHandler.GetResourceValue(DatawireReturnMessage.ServiceIdText)).ToArray();

                // Without a service id element the index throws IndexOutOfRangeException, which is
                // logged, and the XML is returned without a payload.
                var lastChild = serviceIdNode[0];
                lastChild.AddAfterSelf(new XElement(GenericHandler.GetResourceValue(DatawireReturnMessage.PayloadText), payLoadMessage));

                GenericHandler.CreateFunctionEndTrace(currentMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            // The element is reserialized with XElement's default indented formatting.
            return xDoc.ToString();
        }

        /// <summary>
        /// Restarts the reference counter after at least a full day since SystemLastUsed, otherwise
        /// continues from the number stored in ClientRefId, then writes the next padded value back.
        /// </summary>
        private void SetClientRefId()
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            var elapsedDuration = DateTime.Now.Subtract(objDatawireEntities.SystemLastUsed);
            string clientRefID;
            // Days counts whole days, so 23 hours keeps the sequence and 24 hours or more resets
            // it to 0, making the next reference 1.
            if (elapsedDuration.Days > 0)
                clientRefId = 0;
            else
            {
                var storedClientRefId = objDatawireEntities.ClientRefId;
                // The text before the last 'V' is parsed as the number; "000042" gives 42 and the
                // next reference uses 43; a stored value without 'V' makes Remove throw, and
                // nothing here catches it.
                this.clientRefId = Convert.ToInt32(storedClientRefId.Remove(storedClientRefId.LastIndexOf('V')));
            }

            this.clientRefId = clientRefId + 1;

            // The local clientRefID differs from the field clientRefId only by letter case; this
            // line formats the field's new value.
            clientRefID = GenericHandler.CheckZeroPaddingForElements(clientRefId, 6) + GenericHandler.GetResourceValue(DatawireReturnMessage.ClientRefId);

            objDatawireEntities.ClientRefId = clientRefID;

            GenericHandler.CreateFunctionEndTrace(currentMethodName);
        }

        /// <summary>
        /// Starts the shared stopwatch; calling Start on a running Stopwatch has no effect, so its
        /// elapsed time keeps accumulating across requests.
        /// </summary>
        public void StartTimer()
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder methodParameters = new StringBuilder();
            methodParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(currentMethodName, methodParameters.ToString());

            objStopWatch.Start();

            GenericHandler.CreateFunctionEndTrace(currentMethodName);
        }
        #endregion Methods
    }
}
