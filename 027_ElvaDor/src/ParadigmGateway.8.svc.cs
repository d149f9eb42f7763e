/*
 * Exposes service operations for tip adjustments, cash and register tracking, table orders,
 * digital gift card offers, signature screen status, sync info and Google Pay token decryption.
 * Most operations log their name and the serialized request, create a business-layer object for
 * the call (BLDetail, BLInvoiceDetail, BLInventory, GiftCardHandleRequest or the gift card
 * handler), return its result, and catch exceptions inside the try block by logging the inner
 * exception and message instead of rethrowing. On failure, callers receive either a freshly
 * constructed response or one whose Message, Status and StatusCode were filled in the catch block.
 * Apart from WriteLog, the methods share no state, so they can be called in any order.
 */
using ECommerce.Business;
using GiftCardTransaction.Business;
using MobileApp.Business;
using MobileApp.Model;
using MobileApp.Model.CashTrackingModel;
using MobileApp.Model.SyncInfoModel;
using MobileApp.Utility;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using ElvaDor.Utility;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {
        /// <summary>
        /// Forwards the tip adjustment request to BLDetail.BulkTipAdjustment. If that call throws,
        /// the response built at the top is returned unchanged, with only the defaults its
        /// constructor gives it.
        /// </summary>
        public MobilePaymentDetailResponse BulkTipAdjustment(TipAdjustmentInRestaurant Request)
        {
            // Created before the try block so that a response object exists to return even when
            // the business call fails.
            MobilePaymentDetailResponse objMobilePaymentDetailResponse = new MobilePaymentDetailResponse();
            BLDetail objBLDetail = new BLDetail();
            // MethodBase.GetCurrentMethod reflects on the running method, so the start line logs
            // "BulkTipAdjustment" without a hand-typed name.
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            // Serialization runs outside the try block, so an object the JavaScriptSerializer
            // cannot handle, such as one with a circular reference, throws straight to the caller
            // instead of being logged.
            WriteLog("BulkTipAdjustment Request: " + new JavaScriptSerializer().Serialize(Request));
            try
            {
                objMobilePaymentDetailResponse = objBLDetail.BulkTipAdjustment(Request); ;
            }
            catch (Exception Ex)
            {

                // Convert.ToString returns an empty string for a null InnerException, so this line
                // can be blank when the failure had no inner cause. The exception is swallowed
                // here and not rethrown.
                WriteLog("BulkTipAdjustment: " + Convert.ToString(Ex.InnerException));
                WriteLog("BulkTipAdjustment Exception Message : " + Convert.ToString(Ex.Message));
            }
            return objMobilePaymentDetailResponse;
        }

        /// <summary>
        /// Takes the same request type as BulkTipAdjustment but reads the list through
        /// BLDetail.GetTipAdjustmentList. On an exception it returns an empty, default-constructed
        /// GetTipAdjustmentResponse.
        /// </summary>
        public GetTipAdjustmentResponse GetTipAdjustmentList(TipAdjustmentInRestaurant Request)
        {
            GetTipAdjustmentResponse objGetTipAdjustmentResponse = new GetTipAdjustmentResponse();
            BLDetail objBLDetail = new BLDetail();
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("GetTipAdjustmentList Request: " + new JavaScriptSerializer().Serialize(Request));
            try
            {
                // Replaces the placeholder response only if the business call returns normally.
                objGetTipAdjustmentResponse = objBLDetail.GetTipAdjustmentList(Request); ;
            }
            catch (Exception Ex)
            {

                WriteLog("GetTipAdjustmentList: " + Convert.ToString(Ex.InnerException));
                WriteLog("GetTipAdjustmentList Exception Message : " + Convert.ToString(Ex.Message));
            }
            return objGetTipAdjustmentResponse;
        }

        /// <summary>
        /// Passes a cash-in or cash-out record to BLDetail.RecordCashInCashOut and returns its
        /// response. A failure is logged and yields the default CashRecordResponse.
        /// </summary>
        public CashRecordResponse RecordCashInCashOut(CashRecordRequest recordRequest)
        {
            CashRecordResponse cashRecordResponse = new CashRecordResponse();
            BLDetail objBLDetail = new BLDetail();
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("RecordCashInCashOut Request: " + new JavaScriptSerializer().Serialize(recordRequest));
            try
            {
                // The only step inside the try block, so only exceptions raised by the business
                // layer are caught here.
                cashRecordResponse = objBLDetail.RecordCashInCashOut(recordRequest); ;
            }
            catch (Exception Ex)
            {

                WriteLog("RecordCashInCashOut: " + Convert.ToString(Ex.InnerException));
                WriteLog("RecordCashInCashOut Exception Message : " + Convert.ToString(Ex.Message));
            }
            return cashRecordResponse;
        }

        /// <summary>
        /// Lists registers through BLDetail.GetRegistersList. The log lines below use the label
        /// "GetRecordCashInCashOutList" while the start line uses the method name, so a search by
        /// either label finds this call.
        /// </summary>
        public GetCashRecordList GetRegistersList(CashRecordRequest recordRequest)
        {
            GetCashRecordList objGetRecordCashInCashOutListResponse = new GetCashRecordList();
            BLDetail objBLDetail = new BLDetail();
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("GetRecordCashInCashOutList Request: " + new JavaScriptSerializer().Serialize(recordRequest));
            try
            {
                // The result comes entirely from BLDetail; no filtering or paging happens at this
                // level.
                objGetRecordCashInCashOutListResponse = objBLDetail.GetRegistersList(recordRequest); ;
            }
            catch (Exception Ex)
            {

                WriteLog("GetRecordCashInCashOutList: " + Convert.ToString(Ex.InnerException));
                WriteLog("GetRecordCashInCashOutList Exception Message : " + Convert.ToString(Ex.Message));
            }
            return objGetRecordCashInCashOutListResponse;
        }

        /// <summary>
        /// Uses the same CashRecordRequest as RecordCashInCashOut and GetRegistersList, and returns
        /// the detail of one record from BLDetail.GetRecordCashInCashOutDetail.
        /// </summary>
        public GetCashRecordDetail GetRecordCashInCashOutDetail(CashRecordRequest recordRequest)
        {
            GetCashRecordDetail objGetCashRecordDetail = new GetCashRecordDetail();
            BLDetail objBLDetail = new BLDetail();
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("GetRecordCashInCashOutDetail Request: " + new JavaScriptSerializer().Serialize(recordRequest));
            try
            {
                objGetCashRecordDetail = objBLDetail.GetRecordCashInCashOutDetail(recordRequest); ;
            }
            catch (Exception Ex)
            {

                WriteLog("GetRecordCashInCashOutDetail: " + Convert.ToString(Ex.InnerException));
                WriteLog("GetRecordCashInCashOutDetail Exception Message : " + Convert.ToString(Ex.Message));
            }
            return objGetCashRecordDetail;
        }

        /// <summary>
        /// Returns dashboard user details from BLDetail.GetUserDetails. Here the request is logged
        /// before the start line, which reverses the order the other operations use.
        /// </summary>
        public ListUserDetailResponse GetUserDashboardDetails(ListUserDetailRequest userDetailRequest)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Get User List Request: " + new JavaScriptSerializer().Serialize(userDetailRequest));
            WriteLog("start function " + functionName);
            ListUserDetailResponse objListUserDetailResponse = new ListUserDetailResponse();
            try
            {
                // Unlike most operations here, BLDetail is constructed inside the try block, so a
                // failure in its constructor is also logged and leads to the default response.
                BLDetail objBLDetail = new BLDetail();
                objListUserDetailResponse = objBLDetail.GetUserDetails(userDetailRequest);
            }
            catch (Exception ex)
            {
                WriteLog("Get UserList : " + Convert.ToString(ex.InnerException));
                WriteLog("Get User List Exception Message : " + Convert.ToString(ex.Message));
            }

            return objListUserDetailResponse;
        }

        /// <summary>
        /// Fetches per-employee cash details through BLDetail.GetEmployeeCashDetail and returns
        /// them in a ListMobileUserDetailResponse.
        /// </summary>
        public ListMobileUserDetailResponse GetEmployeeCashDetail(EmployeeCashDetailRequest request)
        {
            ListMobileUserDetailResponse objListMobileUserDetailResponse = new ListMobileUserDetailResponse();
            BLDetail objBLDetail = new BLDetail();
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("GetEmployeeCashDetail Request: " + new JavaScriptSerializer().Serialize(request));
            try
            {
                objListMobileUserDetailResponse = objBLDetail.GetEmployeeCashDetail(request); ;
            }
            catch (Exception Ex)
            {

                WriteLog("GetEmployeeCashDetail: " + Convert.ToString(Ex.InnerException));
                WriteLog("GetEmployeeCashDetail Exception Message : " + Convert.ToString(Ex.Message));
            }
            return objListMobileUserDetailResponse;
        }

        /// <summary>
        /// Asks BLDetail whether cash-tracking permission applies for the request. If the business
        /// call throws, the caller gets the default CheckPermissionResponse, whatever its
        /// constructor sets.
        /// </summary>
        public CheckPermissionResponse CheckPermissionForCashTracking(CheckPermissionRequest request)
        {
            CheckPermissionResponse objCheckPermissionResponse = new CheckPermissionResponse();
            BLDetail objBLDetail = new BLDetail();
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("CheckPermissionForCashTracking Request: " + new JavaScriptSerializer().Serialize(request));
            try
            {
                objCheckPermissionResponse = objBLDetail.CheckPermissionForCashTracking(request);
            }
            catch (Exception Ex)
            {

                WriteLog("CheckPermissionForCashTracking: " + Convert.ToString(Ex.InnerException));
                WriteLog("CheckPermissionForCashTracking Exception Message : " + Convert.ToString(Ex.Message));
            }
            return objCheckPermissionResponse;
        }

        /// <summary>
        /// Submits employee-wise cash amounts through BLDetail.SubmitEmployeeWiseCash.
        /// </summary>
        public AddCashRegisterResponse SubmitEmployeeWiseCash(AddCashRegisterRequest request)
        {
            AddCashRegisterResponse objAddCashRegisterResponse = new AddCashRegisterResponse();
            BLDetail objBLDetail = new BLDetail();
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("SubmitEmployeeWiseCash Request: " + new JavaScriptSerializer().Serialize(request));
            try
            {
                objAddCashRegisterResponse = objBLDetail.SubmitEmployeeWiseCash(request);
            }
            catch (Exception Ex)
            {

                WriteLog("SubmitEmployeeWiseCash: " + Convert.ToString(Ex.InnerException));
                WriteLog("SubmitEmployeeWiseCash Exception Message : " + Convert.ToString(Ex.Message));
            }
            return objAddCashRegisterResponse;
        }

        /// <summary>
        /// Takes the same AddCashRegisterRequest as SubmitEmployeeWiseCash but reads the current
        /// cash count through BLDetail.GetCurrentCashCountDetails.
        /// </summary>
        public GetCashRegisterResponse GetCurrentCashCountDetails(AddCashRegisterRequest request)
        {
            GetCashRegisterResponse objGetCashRegisterResponse = new GetCashRegisterResponse();
            BLDetail objBLDetail = new BLDetail();
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("GetCurrentCashCountDetails Request: " + new JavaScriptSerializer().Serialize(request));
            try
            {
                objGetCashRegisterResponse = objBLDetail.GetCurrentCashCountDetails(request);
            }
            catch (Exception Ex)
            {

                WriteLog("GetCurrentCashCountDetails: " + Convert.ToString(Ex.InnerException));
                WriteLog("GetCurrentCashCountDetails Exception Message : " + Convert.ToString(Ex.Message));
            }
            return objGetCashRegisterResponse;
        }

        /// <summary>
        /// Deletes a register through BLDetail.DeleteRegister. The result comes back in an
        /// AddRegisterResponse, the type also used for adding.
        /// </summary>
        public AddRegisterResponse DeleteRegister(AddRegisterRequest registerRequest)
        {
            AddRegisterResponse addRegisterResponse = new AddRegisterResponse();
            BLDetail objBLDetail = new BLDetail();
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("DeleteRegister Request: " + new JavaScriptSerializer().Serialize(registerRequest));
            try
            {
                addRegisterResponse = objBLDetail.DeleteRegister(registerRequest);
            }
            catch (Exception Ex)
            {

                WriteLog("DeleteRegister: " + Convert.ToString(Ex.InnerException));
                WriteLog("DeleteRegister Exception Message : " + Convert.ToString(Ex.Message));
            }
            return addRegisterResponse;
        }

        /// <summary>
        /// Records the final cash count through BLDetail.AddFinalCashCountDetail.
        /// </summary>
        public FinalCashCountResponse AddFinalCashCountDetail(FinalCashCountRequest request)
        {
            FinalCashCountResponse objFinalCashCountResponse = new FinalCashCountResponse();
            BLDetail objBLDetail = new BLDetail();
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("AddFinalCashCountDetail Request: " + new JavaScriptSerializer().Serialize(request));
            try
            {
                objFinalCashCountResponse = objBLDetail.AddFinalCashCountDetail(request); ;
            }
            catch (Exception Ex)
            {

                WriteLog("AddFinalCashCountDetail: " + Convert.ToString(Ex.InnerException));
                WriteLog("AddFinalCashCountDetail Exception Message : " + Convert.ToString(Ex.Message));
            }
            return objFinalCashCountResponse;
        }

        /// <summary>
        /// Lists past cash counts. GetPastCountDetail uses the same request type to fetch one
        /// entry.
        /// </summary>
        public GetPastCountResponse GetPastCountList(GetPastCountListRequest request)
        {
            GetPastCountResponse objGetPastCountResponse = new GetPastCountResponse();
            BLDetail objBLDetail = new BLDetail();
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("GetPastCountList Request: " + new JavaScriptSerializer().Serialize(request));
            try
            {
                objGetPastCountResponse = objBLDetail.GetPastCountList(request); ;
            }
            catch (Exception Ex)
            {

                WriteLog("GetPastCountList: " + Convert.ToString(Ex.InnerException));
                WriteLog("GetPastCountList Exception Message : " + Convert.ToString(Ex.Message));
            }
            return objGetPastCountResponse;
        }

        /// <summary>
        /// Returns one past count's detail from BLDetail.GetPastCountDetail, or the default
        /// response if that call throws.
        /// </summary>
        public GetPastCountDetailResponse GetPastCountDetail(GetPastCountListRequest request)
        {
            GetPastCountDetailResponse objGetPastCountDetailResponse = new GetPastCountDetailResponse();
            BLDetail objBLDetail = new BLDetail();
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("GetPastCountDetail Request: " + new JavaScriptSerializer().Serialize(request));
            try
            {
                objGetPastCountDetailResponse = objBLDetail.GetPastCountDetail(request); ;
            }
            catch (Exception Ex)
            {

                WriteLog("GetPastCountDetail: " + Convert.ToString(Ex.InnerException));
                WriteLog("GetPastCountDetail Exception Message : " + Convert.ToString(Ex.Message));
            }
            return objGetPastCountDetailResponse;
        }

        /// <summary>
        /// Returns submitted transactions from BLDetail.GetTransactionList for the given request.
        /// </summary>
        public GetSubmittedTransactionResponse GetTransactionList(SubmittedTransactionRequest request)
        {
            GetSubmittedTransactionResponse objGetSubmittedTransactionResponse = new GetSubmittedTransactionResponse();
            BLDetail objBLDetail = new BLDetail();
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("GetTransactionList Request: " + new JavaScriptSerializer().Serialize(request));
            try
            {
                objGetSubmittedTransactionResponse = objBLDetail.GetTransactionList(request);
            }
            catch (Exception Ex)
            {

                WriteLog("GetTransactionList: " + Convert.ToString(Ex.InnerException));
                WriteLog("GetTransactionList Exception Message : " + Convert.ToString(Ex.Message));
            }
            return objGetSubmittedTransactionResponse;
        }

        /// <summary>
        /// Sends an offer push notification through the static DigitalGiftCard.GiftCardHandler
        /// method and returns that method's string result. A null or empty request skips the call
        /// and returns string.Empty.
        /// </summary>
        public string ApplePushNotificationforOffer(string Request)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            string result = string.Empty;
            DigitalGiftCard.GiftCardHandler objgiftCardRequest = new DigitalGiftCard.GiftCardHandler();
            try
            {
                // Task.Run starts the handler on a pool thread and .Result blocks until it
                // finishes. A failure arrives wrapped in an AggregateException, so the
                // InnerException logged below is the handler's own exception.
                if (!string.IsNullOrEmpty(Request))
                    result = Task.Run(() => DigitalGiftCard.GiftCardHandler.ApplePushNotificationforOffer(Request)).Result;
            }
            catch (Exception Ex)
            {
                // After a failure, result keeps whatever it held before, normally string.Empty.
                WriteLog("ApplePushNotification" + Convert.ToString(Ex.InnerException));
                WriteLog("ApplePushNotification : " + Convert.ToString(Ex.Message));
            }
            var results = result.ToString();
            return results;
        }       
        /// <summary>
        /// Passes the raw request string to GiftCardHandleRequest.ProcessRequest and returns its
        /// result as a string. Any exception turns into the fixed TransactionDeclinedByGateway
        /// value, so callers see a decline rather than an empty reply.
        /// </summary>
        public string GiftCardOfferDetails(string Request)
        {
            string response = string.Empty;
            try
            {
                string functionName = MethodBase.GetCurrentMethod().Name;
                WriteLog("start function " + functionName);
                // The request is already a string, so the serializer writes it as a quoted JSON
                // string with escaped characters.
                WriteLog("GiftCardTransaction Request : " + new JavaScriptSerializer().Serialize(Request));
                GiftCardHandleRequest objRequest = new GiftCardHandleRequest();
                // Convert.ToString turns a null result from ProcessRequest into an empty string.
                response = Convert.ToString(objRequest.ProcessRequest(Request));
            }
            catch (Exception Ex)
            {
                // Timestamps the failure in the log, because this method's error lines carry no
                // function name.
                WriteLog(DateTime.Now.ToString());
                WriteLog("Gift Card Inner Exception : " + Convert.ToString(Ex.InnerException));
                WriteLog("Gift Card Exception Message : " + Convert.ToString(Ex.Message));
                // Replaces any partial response with the gateway-decline constant on every
                // exception path.
                response = WCFStaticValue.TransactionDeclinedByGateway;

            }
            // Runs on both the success path and the failure path, so each call ends with a
            // response line and an end line.
            WriteLog("Response : " + response);
            WriteLog("End function " + MethodBase.GetCurrentMethod().Name);
            return response;
        }

        /// <summary>
        /// Returns the register report from BLDetail.GetRegistersReports. Logging and construction
        /// happen before the try block, as in most operations here.
        /// </summary>
        public GetTransactionReportResponse GetRegistersReports(GetTransactionReportRequest request)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("GetRegistersReports Request: " + new JavaScriptSerializer().Serialize(request));
            GetTransactionReportResponse objGetTransactionReportResponse = new GetTransactionReportResponse();
            BLDetail objBLDetail = new BLDetail();
            try
            {
                objGetTransactionReportResponse = objBLDetail.GetRegistersReports(request);
            }
            catch (Exception Ex)
            {

                WriteLog("GetRegistersReports: " + Convert.ToString(Ex.InnerException));
                WriteLog("GetRegistersReports Exception Message : " + Convert.ToString(Ex.Message));
            }
            return objGetTransactionReportResponse;
        }

        /// <summary>
        /// Moves a table's order, but only after TokenHandler.ValidateToken returns true. A
        /// rejected token produces a failed response with the token-expiry message and status code,
        /// and BLInvoiceDetail is never called.
        /// </summary>
        public MoveTableOrderDetailsResponse MoveTableOrderDetails(MoveTableOrderDetailsRequest invoiceDetailRequest)
        {
            // An alias of the parameter, used only for the request log line; the business call
            // below receives the original parameter.
            MoveTableOrderDetailsRequest request = invoiceDetailRequest;
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("MoveTableOrderDetails Request : " + new JavaScriptSerializer().Serialize(request));
            MoveTableOrderDetailsResponse objMoveTableOrderDetailsResponse = new MoveTableOrderDetailsResponse();
            BLInvoiceDetail objBLInvoiceDetail = new BLInvoiceDetail();
            try
            {
                // The token check is inside the try block, so an exception thrown by the validator
                // becomes a "04" failure response.
                if (TokenHandler.ValidateToken())
                {
                    objMoveTableOrderDetailsResponse = objBLInvoiceDetail.MoveTableOrderDetails(invoiceDetailRequest);
                }
                else
                {
                    // All three fields come from Resource, so this rejection can be told apart
                    // from an exception by its StatusCode.
                    objMoveTableOrderDetailsResponse.Message = Resource.TokenExpireMessage;
                    objMoveTableOrderDetailsResponse.Status = Resource.StatusFailed;
                    objMoveTableOrderDetailsResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
                // Logged for both the moved and the token-rejected outcome, but skipped when an
                // exception occurs.
                WriteLog("MoveTableOrderDetails Response: " + new JavaScriptSerializer().Serialize(objMoveTableOrderDetailsResponse));
            }
            catch (Exception Ex)
            {
                WriteLog("MoveTableOrderDetails: " + Convert.ToString(Ex.InnerException));
                WriteLog("MoveTableOrderDetails Exception Message : " + Convert.ToString(Ex.Message));
                // The exception message goes back to the caller with status code "04". The same
                // code is used by the gift card detail and generation operations below.
                objMoveTableOrderDetailsResponse.Message = Ex.Message;
                objMoveTableOrderDetailsResponse.Status = Resource.StatusFailed;
                objMoveTableOrderDetailsResponse.StatusCode = "04";
                // Returns the same object as the final return; the early exit only skips nothing
                // further.
                return objMoveTableOrderDetailsResponse;
            }
            return objMoveTableOrderDetailsResponse;
        }
        /// <summary>
        /// Reads table order details through BLDetail.GetTableOrderDetails and logs the serialized
        /// response on success.
        /// </summary>
        public GetTableOrderDetailsResponse GetTableOrderDetails(GetTableOrderDetailRequest request)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("GetTableOrderDetails Request:" + new JavaScriptSerializer().Serialize(request));
            GetTableOrderDetailsResponse objGetGetTableOrderDetailsResponse = new GetTableOrderDetailsResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                objGetGetTableOrderDetailsResponse = objBLDetail.GetTableOrderDetails(request);
                WriteLog("GetTableOrderDetails Response : " + new JavaScriptSerializer().Serialize(objGetGetTableOrderDetailsResponse));
            }
            catch (Exception ex)
            {
                WriteLog("GetTableOrderDetails: " + Convert.ToString(ex.InnerException));
                WriteLog("GetTableOrderDetails Exception Message : " + Convert.ToString(ex.Message));
            }
            return objGetGetTableOrderDetailsResponse;
        }
        /// <summary>
        /// Forwards the user, parent user, table and the two flags unchanged to
        /// BLDetail.ReleaseTableOrderDetails. Only LoggedInUserName appears in the request log, so
        /// the table id and flags are visible only in the response log.
        /// </summary>
        public ReleaseTableOrderDetailResponse ReleaseTableOrderDetails(string LoggedInUserName, int ParentUserId, int TableId, bool IsPaymentDone, bool IsClear)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("GetTableDetails Request: " + LoggedInUserName);
            ReleaseTableOrderDetailResponse objReleaseTableOrderDetailResponse = new ReleaseTableOrderDetailResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                // IsPaymentDone and IsClear are passed as received; this method does not combine
                // or check them.
                objReleaseTableOrderDetailResponse = objBLDetail.ReleaseTableOrderDetails(LoggedInUserName, ParentUserId, TableId, IsPaymentDone, IsClear);
                WriteLog("GetTipDetails Response : " + new JavaScriptSerializer().Serialize(objReleaseTableOrderDetailResponse));
            }
            catch (Exception ex)
            {
                WriteLog("GetTipDetails: " + Convert.ToString(ex.InnerException));
                WriteLog("GetTipDetails Exception Message : " + Convert.ToString(ex.Message));
            }
            return objReleaseTableOrderDetailResponse;
        }
        /// <summary>
        /// Looks up digital gift card details by request id and offer type. Unlike most operations,
        /// it writes no start or request log line.
        /// </summary>
        public MobileDigitalGiftCardDetailsResponse GetDigitalGiftCardDetailsByRequestIdforOffer(string RequestId,string OfferType)
        {
            MobileDigitalGiftCardDetailsResponse objMobileDigitalGiftCardDetailsResponse = new MobileDigitalGiftCardDetailsResponse();
            BLDetail objBLDetail = new BLDetail();
            try
            {
                objMobileDigitalGiftCardDetailsResponse = objBLDetail.GetDigitalGiftCardDetailsByRequestIdforOffer(RequestId, OfferType);
            }
            catch (Exception Ex)
            {
                WriteLog("Get Digital Gift Card Details By RequestId Exception: " + Convert.ToString(Ex.InnerException));
                WriteLog("Get Digital Gift Card Details By RequestId Exception Message : " + Convert.ToString(Ex.Message));
                // On failure the caller receives the exception message with a failed status and
                // code "04", not a bare default response.
                objMobileDigitalGiftCardDetailsResponse.Message = Ex.Message;
                objMobileDigitalGiftCardDetailsResponse.Status = Resource.StatusFailed;
                objMobileDigitalGiftCardDetailsResponse.StatusCode = "04";
                return objMobileDigitalGiftCardDetailsResponse;
            }
            return objMobileDigitalGiftCardDetailsResponse;
        }

        /// <summary>
        /// Generates a digital gift card offer number through
        /// GiftCardHandleRequest.GenerateGiftcardNumber after normalising the merchant id.
        /// </summary>
        public GiftCardTransaction.Model.DigitalGIftCardResponse GenerateDigitalGiftCardOffer(GiftCardTransaction.Model.DigitalGiftCardRequest objDigitalGiftCard)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("GenerateDigitalGiftCard Request: " + new JavaScriptSerializer().Serialize(objDigitalGiftCard));
            GiftCardHandleRequest objGiftcard = new GiftCardHandleRequest();
            GiftCardTransaction.Model.DigitalGIftCardResponse response = new GiftCardTransaction.Model.DigitalGIftCardResponse();
            // This check runs before the try block, so an exception raised here, for example by a
            // null request, reaches the caller instead of becoming a "04" response.
            if (!string.IsNullOrEmpty(objDigitalGiftCard.MerchantId))
            {
                // Left-pads with zeros to 15 characters, so "12345" becomes "000000000012345".
                // PadLeft never truncates, so ids of 15 or more characters pass through unchanged.
                // The change is made on the caller's request object itself.
                objDigitalGiftCard.MerchantId = objDigitalGiftCard.MerchantId.PadLeft(15, '0');
            }
            try
            {
                response = objGiftcard.GenerateGiftcardNumber(objDigitalGiftCard);

            }
            catch (Exception Ex)
            {
                // Logs the response as it stood when the exception occurred, which is the object
                // created at the top because the assignment never completed.
                WriteLog("GenerateDigitalGiftCard Response: " + new JavaScriptSerializer().Serialize(response));
                WriteLog("GenerateDigitalGiftCard Exception: " + Convert.ToString(Ex.InnerException));
                WriteLog("GenerateDigitalGiftCard Exception Message : " + Convert.ToString(Ex.Message));
                // Overwrites the response's status fields so the failure reaches the caller as
                // Status failed with code "04".
                response.Message = Ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }
            return response;

        }
        /// <summary>
        /// Adds or updates a signature screen status through BLInventory and logs the serialized
        /// result on success. The first log line labels the request as "Response".
        /// </summary>
        public SignatureScreenResponse AddUpdateSignatureScreenStatus(SignatureRequest request)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("AddUpdateSignatureScreenStatus Response : " + new JavaScriptSerializer().Serialize(request));
            SignatureScreenResponse objSignatureScreenResponse = new SignatureScreenResponse();
            try
            {
                BLInventory objBLInventory = new BLInventory();
                // BLInventory is constructed inside the try block, so a construction failure is
                // also caught and the default response is returned.
                objSignatureScreenResponse = objBLInventory.AddUpdateSignatureScreenStatus(request);
                WriteLog("AddUpdateSignatureScreenStatus Response : " + new JavaScriptSerializer().Serialize(objSignatureScreenResponse));
            }
            catch (Exception ex)
            {
                WriteLog("AddUpdateSignatureScreenStatus: " + Convert.ToString(ex.InnerException));
                WriteLog("AddUpdateSignatureScreenStatus Exception Message : " + Convert.ToString(ex.Message));
            }
            return objSignatureScreenResponse;
        }
        /// <summary>
        /// Passes the table identifiers and the IsStatus flag to BLDetail.GetStatus and returns its
        /// result. Only the user name is logged as the request.
        /// </summary>
        public GetstatusResponse GetStatus(string LoggedInUserName, int ParentUserId, int TableId, bool IsStatus)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("GetTableDetails Request: " + LoggedInUserName);
            GetstatusResponse objGetStatusResponse = new GetstatusResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                objGetStatusResponse = objBLDetail.GetStatus(LoggedInUserName, ParentUserId, TableId, IsStatus);
                WriteLog("GetTipDetails Response : " + new JavaScriptSerializer().Serialize(objGetStatusResponse));
            }
            catch (Exception ex)
            {
                WriteLog("GetTipDetails: " + Convert.ToString(ex.InnerException));
                WriteLog("GetTipDetails Exception Message : " + Convert.ToString(ex.Message));
            }
            return objGetStatusResponse;
        }

        /// <summary>
        /// Returns paged log entries for a table. PageNumber and PageSize are forwarded unchanged
        /// to BLDetail.GetLogTableDetails, so any handling of zero or negative values is left to
        /// that call.
        /// </summary>
        public TableLogsDtailsResponse GetLogTableDetails(string LoggedInUserName, int ParentUserId, int TableId, int PageNumber, int PageSize)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("GetLogTableDetails Request: " + LoggedInUserName);
            TableLogsDtailsResponse objGetTableLogsResponse = new TableLogsDtailsResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                objGetTableLogsResponse = objBLDetail.GetLogTableDetails(LoggedInUserName, ParentUserId, TableId, PageNumber, PageSize);
                WriteLog("GetLogTableDetails Response : " + new JavaScriptSerializer().Serialize(objGetTableLogsResponse));
            }
            catch (Exception ex)
            {
                WriteLog("GetLogTableDetails: " + Convert.ToString(ex.InnerException));
                WriteLog("GetLogTableDetails Exception Message : " + Convert.ToString(ex.Message));
            }
            return objGetTableLogsResponse;
        }

        /// <summary>
        /// Reads the current sync information through BLInventory.GetCurrentSyncInfo. The request
        /// is logged before the start line.
        /// </summary>
        public SyncInfoResponse GetCurrentSyncInfo(SyncInfoRequest request)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("GetCurrentSyncInfo Request: " + new JavaScriptSerializer().Serialize(request));
            WriteLog("start function " + functionName);
            SyncInfoResponse objSyncInfoResponse = new SyncInfoResponse();
            try
            {
                BLInventory objBLInventory = new BLInventory();
                objSyncInfoResponse = objBLInventory.GetCurrentSyncInfo(request);
            }
            catch (Exception ex)
            {
                WriteLog("GetCurrentSyncInfo Exception  : " + Convert.ToString(ex.InnerException));
                WriteLog("GetCurrentSyncInfo Exception Message : " + Convert.ToString(ex.Message));
            }
            return objSyncInfoResponse;
        }
        /// <summary>
        /// Decrypts a Google Pay payment token with the private keys from configuration and
        /// deserializes the payload into a GooglePayDecryptedToken. If no keys are configured or
        /// any step fails, an empty GooglePayDecryptedToken is returned.
        /// </summary>
        public GooglePayDecryptedToken GetDecryptGooglePaymentToken(string googlepaytoken)
        {
            GooglePayDecryptedToken googlePayDecryptedToken = new GooglePayDecryptedToken();
            string googlpaydecryptedtokennew = string.Empty;
            // Splits the setting on "|" and drops empty entries, so "k1|k2|" yields two keys. This
            // runs before the try block, so a missing setting surfaces to the caller as an
            // exception.
            string[] googlePayPrivateKey = ConfigurationManager.AppSettings["GooglePayPrivateKey"]
                .Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                // bool.Parse accepts only "true" or "false" (case-insensitive). A missing or other
                // value throws, and the exception is caught and logged below.
                bool isTest = bool.Parse(ConfigurationManager.AppSettings["GooglePayIsTest"]);
                // The isTest flag selects which Google signing keys the provider uses to verify
                // the token, test or production.
                var keyProvider = new GooglePay.PaymentDataCryptography.GoogleKeyProvider(isTest);
                // The recipient is built with a fixed identifier that must match the one the token
                // was encrypted for; otherwise Unseal fails.
                var recipient = new GooglePay.PaymentDataCryptography.PaymentMethodTokenRecipient
                    ("gateway:torrobex", keyProvider);

                // Because Split never returns null, the effective test is Any(). A setting with
                // only separators produces no keys, and the method then returns the empty result
                // without trying to decrypt.
                if (!Equals(googlePayPrivateKey, null) && googlePayPrivateKey.Any())
                {
                    foreach (var item in googlePayPrivateKey)
                    {
                        // Each key is trimmed before it is added, so spaces around the separators
                        // in the setting do not break the key.
                        recipient.AddPrivateKey(item.Trim());
                    }
                    // Unseal returns the decrypted payload as a JSON string, which the next lines
                    // map onto GooglePayDecryptedToken.
                    googlpaydecryptedtokennew = recipient.Unseal(googlepaytoken);
                    var javascriptSerializer = new JavaScriptSerializer();
                    googlePayDecryptedToken = javascriptSerializer.Deserialize<GooglePayDecryptedToken>(googlpaydecryptedtokennew);
                }
            }
            catch (Exception ex)
            {
                // Logs the exception type, message, stack trace and, through the null-conditional
                // operator, the inner exception if one exists, each on its own line.
                WriteLog(Environment.NewLine + ex.GetType().FullName + Environment.NewLine + ex.Message.ToString() + Environment.NewLine + ex.StackTrace + Environment.NewLine + ex.InnerException?.ToString());
            }

            return googlePayDecryptedToken;
        }
    }
}
