/*
 * A partial WCF service class in which each public operation wraps one call into a helper or
 * business class: S3Bucket for file storage, BLInventory and BLDetail for inventory and ACH voids,
 * BatchData for Clover batch close-out, LoginNRegistration for accounts and merchants,
 * ParseXmlNAction for cash transactions and receipts, and Report for reports. Most operations log
 * the request, make the call, catch every exception, and return either a default object or one
 * marked as failed, so callers seldom see a service fault. Many methods share the trace buffer
 * GenericHandler.TraceLog. They fill it through CreateFunctionStartTrace and
 * CreateFunctionEndTrace, write it out with ErrorLogging.LogTrace, and then clear it so the next
 * call starts with an empty buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.IO;
using System.Web.Script.Serialization;
using System.ServiceModel.Web;
using System.Dynamic;
using System.Reflection;
using CashService.TransactionEntities;
using CashService.Utility;
using CashService.Business;

using MobileApp.Model;
using MobileApp.Business;
using TransactionRequest = CashService.TransactionEntities.TransactionRequest;
using TransactionResponseModel = CashService.TransactionEntities.TransactionResponseModel;
using MerchantInfo = CashService.TransactionEntities.MerchantInfo;

using ElvaDor.Utility;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {
       
        /// <summary>
        /// Deletes the object whose key is fileUploadRequest.Filename and returns the same request
        /// object with its Status updated. Status becomes "Success" only when the delete call
        /// returns true. If Filename is null or the call returns false, Status keeps whatever value
        /// the caller sent. Any exception sets Status to "Failed".
        /// </summary>
        public FileUploadRequest DeleteObjectFromS3Bucket(FileUploadRequest fileUploadRequest)
        {
            try
            {
                if (fileUploadRequest.Filename != null)
                {
                    var RetAWS = S3Bucket.deleteObjectFromS3Bucket(fileUploadRequest.Filename);
                    if (RetAWS)
                    {
                        // Clears the stream on success so the echoed request does not carry file
                        // data back to the caller.
                        fileUploadRequest.FileStream = null;
                        fileUploadRequest.Status = "Success";
                    }
                }
            }
            catch (Exception oException)
            {
                // The exception is caught but neither logged nor rethrown; "Failed" is the only
                // sign of the error.
                fileUploadRequest.Status = "Failed";
            }
            return fileUploadRequest;
        }


        /// <summary>
        /// Mirrors DeleteObjectFromS3Bucket. It passes Filename and FilePath to
        /// S3Bucket.DownloadObject and reports the result through the same Status rules: "Success"
        /// only on a true return, unchanged when Filename is null or the call returns false, and
        /// "Failed" on any exception.
        /// </summary>
        public FileUploadRequest DownloadObjectFromS3Bucket(FileUploadRequest fileUploadRequest)
        {
            try
            {
                if (fileUploadRequest.Filename != null)
                {
                    var RetAWS = S3Bucket.DownloadObject(fileUploadRequest.Filename, fileUploadRequest.FilePath);
                    if (RetAWS)
                    {
                        fileUploadRequest.FileStream = null;
                        fileUploadRequest.Status = "Success";
                    }
                }
            }
            catch
            {
                fileUploadRequest.Status = "Failed";
            }
            return fileUploadRequest;
        }
        /// <summary>
        /// Returns the inventory stock notification built by BLInventory for the given user, app
        /// name and parent user id. On any exception from that call it logs the inner exception and
        /// message and returns the empty InventoryNotificationResponse created at the start.
        /// </summary>
        public InventoryNotificationResponse InventoryStockNotification(string LoggedInUserName, bool IsRetail, string AppName, int ParentUserId)
        {
            InventoryNotificationResponse response = new InventoryNotificationResponse();
            BLInventory objBLInventory = new BLInventory();
            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("InventoryStockNotification Request: LoggedInUserName: " + LoggedInUserName + "IsRetail" + IsRetail.ToString());
            WriteLog("start function " + method);
            TokenRequest _objtoken = new TokenRequest();
            // These header reads happen before the try block, so an exception here (for example,
            // no HTTP request property on the message) escapes this method's handler and reaches
            // the caller.
            OperationContext context = OperationContext.Current;
            MessageProperties messageProperties = context.IncomingMessageProperties;
            // The "as" cast yields null when the incoming message has no HTTP request property
            // under that name.
            HttpRequestMessageProperty requestProperty = messageProperties[HttpRequestMessageProperty.Name] as HttpRequestMessageProperty;
            string authToken = requestProperty.Headers["Token"];
            _objtoken.Token = Convert.ToString(authToken);
            _objtoken.UserName = LoggedInUserName;
            try
            {
                // If this call throws, the assignment never completes, so the caller receives the
                // default response from the first line.
                response = objBLInventory.InventoryStockNotification(LoggedInUserName, AppName, ParentUserId);
                WriteLog("InventoryStockNotification Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("InventoryStockNotification: " + Convert.ToString(ex.InnerException));
                WriteLog("InventoryStockNotification Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        /// <summary>
        /// Voids an ACH order through BLDetail and returns its response. It follows the same
        /// pattern as InventoryStockNotification: the request is serialized to the log, the Token
        /// header is read outside the try, and any exception leaves the default OrderVoidResponse
        /// in place after logging.
        /// </summary>
        public OrderVoidResponse ACHVoidOrder(OrderVoidRequest orderVoidRequest)
        {
            OrderVoidResponse response = new OrderVoidResponse();
            BLDetail objApp = new BLDetail();
            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("ACHVoidOrder Request: " + new JavaScriptSerializer().Serialize(orderVoidRequest));
            WriteLog("start function " + method);
            TokenRequest _objtoken = new TokenRequest();
            OperationContext context = OperationContext.Current;
            MessageProperties messageProperties = context.IncomingMessageProperties;
            HttpRequestMessageProperty requestProperty = messageProperties[HttpRequestMessageProperty.Name] as HttpRequestMessageProperty;
            string authToken = requestProperty.Headers["Token"];
            _objtoken.Token = Convert.ToString(authToken);
            // The user name for the token comes from the request body, so a null orderVoidRequest
            // would throw here, outside the try, after the serializer has already logged it.
            _objtoken.UserName = orderVoidRequest.LoggedInUserName;
            try
            {
                response = objApp.ACHVoidOrder(orderVoidRequest);
                WriteLog("ACHVoidOrder Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("ACHVoidOrder: " + Convert.ToString(ex.InnerException));
                WriteLog("ACHVoidOrder Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        /// <summary>
        /// Delegates the reset to ServerHandler with no exception handling, so any failure
        /// propagates to the caller.
        /// </summary>
        public void ResetAppPool()
        {
            ServerHandler Server = new ServerHandler();
            Server.ResetAppPool();
        }



        #region BatchCloseOut

        #region Clover
        /// <summary>
        /// Accepts a raw batch request string and always answers Message "Success" with Code 200.
        /// The try block only assigns values and writes log lines, so the 500 branch is reached
        /// only if logging itself throws.
        /// </summary>
        public ResponseMassage GetBatchRequest(string Request)
        {
            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + method);
            WriteLog("Request : " + Request);
            ResponseMassage response = new ResponseMassage();
            try
            {
                response.Message = "Success";
                response.Code = 200;
                WriteLog("Response : " + response);
                WriteLog("End function " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                response.Message = "Failed";
                response.Code = 500;
            }
            // Writes out the shared trace buffer and then clears it so the next operation starts
            // with an empty buffer.
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return response;
        }

        /// <summary>
        /// Runs the Clover batch close-out through BatchData after normalising the merchant id. If
        /// BatchData throws, the response keeps the instance created here and is marked "Failed"
        /// with Code 500.
        /// </summary>
        public ResponseMassage CloverBatchCloseOut(string MerchantID, string CloverMerchantID, string AccessToken, string TerminalID, string PayoutMode)
        {
            ResponseMassage response = new ResponseMassage();
            try
            {
                BatchData objBatchData = new BatchData();
                // Left-pads to 15 characters with zeros, so "12345" becomes "000000000012345". An
                // id already 15 or more characters long is unchanged. A null MerchantID throws
                // here and lands in the catch.
                MerchantID = MerchantID.PadLeft(15, '0');
                response = objBatchData.CloverBatchCloseOut(MerchantID, CloverMerchantID, AccessToken, TerminalID, PayoutMode);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                response.Message = "Failed";
                response.Code = 500;
            }
            return response;
        }
        #endregion
        #endregion

        #region CashService Transaction




        #region LoginNRegistration

        /// <summary>
        /// Authenticates the user through LoginNRegistration.UserAuthenication. A null request
        /// returns an empty LoginResponse with no code or message set. Any exception returns a
        /// response with the login-failure code and the LF resource message. In every case the
        /// trace buffer is written out and cleared before returning.
        /// </summary>
        public LoginResponse LoginUser(LoginRequest objLoginRequest)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder stringBuilderReference = new StringBuilder();
            stringBuilderReference.Append("Request : ");
            stringBuilderReference.Append(new JavaScriptSerializer().Serialize(objLoginRequest));
            stringBuilderReference.Append(System.Environment.NewLine);

            // Starts the trace for this call with the serialized request. The end trace is added
            // only when the request was non-null and authentication returned.
            GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());

            LoginResponse objLoginResponse = new LoginResponse();
            try
            {
                if (objLoginRequest != null)
                {
                    objLoginResponse = LoginNRegistration.UserAuthenication(objLoginRequest);
                    stringBuilderReference.Append(System.Environment.NewLine);
                    GenericHandler.CreateFunctionEndTrace(methodName + System.Environment.NewLine + "Response : " + new JavaScriptSerializer().Serialize(objLoginResponse));
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // Only this branch fills the failure code and message. On success they come
                // entirely from UserAuthenication.
                objLoginResponse.ResponseCode = CashTransactionStaticValue.LofinFailure;
                objLoginResponse.ResponseMessage = CashService.Resource.LF;
            }
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return objLoginResponse;
        }


        /// <summary>
        /// Resets a password through LoginNRegistration. Unlike LoginUser, the catch only logs: no
        /// failure code is set. After an exception the caller gets the freshly created
        /// ResetPasswordResponse, and the same happens for a null request.
        /// </summary>
        public ResetPasswordResponse ResetPassword(ResetPasswordRequest objRequest)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder stringBuilderReference = new StringBuilder();
            stringBuilderReference.Append("Request : ");
            stringBuilderReference.Append(new JavaScriptSerializer().Serialize(objRequest));
            stringBuilderReference.Append(System.Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());
            ResetPasswordResponse objResponse = new ResetPasswordResponse();
            try
            {
                if (objRequest != null)
                {
                    objResponse = LoginNRegistration.ResetPassword(objRequest);
                }
                // This end trace runs even when the request was null, so the trace then records
                // the empty default response.
                GenericHandler.CreateFunctionEndTrace("Response : " + new JavaScriptSerializer().Serialize(objResponse));
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return objResponse;
        }

        /// <summary>
        /// Registers a new user through LoginNRegistration.UserRegistration. A null request or an
        /// exception returns the default RegistrationResponse, and exceptions are only logged. The
        /// trace buffer is written out and cleared on every path.
        /// </summary>
        public RegistrationResponse UserRegistration(RegistrationRequest objRegistrationRequest)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder stringBuilderReference = new StringBuilder();
            stringBuilderReference.Append("RegistrationRequest : ");
            stringBuilderReference.Append(new JavaScriptSerializer().Serialize(objRegistrationRequest));
            stringBuilderReference.Append(System.Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());
            RegistrationResponse objResponse = new RegistrationResponse();
            try
            {
                if (objRegistrationRequest != null)
                {
                    objResponse = LoginNRegistration.UserRegistration(objRegistrationRequest);
                }
                GenericHandler.CreateFunctionEndTrace("Response : " + new JavaScriptSerializer().Serialize(objResponse));
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return objResponse;
        }

        /// <summary>
        /// Same flow as UserRegistration, but calls LoginNRegistration.UpdateUserRegistration to
        /// change an existing registration. It shares the same null and exception behaviour and
        /// returns the default RegistrationResponse on either.
        /// </summary>
        public RegistrationResponse UpdateUserRegistration(RegistrationRequest objRegistrationRequest)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder stringBuilderReference = new StringBuilder();
            stringBuilderReference.Append("RegistrationRequest : ");
            stringBuilderReference.Append(new JavaScriptSerializer().Serialize(objRegistrationRequest));
            stringBuilderReference.Append(System.Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());
            RegistrationResponse objResponse = new RegistrationResponse();
            try
            {
                if (objRegistrationRequest != null)
                {
                    objResponse = LoginNRegistration.UpdateUserRegistration(objRegistrationRequest);
                }
                GenericHandler.CreateFunctionEndTrace("Response : " + new JavaScriptSerializer().Serialize(objResponse));
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return objResponse;
        }
        #endregion

        #region Transaction

        #region IVU
        /// <summary>
        /// Saves a cash transaction through ParseXmlNAction.saveCashTransaction and maps the
        /// resulting TransactionResponseModel onto a TransactionJsonResponse. The mapping runs
        /// after the try/catch, so a response is built on every path. A null request, a MessageType
        /// other than 1, 2 or 3, or an exception all produce a response mapped from an unsaved
        /// model. Only the exception case sets a failure response code.
        /// </summary>
        public TransactionJsonResponse CashTransaction(TransactionRequest objTransactionRequest)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            // The timestamp uses a two-digit year, a 12-hour clock with an AM/PM designator, and
            // seven fractional-second digits, so start and end log lines can be compared for
            // timing.
            WriteLog("start function " + methodName + " " + DateTime.Now.ToString("dd-MMM-yy hh.mm.ss.ffffffftt"));
            WriteLog("Request : " + new JavaScriptSerializer().Serialize(objTransactionRequest));
            System.Text.StringBuilder stringBuilderReference = new StringBuilder();
            stringBuilderReference.Append("TransactionRequest : ");
            stringBuilderReference.Append(new JavaScriptSerializer().Serialize(objTransactionRequest));
            stringBuilderReference.Append(System.Environment.NewLine);
            CashService.Utility.GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());
            TransactionResponseModel objResponseModel = new TransactionResponseModel();

            // Left unassigned here because it is created only after the catch, once the model is
            // final.
            TransactionJsonResponse objResponse;
            try
            {
                if (objTransactionRequest != null)
                {
                    // Only message types 1, 2 and 3 are saved. Any other value skips the save and
                    // returns a response with the model's default values.
                    if (objTransactionRequest.MessageType == 1 || objTransactionRequest.MessageType == 3 || objTransactionRequest.MessageType == 2)
                    {
                        // If this call throws, the assignment does not happen, so the catch sets
                        // the failure code on the empty model created above.
                        objResponseModel = ParseXmlNAction.saveCashTransaction(objTransactionRequest);
                        CashService.Utility.GenericHandler.CreateFunctionEndTrace(methodName + System.Environment.NewLine);
                    }
                }
            }
            catch (Exception ex)
            {
                objResponseModel.ResponseCode = CashTransactionStaticValue.ResponseCodeFailure;
                ErrorLogging.LogError(ex);
            }
            objResponse = new TransactionJsonResponse();
            objResponse.ResponseCode = objResponseModel.ResponseCode;
            // The lotto number is prefixed with CashTransactionStaticValue.ControlPrint only when
            // the model has one. Otherwise the field is an empty string rather than just the bare
            // prefix.
            objResponse.IVULottoNumber = string.IsNullOrEmpty(objResponseModel.IVULottoNumber) ? string.Empty : CashTransactionStaticValue.ControlPrint + objResponseModel.IVULottoNumber;
            objResponse.IVUDrawInfo = string.Empty;
            objResponse.CloverGeneratedId = objResponseModel.CloverGeneratedId;
            objResponse.MuncipalTax = objResponseModel.MuncipalTax;
            objResponse.SalesTax = objResponseModel.SalesTax;
            objResponse.ServiceTaxAmount = objResponseModel.ServiceTaxAmount;
            objResponse.SystemTrace = objResponseModel.SystemTrace;
            objResponse.NonTaxableAmount = objResponseModel.NonTaxableAmount;
            // Convert.ToDecimal turns a null Total into 0.
            objResponse.Total = Convert.ToDecimal(objResponseModel.Total);
            objResponse.TransactionAmount = objResponseModel.TransactionAmount;
            objResponse.TransactionID = objResponseModel.TransactionID;
            objResponse.TransactionType = objResponseModel.TransactionType;
            objResponse.MerchantAddress = objResponseModel.UserAddress;
            // The control signature is tied to the lotto number: it is set only when a lotto
            // number exists and is empty otherwise.
            objResponse.ControlSignature = string.IsNullOrEmpty(objResponseModel.IVULottoNumber) ? string.Empty : CashTransactionStaticValue.ControlSignature;
            objResponse.BusinessName = objResponseModel.BusinessName;
            objResponse.AppVersionName = objResponseModel.AppVersionName;
            objResponse.AppVersionNumber = objResponseModel.AppVersionNumber;

            objResponse.ReducedStateTax = objResponseModel.ReducedStateTax;
            objResponse.FoodTransactionAmount = objResponseModel.FoodTransactionAmount;
            objResponse.TenderType = objResponseModel.TenderType;

            // The reduced state tax is added on top of the model total. For example, a total of
            // 10.50 with a reduced state tax of 0.12 returns 10.62. CashTransactionIxdaRa does not
            // do this.
            objResponse.Total += objResponse.ReducedStateTax;

            // The response is appended to the trace buffer before it is written out and cleared,
            // so the logged trace ends with what the caller receives.
            GenericHandler.TraceLog.Append(System.Environment.NewLine);
            GenericHandler.TraceLog.Append("Response : " + new JavaScriptSerializer().Serialize(objResponse));
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            WriteLog("Response : " + new JavaScriptSerializer().Serialize(objResponse));
            WriteLog("End function " + MethodBase.GetCurrentMethod().Name + " " + DateTime.Now.ToString("dd-MMM-yy hh.mm.ss.ffffffftt"));
            return objResponse;
        }
        #endregion

        #region IxdaRa
        /// <summary>
        /// Same flow as CashTransaction but saves through
        /// ParseXmlNAction.saveCashTransactionIxdaRa. It maps fewer fields: no app version, reduced
        /// state tax, food transaction amount or tender type. Total is returned exactly as
        /// converted from the model, with nothing added.
        /// </summary>
        public TransactionJsonResponse CashTransactionIxdaRa(TransactionRequest objTransactionRequest)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName + " " + DateTime.Now.ToString("dd-MMM-yy hh.mm.ss.ffffffftt"));
            WriteLog("Request : " + new JavaScriptSerializer().Serialize(objTransactionRequest));
            System.Text.StringBuilder stringBuilderReference = new StringBuilder();
            stringBuilderReference.Append("TransactionRequest : ");
            stringBuilderReference.Append(new JavaScriptSerializer().Serialize(objTransactionRequest));
            stringBuilderReference.Append(System.Environment.NewLine);
            CashService.Utility.GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());
            TransactionResponseModel objResponseModel = new TransactionResponseModel();

            TransactionJsonResponse objResponse;
            try
            {
                if (objTransactionRequest != null)
                {
                    // Uses the same message-type filter as CashTransaction. Types other than 1, 2
                    // and 3 skip the save.
                    if (objTransactionRequest.MessageType == 1 || objTransactionRequest.MessageType == 3 || objTransactionRequest.MessageType == 2)
                    {
                        objResponseModel = ParseXmlNAction.saveCashTransactionIxdaRa(objTransactionRequest);
                        CashService.Utility.GenericHandler.CreateFunctionEndTrace(methodName + System.Environment.NewLine);
                    }
                }
            }
            catch (Exception ex)
            {
                objResponseModel.ResponseCode = CashTransactionStaticValue.ResponseCodeFailure;
                ErrorLogging.LogError(ex);
            }
            objResponse = new TransactionJsonResponse();
            objResponse.ResponseCode = objResponseModel.ResponseCode;
            // Uses the same lotto-number prefix and control-signature rules as CashTransaction, so
            // both are empty when the model has no lotto number.
            objResponse.IVULottoNumber = string.IsNullOrEmpty(objResponseModel.IVULottoNumber) ? string.Empty : CashTransactionStaticValue.ControlPrint + objResponseModel.IVULottoNumber;
            objResponse.IVUDrawInfo = string.Empty;
            objResponse.CloverGeneratedId = objResponseModel.CloverGeneratedId;
            objResponse.MuncipalTax = objResponseModel.MuncipalTax;
            objResponse.SalesTax = objResponseModel.SalesTax;
            objResponse.ServiceTaxAmount = objResponseModel.ServiceTaxAmount;
            objResponse.SystemTrace = objResponseModel.SystemTrace;
            objResponse.NonTaxableAmount = objResponseModel.NonTaxableAmount;
            objResponse.Total = Convert.ToDecimal(objResponseModel.Total);
            objResponse.TransactionAmount = objResponseModel.TransactionAmount;
            objResponse.TransactionID = objResponseModel.TransactionID;
            objResponse.TransactionType = objResponseModel.TransactionType;
            objResponse.MerchantAddress = objResponseModel.UserAddress;
            objResponse.ControlSignature = string.IsNullOrEmpty(objResponseModel.IVULottoNumber) ? string.Empty : CashTransactionStaticValue.ControlSignature;
            objResponse.BusinessName = objResponseModel.BusinessName;
            GenericHandler.TraceLog.Append(System.Environment.NewLine);
            GenericHandler.TraceLog.Append("Response : " + new JavaScriptSerializer().Serialize(objResponse));
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            WriteLog("Response : " + new JavaScriptSerializer().Serialize(objResponse));
            WriteLog("End function " + MethodBase.GetCurrentMethod().Name + " " + DateTime.Now.ToString("dd-MMM-yy hh.mm.ss.ffffffftt"));
            return objResponse;
        }
        #endregion

        #endregion

        #region Merchant
        /// <summary>
        /// Returns merchant information for the user named in the request, or an empty sequence. A
        /// null or empty UserName skips the lookup. A null request object throws when UserName is
        /// read; that exception is caught, logged, and the empty sequence is returned.
        /// </summary>
        public IEnumerable<MerchantInfo> GetUserList(UserlistRequest objUserlistRequest)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder stringBuilderReference = new StringBuilder();
            // The start trace is created with an empty string because nothing is appended to the
            // builder first.
            GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());
            IEnumerable<MerchantInfo> objResponse = Enumerable.Empty<MerchantInfo>();
            try
            {
                if (!string.IsNullOrEmpty(objUserlistRequest.UserName))
                {
                    objResponse = LoginNRegistration.MerchantInfo(objUserlistRequest);
                }
                // On this success path the trace buffer is neither written out nor cleared here.
                // The start and end entries stay in it until some other operation flushes it.
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                // Writes out the trace gathered so far before logging the exception, then clears
                // the buffer.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            return objResponse;
        }

        /// <summary>
        /// Loads a merchant's registration details for editing. Only a UserId greater than 0 is
        /// looked up. Zero or a negative id, or any exception, returns the empty
        /// RegistrationRequest created below. The trace buffer is written out and cleared on every
        /// path.
        /// </summary>
        public RegistrationRequest GetMerchantDetail(int UserId)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder stringBuilderReference = new StringBuilder();
            stringBuilderReference.Append("UserId : ");
            stringBuilderReference.Append(new JavaScriptSerializer().Serialize(UserId));
            stringBuilderReference.Append(System.Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());
            RegistrationRequest objRegistrationRequest = new RegistrationRequest();
            try
            {
                if (UserId > 0)
                {
                    objRegistrationRequest = LoginNRegistration.MerchantInfoEdit(UserId);
                    stringBuilderReference.Append(System.Environment.NewLine);
                    GenericHandler.CreateFunctionEndTrace(methodName + System.Environment.NewLine + "Response : " + new JavaScriptSerializer().Serialize(objRegistrationRequest));
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return objRegistrationRequest;
        }

        /// <summary>
        /// Asks LoginNRegistration to generate a security key for the user and returns its boolean
        /// result. It returns false when an exception is caught, so the caller cannot tell a failed
        /// call from a false result. Only the catch path writes out and clears the trace buffer.
        /// </summary>
        public bool GeneratePin(int userid)
        {
            bool objResponse = false;
            var methodName = MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder stringBuilderReference = new StringBuilder();
            stringBuilderReference.Append("Request : ");
            stringBuilderReference.Append(new JavaScriptSerializer().Serialize(userid));
            GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());
            try
            {
                objResponse = LoginNRegistration.GenerateSecurityKey(userid);
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            return objResponse;
        }
        #endregion

        #region Report
        /// <summary>
        /// Returns the total report rows for UserName from Report.GetTotalReportData, or an empty
        /// sequence on any exception. UserName is passed through without checks. As in GetUserList,
        /// the trace buffer is flushed only on the error path.
        /// </summary>
        public IEnumerable<TotalReportResponse> GetTotalReport(string UserName)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder stringBuilderReference = new StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());
            IEnumerable<TotalReportResponse> objResponse = Enumerable.Empty<TotalReportResponse>();
            try
            {
                objResponse = Report.GetTotalReportData(UserName);
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            return objResponse;
        }
        /// <summary>
        /// Same pattern as GetTotalReport, returning detail report rows from
        /// Report.GetDetailReportData, or an empty sequence when the call throws.
        /// </summary>
        public IEnumerable<DetailReportResponse> GetDetailReport(string UserName)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder stringBuilderReference = new StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());
            IEnumerable<DetailReportResponse> objResponse = Enumerable.Empty<DetailReportResponse>();
            try
            {
                objResponse = Report.GetDetailReportData(UserName);
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            return objResponse;
        }

        #region IVU (Pending)
        /// <summary>
        /// Looks up a duplicate receipt for a transaction identified by user name, Clover-generated
        /// id and system trace. A null UserName skips the lookup and returns an empty
        /// TransactionJsonResponse. Exceptions are logged and also return the empty response. The
        /// trace buffer is written out and cleared on every path.
        /// </summary>
        public TransactionJsonResponse GetDuplicateReceipt(string UserName, string CloverGeneratedId, string SystemTrace)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder stringBuilderReference = new StringBuilder();
            stringBuilderReference.Append("UserName : ");
            stringBuilderReference.Append(new JavaScriptSerializer().Serialize(UserName));
            stringBuilderReference.Append(System.Environment.NewLine);
            stringBuilderReference.Append("SystemTrace : ");
            stringBuilderReference.Append(new JavaScriptSerializer().Serialize(SystemTrace));
            stringBuilderReference.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());
            TransactionJsonResponse objResponse = new TransactionJsonResponse();
            try
            {
                if (UserName != null)
                {
                    objResponse = ParseXmlNAction.DuplicateReceiptDetail(UserName, CloverGeneratedId, SystemTrace);

                    stringBuilderReference.Append(System.Environment.NewLine);
                    GenericHandler.CreateFunctionEndTrace(methodName + System.Environment.NewLine + "Response : " + new JavaScriptSerializer().Serialize(objResponse));
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return objResponse;
        }

        /// <summary>
        /// Same structure as GetDuplicateReceipt but fetches lotto receipt details through
        /// ParseXmlNAction.IVULottoReceiptDetail. A null UserName or any exception yields an empty
        /// TransactionJsonResponse.
        /// </summary>
        public TransactionJsonResponse GetIVULottoReceipt(string UserName, string CloverGeneratedId, string SystemTrace)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder stringBuilderReference = new StringBuilder();
            stringBuilderReference.Append("UserName : ");
            stringBuilderReference.Append(new JavaScriptSerializer().Serialize(UserName));
            stringBuilderReference.Append(System.Environment.NewLine);
            stringBuilderReference.Append("SystemTrace : ");
            stringBuilderReference.Append(new JavaScriptSerializer().Serialize(CloverGeneratedId));
            stringBuilderReference.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());
            TransactionJsonResponse objResponse = new TransactionJsonResponse();
            try
            {
                if (UserName != null)
                {
                    objResponse = ParseXmlNAction.IVULottoReceiptDetail(UserName, CloverGeneratedId, SystemTrace);
                    stringBuilderReference.Append(System.Environment.NewLine);
                    GenericHandler.CreateFunctionEndTrace(methodName + System.Environment.NewLine + "Response : " + new JavaScriptSerializer().Serialize(objResponse));
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return objResponse;
        }
        #endregion

        /// <summary>
        /// Returns settlement report rows for UserName, or an empty sequence on error. The catch
        /// sets the empty sequence explicitly, which is the value the variable already holds when
        /// Report.GetSettlementReport throws.
        /// </summary>
        public IEnumerable<SettlementReportResponse> GetSettlementReport(string UserName)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder stringBuilderReference = new StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());
            IEnumerable<SettlementReportResponse> objResponse = Enumerable.Empty<SettlementReportResponse>();
            try
            {
                objResponse = Report.GetSettlementReport(UserName);
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                objResponse = Enumerable.Empty<SettlementReportResponse>();
            }
            return objResponse;
        }

        /// <summary>
        /// Returns total report rows for a date range. StartDatetime and EndDatetime are passed to
        /// Report as strings without parsing here, so their format is checked, if at all, by
        /// Report. Unlike the other report methods, this one serializes the result into the trace
        /// and flushes the buffer on success as well as on error.
        /// </summary>
        public IEnumerable<TotalReportResponse> GetAdvanceTotalReport(string UserName, string StartDatetime, string EndDatetime)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder stringBuilderReference = new StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());
            stringBuilderReference.Append("UserName : ");
            stringBuilderReference.Append(new JavaScriptSerializer().Serialize(UserName));
            stringBuilderReference.Append(System.Environment.NewLine);
            stringBuilderReference.Append("StartDatetime : ");
            stringBuilderReference.Append(new JavaScriptSerializer().Serialize(StartDatetime));
            stringBuilderReference.Append(System.Environment.NewLine);
            stringBuilderReference.Append("EndDatetime : ");
            stringBuilderReference.Append(new JavaScriptSerializer().Serialize(EndDatetime));
            stringBuilderReference.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());
            IEnumerable<TotalReportResponse> objResponse = Enumerable.Empty<TotalReportResponse>();
            try
            {
                objResponse = Report.GetAdvanceTotalReport(UserName, StartDatetime, EndDatetime);
                GenericHandler.TraceLog.Append(System.Environment.NewLine);
                // JavaScriptSerializer enumerates the sequence when it serializes it, so an error
                // raised while enumerating the report is caught by this method's handler rather
                // than surfacing later.
                GenericHandler.TraceLog.Append("Response : " + new JavaScriptSerializer().Serialize(objResponse));
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            return objResponse;
        }

        /// <summary>
        /// Returns detail report rows for the StartDate to EndDate range through
        /// Report.GetAdvanceDetailReport. It falls back to an empty sequence on any exception, and,
        /// like GetDetailReport, it flushes the trace buffer only on the error path.
        /// </summary>
        public IEnumerable<DetailReportResponse> GetAdvanceDetailReport(string UserName, string StartDate, string EndDate)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder stringBuilderReference = new StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, stringBuilderReference.ToString());
            IEnumerable<DetailReportResponse> objResponse = Enumerable.Empty<DetailReportResponse>();
            try
            {
                objResponse = Report.GetAdvanceDetailReport(UserName, StartDate, EndDate);
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            return objResponse;
        }
       
        #endregion

       
        #endregion
    }
}
