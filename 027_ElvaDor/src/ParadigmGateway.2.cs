/*
 * Exposes service operations for receipts, one-time-password login, sub-users, tips,
 * configuration, syncing, passwords, user status and invoices. Each operation is a thin wrapper
 * that creates a new MobileApp.Business.BLDetail, passes its arguments through unchanged and hands
 * back the response object that BLDetail returns. Most operations also log the request and the
 * method name, and log the serialized result with JavaScriptSerializer. Many operations read the
 * Token header from the current WCF HTTP request into a TokenRequest. AddUpdateUserDetails,
 * GetSubUserDetails and ConfigurationSetting make the business call only when
 * TokenHandler.ValidateToken returns true. Exceptions thrown inside a try are logged; some
 * operations then turn them into a failed response carrying the exception message, while others
 * return whatever response object they already held. The operations share no fields, and every
 * call builds its own objects.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Contexts;
using System.ServiceModel;
using System.Web.Script.Serialization;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {
        /// <summary>
        /// Creates a receipt for an invoice through BLDetail.GenerateReceipt and passes all nine
        /// arguments through unchanged. SendVia, TenderType, AppName, the review flag and the
        /// country code are not inspected here, so any checks on them happen in the business layer.
        /// </summary>
        public MobileApp.Model.CashReceiptResponse GenerateReceipt(string InvoiceNumber, string CustomerEmail, string CustomerPhoneNumber, string SendVia, string TenderType, string LoggedInUserName, string AppName, bool IsReviewGenerationEnable, string CountryCodeKeyValue)
        {
            // Reflection supplies the name of the running method, here "GenerateReceipt", which
            // the "start function" log line uses to mark where this call begins.
            string Function = MethodBase.GetCurrentMethod().Name;
            // Records the invoice number, the customer's email and phone, the delivery channel,
            // the tender type and the user name in one log line. The pieces are joined directly,
            // so for invoice INV1 the text reads "...Invoice Number:INV1CustomerEmail: ...".
            WriteLog("Generate Reciept Request Invoice Number:" + InvoiceNumber + "CustomerEmail: " + CustomerEmail + " Customer PhoneNumber: " + CustomerPhoneNumber + " SendVia: " + SendVia + " TenderType: " + TenderType + "LoggedInUserName: " + LoggedInUserName);
            WriteLog("start function " + Function);

            string ResponseData = string.Empty;

            // Created up front so the catch block has an instance to fill when BLDetail throws. On
            // success it is replaced by the object that BLDetail returns.
            MobileApp.Model.CashReceiptResponse objResult = new MobileApp.Model.CashReceiptResponse();
            // Built outside the try in this method, so an exception from the BLDetail constructor
            // escapes to WCF instead of producing the "04" response.
            MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
            MobileApp.Model.TokenRequest objTokenRequest = new MobileApp.Model.TokenRequest();

            // Reads the HTTP request property of the current WCF call. This runs before the try,
            // so if OperationContext.Current is null or the message has no HTTP request property,
            // the exception goes to WCF and no failed receipt response is built.
            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            // Takes the raw value of the "Token" header. A missing header gives null from the
            // header collection rather than an exception.
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];

            // Stores the header value and the caller-supplied user name together in
            // objTokenRequest for this call.
            objTokenRequest.Token = Convert.ToString(token);
            objTokenRequest.UserName = LoggedInUserName;

            try
            {
                // The business call does all the work. Whatever it returns, including any failure
                // status it sets, goes back to the caller unchanged.
                objResult = objBLDetail.GenerateReceipt(InvoiceNumber, CustomerEmail, CustomerPhoneNumber, SendVia, TenderType, LoggedInUserName, AppName, IsReviewGenerationEnable, CountryCodeKeyValue);

                WriteLog("Generate Reciept Response: Token=" + ResponseData);

            }
            catch (Exception ex)
            {
                // Convert.ToString turns a null InnerException into an empty string, so this line
                // is still written, with an empty tail, when there is no inner exception.
                WriteLog("Generate Reciept : " + Convert.ToString(ex.InnerException));
                WriteLog("Generate Reciept Exception Message : " + Convert.ToString(ex.Message));
                // The failure response carries the raw exception message, Resource.StatusFailed
                // and the literal code "04". This return and the one after the try hand back the
                // same variable, so the two paths differ only in these fields.
                objResult.Message = ex.Message;
                objResult.Status = Resource.StatusFailed;
                objResult.StatusCode = "04";
                return objResult;
            }
            return objResult;
        }

        /// <summary>
        /// Passes the time-sheet id, user name and logout flag straight to BLDetail. On success
        /// nothing is logged and no Token header is read; the method writes only the two error
        /// lines, and only on failure.
        /// </summary>
        public MobileApp.Model.UserLoginResponse UpdateTimeSheetId(string TimeSheetId, string LoggedInUserName, bool IsLogout)
        {
            MobileApp.Model.UserLoginResponse objResult = new MobileApp.Model.UserLoginResponse();
            MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
            try
            {
                objResult = objBLDetail.UpdateTimeSheetId(TimeSheetId, LoggedInUserName, IsLogout);
            }
            catch (Exception ex)
            {
                // If BLDetail throws, objResult is still the empty UserLoginResponse created
                // above, and the caller gets it with default fields. The second line logs the
                // whole exception through its ToString, which includes the type, message and stack
                // trace.
                WriteLog("Update Time Sheet Id: " + Convert.ToString(ex.InnerException));
                WriteLog("Update Time Exception Message: " + Convert.ToString(ex));
            }
            return objResult;
        }

        /// <summary>
        /// Requests a one-time password for the login request. JavaScriptSerializer writes the
        /// whole request to the log before the call, so every public property of UserLoginRequest
        /// appears there.
        /// </summary>
        public GenerateOTPResponse GenerateOTP(UserLoginRequest loginUserRequest)
        {
            MobileApp.Model.GenerateOTPResponse objResult = new GenerateOTPResponse();
            MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("Generate OTP Login Request: " + new JavaScriptSerializer().Serialize(loginUserRequest));
            WriteLog("start function " + Function);

            MobileApp.Model.TokenRequest objTokenRequest = new MobileApp.Model.TokenRequest();

            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];

            objTokenRequest.Token = Convert.ToString(token);
            // A null loginUserRequest fails here with a NullReferenceException that leaves the
            // method, because this line is outside the try. Serializing null just above only logs
            // "null" and does not throw.
            objTokenRequest.UserName = loginUserRequest.LoggedInUserName;

            try
            {
                objResult = objBLDetail.GenerateOTP(loginUserRequest);

                // Serialization runs after objResult already holds the business result. If logging
                // throws here, the catch overwrites Message, Status and StatusCode on that
                // returned object.
                WriteLog("Generate OTP Login Response: " + new JavaScriptSerializer().Serialize(objResult));

            }
            catch (Exception ex)
            {
                WriteLog("Generate OTP Login : " + Convert.ToString(ex.InnerException));
                WriteLog("Generate OTP Exception Message : " + Convert.ToString(ex.Message));
                objResult.Message = ex.Message;
                // In this method the failure Status comes from
                // MobileAppStaticValue.statusCodeFailed, while StatusCode is still the literal
                // "04".
                objResult.Status = MobileAppStaticValue.statusCodeFailed;
                objResult.StatusCode = "04";
                return objResult;
            }
            return objResult;
        }

        /// <summary>
        /// Looks up the remaining items for the request through BLDetail. The header read before
        /// the try and the failure branch follow GenerateReceipt, using Resource.StatusFailed and
        /// "04".
        /// </summary>
        public MobileApp.Model.RemainItemsResponse GetRemainItems(MobileApp.Model.RemainItemsRequest remainItemRequest)
        {
            MobileApp.Model.RemainItemsResponse objResult = new MobileApp.Model.RemainItemsResponse();
            MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("Get Remain Items Request: " + new JavaScriptSerializer().Serialize(remainItemRequest));
            WriteLog("start function " + Function);

            MobileApp.Model.TokenRequest objTokenRequest = new MobileApp.Model.TokenRequest();

            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];

            objTokenRequest.Token = Convert.ToString(token);
            objTokenRequest.UserName = remainItemRequest.LoggedInUserName;

            try
            {
                objResult = objBLDetail.GetRemainItems(remainItemRequest);

                WriteLog("Get Remain Items Response: " + new JavaScriptSerializer().Serialize(objResult));

            }
            catch (Exception ex)
            {
                WriteLog("Get Remain Items: " + Convert.ToString(ex.InnerException));
                WriteLog("Get Remain Items Exception Message : " + Convert.ToString(ex.Message));
                objResult.Message = ex.Message;
                objResult.Status = Resource.StatusFailed;
                objResult.StatusCode = "04";
                return objResult;
            }
            return objResult;
        }

        /// <summary>
        /// Fetches related transactions using the same RemainItemsRequest type as GetRemainItems.
        /// The catch only logs, so when the business call throws, the caller gets the empty
        /// GetRelatedTransactionResponse built at the start, with no message or status set.
        /// </summary>
        public MobileApp.Model.GetRelatedTransactionResponse GetRelatedTransactions(MobileApp.Model.RemainItemsRequest remainItemRequest)
        {
            MobileApp.Model.GetRelatedTransactionResponse objResult = new MobileApp.Model.GetRelatedTransactionResponse();
            MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("Get Related Transactions Request: " + new JavaScriptSerializer().Serialize(remainItemRequest));
            WriteLog("start function " + Function);

            MobileApp.Model.TokenRequest objTokenRequest = new MobileApp.Model.TokenRequest();

            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];

            objTokenRequest.Token = Convert.ToString(token);
            objTokenRequest.UserName = remainItemRequest.LoggedInUserName;

            try
            {
                objResult = objBLDetail.GetRelatedTransactions(remainItemRequest);

                WriteLog("Get Related Transactions Response: " + new JavaScriptSerializer().Serialize(objResult));

            }
            catch (Exception ex)
            {
                WriteLog("Get Related Transactions: " + Convert.ToString(ex.InnerException));
                WriteLog("Get Related Transactions Exception Message : " + Convert.ToString(ex.Message));
            }
            return objResult;
        }

        /// <summary>
        /// Checks the submitted one-time password and returns a login response.
        /// </summary>
        public MobileApp.Model.UserLoginResponse ValidateOTPLogin(MobileApp.Model.UserLoginRequest loginUserRequest)
        {
            MobileApp.Model.UserLoginResponse objResult = new MobileApp.Model.UserLoginResponse();
            MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("Validate OTP Login Request: " + new JavaScriptSerializer().Serialize(loginUserRequest));
            WriteLog("start function " + Function);

            MobileApp.Model.TokenRequest objTokenRequest = new MobileApp.Model.TokenRequest();

            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];

            objTokenRequest.Token = Convert.ToString(token);
            objTokenRequest.UserName = loginUserRequest.LoggedInUserName;

            try
            {
                objResult = objBLDetail.ValidateOTPLogin(loginUserRequest);

                WriteLog("Validate OTP Login Response: " + new JavaScriptSerializer().Serialize(objResult));
            }
            catch (Exception ex)
            {
                WriteLog("Validate OTP Login : " + Convert.ToString(ex.InnerException));
                WriteLog("Validate OTP Login Exception Message : " + Convert.ToString(ex.Message));
                // StatusCode comes from MobileAppStaticValue.statusCodeFailed and Status from
                // Resource.StatusFailed. Control then reaches the single return below instead of
                // returning inside the catch.
                objResult.Message = ex.Message;
                objResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                objResult.Status = Resource.StatusFailed;
            }
            return objResult;
        }

        /// <summary>
        /// Adds or updates a mobile user's details, calling BLDetail only after
        /// TokenHandler.ValidateToken returns true.
        /// </summary>
        public MobileApp.Model.MobileUserDetailResponse AddUpdateUserDetails(MobileApp.Model.MobileUserDetailRequest mobileDetailRequest)
        {
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("Add Update User Details Request: " + new JavaScriptSerializer().Serialize(mobileDetailRequest));
            WriteLog("start function " + Function);

            MobileApp.Model.TokenRequest objTokenRequest = new MobileApp.Model.TokenRequest();

            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];

            objTokenRequest.Token = Convert.ToString(token);
            objTokenRequest.UserName = mobileDetailRequest.LoggedInUserName;

            // Declared before the try so that both the token-expiry branch and the catch write
            // into the same instance.
            MobileApp.Model.MobileUserDetailResponse objResult = new MobileApp.Model.MobileUserDetailResponse();

            try
            {
                // BLDetail is created inside the try here, so even a failure in its constructor
                // becomes the "04" response.
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();

                // When validation returns false, BLDetail is never called; the response is filled
                // with the Resource token-expiry message, a failed status and the token-expiry
                // status code. An exception thrown by ValidateToken itself goes to the catch and
                // produces the generic "04" failure.
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    objResult = objBLDetail.AddUpdateUserDetails(mobileDetailRequest);
                }
                else
                {
                    objResult.Message = Resource.TokenExpireMessage;
                    objResult.Status = Resource.StatusFailed;
                    objResult.StatusCode = Resource.TokenExpireStatusCode;
                }

                // Runs for both outcomes of the token check, so token-expiry responses are logged
                // as well as business results.
                WriteLog("Add Update User Details Response: " + new JavaScriptSerializer().Serialize(objResult));

            }
            catch (Exception ex)
            {
                WriteLog("Add Update User Details : " + Convert.ToString(ex.InnerException));
                WriteLog("Add Update User Details Exception Message : " + Convert.ToString(ex.Message));
                objResult.Message = ex.Message;
                objResult.Status = Resource.StatusFailed;
                objResult.StatusCode = "04";
                return objResult;
            }
            return objResult;
        }

        /// <summary>
        /// Returns the sub-users for the request behind the same token check as
        /// AddUpdateUserDetails. The three possible results are the BLDetail list, the token-expiry
        /// response or the exception message with "04".
        /// </summary>
        public ListMobileUserDetailResponse GetSubUserDetails(MobileApp.Model.MobileUserDetailRequest mobileDetailRequest)
        {
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("Get SubUserDetails Request: " + new JavaScriptSerializer().Serialize(mobileDetailRequest));
            WriteLog("start function " + Function);

            MobileApp.Model.TokenRequest objTokenRequest = new MobileApp.Model.TokenRequest();

            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];

            objTokenRequest.Token = Convert.ToString(token);
            objTokenRequest.UserName = mobileDetailRequest.LoggedInUserName;

            MobileApp.Model.ListMobileUserDetailResponse objResult = new MobileApp.Model.ListMobileUserDetailResponse();

            try
            {
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    objResult = objBLDetail.GetSubUserDetails(mobileDetailRequest);
                }
                else
                {
                    objResult.Message = Resource.TokenExpireMessage;
                    objResult.Status = Resource.StatusFailed;
                    objResult.StatusCode = Resource.TokenExpireStatusCode;
                }

                WriteLog("Get SubUser Details Response: " + new JavaScriptSerializer().Serialize(mobileDetailRequest));

            }
            catch (Exception ex)
            {
                WriteLog("Get SubUser Details : " + Convert.ToString(ex.InnerException));
                WriteLog("Get SubUser Details Exception Message : " + Convert.ToString(ex.Message));
                objResult.Message = ex.Message;
                objResult.Status = Resource.StatusFailed;
                objResult.StatusCode = "04";
                return objResult;
            }
            return objResult;
        }
        /// <summary>
        /// Calls the same BLDetail.GetSubUserDetails as GetSubUserDetails, but reads no Token
        /// header and skips TokenHandler.ValidateToken, so the business call runs for every
        /// request. On an exception it only logs and returns the empty ListMobileUserDetailResponse
        /// built first.
        /// </summary>
        public ListMobileUserDetailResponse GetDashboardSubUserList(MobileApp.Model.MobileUserDetailRequest mobileDetailRequest)
        {
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("Get Dashboard SubUser List Request: " + new JavaScriptSerializer().Serialize(mobileDetailRequest));
            WriteLog("start function " + Function);

            MobileApp.Model.ListMobileUserDetailResponse objResult = new MobileApp.Model.ListMobileUserDetailResponse();

            try
            {
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                objResult = objBLDetail.GetSubUserDetails(mobileDetailRequest);

                WriteLog("Get Dashboard SubUser List Response: " + new JavaScriptSerializer().Serialize(mobileDetailRequest));

            }
            catch (Exception ex)
            {
                WriteLog("Get Dashboard SubUser List : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Dashboard SubUser List Exception Message : " + Convert.ToString(ex.Message));
            }
            return objResult;
        }
        /// <summary>
        /// Activates an account through BLDetail without reading the Token header or validating a
        /// token. As in GetDashboardSubUserList, a failure returns the empty UserLoginResponse with
        /// no status.
        /// </summary>
        public MobileApp.Model.UserLoginResponse ActivateAccount(MobileApp.Model.UserLoginRequest userLoginRequest)
        {
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("Activate Account Request: " + new JavaScriptSerializer().Serialize(userLoginRequest));
            WriteLog("start function " + Function);

            MobileApp.Model.UserLoginResponse objResult = new MobileApp.Model.UserLoginResponse();

            try
            {
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                objResult = objBLDetail.ActivateAccount(userLoginRequest);

                WriteLog("Activate Account Response: " + new JavaScriptSerializer().Serialize(objResult));

            }
            catch (Exception ex)
            {
                WriteLog("Activate Account  : " + Convert.ToString(ex.InnerException));
                WriteLog("Activate Account Exception Message : " + Convert.ToString(ex.Message));
            }
            return objResult;
        }

        /// <summary>
        /// Forwards a tip processing request to BLDetail after reading the Token header. There is
        /// no ValidateToken check, and when the call throws, the caller gets the default
        /// TipProcessingResponse.
        /// </summary>
        public MobileApp.Model.TipProcessingResponse TipProcessing(MobileApp.Model.TipProcessingRequest tipProcessingRequest)
        {
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("Activate Account Request: " + new JavaScriptSerializer().Serialize(tipProcessingRequest));
            WriteLog("start function " + Function);

            MobileApp.Model.TokenRequest objTokenRequest = new MobileApp.Model.TokenRequest();

            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];

            objTokenRequest.Token = Convert.ToString(token);
            objTokenRequest.UserName = tipProcessingRequest.LoggedInUserName;

            MobileApp.Model.TipProcessingResponse objResult = new MobileApp.Model.TipProcessingResponse();

            try
            {
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                objResult = objBLDetail.TipProcessing(tipProcessingRequest);

                WriteLog("Tip Processing Response: " + new JavaScriptSerializer().Serialize(objResult));

            }
            catch (Exception ex)
            {
                WriteLog("Tip Processing  : " + Convert.ToString(ex.InnerException));
                WriteLog("Tip Processing Exception Message : " + Convert.ToString(ex.Message));
            }
            return objResult;
        }
        /// <summary>
        /// Passes the configuration setting request to BLDetail behind the ValidateToken check, and
        /// reads no Token header itself. The result is the business response, the token-expiry
        /// response, or the exception message with Resource.StatusFailed and "04".
        /// </summary>
        public ConfigurationSettingResponse ConfigurationSetting(ConfigurationSettingRequest configurationSettingRequest)
        {
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("Activate Account Request: " + new JavaScriptSerializer().Serialize(configurationSettingRequest));
            WriteLog("start function " + Function);

            MobileApp.Model.ConfigurationSettingResponse objResult = new MobileApp.Model.ConfigurationSettingResponse();

            try
            {
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();

                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    objResult = objBLDetail.ConfigurationSetting(configurationSettingRequest);
                }
                else
                {
                    objResult.Message = Resource.TokenExpireMessage;
                    objResult.Status = Resource.StatusFailed;
                    objResult.StatusCode = Resource.TokenExpireStatusCode;
                }


                WriteLog("Configuration Setting Response: " + new JavaScriptSerializer().Serialize(objResult));

            }
            catch (Exception ex)
            {
                WriteLog("Configuration Setting: " + Convert.ToString(ex.InnerException));
                WriteLog("Configuration Setting Exception Message : " + Convert.ToString(ex.Message));
                objResult.Message = ex.Message;
                objResult.Status = Resource.StatusFailed;
                objResult.StatusCode = "04";
                return objResult;
            }
            return objResult;
        }

        /// <summary>
        /// Sends the invoice feedback request to BLDetail after the usual header read. Exceptions
        /// are only logged, so the caller then receives an EnableFeedbackResponse with default
        /// fields.
        /// </summary>
        public MobileApp.Model.EnableFeedbackResponse EnableFeedback(MobileApp.Model.EnableInvoiceFeedbackRequest enableInvoiceFeedbackRequest)
        {
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("Enable Feedback Request: " + new JavaScriptSerializer().Serialize(enableInvoiceFeedbackRequest));
            WriteLog("start function " + Function);

            MobileApp.Model.TokenRequest objTokenRequest = new MobileApp.Model.TokenRequest();

            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];

            objTokenRequest.Token = Convert.ToString(token);
            objTokenRequest.UserName = enableInvoiceFeedbackRequest.LoggedInUserName;

            MobileApp.Model.EnableFeedbackResponse objResult = new MobileApp.Model.EnableFeedbackResponse();

            try
            {
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                objResult = objBLDetail.EnableFeedback(enableInvoiceFeedbackRequest);

                WriteLog("Enable Feedback Response: " + new JavaScriptSerializer().Serialize(objResult));
            }
            catch (Exception ex)
            {
                WriteLog("Enable Feedback  : " + Convert.ToString(ex.InnerException));
                WriteLog("Enable Feedback Exception Message : " + Convert.ToString(ex.Message));
            }
            return objResult;
        }
        /// <summary>
        /// Maps the SyncingProcessing operation onto BLDetail.SyncingProcess. The header read
        /// happens first, and exceptions are only logged, leaving the default SyncingResponse as
        /// the result.
        /// </summary>
        public SyncingResponse SyncingProcessing(SyncingRequest syncingRequest)
        {
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("Syncing Processing Request: " + new JavaScriptSerializer().Serialize(syncingRequest));
            WriteLog("start function " + Function);

            MobileApp.Model.TokenRequest objTokenRequest = new MobileApp.Model.TokenRequest();

            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];

            objTokenRequest.Token = Convert.ToString(token);
            objTokenRequest.UserName = syncingRequest.LoggedInUserName;

            MobileApp.Model.SyncingResponse objResult = new MobileApp.Model.SyncingResponse();

            try
            {
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                objResult = objBLDetail.SyncingProcess(syncingRequest);
                WriteLog("Syncing Processing Response: " + new JavaScriptSerializer().Serialize(syncingRequest));
            }
            catch (Exception ex)
            {
                WriteLog("Syncing Processing  : " + Convert.ToString(ex.InnerException));
                WriteLog("Syncing Processing Exception Message : " + Convert.ToString(ex.Message));
            }
            return objResult;
        }
        /// <summary>
        /// Sets a password through BLDetail with no Token header read and no token validation.
        /// </summary>
        public MobileApp.Model.UserLoginResponse SetPassword(MobileApp.Model.UserLoginRequest userLoginRequest)
        {
            string Function = MethodBase.GetCurrentMethod().Name;
            // Only the user name goes into the request log, whereas most other operations
            // serialize the whole request. The conditional also keeps a null request from throwing
            // at this point, although BLDetail still receives that null.
            WriteLog("Set Password Request: " + (userLoginRequest != null ? userLoginRequest.LoggedInUserName : string.Empty));
            WriteLog("start function " + Function);

            MobileApp.Model.UserLoginResponse objResult = new MobileApp.Model.UserLoginResponse();

            try
            {
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                objResult = objBLDetail.SetPassword(userLoginRequest);

                // The full response object is serialized, so every public property of the returned
                // UserLoginResponse appears in the log.
                WriteLog("Set Password Response: " + new JavaScriptSerializer().Serialize(objResult));

            }
            catch (Exception ex)
            {
                WriteLog("Set Password : " + Convert.ToString(ex.InnerException));
                WriteLog("Set Password Exception Message : " + Convert.ToString(ex.Message));
            }
            return objResult;
        }

        #region "Manage User Detail"
        /// <summary>
        /// make delete user detail with user id
        /// </summary>
        /// <param name="userLoginRequest"></param>
        /// <returns></returns>
        public MobileApp.Model.UserLoginResponse DeleteUser(MobileApp.Model.UserLoginRequest userLoginRequest)
        {
            // Deletes the user named in the request through BLDetail. ActivateUser and SuspendUser
            // below use the same request type and the same sequence, differing only in the
            // BLDetail method they call and their log text.
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("Delete User Request: " + new JavaScriptSerializer().Serialize(userLoginRequest));
            WriteLog("start function " + Function);

            MobileApp.Model.TokenRequest objTokenRequest = new MobileApp.Model.TokenRequest();

            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];

            objTokenRequest.Token = Convert.ToString(token);
            // As in GenerateOTP, a null userLoginRequest throws here, outside the try.
            objTokenRequest.UserName = userLoginRequest.LoggedInUserName;

            MobileApp.Model.UserLoginResponse objResult = new MobileApp.Model.UserLoginResponse();

            try
            {
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                objResult = objBLDetail.DeleteUser(userLoginRequest);

                WriteLog("Delete User Response: " + new JavaScriptSerializer().Serialize(objResult));

            }
            catch (Exception ex)
            {
                // Exceptions are only logged, and the default UserLoginResponse created before the
                // try is what gets returned.
                WriteLog("Delete User Details : " + Convert.ToString(ex.InnerException));
                WriteLog("Delete User Details Exception Message : " + Convert.ToString(ex.Message));
            }
            return objResult;
        }

        /// <summary>
        /// make active user detail with user id
        /// </summary>
        /// <param name="userLoginRequest"></param>
        /// <returns></returns>
        public MobileApp.Model.UserLoginResponse ActivateUser(MobileApp.Model.UserLoginRequest userLoginRequest)
        {
            // Reactivates the user through BLDetail.ActivateUser, following the DeleteUser
            // sequence step for step, including the header read before the try.
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("Activate User Request: " + new JavaScriptSerializer().Serialize(userLoginRequest));
            WriteLog("start function " + Function);

            MobileApp.Model.TokenRequest objTokenRequest = new MobileApp.Model.TokenRequest();

            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];

            objTokenRequest.Token = Convert.ToString(token);
            objTokenRequest.UserName = userLoginRequest.LoggedInUserName;

            MobileApp.Model.UserLoginResponse objResult = new MobileApp.Model.UserLoginResponse();

            try
            {
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                objResult = objBLDetail.ActivateUser(userLoginRequest);

                WriteLog("Activate User Response: " + new JavaScriptSerializer().Serialize(objResult));

            }
            catch (Exception ex)
            {
                WriteLog("Activate User Details : " + Convert.ToString(ex.InnerException));
                WriteLog("Activate User Details Exception Message : " + Convert.ToString(ex.Message));
            }
            return objResult;
        }

        /// <summary>
        /// make suspend user detail with user id
        /// </summary>
        /// <param name="userLoginRequest"></param>
        /// <returns></returns>
        public MobileApp.Model.UserLoginResponse SuspendUser(MobileApp.Model.UserLoginRequest userLoginRequest)
        {
            // Suspends the user through BLDetail.SuspendUser. The error handling matches
            // DeleteUser: log the inner exception and message, then return the untouched default
            // response.
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("Suspend User Request: " + new JavaScriptSerializer().Serialize(userLoginRequest));
            WriteLog("start function " + Function);

            MobileApp.Model.TokenRequest objTokenRequest = new MobileApp.Model.TokenRequest();

            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];

            objTokenRequest.Token = Convert.ToString(token);
            objTokenRequest.UserName = userLoginRequest.LoggedInUserName;

            MobileApp.Model.UserLoginResponse objResult = new MobileApp.Model.UserLoginResponse();

            try
            {
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                objResult = objBLDetail.SuspendUser(userLoginRequest);

                WriteLog("Suspend User Response: " + new JavaScriptSerializer().Serialize(objResult));

            }
            catch (Exception ex)
            {
                WriteLog("Suspend User Details : " + Convert.ToString(ex.InnerException));
                WriteLog("Suspend User Details Exception Message : " + Convert.ToString(ex.Message));
            }
            return objResult;
        }
        #endregion

        #region "Invoice Detail"
        /// <summary>
        /// get invioice detail associate by invoie number
        /// </summary>
        /// <param name="invoiceNumber"></param>
        /// <returns></returns>
        public MobileApp.Model.InvoiceResponse GetInvoiceDetail(string invoiceNumber, string language)
        {
            // Fetches invoice details for an invoice number and language. This method neither
            // reads nor checks a Token header, and only the invoice number is logged as the
            // request.
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + Function);
            WriteLog("Get Invoice Detail Request: " + invoiceNumber);

            MobileApp.Model.InvoiceResponse objResult = new MobileApp.Model.InvoiceResponse();

            try
            {
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                objResult = objBLDetail.GetInvoiceDetail(invoiceNumber, language);
                WriteLog("Get Instant Funding Response: " + new JavaScriptSerializer().Serialize(objResult));
            }
            catch (Exception ex)
            {
                WriteLog("Get Invoice Detail : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Invoice Detail Exception Message : " + Convert.ToString(ex.Message));
                // On failure the exception message is returned with StatusCode from
                // MobileAppStaticValue.statusCodeFailed and Status from Resource.StatusFailed, the
                // same pair that ValidateOTPLogin uses.
                objResult.Message = ex.Message;
                objResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                objResult.Status = Resource.StatusFailed;
            }
            return objResult;
        }

        /// <summary>
        /// get invioice detail associate by receipt number
        /// </summary>
        /// <param name="ReceiptNumber"></param>
        /// <returns></returns>
        public MobileApp.Model.InvoiceResponse GetInvoiceDetailByReceiptNumber(string ReceiptNumber, string Language)
        {
            // Runs the same lookup keyed by receipt number instead of invoice number. Language is
            // passed through unchanged, and the error handling matches GetInvoiceDetail.
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + Function);
            WriteLog("Get Invoice Detail Request: " + ReceiptNumber);

            MobileApp.Model.InvoiceResponse objResult = new MobileApp.Model.InvoiceResponse();

            try
            {
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                objResult = objBLDetail.GetInvoiceDetailByReceiptNumber(ReceiptNumber, Language);
                WriteLog("Get Invoice Detail Response: " + new JavaScriptSerializer().Serialize(objResult));
            }
            catch (Exception ex)
            {
                WriteLog("Get Invoice Detail : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Invoice Detail Exception Message : " + Convert.ToString(ex.Message));
                objResult.Message = ex.Message;
                objResult.StatusCode = MobileAppStaticValue.statusCodeFailed;
                objResult.Status = Resource.StatusFailed;
            }
            return objResult;
        }

        /// <summary>
        /// Delete invioice detail associate by invoie number
        /// </summary>
        /// <param name="InvoiceNumber"></param>
        /// <returns></returns>
        public MobileApp.Model.InvoiceResponse DeleteInvoiceDetail(string InvoiceNumber, string LoggedInUserName, int ParentUserId)
        {
            // Deletes an invoice on behalf of LoggedInUserName, passing ParentUserId to BLDetail
            // untouched. The log lines reuse the "Get Invoice Detail" labels, so these entries can
            // only be told apart by the "start function DeleteInvoiceDetail" line.
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + Function);
            WriteLog("Get Invoice Detail Request: " + InvoiceNumber);

            MobileApp.Model.TokenRequest objTokenRequest = new MobileApp.Model.TokenRequest();

            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];

            objTokenRequest.Token = Convert.ToString(token);
            objTokenRequest.UserName = LoggedInUserName;

            MobileApp.Model.InvoiceResponse objResult = new MobileApp.Model.InvoiceResponse();

            try
            {
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                objResult = objBLDetail.DeleteInvoiceDetail(InvoiceNumber, LoggedInUserName, ParentUserId);

                WriteLog("Get Invoice Detail Response: " + new JavaScriptSerializer().Serialize(objResult));
            }
            catch (Exception ex)
            {
                WriteLog("Get Invoice Detail : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Invoice Detail Exception Message : " + Convert.ToString(ex.Message));
                // Failure produces the exception message, Resource.StatusFailed and "04", matching
                // GenerateReceipt rather than the two invoice lookups above.
                objResult.Message = ex.Message;
                objResult.Status = Resource.StatusFailed;
                objResult.StatusCode = "04";
                return objResult;
            }
            return objResult;
        }


        /// <summary>
        /// Cancels an invoice, passing AppName and IsSendMail to BLDetail without acting on them
        /// here. The header read before the try, the shared "Get Invoice Detail" log labels and the
        /// "04" failure response follow DeleteInvoiceDetail.
        /// </summary>
        public MobileApp.Model.InvoiceResponse CancelInvoice(string InvoiceNumber, string LoggedInUserName, string AppName, bool IsSendMail)
        {
            string Function = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + Function);
            WriteLog("Get Invoice Detail Request: " + InvoiceNumber);

            MobileApp.Model.TokenRequest objTokenRequest = new MobileApp.Model.TokenRequest();

            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];

            objTokenRequest.Token = Convert.ToString(token);
            objTokenRequest.UserName = LoggedInUserName;

            MobileApp.Model.InvoiceResponse objResult = new MobileApp.Model.InvoiceResponse();

            try
            {
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                objResult = objBLDetail.CancelInvoice(InvoiceNumber, LoggedInUserName, AppName, IsSendMail);

                WriteLog("Get Invoice Detail Response: " + new JavaScriptSerializer().Serialize(objResult));
            }
            catch (Exception ex)
            {
                WriteLog("Get Invoice Detail : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Invoice Detail Exception Message : " + Convert.ToString(ex.Message));
                objResult.Message = ex.Message;
                objResult.Status = Resource.StatusFailed;
                objResult.StatusCode = "04";
                return objResult;
            }
            return objResult;
        }

        #endregion
    }
}
