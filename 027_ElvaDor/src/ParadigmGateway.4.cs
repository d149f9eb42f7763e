/*
 * Exposes service operations for merchant permissions, tax settings, discounts, open batches,
 * notification mail, several deletions, invoice series, security questions, device PINs, and
 * resending invoices, receipts and reminders. Each operation creates its own BLDetail, passes its
 * arguments through, and returns that business layer's response object, writing
 * JavaScriptSerializer output of requests and responses to WriteLog along the way. Many operations
 * first copy the Token header of the current WCF HTTP request and the caller's user name into a
 * TokenRequest. Only ResendInvoice makes the business call depend on TokenHandler.ValidateToken.
 * Failures take one of two shapes: some operations return the response with the exception message,
 * the failed status text and code "04", while others only log and return the response they
 * constructed at the start.
 */
using MobileApp.Business;
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Reflection;
using System.Web;
using System.Web.Script.Serialization;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {
        /// <summary>
        /// Forwards the permission request to BLDetail.MerchantTransactionPermission unchanged and
        /// returns its result. Unlike most operations here it reads no Token header. Both the
        /// request and the response are serialized for the log inside the try, so a serializer
        /// failure on either one is also turned into a failed response.
        /// </summary>
        public UserPermissionResponse MerchantTransactionPermission(UserPermissionRequest objUserPermissionRequest)
        {
            // Created before the try so the catch always has an object to fill, even when the
            // business call throws before any assignment.
            UserPermissionResponse objUserPermissionResponse = new UserPermissionResponse();
            BLDetail objBLDetail = new BLDetail();

            try
            {
                // Serializing before the business call means a request the serializer rejects,
                // such as one with a circular reference, ends in the catch with code "04" and
                // never reaches BLDetail.
                WriteLog("MerchantTransactionPermission Request: " + new JavaScriptSerializer().Serialize(objUserPermissionRequest));
                objUserPermissionResponse = objBLDetail.MerchantTransactionPermission(objUserPermissionRequest);
                WriteLog("MerchantTransactionPermission Response: " + new JavaScriptSerializer().Serialize(objUserPermissionResponse));
            }
            catch (Exception ex)
            {
                // Convert.ToString on a null InnerException returns an empty string, so when there
                // is no inner exception this entry holds only its prefix; the outer message is
                // logged separately on the next line.
                WriteLog("MerchantTransactionPermission: " + Convert.ToString(ex.InnerException));
                WriteLog("MerchantTransactionPermission Exception Message : " + Convert.ToString(ex.Message));
                // If the exception came from serializing the response, objUserPermissionResponse
                // already holds the business layer's object, and these three assignments overwrite
                // the message, status and code it had set.
                objUserPermissionResponse.Message = ex.Message;
                objUserPermissionResponse.Status = Resource.StatusFailed;
                objUserPermissionResponse.StatusCode = "04";
                return objUserPermissionResponse;
            }
            return objUserPermissionResponse;
        }

        #region=====Tax Setting======

        /// <summary>
        /// Saves a tax setting through BLDetail.AddUpdateTaxDetail. The request logging and the
        /// Token-header read happen before the try, so an exception in either reaches the caller as
        /// a fault rather than as a response with code "04".
        /// </summary>
        public TaxDetailResponse AddUpdateTaxDetail(TaxDetailRequest taxDetailRequest)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("AddUpdateTaxDetail Request: " + new JavaScriptSerializer().Serialize(taxDetailRequest));
            TaxDetailResponse taxDetailResponse = new TaxDetailResponse();
            BLDetail blDetail = new BLDetail();
            TokenRequest taxRequest = new TokenRequest();
            // Needs OperationContext.Current to be set, which holds only while a WCF operation is
            // running, and needs the incoming message to carry an HttpRequestMessageProperty; the
            // as-cast gives null otherwise, and the header lookup on the next line then throws.
            var httpRequestProperty = System.ServiceModel.OperationContext.Current.IncomingMessageProperties["httpRequest"] as System.ServiceModel.Channels.HttpRequestMessageProperty;
            string token = httpRequestProperty.Headers["Token"];
            // The header value and LoggedInUserName go into taxRequest, while the business call
            // below receives only taxDetailRequest.
            taxRequest.Token = Convert.ToString(token);
            taxRequest.UserName = taxDetailRequest.LoggedInUserName;
            try
            {
                // On success the object returned here replaces the one constructed above, so any
                // field the business layer leaves unset stays at that object's defaults.
                taxDetailResponse = blDetail.AddUpdateTaxDetail(taxDetailRequest);
                WriteLog("AddUpdateTaxDetail Response: " + new JavaScriptSerializer().Serialize(taxDetailResponse));
            }
            catch (Exception ex)
            {
                WriteLog("AddUpdateTaxDetail: " + Convert.ToString(ex.InnerException));
                WriteLog("AddUpdateTaxDetail Exception Message : " + Convert.ToString(ex.Message));
                // Failure path: the exception text, Resource.StatusFailed and code "04" are
                // written onto the response that is returned to the caller.
                taxDetailResponse.Message = ex.Message;
                taxDetailResponse.Status = Resource.StatusFailed;
                taxDetailResponse.StatusCode = "04";
                return taxDetailResponse;
            }
            return taxDetailResponse;
        }

        /// <summary>
        /// Fetches tax settings through BLDetail.GetTaxDetail. It reads the Token header in the
        /// same way as AddUpdateTaxDetail, but its catch only logs, so a business-layer failure
        /// returns the TaxDetailResponse built below with no status set by this method.
        /// </summary>
        public TaxDetailResponse GetTaxDetail(TaxDetailRequest taxDetailRequest)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("GetTaxDetail Request: " + new JavaScriptSerializer().Serialize(taxDetailRequest));

            TokenRequest taxRequest = new TokenRequest();
            var httpRequestProperty = System.ServiceModel.OperationContext.Current.IncomingMessageProperties["httpRequest"] as System.ServiceModel.Channels.HttpRequestMessageProperty;
            string token = httpRequestProperty.Headers["Token"];
            taxRequest.Token = Convert.ToString(token);
            taxRequest.UserName = taxDetailRequest.LoggedInUserName;
            TaxDetailResponse taxDetailResponse = new TaxDetailResponse();
            BLDetail blDetail = new BLDetail();
            try
            {
                // If this call throws, the assignment never happens, and taxDetailResponse keeps
                // the new instance created two lines above.
                taxDetailResponse = blDetail.GetTaxDetail(taxDetailRequest);
                WriteLog("GetTaxDetail Response: " + new JavaScriptSerializer().Serialize(taxDetailResponse));
            }
            catch (Exception ex)
            {
                WriteLog("GetTaxDetail: " + Convert.ToString(ex.InnerException));
                WriteLog("GetTaxDetail Exception Message : " + Convert.ToString(ex.Message));
            }
            return taxDetailResponse;
        }
        #endregion

        #region=====Discount-====

        /// <summary>
        /// Lists discounts for a user, passing the discount filter, user name, parsed start time,
        /// retail flag and parent user id to BLDetail.GetDiscountList. Only the filter and the user
        /// name are logged. The response is not serialized to the log, and no Token header is read.
        /// </summary>
        public DiscountDataResponse GetDiscountList(string Discount, string LoggedInUserName, string StartDateTime, bool IsRetail, int ParentUserId)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("GetDiscountList Request: Discount: " + Discount + "loggedInUserName:" + LoggedInUserName);
            DiscountDataResponse response = new DiscountDataResponse();
            try
            {
                BLDetail blDetail = new BLDetail();
                // new DateTime() equals DateTime.MinValue; the business layer receives this value
                // whenever StartDateTime is null or empty.
                DateTime startDate = new DateTime();
                if (!string.IsNullOrEmpty(StartDateTime))
                {
                    // Convert.ToDateTime parses with the current culture, so the accepted formats
                    // depend on server settings. Text it cannot parse, such as "abc", throws
                    // FormatException and ends in the catch with code "04".
                    startDate = Convert.ToDateTime(StartDateTime);
                }
                // The conversion above is inside the try, so a bad start time and a business-layer
                // error both produce the same failed response.
                response = blDetail.GetDiscountList(Discount, LoggedInUserName, startDate, IsRetail, ParentUserId);
            }
            catch (Exception ex)
            {
                WriteLog("GetDiscountList: " + Convert.ToString(ex.InnerException));
                WriteLog("GetDiscountList Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }
            return response;
        }

        /// <summary>
        /// Returns the open batch transactions for a user name and parent user id from
        /// BLDetail.GetOpenBatchTransactionList. Neither the parameters nor the response are
        /// serialized to the log, and no Token header is read. A failure returns the response with
        /// the exception message, the failed status and code "04".
        /// </summary>
        public OpenBatchResponse GetOpenBatchTransactionList(string LoggedInUserName, int ParentUserId)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("GetOpenBatchTransactionList Request");
            OpenBatchResponse obj = new OpenBatchResponse();
            try
            {
                BLDetail blDetail = new BLDetail();
                
                obj = blDetail.GetOpenBatchTransactionList(LoggedInUserName, ParentUserId);
            }
            catch (Exception ex)
            {
                WriteLog("GetDiscountList: " + Convert.ToString(ex.InnerException));
                WriteLog("GetDiscountList Exception Message : " + Convert.ToString(ex.Message));
                obj.Message = ex.Message;
                obj.Status = Resource.StatusFailed;
                obj.StatusCode = "04";
                return obj;
            }
            return obj;
        }


        /// <summary>
        /// Creates or updates a discount through BLDetail.AddUpdateDiscount. Its structure matches
        /// AddUpdateTaxDetail: request logging and the header read run outside the try, while the
        /// business call and the response logging run inside it. A failure sets code "04".
        /// </summary>
        public AddUpdateDiscountResponse AddUpdateDiscount(DiscountRequest discountRequest)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("AddUpdateDiscount Request: " + new JavaScriptSerializer().Serialize(discountRequest));
            AddUpdateDiscountResponse addUpdateDiscountResponse = new AddUpdateDiscountResponse();
            BLDetail blDetail = new BLDetail();
            TokenRequest taxRequest = new TokenRequest();
            // Like the tax operations, this throws outside the try when there is no current
            // operation context or the message has no HTTP request property.
            var httpRequestProperty = System.ServiceModel.OperationContext.Current.IncomingMessageProperties["httpRequest"] as System.ServiceModel.Channels.HttpRequestMessageProperty;
            string token = httpRequestProperty.Headers["Token"];
            taxRequest.Token = Convert.ToString(token);
            taxRequest.UserName = discountRequest.LoggedInUserName;
            try
            {
                addUpdateDiscountResponse = blDetail.AddUpdateDiscount(discountRequest);
                WriteLog("AddUpdateDiscount Response: " + new JavaScriptSerializer().Serialize(addUpdateDiscountResponse));
            }
            catch (Exception ex)
            {
                WriteLog("AddUpdateDiscount: " + Convert.ToString(ex.InnerException));
                WriteLog("AddUpdateDiscount Exception Message : " + Convert.ToString(ex.Message));
                addUpdateDiscountResponse.Message = ex.Message;
                addUpdateDiscountResponse.Status = Resource.StatusFailed;
                addUpdateDiscountResponse.StatusCode = "04";
                return addUpdateDiscountResponse;
            }
            return addUpdateDiscountResponse;
        }
        #endregion

        #region=====Mail Notification====

        /// <summary>
        /// Stores notification mail settings through BLDetail.SetNotificationMail after copying the
        /// Token header and the caller's user name into notifyRequest. The catch only logs, so on
        /// failure the caller gets the NotificationMailResponse created below with no status filled
        /// in here.
        /// </summary>
        public NotificationMailResponse SetNotificationMail(NotificationMailRequest notificationMailRequest)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("SetNotificationMail Request: " + new JavaScriptSerializer().Serialize(notificationMailRequest));

            TokenRequest notifyRequest = new TokenRequest();
            var httpRequestProperty = System.ServiceModel.OperationContext.Current.IncomingMessageProperties["httpRequest"] as System.ServiceModel.Channels.HttpRequestMessageProperty;
            string token = httpRequestProperty.Headers["Token"];
            notifyRequest.Token = Convert.ToString(token);
            notifyRequest.UserName = notificationMailRequest.LoggedInUserName;

            NotificationMailResponse notifyResponse = new NotificationMailResponse();
            BLDetail blDetail = new BLDetail();
            try
            {
                // Only notificationMailRequest is passed on; notifyRequest is not an argument to
                // this call.
                notifyResponse = blDetail.SetNotificationMail(notificationMailRequest);
                WriteLog("SetNotificationMail Response: " + new JavaScriptSerializer().Serialize(notifyResponse));
            }
            catch (Exception ex)
            {
                WriteLog("SetNotificationMail: " + Convert.ToString(ex.InnerException));
                WriteLog("SetNotificationMail Exception Message : " + Convert.ToString(ex.Message));
            }
            return notifyResponse;
        }

        /// <summary>
        /// Reads notification mail settings through BLDetail.GetNotificationMail. It has the same
        /// header read and the same log-only failure path as SetNotificationMail, so callers detect
        /// errors only from whatever the default response object holds.
        /// </summary>
        public NotificationMailResponse GetNotificationMail(NotificationMailRequest notificationMailRequest)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("GetNotificationMail Request: " + new JavaScriptSerializer().Serialize(notificationMailRequest));

            TokenRequest notifyRequest = new TokenRequest();
            var httpRequestProperty = System.ServiceModel.OperationContext.Current.IncomingMessageProperties["httpRequest"] as System.ServiceModel.Channels.HttpRequestMessageProperty;
            string token = httpRequestProperty.Headers["Token"];
            notifyRequest.Token = Convert.ToString(token);
            notifyRequest.UserName = notificationMailRequest.LoggedInUserName;

            NotificationMailResponse notifyResponse = new NotificationMailResponse();
            BLDetail blDetail = new BLDetail();
            try
            {
                notifyResponse = blDetail.GetNotificationMail(notificationMailRequest);
               
                WriteLog("GetNotificationMail Response: " + new JavaScriptSerializer().Serialize(notifyResponse));
            }
            catch (Exception ex)
            {
                WriteLog("GetNotificationMail: " + Convert.ToString(ex.InnerException));
                WriteLog("GetNotificationMail Exception Message : " + Convert.ToString(ex.Message));
            }
            return notifyResponse;
        }

        /// <summary>
        /// Deletes one tax entry by numeric id for the given user and parent account. It returns
        /// the same TaxDetailResponse type that the add/update and get operations use. A failure
        /// sets the exception message, the failed status and code "04".
        /// </summary>
        public TaxDetailResponse DeleteTax(int TaxId, string LoggedInUserName, int ParentUserId)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            // Only the id is logged for this request, not the user name or the parent user id.
            WriteLog("DeleteTax Request: TaxId: " + TaxId);
            TokenRequest tokenRequest = new TokenRequest();
            var httpRequestProperty = System.ServiceModel.OperationContext.Current.IncomingMessageProperties["httpRequest"] as System.ServiceModel.Channels.HttpRequestMessageProperty;
            string token = httpRequestProperty.Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);
            tokenRequest.UserName = LoggedInUserName;

            TaxDetailResponse taxDetailResponse = new TaxDetailResponse();
            BLDetail blDetail = new BLDetail();
            try
            {
                // All three parameters are passed unchanged, so TaxId, LoggedInUserName and
                // ParentUserId are checked only by the business layer.
                taxDetailResponse = blDetail.DeleteTax(TaxId, LoggedInUserName, ParentUserId);
                WriteLog("DeleteTax Response: " + new JavaScriptSerializer().Serialize(taxDetailResponse));
            }
            catch (Exception ex)
            {
                WriteLog("DeleteTax: " + Convert.ToString(ex.InnerException));
                WriteLog("DeleteTax Exception Message : " + Convert.ToString(ex.Message));
                taxDetailResponse.Message = ex.Message;
                taxDetailResponse.Status = Resource.StatusFailed;
                taxDetailResponse.StatusCode = "04";
                return taxDetailResponse;
            }
            return taxDetailResponse;
        }

        /// <summary>
        /// Deletes an invoice attachment by its numeric id. It reads the Token header but takes no
        /// user name, so tokenRequest carries the token alone. A business-layer exception is
        /// logged, and the new UpdateAttachementResponseModel is returned as constructed.
        /// </summary>
        public UpdateAttachementResponseModel DeleteInvoiceAttachment(int ID)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("DeleteInvoiceAttachment Request: TaxId: " + ID);
            TokenRequest tokenRequest = new TokenRequest();
            var httpRequestProperty = System.ServiceModel.OperationContext.Current.IncomingMessageProperties["httpRequest"] as System.ServiceModel.Channels.HttpRequestMessageProperty;
            string token = httpRequestProperty.Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);
            UpdateAttachementResponseModel updateAttachement = new UpdateAttachementResponseModel();
            BLDetail blDetail = new BLDetail();
            try
            {
                updateAttachement = blDetail.DeleteInvoiceAttachment(ID);
                WriteLog("DeleteInvoiceAttachment Response: " + new JavaScriptSerializer().Serialize(updateAttachement));
            }
            catch (Exception ex)
            {
                WriteLog("DeleteInvoiceAttachment: " + Convert.ToString(ex.InnerException));
                WriteLog("DeleteInvoiceAttachment Exception Message : " + Convert.ToString(ex.Message));
            }
            return updateAttachement;
        }

        /// <summary>
        /// Deletes one discount. The id, user name and parent user id are passed unchanged to
        /// BLDetail.DeleteDiscount, and a failure returns the response with the exception message,
        /// the failed status and code "04".
        /// </summary>
        public DeleteDiscountResponseModel DeleteDiscount(int DiscountId, string LoggedInUserName, int ParentUserId)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("DeleteDiscount Request: TaxId: " + DiscountId + "LoggedInUserName" + LoggedInUserName);
            TokenRequest tokenRequest = new TokenRequest();
            var httpRequestProperty = System.ServiceModel.OperationContext.Current.IncomingMessageProperties["httpRequest"] as System.ServiceModel.Channels.HttpRequestMessageProperty;
            string token = httpRequestProperty.Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);
            DeleteDiscountResponseModel responseData = new DeleteDiscountResponseModel();
            BLDetail blDetail = new BLDetail();
            try
            {
                responseData = blDetail.DeleteDiscount(DiscountId, LoggedInUserName, ParentUserId);
                WriteLog("DeleteDiscount Response: " + new JavaScriptSerializer().Serialize(responseData));
            }
            catch (Exception ex)
            {
                WriteLog("DeleteDiscount: " + Convert.ToString(ex.InnerException));
                WriteLog("DeleteDiscount Exception Message : " + Convert.ToString(ex.Message));
                responseData.Message = ex.Message;
                responseData.Status = Resource.StatusFailed;
                responseData.StatusCode = "04";
                return responseData;
            }
            return responseData;
        }

        /// <summary>
        /// Deletes a seating group through BLDetail.DeleteSeatingGroup and returns its
        /// TableGroupResponseData. Any exception inside the try becomes the failed status with code
        /// "04" and the exception message.
        /// </summary>
        public TableGroupResponseData DeleteSeatingGroup(int SeatingGroupId, string LoggedInUserName, int ParentUserId)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("DeleteDiscount Request: TaxId: " + SeatingGroupId + "LoggedInUserName" + LoggedInUserName);
            TokenRequest tokenRequest = new TokenRequest();
            var httpRequestProperty = System.ServiceModel.OperationContext.Current.IncomingMessageProperties["httpRequest"] as System.ServiceModel.Channels.HttpRequestMessageProperty;
            string token = httpRequestProperty.Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);
            TableGroupResponseData responseData = new TableGroupResponseData();
            BLDetail blDetail = new BLDetail();
            try
            {
                responseData = blDetail.DeleteSeatingGroup(SeatingGroupId, LoggedInUserName, ParentUserId);
                WriteLog("DeleteDiscount Response: " + new JavaScriptSerializer().Serialize(responseData));
            }
            catch (Exception ex)
            {
                WriteLog("DeleteDiscount: " + Convert.ToString(ex.InnerException));
                WriteLog("DeleteDiscount Exception Message : " + Convert.ToString(ex.Message));
                responseData.Message = ex.Message;
                responseData.Status = Resource.StatusFailed;
                responseData.StatusCode = "04";
                return responseData;
            }
            return responseData;
        }

        /// <summary>
        /// Deletes a customer through BLDetail.DeleteCustomer and returns an
        /// AddUpdateCustomerResponse. The catch only logs, so on failure the caller receives the
        /// instance created below with no status set by this method.
        /// </summary>
        public AddUpdateCustomerResponse DeleteCustomer(int CustomerId, string LoggedInUserName, int ParentUserId)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("DeleteCustomer Request: TaxId: " + CustomerId + "LoggedInUserName" + LoggedInUserName);
            AddUpdateCustomerResponse obj = new AddUpdateCustomerResponse();
            TokenRequest tokenRequest = new TokenRequest();
            var httpRequestProperty = System.ServiceModel.OperationContext.Current.IncomingMessageProperties["httpRequest"] as System.ServiceModel.Channels.HttpRequestMessageProperty;
            string token = httpRequestProperty.Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);

            BLDetail blDetail = new BLDetail();
            try
            {
                obj = blDetail.DeleteCustomer(CustomerId, LoggedInUserName, ParentUserId);
                WriteLog("DeleteCustomer Response: " + new JavaScriptSerializer().Serialize(obj));
            }
            catch (Exception ex)
            {
                WriteLog("DeleteCustomer: " + Convert.ToString(ex.InnerException));
                WriteLog("DeleteCustomer Exception Message : " + Convert.ToString(ex.Message));

            }
            return obj;
        }

        /// <summary>
        /// Deletes a draft invoice identified by its invoice number string rather than by a numeric
        /// id. The number, user name and parent user id go to BLDetail.DeleteDraftInvoice. On
        /// failure the exception is logged and the new InvoiceDraftResponse is returned.
        /// </summary>
        public InvoiceDraftResponse DeleteDraftInvoice(string InvoiceNumber, string LoggedInUserName, int ParentUserId)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("DeletedDraft Request: InvoiceNumbaer: " + InvoiceNumber + "LoggedInUserName" + LoggedInUserName);
            InvoiceDraftResponse obj = new InvoiceDraftResponse();
            TokenRequest tokenRequest = new TokenRequest();
            var httpRequestProperty = System.ServiceModel.OperationContext.Current.IncomingMessageProperties["httpRequest"] as System.ServiceModel.Channels.HttpRequestMessageProperty;
            string token = httpRequestProperty.Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);

            BLDetail blDetail = new BLDetail();
            try
            {
                obj = blDetail.DeleteDraftInvoice(InvoiceNumber, LoggedInUserName, ParentUserId);
                WriteLog("DeleteCustomer Response: " + new JavaScriptSerializer().Serialize(obj));
            }
            catch (Exception ex)
            {
                WriteLog("DeleteCustomer: " + Convert.ToString(ex.InnerException));
                WriteLog("DeleteCustomer Exception Message : " + Convert.ToString(ex.Message));

            }
            return obj;
        }

        /// <summary>
        /// Cancels or ends an invoice series identified by an invoice number. No flag choosing
        /// between cancelling and ending is passed from here: only the number, the user name and
        /// the parent user id reach BLDetail.CancelOrEndSeries. Failures are logged only, and the
        /// fresh InvoiceCancelOrEndResponse is returned.
        /// </summary>
        public InvoiceCancelOrEndResponse CancelOrEndSeries(string InvoiceNumber, string LoggedInUserName, int ParentUserId)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("DeletedDraft Request: InvoiceNumbaer: " + InvoiceNumber + "LoggedInUserName" + LoggedInUserName);
            InvoiceCancelOrEndResponse obj = new InvoiceCancelOrEndResponse();
            TokenRequest tokenRequest = new TokenRequest();
            var httpRequestProperty = System.ServiceModel.OperationContext.Current.IncomingMessageProperties["httpRequest"] as System.ServiceModel.Channels.HttpRequestMessageProperty;
            string token = httpRequestProperty.Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);

            BLDetail blDetail = new BLDetail();
            try
            {
                obj = blDetail.CancelOrEndSeries(InvoiceNumber, LoggedInUserName, ParentUserId);
                WriteLog("DeleteCustomer Response: " + new JavaScriptSerializer().Serialize(obj));
            }
            catch (Exception ex)
            {
                WriteLog("DeleteCustomer: " + Convert.ToString(ex.InnerException));
                WriteLog("DeleteCustomer Exception Message : " + Convert.ToString(ex.Message));

            }
            return obj;
        }

        /// <summary>
        /// Fetches the security question list for a language from BLDetail.GetQuestion and logs the
        /// result. Language is the only argument passed to the business layer. On failure the
        /// exception is logged and the newly constructed response is returned.
        /// </summary>
        public QuestionListResponse GetQuestion(string LoggedInUserName, string Language)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            QuestionListResponse response = new QuestionListResponse();
            BLDetail blDetail = new BLDetail();
            try
            {
                response = blDetail.GetQuestion(Language);
                WriteLog("Get Question Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Get Question : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Question Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        /// <summary>
        /// Checks a device PIN login through BLDetail.ValidatePIN. A fixed notice and the response
        /// are written to the log, but the request is not. On failure this operation uses the
        /// literal status "Failed" with MobileAppStaticValue.statusCodeFailed instead of
        /// Resource.StatusFailed and "04", so callers must recognise that pair for this operation.
        /// </summary>
        public DevicePINLoginTResponse ValidatePIN(DevicePINLoginRequest loginSubUserRequest)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Validate PIN Sub User Login Request received");
            WriteLog("start function " + methodName);
            DevicePINLoginTResponse response = new DevicePINLoginTResponse();
            try
            {
                // BLDetail is created inside the try here, so an exception thrown while
                // constructing it is also turned into a failed response.
                BLDetail blDetail = new BLDetail();
                response = blDetail.ValidatePIN(loginSubUserRequest);
                WriteLog("Validate pin Login Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Validate pin Login : " + Convert.ToString(ex.InnerException));
                WriteLog("Validate pin Login Exception Message : " + Convert.ToString(ex.Message));
                response.Status = "Failed";
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                response.Message = ex.Message;
                return response;
            }
            return response;
        }

        /// <summary>
        /// Asks BLDetail to generate a device PIN from the request. The response is not logged and
        /// no status is set here. On success the business result is returned as is; on failure only
        /// the exception is logged, and the UserDevicePinResponse constructed first is returned.
        /// </summary>
        public UserDevicePinResponse GenerateUserDevicePIN(UserDevicePinrequest DevicePINRequest)
        {

            UserDevicePinResponse response = new UserDevicePinResponse();
            BLDetail blDetail = new BLDetail();
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("GenerateUserDevicePIN Request: " + new JavaScriptSerializer().Serialize(DevicePINRequest));
            WriteLog("start function " + methodName);
            WriteLog("GenerateUserDevicePIN Request: " + new JavaScriptSerializer().Serialize(DevicePINRequest));
            WriteLog("start function " + methodName);


            try
            {
              
                response = blDetail.GenerateUserDevicePIN(DevicePINRequest);
            }
            catch (Exception ex)
            {
                WriteLog("GenerateUserDevicePIN: " + Convert.ToString(ex.InnerException));
                WriteLog("GenerateUserDevicePIN Exception Message: " + Convert.ToString(ex.Message));
            }
            return response;
        }

        /// <summary>
        /// Picks a security question for the named user in the given language through
        /// BLDetail.GetRandomQuestion. The catch only logs, so a failure returns the
        /// RandomQuestionResponse at its constructed defaults.
        /// </summary>
        public RandomQuestionResponse GetRandomQuestion(string UserName, string Language)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("Get Random Question Request: UserName: " + UserName);
            RandomQuestionResponse response = new RandomQuestionResponse();
            BLDetail blDetail = new BLDetail();
            try
            {
                response = blDetail.GetRandomQuestion(UserName, Language);
                WriteLog("Get Random Question Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Get Random Question : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Random Question Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        /// <summary>
        /// Checks a security-question answer through BLDetail.ValidateAnswer and uses
        /// RandomQuestionResponse as its result type. Only a fixed notice is logged for the
        /// request. A failure is logged and returns the fresh response.
        /// </summary>
        public RandomQuestionResponse ValidateAnswer(SecurityQuestionRequest securityQuestionRequest)
        {
            RandomQuestionResponse response = new RandomQuestionResponse();
            BLDetail blDetail = new BLDetail();
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("Validate Answer Request received");
            try
            {
                response = blDetail.ValidateAnswer(securityQuestionRequest);
                WriteLog("Validate Answer Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Validate Answer : " + Convert.ToString(ex.InnerException));
                WriteLog("Validate Answer Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        /// <summary>
        /// Resends an invoice. It is the only operation here that makes the business call depend on
        /// TokenHandler.ValidateToken. A false result skips BLDetail entirely and fills the
        /// response from the Resource token-expiry message and status code. Any exception in the
        /// try becomes the failed status with code "04".
        /// </summary>
        public CashReceiptResponse ResendInvoice(ResendReceiptRequest resendReceiptRequest)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("ResendInvoice Request: " + new JavaScriptSerializer().Serialize(resendReceiptRequest));
            TokenRequest cashReceipt = new TokenRequest();
            var httpRequestProperty = System.ServiceModel.OperationContext.Current.IncomingMessageProperties["httpRequest"] as System.ServiceModel.Channels.HttpRequestMessageProperty;
            string token = httpRequestProperty.Headers["Token"];
            cashReceipt.Token = Convert.ToString(token);
            cashReceipt.UserName = resendReceiptRequest.LoggedInUserName;

            CashReceiptResponse agentLoginResponse = new CashReceiptResponse();
            BLDetail blDetail = new BLDetail();
            try
            {
                // The check takes no arguments from this method. The log line after the if/else
                // records whichever response results, whether the business result or the
                // token-expiry one.
                var tokenStatus = TokenHandler.ValidateToken();
                if (tokenStatus == true)
                {
                    agentLoginResponse = blDetail.ResendInvoice(resendReceiptRequest);
                }
                else
                {
                    // Uses Resource.TokenExpireStatusCode rather than "04", so callers can tell an
                    // expired token apart from a thrown exception.
                    agentLoginResponse.Message = Resource.TokenExpireMessage;
                    agentLoginResponse.Status = Resource.StatusFailed;
                    agentLoginResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
                WriteLog("ResendInvoice Response: " + new JavaScriptSerializer().Serialize(agentLoginResponse));
            }
            catch (Exception ex)
            {
                WriteLog("ResendInvoice : " + Convert.ToString(ex.InnerException));
                WriteLog("ResendInvoice Exception Message : " + Convert.ToString(ex.Message));
                agentLoginResponse.Message = ex.Message;
                agentLoginResponse.Status = Resource.StatusFailed;
                agentLoginResponse.StatusCode = "04";
                return agentLoginResponse;
            }
            return agentLoginResponse;
        }

        /// <summary>
        /// Sends an invoice reminder through BLDetail.InvoiceReminder. No Token header is read and
        /// no token check runs before the business call. Its log entries use the ResendInvoice
        /// prefix, and a failure sets the exception message, the failed status and code "04".
        /// </summary>
        public CashReceiptResponse InvoiceReminder(InvoiceReminderRequest invoiceReminderRequest)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("ResendInvoice Request: " + new JavaScriptSerializer().Serialize(invoiceReminderRequest));
            CashReceiptResponse cashReceiptResponse = new CashReceiptResponse();
            BLDetail blDetail = new BLDetail();
            try
            {
                cashReceiptResponse = blDetail.InvoiceReminder(invoiceReminderRequest);
                WriteLog("ResendInvoice Response: " + new JavaScriptSerializer().Serialize(cashReceiptResponse));
            }
            catch (Exception ex)
            {
                WriteLog("ResendInvoice : " + Convert.ToString(ex.InnerException));
                WriteLog("ResendInvoice Exception Message : " + Convert.ToString(ex.Message));
                cashReceiptResponse.Message = ex.Message;
                cashReceiptResponse.Status = Resource.StatusFailed;
                cashReceiptResponse.StatusCode = "04";
                return cashReceiptResponse;
            }
            return cashReceiptResponse;
        }

        /// <summary>
        /// Resends a receipt through BLDetail.ResendReceipt. It reads the Token header and user
        /// name in the same way as ResendInvoice but calls the business layer directly, with no
        /// ValidateToken branch. Failures produce code "04" with the exception message.
        /// </summary>
        public CashReceiptResponse ResendReceipt(ResendReceiptRequest resendReceiptRequest)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("Resend Receipt  Request: " + new JavaScriptSerializer().Serialize(resendReceiptRequest));
            TokenRequest labelRequest = new TokenRequest();
            var httpRequestProperty = System.ServiceModel.OperationContext.Current.IncomingMessageProperties["httpRequest"] as System.ServiceModel.Channels.HttpRequestMessageProperty;
            string token = httpRequestProperty.Headers["Token"];
            labelRequest.Token = Convert.ToString(token);
            labelRequest.UserName = resendReceiptRequest.LoggedInUserName;
            CashReceiptResponse resendReceiptResponse = new CashReceiptResponse();
            BLDetail blDetail = new BLDetail();
            try
            {
                resendReceiptResponse = blDetail.ResendReceipt(resendReceiptRequest);
                WriteLog("Resend Receipt Response: " + new JavaScriptSerializer().Serialize(resendReceiptResponse));
            }
            catch (Exception ex)
            {
                WriteLog("Resend Receipt : " + Convert.ToString(ex.InnerException));
                WriteLog("Resend Receipt Exception Message : " + Convert.ToString(ex.Message));
                resendReceiptResponse.Message = ex.Message;
                resendReceiptResponse.Status = Resource.StatusFailed;
                resendReceiptResponse.StatusCode = "04";
                return resendReceiptResponse;
            }
            return resendReceiptResponse;
        }

        /// <summary>
        /// Saves the user's security answers through BLDetail.SaveSecurityAnswer. Only a fixed
        /// notice is logged for the request. The catch only logs, so on failure the
        /// SaveSecurityQuestionResponse created first is what the caller receives.
        /// </summary>
        public SaveSecurityQuestionResponse SaveSecurityAnswer(SaveSecurityAnswerListRequest securityAnswerRequest)
        {
            SaveSecurityQuestionResponse response = new SaveSecurityQuestionResponse();
            BLDetail blDetail = new BLDetail();
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("Save Security Answer Request received");
            try
            {
                response = blDetail.SaveSecurityAnswer(securityAnswerRequest);
                WriteLog("Save Security Answer Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Save Security Answer : " + Convert.ToString(ex.InnerException));
                WriteLog("Save Security Answer Exception Message : " + Convert.ToString(ex.Message));
            }
            // Runs after success and failure alike. On success it repeats the entry written inside
            // the try; on failure it records the default-constructed response that is returned on
            // the next line.
            WriteLog("Save Security Answer Response: " + new JavaScriptSerializer().Serialize(response));
            return response;
        }
        #endregion
    }
}
