/*
 * Bridges application requests to two SOAP services: a transaction-processing client for
 * connection and credential tests, and a remote-deposit client for authentication, locations,
 * settings, batches and customers. Each public method builds the service's request from the
 * caller's model, forces TLS 1.2 process-wide, calls the service and copies selected fields into a
 * flat response model. Exceptions are caught and logged rather than rethrown, so callers always
 * receive a response object, possibly only partly filled. TestCredentials and Authenticate first
 * look up the user's stored detail row through the lazily created entities context and substitute
 * the class's StoreId and StoreKey. Authenticate returns a phone key and security token, which the
 * later calls take back from the caller as token credentials.
 */
using ACHProfitStar.com.ProfitStarmRDC;
using ACHProfitStar.com.ProfitStarwsdlReference;
using ACHProfitStar.Entity;
using ACHProfitStar.ModelAch;
using ACHProfitStar.Utility;
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web.Configuration;
using System.Web.Script.Serialization;

namespace ACHProfitStar.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Backing field for EntitiesObj; stays null until the first access, after which every
        /// query in this object shares the same context.
        /// </summary>
        private ACHProfitStarEntities _Entities; // holds the reference to entities object
        /// <summary>
        /// Lazily creates the entities context once per DLDetails instance, so TestCredentials and
        /// Authenticate on the same object reuse one context and its change tracking.
        /// </summary>
        public ACHProfitStarEntities EntitiesObj
        {
            get
            {
                // if we have the reference stored, then return it, else create new
                if (_Entities != null)
                    return _Entities;

                return _Entities = new ACHProfitStarEntities();
            }
        }

        /// <summary>
        /// Hides the values of StoreKey, PhoneKey and SecurityToken in serialized JSON before it is
        /// logged; every log call that writes a serialized request or response passes through here.
        /// </summary>
        private static string MaskCredentials(string json)
        {
            // Null or empty input is returned unchanged, because Regex.Replace throws on a null
            // input.
            if (string.IsNullOrEmpty(json))
                return json;
            // The value pattern accepts any non-quote, non-backslash character or a
            // backslash-escaped pair, so {"PhoneKey":"a\"b"} becomes {"PhoneKey":"***"} without
            // stopping at the escaped quote. It only matches the compact form with no whitespace
            // around the colon, and leaves keys with other names untouched.
            return Regex.Replace(json, "\"(StoreKey|PhoneKey|SecurityToken)\":\"(?:[^\"\\\\]|\\\\.)*\"", "\"$1\":\"***\"");
        }

        #region getTestConnection
        /// <summary>
        /// Reports whether the transaction-processing service answers; on any exception the error
        /// is logged and ConnectionResponse keeps its default value.
        /// </summary>
        public ModelAch.TestConnectionResponse TestConnection()
        {
            ModelAch.TestConnectionResponse objResponse = new ModelAch.TestConnectionResponse();

            try
            {
                TransactionProcessingSoapClient objClient = new TransactionProcessingSoapClient();
                // SecurityProtocol is a static, process-wide setting, so this also affects every
                // other outgoing connection; it only has to be set before the call on the next
                // line.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                bool result = (bool)objClient.TestConnection();
                objResponse.ConnectionResponse = result;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return objResponse;
        }
        #endregion TestConnection

        #region TestCredentials
        /// <summary>
        /// Checks store credentials against the transaction-processing service, using stored values
        /// for the user when a detail row exists and the caller's own values otherwise.
        /// </summary>
        public ModelAch.TestCredentialsResponse TestCredentials(ModelAch.TestCredentialsRequest objTestCredentialRequest)
        {


            ModelAch.TestCredentialsResponse objResponse = new ModelAch.TestCredentialsResponse();
            try
            {
                // UserId is compared as a string because the table column holds the id in text
                // form; FirstOrDefault yields null when no row matches.
                tblACHProfitStarDetail objDetails = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objTestCredentialRequest.UserId.ToString()).FirstOrDefault();
                if (!object.Equals(objDetails, null))
                {
                    // The caller-supplied StoreId and StoreKey are overwritten here, so a matched
                    // user is always tested with the class's values, not with what the request
                    // carried.
                    objTestCredentialRequest.StoreId = StoreId;
                    objTestCredentialRequest.StoreKey = StoreKey;
                    // Convert.ToInt32 turns a null column into 0 and throws on non-numeric text,
                    // which the catch below logs.
                    objTestCredentialRequest.EntityId = Convert.ToInt32(objDetails.EntityId);
                    objTestCredentialRequest.LocationId = Convert.ToInt32(objDetails.LocationId);
                }
                TransactionProcessingSoapClient objClient = new TransactionProcessingSoapClient();
                TestCredentialsRequestBody objBody = new TestCredentialsRequestBody();
                objBody.storeId = objTestCredentialRequest.StoreId;
                objBody.storeKey = objTestCredentialRequest.StoreKey;
                objBody.entityId = objTestCredentialRequest.EntityId;
                // The service expects the location as text, so the integer is converted back; a
                // location stored as, say, "0042" is sent as "42".
                objBody.locationId = objTestCredentialRequest.LocationId.ToString();
                objBody.terminalNumber = objTestCredentialRequest.TerminalNumber;
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                WSUpdateResult response = objClient.TestCredentials(objBody.storeId, objBody.storeKey, objBody.entityId, objBody.locationId, objBody.terminalNumber);
                // returnValue is copied as a string and message as is; if the call throws, both
                // stay at their defaults.
                objResponse.returnValue = response.returnValue.ToString();
                objResponse.Message = response.message;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return objResponse;
        }
        #endregion TestCredentials

        #region Authenticate
        /// <summary>
        /// Authenticates a device against the remote-deposit service with the stored store
        /// credentials and returns the phone key and security token that the other remote-deposit
        /// methods need, plus any MFA question.
        /// </summary>
        public ModelAch.AuthenticateResponse Authenticate(AuthenticateReq objAuthenticateReq)
        {
            // Both the incoming request and every service payload are logged only after masking,
            // so keys and tokens never reach the log in clear text.
            ErrorLogging.LogInfo("Authenticate API request from mobile : objAuthenticateReq");
            ErrorLogging.LogInfo(MaskCredentials(new JavaScriptSerializer().Serialize(objAuthenticateReq)));
            ModelAch.AuthenticateResponse objResponse = new ModelAch.AuthenticateResponse();
            try
            {
                // Without a stored detail row no service call is made and the method returns with
                // ResultMessage set to "UserDonotExist".
                tblACHProfitStarDetail objDetails = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objAuthenticateReq.UserId.ToString()).FirstOrDefault();
                if (!object.Equals(objDetails, null))
                {
                    objAuthenticateReq.StoreId = StoreId;
                    objAuthenticateReq.StoreKey = StoreKey;
                    objAuthenticateReq.EntityId = Convert.ToInt32(objDetails.EntityId);
                    ErrorLogging.LogInfo("EntityId Authenticate API" + new JavaScriptSerializer().Serialize(objAuthenticateReq.EntityId));
                    // The string names the endpoint configuration the client loads its binding and
                    // address from; GetLocations, GetSettings, CreateBatch and GetCustomers use
                    // the same name.
                    RDCWebServiceClient objClient = new RDCWebServiceClient("RDCWebService.Soap.SecureWebHttpBinding");
                    AuthenticateRequest objRequest = new AuthenticateRequest();
                    StoreCredentials objCredentials = new StoreCredentials();
                    DeviceTracking objDeviceTrackingInfo = new DeviceTracking();
                    // Unlike the later calls, which reuse the caller's RequestId, authentication
                    // starts a fresh id from FillReqId and returns it so the caller can carry it
                    // forward.
                    objRequest.RequestId = FillReqId();
                    objRequest.RequestDate = DateTime.Now;
                    objCredentials.PhoneKey = objAuthenticateReq.PhoneKey;
                    objCredentials.EntityId = objAuthenticateReq.EntityId;
                    objCredentials.StoreId = objAuthenticateReq.StoreId;
                    objCredentials.StoreKey = objAuthenticateReq.StoreKey;
                    objRequest.Credentials = objCredentials;
                    objDeviceTrackingInfo.AppBundleId = objAuthenticateReq.AppBundleId;
                    objDeviceTrackingInfo.AppVersion = objAuthenticateReq.AppVersion;
                    objDeviceTrackingInfo.DeviceModel = objAuthenticateReq.DeviceModel;
                    objDeviceTrackingInfo.DeviceSystemName = objAuthenticateReq.DeviceSystemName;
                    objDeviceTrackingInfo.DeviceSystemName = objAuthenticateReq.DeviceSystemName;
                    objDeviceTrackingInfo.DeviceSystemVersion = objAuthenticateReq.DeviceSystemVersion;
                    objDeviceTrackingInfo.Vendor = objAuthenticateReq.Vendor;
                    objRequest.DeviceTracking = objDeviceTrackingInfo;
                    ErrorLogging.LogInfo("Authenticate API request : objRequest");
                    ErrorLogging.LogInfo(MaskCredentials(new JavaScriptSerializer().Serialize(objRequest)));

                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    com.ProfitStarmRDC.AuthenticateResponse objResult = objClient.Authenticate(objRequest);
                    ErrorLogging.LogInfo("Authenticate API MRDC result : ");
                    ErrorLogging.LogInfo(MaskCredentials(new JavaScriptSerializer().Serialize(objResult)));
                    // A null Credentials block from the service marks a rejected login; the status
                    // is set but processing continues, so MFA data and RequestId are still copied.
                    if (!object.Equals(objResult.Credentials, null))
                    {
                        objResponse.PhoneKey = objResult.Credentials.PhoneKey;
                        objResponse.SecurityToken = objResult.Credentials.SecurityToken;
                        objResponse.OwnerId = objResult.OwnerId;
                        objResponse.PromptTermsAndConditions = objResult.PromptTermsAndConditions;
                    }
                    else
                    {
                        objResponse.Status = "Credential Invalid";
                    }
                    ErrorLogging.LogInfo(MaskCredentials(new JavaScriptSerializer().Serialize(objResult)));
                    if (!object.Equals(objResult.MFA, null))
                    {
                        // Each question overwrites the same four response fields, so after the
                        // loop they hold the last question's values; with no MFA block they stay
                        // unset.
                        foreach (MFAQuestion ques in objResult.MFA.Questions)
                        {
                            objResponse.Answer = ques.Answer;
                            objResponse.Id = ques.Id;
                            objResponse.Question = ques.Question;
                            objResponse.TransactionId = ques.TransactionId;

                        }
                    }
                    // Reading objResult here throws if the service returned null, and that path
                    // ends in the catch with a partly filled response.
                    objResponse.RequestId = objResult.RequestId;
                }
                else
                {
                    objResponse.ResultMessage = "UserDonotExist";
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Authenticate API response : objAuthenticateResponse");
            ErrorLogging.LogInfo(MaskCredentials(new JavaScriptSerializer().Serialize(objResponse)));
            return objResponse;
        }
        #endregion Authenticate

        #region GetLocations
        /// <summary>
        /// Lists the locations available to an authenticated session, using the phone key and
        /// security token returned by Authenticate.
        /// </summary>
        public ModelAch.GetLocationsResponse GetLocations(ModelAch.GetLocationsRequest objGetLocationsRequest)
        {
            ErrorLogging.LogInfo("getLocations API response : objGetLocationsRequest");
            ErrorLogging.LogInfo(MaskCredentials(new JavaScriptSerializer().Serialize(objGetLocationsRequest)));
            ModelAch.GetLocationsResponse objGetLocationsResponse = new ModelAch.GetLocationsResponse();
            try
            {
                RDCWebServiceClient objClient = new RDCWebServiceClient("RDCWebService.Soap.SecureWebHttpBinding");
                com.ProfitStarmRDC.GetLocationsRequest objRequest = new com.ProfitStarmRDC.GetLocationsRequest();
                TokenCredentials objCredentials = new TokenCredentials();
                // The caller's RequestId is passed through unchanged rather than regenerated.
                objRequest.RequestId = objGetLocationsRequest.RequestId;
                objRequest.RequestDate = DateTime.Now;
                objCredentials.PhoneKey = objGetLocationsRequest.PhoneKey;
                objCredentials.SecurityToken = objGetLocationsRequest.SecurityToken;
                objRequest.Credentials = objCredentials;
                ErrorLogging.LogInfo("getLocations API response : objRequest");
                ErrorLogging.LogInfo(MaskCredentials(new JavaScriptSerializer().Serialize(objRequest)));
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                com.ProfitStarmRDC.GetLocationsResponse objResult = objClient.GetLocations(objRequest);
                ErrorLogging.LogInfo("getLocations API response : result");
                ErrorLogging.LogInfo(MaskCredentials(new JavaScriptSerializer().Serialize(objResult)));
                // Each location overwrites the same four fields, so only the last location's
                // values are returned; a null Locations array throws and is caught, leaving the
                // fields empty.
                foreach (com.ProfitStarmRDC.Location locst in objResult.Locations)
                {
                    objGetLocationsResponse.IsEnabled = locst.IsEnabled;
                    objGetLocationsResponse.LocationNumber = locst.LocationNumber;
                    objGetLocationsResponse.LocationReference = locst.LocationReference;
                    objGetLocationsResponse.Name = locst.Name;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("getLocations API response : objGetLocationsResponse");
            ErrorLogging.LogInfo(MaskCredentials(new JavaScriptSerializer().Serialize(objGetLocationsResponse)));
            return objGetLocationsResponse;
        }
        #endregion GetLocations

        #region GetSettings
        /// <summary>
        /// Fetches the session's feature settings and result status from the remote-deposit service
        /// using token credentials.
        /// </summary>
        public ModelAch.GetSettingsResponse GetSettings(GetSettingsReqst objGetSettingsRequest)
        {
            ErrorLogging.LogInfo("Entering  Get Setting API");
            ModelAch.GetSettingsResponse objGetSettingsResp = new ModelAch.GetSettingsResponse();
            try
            {
                RDCWebServiceClient objClient = new RDCWebServiceClient("RDCWebService.Soap.SecureWebHttpBinding");
                GetSettingsRequest objRequest = new GetSettingsRequest();
                TokenCredentials objCredentials = new TokenCredentials();
                objRequest.RequestId = objGetSettingsRequest.RequestId;
                objRequest.RequestDate = DateTime.Now;
                objCredentials.PhoneKey = objGetSettingsRequest.PhoneKey;
                objCredentials.SecurityToken = objGetSettingsRequest.SecurityToken;
                objRequest.Credentials = objCredentials;
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                com.ProfitStarmRDC.GetSettingsResponse objResult = objClient.GetSettings(objRequest);
                objGetSettingsResp.AllowSaveUsername = objResult.AllowSaveUsername;
                objGetSettingsResp.EnablePasswordChange = objResult.EnablePasswordChange;
                objGetSettingsResp.ShowCustomBatchId = objResult.ShowCustomBatchId;
                objGetSettingsResp.ShowDataEntry = objResult.ShowDataEntry;
                // The service may return refreshed credentials; when it does, they are passed back
                // so the caller can use them on later calls.
                if (!object.Equals(objResult.Credentials, null))
                {
                    objGetSettingsResp.PhoneKey = objResult.Credentials.PhoneKey;
                    objGetSettingsResp.SecurityToken = objResult.Credentials.SecurityToken;
                }
                objGetSettingsResp.RequestId = objResult.RequestId;
                // Convert.ToString yields the enum or value name as text, and an empty string if
                // Result is null.
                objGetSettingsResp.Result = Convert.ToString(objResult.Result);
                objGetSettingsResp.ResultCode = objResult.ResultCode;
                objGetSettingsResp.RequestId = objResult.RequestId;
                objGetSettingsResp.ResultMessage = objResult.ResultMessage;

                // When validation results exist, the first validation message replaces the general
                // ResultMessage, so a response with results [A, B] reports A's message.
                if (!object.Equals(objResult.ValidationResults, null))
                {
                    if (objResult.ValidationResults.Length > 0)
                    {
                        objGetSettingsResp.ResultMessage = objResult.ValidationResults[0].Message;
                    }

                }
                // Logging happens only after every field is copied, so a failure above skips the
                // response log and only the exception is recorded.
                string jsonResult = MaskCredentials(new JavaScriptSerializer().Serialize(objResult));
                ErrorLogging.LogInfo("Response  Get Seting API" + jsonResult);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Exiting  Get Setting API");
            return objGetSettingsResp;
        }
        #endregion GetSettings

        #region CreateBatch

        /// <summary>
        /// Opens a batch at the given location for an authenticated session and returns the batch's
        /// summary and event details.
        /// </summary>
        public ModelAch.CreateBatchResponse CreateBatch(CreateBatchReqst objCreateBatchReqst)
        {
            ModelAch.CreateBatchResponse objCreateBatchResponse = new ModelAch.CreateBatchResponse();
            try
            {
                RDCWebServiceClient objClient = new RDCWebServiceClient("RDCWebService.Soap.SecureWebHttpBinding");
                CreateBatchRequest objRequest = new CreateBatchRequest();
                TokenCredentials objCredentials = new TokenCredentials();
                objRequest.RequestId = objCreateBatchReqst.RequestId;
                objRequest.RequestDate = DateTime.Now;
                objCredentials.PhoneKey = objCreateBatchReqst.PhoneKey;
                objCredentials.SecurityToken = objCreateBatchReqst.SecurityToken;
                // BatchNumber and LocationReference come straight from the caller;
                // LocationReference is the value GetLocations returns for a location.
                objRequest.BatchNumber = objCreateBatchReqst.BatchNumber;
                objRequest.LocationReference = objCreateBatchReqst.LocationReference;
                objRequest.Credentials = objCredentials;
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                com.ProfitStarmRDC.CreateBatchResponse objBatchResponse = objClient.CreateBatch(objRequest);
                ErrorLogging.LogInfo("Response of create Batch" + MaskCredentials(new JavaScriptSerializer().Serialize(objBatchResponse)));
                // A response without a Batch throws here, and the catch returns an empty response
                // after logging.
                objCreateBatchResponse.BatchNumber = objBatchResponse.Batch.BatchNumber;
                objCreateBatchResponse.BatchReference = objBatchResponse.Batch.BatchReference;
                objCreateBatchResponse.LocationName = objBatchResponse.Batch.LocationName;
                objCreateBatchResponse.Status = objBatchResponse.Batch.Status;
                objCreateBatchResponse.StatusDescription = objBatchResponse.Batch.StatusDescription;
                objCreateBatchResponse.TotalAmount = objBatchResponse.Batch.TotalAmount;
                objCreateBatchResponse.TotalCount = objBatchResponse.Batch.TotalCount;
                objCreateBatchResponse.TotalAmount = objBatchResponse.Batch.TotalAmount;
                // Date and Description are overwritten per event, so the response carries the last
                // event in the array; with no events they keep their defaults.
                foreach (Event evnt in objBatchResponse.Batch.Events)
                {
                    objCreateBatchResponse.Date = evnt.Date;
                    objCreateBatchResponse.Description = evnt.Description;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return objCreateBatchResponse;
        }

        #endregion CreateBatch

        #region GetCustomers
        /// <summary>
        /// Searches customers by name for an authenticated session and returns one customer's
        /// details.
        /// </summary>
        public ModelAch.GetCustomersResponse GetCustomers(GetCustomersReqst objGetCustomersReqst)
        {
            ModelAch.GetCustomersResponse objGetCustomersResponse = new ModelAch.GetCustomersResponse();
            try
            {
                RDCWebServiceClient objClient = new RDCWebServiceClient("RDCWebService.Soap.SecureWebHttpBinding");
                GetCustomersRequest objRequest = new GetCustomersRequest();
                // The name-based criteria type is chosen, so only CustomerName is sent as the
                // search filter.
                GetCustomersCriteriaCustomerName objCriteria = new GetCustomersCriteriaCustomerName();
                TokenCredentials objCredentials = new TokenCredentials();
                objRequest.RequestId = objGetCustomersReqst.RequestId;
                objRequest.RequestDate = DateTime.Now;
                objCredentials.PhoneKey = objGetCustomersReqst.PhoneKey;
                objCredentials.SecurityToken = objGetCustomersReqst.SecurityToken;
                objCriteria.CustomerName = objGetCustomersReqst.CustomerName;
                objRequest.Credentials = objCredentials;
                objRequest.Criteria = objCriteria;
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                com.ProfitStarmRDC.GetCustomersResponse objCustomers = objClient.GetCustomers(objRequest);

                // Each match overwrites the same response fields, so with three matches only the
                // third customer's data is returned; with none, every field stays unset.
                foreach (Customer objCustomer in objCustomers.Customers)
                {
                    objGetCustomersResponse.AddressLine1 = objCustomer.AddressLine1;
                    objGetCustomersResponse.AddressLine2 = objCustomer.AddressLine2;
                    objGetCustomersResponse.City = objCustomer.City;
                    objGetCustomersResponse.Country = objCustomer.Country;
                    objGetCustomersResponse.CustomerReference = objCustomer.CustomerReference;
                    objGetCustomersResponse.EmailAddress = objCustomer.EmailAddress;
                    objGetCustomersResponse.FirstName = objCustomer.FirstName;
                    objGetCustomersResponse.HomeBankingId = objCustomer.HomeBankingId;
                    objGetCustomersResponse.LastName = objCustomer.LastName;
                    objGetCustomersResponse.PostalCode = objCustomer.PostalCode;
                    objGetCustomersResponse.State = objCustomer.State;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return objGetCustomersResponse;
        }
        #endregion GetCustomers
    }
}
