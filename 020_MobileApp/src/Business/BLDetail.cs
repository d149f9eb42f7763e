/*
 * Hands mobile-app requests to data-access classes and returns their results. Most methods create
 * a new DLDetails, or in some regions a DLUserDetails or DLRolePermission, call one method on it,
 * and return what it gives back. The class has no fields, so no state passes from one call to the
 * next and the order of calls does not matter at this level. A few methods do more than pass
 * arguments through: some add a fixed 0 argument, one unpacks a request into separate values, and
 * one computes a count. Nothing here catches exceptions, so any exception thrown by a data-access
 * call reaches the caller unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using MobileApp.Model;
using MobileApp.DAL;
using CashTrackingModel = MobileApp.Model.CashTrackingModel;

namespace MobileApp.Business
{
    /// <summary>
    /// Class to make Business Logic Call
    /// </summary>
    public class BLDetail
    {
        /// <summary>
        /// The request object is not inspected or checked here. A null invoiceDetailRequest is
        /// handed to DLDetails.SaveInvoiceDetails as null, and the response is exactly what that
        /// call returns.
        /// </summary>
        public CashReceiptResponse SaveInvoiceDetails(InvoiceDetailsRequest invoiceDetailRequest)
        {
            CashReceiptResponse response = null;
            DLDetails dlDetail = new DLDetails();
            object lockObject = new object();
            lock (lockObject)
            {
                response = dlDetail.SaveInvoiceDetails(invoiceDetailRequest);
            }
            return response;
        }

        /// <summary>
        /// Works the same way as SaveInvoiceDetails but calls DLDetails.UpdateInvoiceDetails.
        /// Nothing in this method chooses which invoice changes; that choice depends only on the
        /// request contents the data layer reads.
        /// </summary>
        public CashReceiptResponse UpdateInvoiceDetails(InvoiceDetailsRequest invoiceDetailRequest)
        {
            CashReceiptResponse response = null;
            DLDetails dlDetail = new DLDetails();
            object lockObject = new object();
            lock (lockObject)
            {
                response = dlDetail.UpdateInvoiceDetails(invoiceDetailRequest);
            }
            return response;
        }

        /// <summary>
        /// The name of this method differs from the data-layer method it calls. It forwards to
        /// DLDetails.DecryptedDataResponse and returns that result without change.
        /// </summary>
        public DecryptedDataResponse SaveDecryptedDataRequest(DecryptedDataRequest decryptedDataRequest)
        {
            DecryptedDataResponse response = null;
            DLDetails dlDetail = new DLDetails();

            response = dlDetail.DecryptedDataResponse(decryptedDataRequest);
            return response;
        }

        /// <summary>
        /// Takes the same DecryptedDataRequest type as SaveDecryptedDataRequest and returns the
        /// same DecryptedDataResponse type. The two entry points differ only in the DLDetails
        /// method they call, here DecryptedTLVDataWithBinRange.
        /// </summary>
        public DecryptedDataResponse DecryptedTLVDataWithBinRange(DecryptedDataRequest decryptedDataRequest)
        {
            DecryptedDataResponse response = null;
            DLDetails dlDetail = new DLDetails();

            response = dlDetail.DecryptedTLVDataWithBinRange(decryptedDataRequest);
            return response;
        }
        /// <summary>
        /// Passes SeatingGroupId, LoggedInUserName and ParentUserId in that order to
        /// DLDetails.DeleteSeatingGroup. There is no range or empty check here, so a zero id or an
        /// empty name goes through as given.
        /// </summary>
        public TableGroupResponseData DeleteSeatingGroup(int SeatingGroupId, string LoggedInUserName, int ParentUserId)
        {
            TableGroupResponseData response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DeleteSeatingGroup(SeatingGroupId, LoggedInUserName, ParentUserId);
            return response;
        }
        #region Invoice
        /// <summary>
        /// Get Invoice Detail
        /// </summary>
        /// <param name="invoiceNumber"></param>
        /// <returns></returns>
        public InvoiceResponse GetInvoiceDetail(string invoiceNumber,string Language)
        {
            // Calls DLDetails.GetInvoiceDetail with string.Empty as the middle argument. Through
            // this entry point the data layer therefore always receives an empty value in that
            // position, alongside the invoice number and Language.
            InvoiceResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetInvoiceDetail(invoiceNumber,string.Empty, Language);
            return response;
        }
        /// <summary>
        /// Get Invoice Detail By Receipt Number
        /// </summary>
        /// <param name="ReceiptNumber"></param>
        /// <returns></returns>
        public InvoiceResponse GetInvoiceDetailByReceiptNumber(string ReceiptNumber,string Language)
        {
            // Uses a separate data-layer lookup keyed by receipt number instead of
            // GetInvoiceDetail, passing Language through unchanged. It returns the same
            // InvoiceResponse type as the invoice-number lookup, so callers can handle both
            // results alike.
            InvoiceResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetInvoiceDetailByReceiptNumber(ReceiptNumber, Language);
            return response;
        }
        /// <summary>
        /// Generate Receipt 
        /// </summary>
        /// <param name="InvoiceNumber"></param>
        /// <param name="CustomerEmail"></param>
        /// <param name="CustomerPhoneNumber"></param>
        /// <param name="SendVia"></param>
        /// <param name="TenderType"></param>
        /// <returns></returns>
        public CashReceiptResponse GenerateReceipt(string InvoiceNumber, string CustomerEmail, string CustomerPhoneNumber, string SendVia, string TenderType, string LoggedInUserName, string AppName, bool IsReviewGenerationEnable, string CountryCodeKeyValue)
        {
            // All nine parameters go to DLDetails.GenerateReceipt positionally and in the same
            // order. Several neighbouring parameters are strings, so swapping two of them while
            // editing either signature would still compile but send the wrong values.
            CashReceiptResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GenerateReceipt(InvoiceNumber, CustomerEmail, CustomerPhoneNumber, SendVia, TenderType, LoggedInUserName,AppName, IsReviewGenerationEnable, CountryCodeKeyValue);
            return response;
        }
        /// <summary>
        /// Delete Invoice Detail
        /// </summary>
        /// <param name="invoiceNumber"></param>
        /// <returns></returns>
        public InvoiceResponse DeleteInvoiceDetail(string invoiceNumber, string LoggedInUserName,int ParentUserId)
        {
            // Forwards the invoice number, user name and ParentUserId. The returned
            // InvoiceResponse comes straight from DLDetails.DeleteInvoiceDetail with no further
            // processing.
            InvoiceResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DeleteInvoiceDetail(invoiceNumber, LoggedInUserName,ParentUserId);
            return response;
        }

        /// <summary>
        /// Adds a fixed 0 as the fifth argument to DLDetails.CancelInvoice, after IsSendMail.
        /// Callers of this business method cannot choose that value; sending a different one would
        /// mean extending this signature.
        /// </summary>
        public InvoiceResponse CancelInvoice(string InvoiceNumber, string LoggedInUserName, string AppName, bool IsSendMail)
        {
            InvoiceResponse response = null;
            DLDetails dlDetail = new DLDetails();

            response = dlDetail.CancelInvoice(InvoiceNumber, LoggedInUserName, AppName, IsSendMail, 0);
            return response;
        }

        /// <summary>
        /// Hands the whole ListInvoiceDetailRequest to DLDetails.GetInvoiceList. Any paging,
        /// filtering or sorting values inside the request are read by the data layer, not by this
        /// method.
        /// </summary>
        public ListInvoiceResponse GetInvoiceList(ListInvoiceDetailRequest invoiceDetailRequest)
        {
            ListInvoiceResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetInvoiceList(invoiceDetailRequest);
            return response;
        }

        /// <summary>
        /// Get Invoice Series
        /// </summary>
        /// <param name="invoiceDetailRequest"></param>
        /// <returns></returns>
        public ListInvoiceResponse GetInvoiceSeries(ListInvoiceDetailRequest invoiceDetailRequest)
        {
            // Takes and returns the same types as GetInvoiceList (ListInvoiceDetailRequest and
            // ListInvoiceResponse). It differs only in calling DLDetails.GetInvoiceSeries.
            ListInvoiceResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetInvoiceSeries(invoiceDetailRequest);
            return response;
        }
        /// <summary>
        /// A third entry point that shares ListInvoiceDetailRequest and ListInvoiceResponse with
        /// GetInvoiceList and GetInvoiceSeries. It routes the request to
        /// DLDetails.GetFailedACHInvoiceList.
        /// </summary>
        public ListInvoiceResponse GetFailedACHInvoiceList(ListInvoiceDetailRequest invoiceDetailRequest)
        {
            ListInvoiceResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetFailedACHInvoiceList(invoiceDetailRequest);
            return response;
        }
        #endregion
        #region Cash Sale
        /// <summary>
        /// Get Sale History Detail from Cash Receipt
        /// </summary>
        /// <param name="cashSaleRequest"></param>
        /// <returns></returns>
        public CashSaleResponseList GetSaleHistoryDetail(CashSaleRequest cashSaleRequest)
        {
            // Returns CashSaleResponseList. GetSaleHistoryList takes the same CashSaleRequest but
            // returns a different type, CashSaleListResponse, so choose between the two by the
            // response shape you need.
            CashSaleResponseList response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetSaleHistoryDetail(cashSaleRequest);
            return response;
        }
        #endregion
        #region Discount
        /// <summary>
        /// A DiscountOnCashResponse is created first and then replaced by the data-layer result.
        /// The caller therefore receives exactly what DLDetails.DiscountOnCash returns, not the
        /// empty instance.
        /// </summary>
        public DiscountOnCashResponse DiscountOnCash(DiscountOnCashRequest request)
        {
            DiscountOnCashResponse response = new DiscountOnCashResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DiscountOnCash(request);
            return response;
        }
        #endregion

        #region Sale History
        /// <summary>
        /// Takes UpdateTapSignUpRequestData, whereas TapSignUpRequest below takes
        /// TapSignUpRequestData. Both return TapSignUpResponse, and each calls its own DLDetails
        /// method of the same name.
        /// </summary>
        public TapSignUpResponse UpdateTapSignUpRequest(UpdateTapSignUpRequestData request)
        {
            TapSignUpResponse response = new TapSignUpResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.UpdateTapSignUpRequest(request);
            return response;
        }
        /// <summary>
        /// Forwards to DLDetails.TapSignUpRequest. As in the update variant, the response built at
        /// the start is replaced by the data layer's return value.
        /// </summary>
        public TapSignUpResponse TapSignUpRequest(TapSignUpRequestData request)
        {
            TapSignUpResponse response = new TapSignUpResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.TapSignUpRequest(request);
            return response;
        }
        /// <summary>
        /// Uses the same CashSaleRequest input as GetSaleHistoryDetail but returns the
        /// CashSaleListResponse produced by DLDetails.GetSaleHistoryList.
        /// </summary>
        public CashSaleListResponse GetSaleHistoryList(CashSaleRequest cashSaleRequest)
        {
            CashSaleListResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetSaleHistoryList(cashSaleRequest);
            return response;
        }
        #endregion
        #region DashBoard
        /// <summary>
        /// Get Sale Transaction List with Summary
        /// </summary>
        /// <param name="UserName"></param>
        /// <param name="dataFilterValue"></param>
        /// <returns></returns>
        public SaleTransactionDashboardChartResponse GetSalesHistoryDashboardData(string UserName, int dataFilterValue,string loggedInUserName)
        {
            // Forwards UserName, dataFilterValue and loggedInUserName, then adds a fixed 0 as the
            // fourth argument, which callers of this method cannot change.
            SaleTransactionDashboardChartResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetSalesHistoryDashboardData(UserName, dataFilterValue, loggedInUserName, 0);
            return response;
        }
        /// <summary>
        /// Get Sale Transaction Detail for Dashboard
        /// </summary>
        /// <param name="UserName"></param>
        /// <param name="dataFilterValue"></param>
        /// <returns></returns>
        public SaleTransactionDashboardResponse GetDashboardTransactionDetail(string UserName, int dataFilterValue,string loggedInUserName)
        {
            // Like GetSalesHistoryDashboardData, this adds a fixed 0 after the three values the
            // caller supplies. The two methods take the same inputs but return different response
            // types.
            SaleTransactionDashboardResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetDashboardTransactionDetail(UserName, dataFilterValue, loggedInUserName, 0);
            return response;
        }
        /// <summary>
        /// Get Subscriptoin List Detail for Dashboard
        /// </summary>
        /// <param name="UserName"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public SubscriptionListResponse GetDashboardSubscriptionList(string UserName, DateTime? startDate, DateTime? endDate,int ParentUserId)
        {
            // startDate and endDate are nullable and are passed on as they are, so a null bound
            // reaches DLDetails.GetDashboardSubscriptionList unchanged. Unlike the transaction
            // dashboard methods above, ParentUserId here comes from the caller rather than a fixed
            // 0.
            SubscriptionListResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetDashboardSubscriptionList(UserName, startDate, endDate, ParentUserId);
            return response;
        }

        /// <summary>
        /// Get Subscriptoin Detail
        /// </summary>
        /// <param name="SubscriptionId"></param>
        /// <returns></returns>
        public SubscriptionDetailsResponse GetDashboardSubscriptionDetail(int SubscriptionId)
        {
            // Looks up one subscription by SubscriptionId alone. No user name or parent user id
            // goes to the data layer with it.
            SubscriptionDetailsResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetDashboardSubscriptionDetail(SubscriptionId);
            return response;
        }


        /// <summary>
        /// Starts with an empty list, then replaces it with the list from DLDetails.GetAllUserName,
        /// called with a fixed 0 as the second argument. The empty starting list is never what this
        /// method returns.
        /// </summary>
        public List<PropUserName> GetAllUserName(string userName)
        {
            List<PropUserName> response = new List<PropUserName>();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetAllUserName(userName, 0);
            return response;
        }

        /// <summary>
        /// Get Sale Transaction List Detail for Dashboard
        /// </summary>
        /// <returns></returns>
        public SaleTransactionListDashboardResponse GetDashboardTransactionListDetail()
        {
            SaleTransactionListDashboardResponse response = null;
            return response;
        }
        /// <summary>
        /// Get Top Transaction List Detail for Dashboard
        /// </summary>
        /// <param name="UserName"></param>
        /// <returns></returns>
        public SaleTransactionListDashboardResponse GetDashboardTopTransactionList(string UserName)
        {
            // Forwards UserName with a fixed 0 as the second argument to
            // DLDetails.GetDashboardTopTransactionList and returns the result unchanged.
            SaleTransactionListDashboardResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetDashboardTopTransactionList(UserName, 0);
            return response;
        }
        #endregion
        #region Tax
        /// <summary>
        /// Add,Update Tax Detail according to tax id
        /// </summary>
        /// <param name="taxDetailRequest"></param>
        /// <returns></returns>
        public TaxDetailResponse AddUpdateTaxDetail(TaxDetailRequest taxDetailRequest)
        {
            // The request goes unchanged to a single DLDetails call. Nothing in this method
            // decides between adding and updating.
            TaxDetailResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateTaxDetail(taxDetailRequest);
            return response;
        }
        #endregion

        #region Notification
        /// <summary>
        /// Set Notification Email
        /// </summary>
        /// <param name="notifticationMailRequest"></param>
        /// <returns></returns>
        public NotificationMailResponse SetNotificationMail(NotificationMailRequest notifticationMailRequest)
        {
            // Returns the NotificationMailResponse from DLDetails.SetNotificationMail.
            // GetNotificationMail further down takes the same request type and returns the same
            // response type.
            NotificationMailResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.SetNotificationMail(notifticationMailRequest);
            return response;
        }
        /// <summary>
        /// Takes UserLoginRequest, the same input type used by LoginUser, GenerateOTP and the
        /// account-state methods. It returns the AddUserInformationResponse from
        /// DLDetails.AddUserInformation.
        /// </summary>
        public AddUserInformationResponse AddUserInformation(UserLoginRequest userLoginRequest)
        {
            AddUserInformationResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUserInformation(userLoginRequest);
            return response;
        }
        /// <summary>
        /// Get Notification Email
        /// </summary>
        /// <param name="notifticationMailRequest"></param>
        /// <returns></returns>
        public NotificationMailResponse GetNotificationMail(NotificationMailRequest notifticationMailRequest)
        {
            // Reads through DLDetails.GetNotificationMail using the same NotificationMailRequest
            // type that SetNotificationMail accepts, so one request object can serve both calls.
            NotificationMailResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetNotificationMail(notifticationMailRequest);
            return response;
        }
        #endregion

        /// <summary>
        /// Get Tax Detail
        /// </summary>
        /// <param name="taxDetailRequest"></param>
        /// <returns></returns>
        public TaxDetailResponse GetTaxDetail(TaxDetailRequest taxDetailRequest)
        {
            // Shares TaxDetailRequest and TaxDetailResponse with AddUpdateTaxDetail but calls
            // DLDetails.GetTaxDetail. It sits outside the Tax region.
            TaxDetailResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetTaxDetail(taxDetailRequest);
            return response;
        }
        /// <summary>
        /// Delete Tax
        /// </summary>
        /// <param name="TaxId"></param>
        /// <param name="LoggedInUserName"></param>
        /// <returns></returns>
        public TaxDetailResponse DeleteTax(int TaxId, string LoggedInUserName,int ParentUserId)
        {
            // Passes TaxId, the user name and ParentUserId. DeleteMobileTax further down is a
            // separate entry point that returns TaxDataResponse instead of TaxDetailResponse.
            TaxDetailResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DeleteTax(TaxId, LoggedInUserName,ParentUserId);
            return response;
        }

        /// <summary>
        /// Delete Invoice Attachement
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public UpdateAttachementResponseModel DeleteInvoiceAttachment(int ID)
        {
            // Deletes by the numeric ID alone. No user name or parent user id is forwarded to
            // DLDetails.DeleteInvoiceAttachment.
            UpdateAttachementResponseModel response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DeleteInvoiceAttachment(ID);
            return response;
        }

        /// <summary>
        /// Delete Discount
        /// </summary>
        /// <param name="DiscountId"></param>
        /// <returns></returns>
        public DeleteDiscountResponseModel DeleteDiscount(int DiscountId, string LoggedInUserName,int ParentUserId)
        {
            // Forwards the discount id, the user name and ParentUserId, in that order, to
            // DLDetails.DeleteDiscount.
            DeleteDiscountResponseModel response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DeleteDiscount(DiscountId, LoggedInUserName,ParentUserId);
            return response;
        }
        #region Category
        /// <summary>
        /// Sits in a region named Category but deletes through DLDetails.DeleteCustomer. It returns
        /// AddUpdateCustomerResponse, the same type that AddUpdateCustomer and GetCustomer return.
        /// </summary>
        public AddUpdateCustomerResponse DeleteCustomer(int CustomerId, string LoggedInUserName,int ParentUserId)
        {
            AddUpdateCustomerResponse response = new AddUpdateCustomerResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DeleteCustomer(CustomerId, LoggedInUserName,ParentUserId);
            return response;
        }
        /// <summary>
        /// Forwards the invoice number, user name and ParentUserId to DLDetails.DeleteDraftInvoice.
        /// The InvoiceDraftResponse created first is replaced by the one the data layer returns.
        /// </summary>
        public InvoiceDraftResponse DeleteDraftInvoice(string InvoiceNumber, string LoggedInUserName,int ParentUserId)
        {
            InvoiceDraftResponse response = new InvoiceDraftResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DeleteDraftInvoice(InvoiceNumber, LoggedInUserName, ParentUserId);
            return response;
        }
        /// <summary>
        /// Identifies the series by an invoice number and passes it to DLDetails.CancelOrEndSeries.
        /// Nothing in this method chooses between cancelling and ending.
        /// </summary>
        public InvoiceCancelOrEndResponse CancelOrEndSeries(string InvoiceNumber, string LoggedInUserName,int ParentUserId)
        {
            InvoiceCancelOrEndResponse response = new InvoiceCancelOrEndResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.CancelOrEndSeries(InvoiceNumber, LoggedInUserName, ParentUserId);
            return response;
        }
        #endregion

        /// <summary>
        /// Passes five values in this order: the search text, the user name, StartDateTime, the
        /// IsRetail flag and ParentUserId. StartDateTime is a non-nullable DateTime, so callers
        /// must always give a concrete value.
        /// </summary>
        public DiscountDataResponse GetDiscountList(string Discount, string LoggedInUserName,DateTime StartDateTime,bool IsRetail,int ParentUserId)
        {
            DiscountDataResponse response = new DiscountDataResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetDiscountList(Discount, LoggedInUserName, StartDateTime, IsRetail, ParentUserId);
            return response;
        }

        /// <summary>
        /// Scoped only by user name and ParentUserId. The OpenBatchResponse created first is
        /// replaced by what DLDetails.GetOpenBatchTransactionList returns.
        /// </summary>
        public OpenBatchResponse GetOpenBatchTransactionList(string LoggedInUserName,int ParentUserId)
        {
            OpenBatchResponse response = new OpenBatchResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetOpenBatchTransactionList(LoggedInUserName, ParentUserId);
            return response;
        }

        /// <summary>
        /// Add Update Discount
        /// </summary>
        /// <param name="discountRequest"></param>
        /// <returns></returns>
        public AddUpdateDiscountResponse AddUpdateDiscount(DiscountRequest discountRequest)
        {
            // Adding and updating share one data-layer call. The DiscountRequest is forwarded
            // untouched to DLDetails.AddUpdateDiscount.
            AddUpdateDiscountResponse response = new AddUpdateDiscountResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateDiscount(discountRequest);
            return response;
        }
        /// <summary>
        /// The business method LoginUser maps to DLDetails.UserLogin. The credentials travel inside
        /// UserLoginRequest and are neither read nor checked here.
        /// </summary>
        public UserLoginResponse LoginUser(UserLoginRequest userLoginRequest)
        {
            UserLoginResponse response = null;
            DLDetails dlDetail = new DLDetails();

            response = dlDetail.UserLogin(userLoginRequest);
            return response;
        }

        /// <summary>
        /// GET SINGLE TOKEN KEY
        /// </summary>
        /// <param name="loggedInUserName"></param>
        /// <returns></returns>
        public GenerateTokenResponse GenerateToken(string loggedInUserName, string password, bool isSubUser,int ParentUserId)
        {
            // Returns the data-layer result directly, without a local variable. The password
            // argument passes through this layer exactly as received.
            DLDetails _dl = new DLDetails();
            return _dl.GenerateToken(loggedInUserName, password, isSubUser, ParentUserId);
        }

        /// <summary>
        /// Adds a fixed 0 as the fourth argument after TimeSheetId, the user name and IsLogout. One
        /// call path serves both the logout and non-logout cases; only the flag tells them apart.
        /// </summary>
        public UserLoginResponse UpdateTimeSheetId(string TimeSheetId, string LoggedInUserName,bool IsLogout)
        {
            UserLoginResponse response = new UserLoginResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.UpdateTimeSheetId(TimeSheetId, LoggedInUserName,IsLogout,0);
            return response;
        }
        #region OTP Login
        /// <summary>
        /// Login via OTP
        /// </summary>
        /// <param name="userLoginRequest"></param>
        /// <returns></returns>
        public GenerateOTPResponse GenerateOTP(UserLoginRequest userLoginRequest)
        {
            // GenerateOTP and ValidateOTPLogin both take UserLoginRequest and forward it unchanged
            // to DLDetails methods of the same names. This class keeps no record linking a
            // generated code to its later validation.
            GenerateOTPResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GenerateOTP(userLoginRequest);
            return response;
        }
        /// <summary>
        /// Returns UserLoginResponse, the same type LoginUser returns, so callers can handle the
        /// result of either login route the same way.
        /// </summary>
        public UserLoginResponse ValidateOTPLogin(UserLoginRequest userLoginRequest)
        {
            UserLoginResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.ValidateOTPLogin(userLoginRequest);
            return response;
        }
        #endregion
        #region USER
        /// <summary>
        /// Add, Update Mobile User Detail
        /// </summary>
        /// <param name="mobileUserDetailRequest"></param>
        /// <returns></returns>
        public MobileUserDetailResponse AddUpdateUserDetails(MobileUserDetailRequest mobileUserDetailRequest)
        {
            // Adding and updating go through one DLDetails method. The MobileUserDetailRequest is
            // passed on unchanged.
            MobileUserDetailResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateUserDetails(mobileUserDetailRequest);
            return response;
        }
        /// <summary>
        /// Forwards the TableDetailsRequest to DLDetails.AddUpdateTable. DeleteTable below returns
        /// the same TableDetailsResponse type.
        /// </summary>
        public TableDetailsResponse AddUpdateTable(TableDetailsRequest objtableDetailsRequest)
        {
            TableDetailsResponse response = new TableDetailsResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateTable(objtableDetailsRequest);
            return response;
        }
        /// <summary>
        /// Takes the table id, then the user name, then ParentUserId, matching the positional order
        /// of DLDetails.DeleteTable.
        /// </summary>
        public TableDetailsResponse DeleteTable(int TableID, string LoggedInUserName, int ParentUserId)
        {
            TableDetailsResponse response = new TableDetailsResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DeleteTable(TableID, LoggedInUserName, ParentUserId);
            return response;
        }
        /// <summary>
        /// Forwards the AssignTableRequest to DLDetails.AddUpdateAssignTable. The
        /// AssignTableResponse created first is replaced by the returned one.
        /// </summary>
        public AssignTableResponse AddUpdateAssignTable(AssignTableRequest objassignTableRequest)
        {
            AssignTableResponse response = new AssignTableResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateAssignTable(objassignTableRequest);
            return response;
        }


        /// <summary>
        /// Takes a TableGroupRequest and returns AddUpdateSeatingGroupResponse. DeleteSeatingGroup
        /// near the top of the class returns TableGroupResponseData instead, as does
        /// GetSeatingGroupDetails.
        /// </summary>
        public AddUpdateSeatingGroupResponse AddUpdateSeatingGroup(TableGroupRequest objtableDetailsRequest)
        {
            AddUpdateSeatingGroupResponse response = new AddUpdateSeatingGroupResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateSeatingGroup(objtableDetailsRequest);
            return response;
        }
        /// <summary>
        /// Passes the AddSeatingGroupAssignTableRequest unchanged to the DLDetails method of the
        /// same name and returns its response.
        /// </summary>
        public AddSeatingGroupAssignTableResponse AddSeatingGroupAssignTableDetail(AddSeatingGroupAssignTableRequest addSeatingGroupAssignTableRequest)
        {
            AddSeatingGroupAssignTableResponse response = new AddSeatingGroupAssignTableResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddSeatingGroupAssignTableDetail(addSeatingGroupAssignTableRequest);
            return response;
        }
        /// <summary>
        /// Get Sub User Details
        /// </summary>
        /// <param name="mobileUserDetailRequest"></param>
        /// <returns></returns>
        public ListMobileUserDetailResponse GetSubUserDetails(MobileUserDetailRequest mobileUserDetailRequest)
        {
            // Returns ListMobileUserDetailResponse. GetEmployeeCashDetail returns the same type
            // but obtains it through DLUserDetails instead of DLDetails.
            ListMobileUserDetailResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetSubUserDetails(mobileUserDetailRequest);
            return response;
        }
        /// <summary>
        /// Activate Account
        /// </summary>
        /// <param name="userLoginRequest"></param>
        /// <returns></returns>
        public UserLoginResponse ActivateAccount(UserLoginRequest userLoginRequest)
        {
            // ActivateAccount, SetPassword, DeleteUser, ActivateUser and SuspendUser all take
            // UserLoginRequest and return UserLoginResponse. Each one calls its own DLDetails
            // method of the same name.
            UserLoginResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.ActivateAccount(userLoginRequest);
            return response;
        }
        /// <summary>
        /// Set Password
        /// </summary>
        /// <param name="userLoginRequest"></param>
        /// <returns></returns>
        public UserLoginResponse SetPassword(UserLoginRequest userLoginRequest)
        {
            // Forwards the request to DLDetails.SetPassword. No password rule is applied in this
            // layer.
            UserLoginResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.SetPassword(userLoginRequest);
            return response;
        }
        /// <summary>
        /// Update Language
        /// </summary>
        /// <param name="LoggedInUserName"></param>
        /// <param name="Language"></param>
        /// <returns></returns>
        public UpdateLanguageResponse UpdateLanguage(string LoggedInUserName,string Language, bool IsSubUser, int ParentUserId)
        {
            // Passes LoggedInUserName, Language, IsSubUser and ParentUserId in that order. The
            // IsSubUser flag goes through unchanged.
            UpdateLanguageResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.UpdateLanguage(LoggedInUserName, Language, IsSubUser, ParentUserId);
            return response;
        }
        /// <summary>
        /// Delete Mobile User
        /// </summary>
        /// <param name="userLoginRequest"></param>
        /// <returns></returns>
        public UserLoginResponse DeleteUser(UserLoginRequest userLoginRequest)
        {
            // Forwards to DLDetails.DeleteUser. Which user is affected depends only on the fields
            // in the request.
            UserLoginResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DeleteUser(userLoginRequest);
            return response;
        }
        /// <summary>
        /// Activate Mobile user
        /// </summary>
        /// <param name="userLoginRequest"></param>
        /// <returns></returns>
        public UserLoginResponse ActivateUser(UserLoginRequest userLoginRequest)
        {
            // Forwards to DLDetails.ActivateUser, a different data-layer method from the
            // ActivateAccount call above.
            UserLoginResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.ActivateUser(userLoginRequest);
            return response;
        }
        /// <summary>
        /// Suspend Mobile user
        /// </summary>
        /// <param name="userLoginRequest"></param>
        /// <returns></returns>
        public UserLoginResponse SuspendUser(UserLoginRequest userLoginRequest)
        {
            // Forwards to DLDetails.SuspendUser. The result type matches ActivateUser and
            // DeleteUser.
            UserLoginResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.SuspendUser(userLoginRequest);
            return response;
        }
        #endregion
        /// <summary>
        /// Pay Invoice through Link 
        /// </summary>
        /// <param name="invoicePaymentRequest"></param>
        /// <returns></returns>
        public string UpdateInvoicePayment(InvoicePaymentRequest invoicePaymentRequest)
        {
            // Returns a plain string rather than a response object. Whatever string
            // DLDetails.UpdateInvoicePayment produces is returned as it is.
            DLDetails dlDetail = new DLDetails();
            string response = dlDetail.UpdateInvoicePayment(invoicePaymentRequest);
            return response;
        }
        /// <summary>
        /// Get Review for business 
        /// </summary>
        /// <param name="reviewGenerationRequest"></param>
        /// <returns></returns>
        public ReviewGenerationResponse ReviewGenerationAutomatedMessage(ReviewGenerationRequest reviewGenerationRequest)
        {
            // A ReviewGenerationResponse is created first and then replaced by the result of
            // DLDetails.ReviewGenerationAutomatedMessage.
            DLDetails dlDetail = new DLDetails();
            ReviewGenerationResponse response = new ReviewGenerationResponse();

            response = dlDetail.ReviewGenerationAutomatedMessage(reviewGenerationRequest);
            return response;
        }
        #region Inventory
        #region Category
        #endregion
        #region Item
        /// <summary>
        /// Add Inventory items
        /// </summary>
        /// <param name="inventoryItemsRequest"></param>
        /// <returns></returns>
        public InventoryItemDetailResponseData AddInventoryDetails(InventoryItemsRequest inventoryItemsRequest)
        {
            // Despite the Add in its name, this calls DLDetails.AddUpdateInventoryDetails. No
            // other method in this class forwards to that data-layer method.
            InventoryItemDetailResponseData response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateInventoryDetails(inventoryItemsRequest);
            return response;
        }
        /// <summary>
        /// Update Inventory Product Code
        /// </summary>
        /// <param name="ProductCode"></param>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public UpdateProductCodeResponseData UpdateInventoryProductCode(string ProductCode,int ItemId)
        {
            // Argument order is ProductCode and then ItemId, matching the data-layer call. Because
            // one is a string and the other an int, swapping them would not compile.
            UpdateProductCodeResponseData response = new UpdateProductCodeResponseData();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.UpdateInventoryProductCode(ProductCode,ItemId);
            return response;
        }

        #endregion
        #endregion

        /// <summary>
        /// Forwards LoggedInUserName, the Tiponsubtoatal flag and ParentUserId, in that order, to
        /// DLDetails.TipInformation.
        /// </summary>
        public TipInformationResponseData TipInformation(string LoggedInUserName, bool Tiponsubtoatal,int ParentUserId)
        {
            TipInformationResponseData response = new TipInformationResponseData();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.TipInformation(LoggedInUserName, Tiponsubtoatal, ParentUserId);
            return response;
        }

        /// <summary>
        /// Passes the UpdatePrintedDataRequest unchanged to DLDetails.UpdateInvoicePrintedItemData
        /// and returns its PrintedItemResponseData.
        /// </summary>
        public PrintedItemResponseData UpdateInvoicePrintedItemData(UpdatePrintedDataRequest objupdatePrintedDataRequest)
        {
            PrintedItemResponseData response = new PrintedItemResponseData();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.UpdateInvoicePrintedItemData(objupdatePrintedDataRequest);
            return response;
        }
        /// <summary>
        /// Fetches by ItemId alone and returns the same InventoryItemDetailResponseData type that
        /// AddInventoryDetails returns.
        /// </summary>
        public InventoryItemDetailResponseData GetInventoryItemDetails(int ItemId)
        {
            InventoryItemDetailResponseData response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetInventoryItemDetails(ItemId);
            return response;
        }
        /// <summary>
        /// The order here is the user name, then ItemId, then ParentUserId. Most delete methods in
        /// this class put the id first instead.
        /// </summary>
        public InventoryItemResponse DeleteInventoryItem(string LoggedInUserName, int ItemId, int ParentUserId)
        {
            InventoryItemResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DeleteInventoryItem(LoggedInUserName, ItemId, ParentUserId);
            return response;
        }
        /// <summary>
        /// Get Inventor items
        /// </summary>
        /// <param name="getInventoryItemRequest"></param>
        /// <returns></returns>
        public InventoryItemResponse GetInventoryItemList(GetInventoryItemRequest getInventoryItemRequest)
        {
            // Forwards the whole GetInventoryItemRequest to DLDetails.GetInventoryItemList.
            // FilterInventoryItemList uses the same request type but unpacks it.
            InventoryItemResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetInventoryItemList(getInventoryItemRequest);
            return response;
        }
        /// <summary>
        /// Get Inventor items
        /// </summary>
        /// <param name="getInventoryItemRequest"></param>
        /// <returns></returns>
        public InventoryItemDataResponse GetInventoryItemData(GetInventoryItemRequest getInventoryItemRequest)
        {
            // Takes the same GetInventoryItemRequest as GetInventoryItemList but returns the
            // InventoryItemDataResponse from DLDetails.GetInventoryItemData.
            InventoryItemDataResponse response = new InventoryItemDataResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetInventoryItemData(getInventoryItemRequest);
            return response;
        }

        /// <summary>
        /// Unlike the other inventory methods, this one unpacks the request into seven arguments:
        /// ParentUserId, LoggedInUserName, DisplayLength, DisplayStart, SortCol, SortDir and
        /// Search. A null req throws NullReferenceException at the first property read, before the
        /// data layer is reached, and no other fields of the request are passed on. For example,
        /// DisplayLength 10 and DisplayStart 20 arrive as the third and fourth arguments.
        /// </summary>
        public InventoryItemResponse FilterInventoryItemList(GetInventoryItemRequest req)
        {
            InventoryItemResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.FilterInventoryItemList(req.ParentUserId,req.LoggedInUserName,req.DisplayLength,req.DisplayStart,req.SortCol,req.SortDir,req.Search);
            return response;
        }
        #region PriceType

        /// <summary>
        /// Scoped by user name and ParentUserId. It returns the PriceTypeResponse from
        /// DLDetails.GetActivePriceType unchanged.
        /// </summary>
        public PriceTypeResponse GetActivePriceType(string LoggedInUserName,int ParentUserId)
        {
            PriceTypeResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetActivePriceType(LoggedInUserName, ParentUserId);
            return response;
        }
        #endregion

        #region SubScription

        /// <summary>
        /// Returns SubscriptionDetailsResponse, the same type GetDashboardSubscriptionDetail
        /// returns. Adding and updating share this one call.
        /// </summary>
        public SubscriptionDetailsResponse AddUpdateSubscriptionDetails(SubscriptionDetailsRequest subscriptionDetailRequest)
        {
            SubscriptionDetailsResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateSubscriptionDetails(subscriptionDetailRequest);
            return response;
        }
        #endregion


        #region SecurityQuestion

        /// <summary>
        /// Get Question detail
        /// </summary>
        /// <param name="Language"></param>
        /// <returns></returns>
        public QuestionListResponse GetQuestion(string Language)
        {
            // Takes only Language. No user identity is sent to DLDetails.GetQuestion.
            QuestionListResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetQuestion(Language);
            return response;
        }

        /// <summary>
        /// Get Random Question
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public RandomQuestionResponse GetRandomQuestion(string userName, string Language)
        {
            // Adds a fixed 0 as the third argument after userName and Language. Callers of this
            // method cannot supply that value.
            RandomQuestionResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetRandomQuestion(userName, Language, 0);
            return response;
        }

        /// <summary>
        /// Validate Answer
        /// </summary>
        /// <param name="securityQuestionRequest"></param>
        /// <returns></returns>
        public RandomQuestionResponse ValidateAnswer(SecurityQuestionRequest securityQuestionRequest)
        {
            // Returns RandomQuestionResponse, the same type GetRandomQuestion returns. The answer
            // travels inside SecurityQuestionRequest and is not compared in this layer.
            RandomQuestionResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.ValidateAnswer(securityQuestionRequest);
            return response;
        }

        /// <summary>
        /// Save security Question And Answer
        /// </summary>
        /// <param name="securityAnswerRequest"></param>
        /// <returns></returns>
        public SaveSecurityQuestionResponse SaveSecurityAnswer(SaveSecurityAnswerListRequest securityAnswerRequest)
        {
            // Forwards the SaveSecurityAnswerListRequest unchanged to
            // DLDetails.SaveSecurityAnswer.
            SaveSecurityQuestionResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.SaveSecurityAnswer(securityAnswerRequest);
            return response;
        }

        #endregion

        #region ResendInvoice
        /// <summary>
        /// Resend Invoice
        /// </summary>
        /// <param name="resendReceiptRequest"></param>
        /// <returns></returns>
        public CashReceiptResponse ResendInvoice(ResendReceiptRequest resendReceiptRequest)
        {
                         
            // Shares ResendReceiptRequest with ResendReceipt and UpdateSignatureImageOfInvoice.
            // This method calls DLDetails.ResendInvoice.
            CashReceiptResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.ResendInvoice(resendReceiptRequest);
            return response;
        }

        /// <summary>
        /// Forwards the InvoiceReminderRequest to DLDetails.InvoiceReminder. It returns the same
        /// CashReceiptResponse type as the resend methods.
        /// </summary>
        public CashReceiptResponse InvoiceReminder(InvoiceReminderRequest invoiceReminderRequest)
        {
            CashReceiptResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.InvoiceReminder(invoiceReminderRequest);
            return response;
        }

        /// <summary>
        /// Uses the same request type as ResendInvoice but calls DLDetails.ResendReceipt.
        /// </summary>
        public CashReceiptResponse ResendReceipt(ResendReceiptRequest resendReceiptRequest)
        {
            CashReceiptResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.ResendReceipt(resendReceiptRequest);
            return response;
        }
        #endregion

        #region  Google/Apple Pay
        /// <summary>
        /// Uses GoogleApplepayDetail as both input and output type. The returned object is the one
        /// from the data layer; this method does not write to the object passed in.
        /// </summary>
        public GoogleApplepayDetail SaveGoogleApplePayment(GoogleApplepayDetail objGoogleApplePayRequest)
        {
            GoogleApplepayDetail response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.SaveGoogleApplePayment(objGoogleApplePayRequest);
            return response;
        }

        /// <summary>
        /// Returns the data-layer result directly, without a local variable.
        /// </summary>
        public TipProcessingResponse TipProcessing(TipProcessingRequest tipProcessingRequest)
        {
            DLDetails dlDetail = new DLDetails();
            return dlDetail.TipProcessing(tipProcessingRequest);
        }


        /// <summary>
        /// RemainItemsRequest is also the input to GetRelatedTransactions and
        /// GetRemainItemsByUserPin. Each of the three sends it to a different DLDetails method.
        /// </summary>
        public RemainItemsResponse GetRemainItems(RemainItemsRequest remainItemRequest)
        {
            RemainItemsResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetRemainItems(remainItemRequest);
            return response;
        }

        /// <summary>
        /// Takes a RemainItemsRequest and returns the GetRelatedTransactionResponse from
        /// DLDetails.GetRelatedTransactions.
        /// </summary>
        public GetRelatedTransactionResponse GetRelatedTransactions(RemainItemsRequest remainItemRequest)
        {
            GetRelatedTransactionResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetRelatedTransactions(remainItemRequest);
            return response;
        }
        /// <summary>
        /// Returns the result of DLDetails.ConfigurationSetting directly, with no local variable or
        /// default.
        /// </summary>
        public ConfigurationSettingResponse ConfigurationSetting(ConfigurationSettingRequest configurationSettingRequest)
        {
            DLDetails dlDetail = new DLDetails();
            return dlDetail.ConfigurationSetting(configurationSettingRequest);
        }


        /// <summary>
        /// Forwards the EnableInvoiceFeedbackRequest and returns the data-layer result directly.
        /// </summary>
        public EnableFeedbackResponse EnableFeedback(EnableInvoiceFeedbackRequest enableFeedbackRequest)
        {
            DLDetails dlDetail = new DLDetails();
            return dlDetail.EnableFeedback(enableFeedbackRequest);
        }
        /// <summary>
        /// Returns whatever DLDetails.SyncingProcess produces for the request, without change.
        /// </summary>
        public SyncingResponse SyncingProcess(SyncingRequest syncingRequest)
        {
            DLDetails dlDetail = new DLDetails();
            return dlDetail.SyncingProcess(syncingRequest);
        }
        /// <summary>
        /// PhoneNumber, alternateEmailId and LoggedInUserName are all strings passed positionally,
        /// so swapping any two would still compile but send the wrong value.
        /// </summary>
        public AddPhoneNumberResponse AddPhoneEmail(string PhoneNumber, string alternateEmailId, string LoggedInUserName, int ParentUserId)
        {
            AddPhoneNumberResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddPhoneEmail(PhoneNumber, alternateEmailId, LoggedInUserName, ParentUserId);
            return response;
        }
        /// <summary>
        /// Takes OTP first and EmailId second, both strings, and returns the same
        /// AddPhoneNumberResponse type as AddPhoneEmail. This class keeps nothing that links the
        /// two calls.
        /// </summary>
        public AddPhoneNumberResponse VerifyPhoneEmailAdded(string OTP, string EmailId)
        {
            AddPhoneNumberResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.VerifyPhoneEmailAdded(OTP, EmailId);
            return response;
        }

        /// <summary>
        /// Returns the ACHInvoiceResponse from DLDetails.GenerateInvoiceByACH directly.
        /// </summary>
        public ACHInvoiceResponse GenerateInvoiceByACH(GenerateInvoiceByACHRequest objGenerateInvoiceByACH)
        {
            DLDetails dlDetail = new DLDetails();
            ACHInvoiceResponse response = dlDetail.GenerateInvoiceByACH(objGenerateInvoiceByACH);
            return response;
        }

        /// <summary>
        /// Takes the same GenerateInvoiceByACHRequest as GenerateInvoiceByACH but calls
        /// DLDetails.PartialGenerateInvoiceByACH.
        /// </summary>
        public ACHInvoiceResponse PartialGenerateInvoiceByACH(GenerateInvoiceByACHRequest objGenerateInvoiceByACH)
        {
            DLDetails dlDetail = new DLDetails();
            ACHInvoiceResponse response = dlDetail.PartialGenerateInvoiceByACH(objGenerateInvoiceByACH);
            return response;
        }

        /// <summary>
        /// Scoped by user name and ParentUserId. It returns the category list response without
        /// change.
        /// </summary>
        public InventoryCategoryListResponse GetInventoryCategoryList(string LoggedInUserName, int ParentUserId)
        {
            DLDetails dlDetail = new DLDetails();
            InventoryCategoryListResponse response = dlDetail.GetInventoryCategoryList(LoggedInUserName, ParentUserId);
            return response;
        }

        /// <summary>
        /// accountNumber, routingNumber and AccountType are three neighbouring strings passed
        /// positionally, so their order must match DLDetails.InvoicePaymentByACH exactly. No format
        /// check is done here.
        /// </summary>
        public ACHInvoiceResponse InvoicePaymentByACH(string invoiceNumber,string accountNumber,string routingNumber, string AccountType, bool IsReviewGenerationEnable)
        {
            DLDetails dlDetail = new DLDetails();
            ACHInvoiceResponse response = dlDetail.InvoicePaymentByACH(invoiceNumber, accountNumber, routingNumber, AccountType, IsReviewGenerationEnable);
            return response;
        }

        /// <summary>
        /// The UserPermissionResponse created first is replaced by the result of
        /// DLDetails.MerchantTransactionPermission.
        /// </summary>
        public UserPermissionResponse MerchantTransactionPermission(UserPermissionRequest objUserPermissionRequest)
        {
            UserPermissionResponse response = new UserPermissionResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.MerchantTransactionPermission(objUserPermissionRequest);
            return response;
        }

        /// <summary>
        /// Looks up by RequestId alone and returns MobileDigitalGiftCardDetailsResponse. Several
        /// gift-card lookups further down return that same type.
        /// </summary>
        public MobileDigitalGiftCardDetailsResponse GetDigitalGiftCardDetailsByRequestId(string RequestId)
        {
            MobileDigitalGiftCardDetailsResponse response = new MobileDigitalGiftCardDetailsResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetDigitalGiftCardDetailsByRequestId(RequestId);
            return response;
        }

        /// <summary>
        /// Forwards merchantId, the user name and ParentUserId, in that order, to
        /// DLDetails.GetGiftCardMerchantLogoImage.
        /// </summary>
        public DigitalGiftCardImageResponse GetGiftCardMerchantLogoImage(string merchantId, string LoggedInUserName, int ParentUserId)
        {
            DigitalGiftCardImageResponse response = new DigitalGiftCardImageResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetGiftCardMerchantLogoImage(merchantId, LoggedInUserName, ParentUserId);
            return response;
        }

        /// <summary>
        /// The nullable start and end dates are forwarded exactly as received, together with
        /// userName.
        /// </summary>
        public MobileLoginHistoryResponse GetUserLoginHistory(string userName, DateTime? startDate, DateTime? endDate)
        {
            DLDetails dlDetail = new DLDetails();
            MobileLoginHistoryResponse response = dlDetail.GetUserLoginHistory(userName, startDate, endDate);
            return response;
        }

        /// <summary>
        /// Takes a ResendReceiptRequest, the same type the resend methods use. It returns an
        /// UpdateImageResponseModel.
        /// </summary>
        public UpdateImageResponseModel UpdateSignatureImageOfInvoice(ResendReceiptRequest resendReceiptRequest)
        {
            UpdateImageResponseModel response = new UpdateImageResponseModel();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.UpdateSignatureImageOfInvoice(resendReceiptRequest);
            return response;
        }

        /// <summary>
        /// Picture is passed as a string together with the user name. Nothing here checks its size
        /// or content.
        /// </summary>
        public UpdateImageResponseModel UploadLogoImage(string Picture, string LoggedInUserName)
        {
            UpdateImageResponseModel response = new UpdateImageResponseModel();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.UploadLogoImage(Picture, LoggedInUserName);
            return response;
        }

        /// <summary>
        /// Forwards a separate header string alongside the request object. This method does not
        /// parse the header.
        /// </summary>
        public ACHInvoiceResponse ProcessMobileACHRequst(MobileACHRequest objMobileACHRequest, string header)
        {
            DLDetails dlDetail = new DLDetails();
            ACHInvoiceResponse response = new ACHInvoiceResponse();
            response = dlDetail.ProcessMobileACHRequst(objMobileACHRequest, header);
            return response;
        }
        #endregion
        #region Category
        /// <summary>
        /// Adding and updating a category share one DLDetails call.
        /// </summary>
        public CategoryResponse AddUpdateCategory(CategoryRequest categoryRequest)
        {
            CategoryResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateCategory(categoryRequest);
            return response;
        }
        /// <summary>
        /// Labels use their own LabelRequest and LabelResponse types. Adding and updating go
        /// through DLDetails.AddUpdateLabels.
        /// </summary>
        public LabelResponse AddUpdateLabels(LabelRequest labelRequest)
        {
            LabelResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateLabels(labelRequest);
            return response;
        }
        /// <summary>
        /// GetCategoryList, GetCategory and DeleteCategory all take CategoryRequest and return
        /// CategoryResponse. The request object alone carries whatever id or filter each call
        /// needs.
        /// </summary>
        public CategoryResponse GetCategoryList(CategoryRequest categoryRequest)
        {
            CategoryResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetCategoryList(categoryRequest);
            return response;
        }
        /// <summary>
        /// Forwards the CategoryRequest to DLDetails.GetCategory, as opposed to GetCategoryList.
        /// </summary>
        public CategoryResponse GetCategory(CategoryRequest categoryRequest)
        {
            CategoryResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetCategory(categoryRequest);
            return response;
        }

        /// <summary>
        /// Forwards the LabelRequest to DLDetails.GetLabelList and returns its LabelResponse.
        /// </summary>
        public LabelResponse GetLabelList(LabelRequest labelRequest)
        {
            LabelResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetLabelList(labelRequest);
            return response;
        }

        /// <summary>
        /// Uses the same request and response types as the category lookups but calls
        /// DLDetails.DeleteCategory.
        /// </summary>
        public CategoryResponse DeleteCategory(CategoryRequest categoryRequest)
        {
            CategoryResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DeleteCategory(categoryRequest);
            return response;
        }
        /// <summary>
        /// Forwards the LabelRequest to DLDetails.DeleteLabel. It returns the same LabelResponse
        /// type as the label lookup.
        /// </summary>
        public LabelResponse DeleteLabel(LabelRequest labelRequest)
        {
            LabelResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DeleteLabel(labelRequest);
            return response;
        }

        #endregion

        #region Modifier Group
        /// <summary>
        /// Select/Save  Modifier Groups
        /// </summary>
        /// <param name="modifierGroupRequest"></param>
        /// <returns></returns>
        public ModifierGroupResponse AddUpdateModifierGroup(ModifierGroupRequest modifierGroupRequest)
        {
            // Passes the ModifierGroupRequest unchanged to DLDetails.AddUpdateModifierGroup.
            ModifierGroupResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateModifierGroup(modifierGroupRequest);
            return response;
        }

        /// <summary>
        /// List  Modifier Groups
        /// </summary>
        /// <param name="modifierGroupRequest"></param>
        /// <returns></returns>
        public ModifierGroupResponse GetModifierGroupList(ModifierGroupRequest modifierGroupRequest)
        {
            // Uses the same ModifierGroupRequest type as the add and update call, but calls
            // DLDetails.GetModifierGroupList.
            ModifierGroupResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetModifierGroupList(modifierGroupRequest);
            return response;
        }

        /// <summary>
        /// Get   Modifier group
        /// </summary>
        /// <param name="modifierGroupRequest"></param>
        /// <returns></returns>
        public ModifierGroupResponse GetModifierGroup(ModifierGroupRequest modifierGroupRequest)
        {
            // Uses the same request type again and calls DLDetails.GetModifierGroup for a single
            // group.
            ModifierGroupResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetModifierGroup(modifierGroupRequest);
            return response;
        }

        /// <summary>
        /// All four modifier-group methods share ModifierGroupRequest and ModifierGroupResponse.
        /// This one calls DLDetails.DeleteModifierGroup.
        /// </summary>
        public ModifierGroupResponse DeleteModifierGroup(ModifierGroupRequest modifierGroupRequest)
        {
            ModifierGroupResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DeleteModifierGroup(modifierGroupRequest);
            return response;
        }


        /// <summary>
        /// Modifiers use ModifierRequest and ModifierResponse, separate from the modifier-group
        /// types.
        /// </summary>
        public ModifierResponse GetModifierList(ModifierRequest modifierRequest)
        {
            ModifierResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetModifierList(modifierRequest);
            return response;
        }

        /// <summary>
        /// The business method GetModifier maps to DLDetails.GetModifierByID.
        /// </summary>
        public ModifierResponse GetModifier(ModifierRequest modifierRequest)
        {
            ModifierResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetModifierByID(modifierRequest);
            return response;
        }


        /// <summary>
        /// Adding and updating a modifier share one call, DLDetails.AddUpdateModifier.
        /// </summary>
        public ModifierResponse AddUpdateModifier(ModifierRequest modifierRequest)
        {
            ModifierResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateModifier(modifierRequest);
            return response;
        }

        /// <summary>
        /// Forwards the ModifierRequest to DLDetails.DeleteModifier.
        /// </summary>
        public ModifierResponse DeleteModifier(ModifierRequest modifierRequest)
        {
            ModifierResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DeleteModifier(modifierRequest);
            return response;
        }


        #endregion

        #region RolePermission
        /// <summary>
        /// Uses DLRolePermission rather than DLDetails. The StartDateTime argument comes before
        /// ParentUserId.
        /// </summary>
        public GetRoleListResponse GetRoleList(string RoleName, string LoggedInUserName, DateTime StartDateTime, int ParentUserId)
        {
            GetRoleListResponse response = new GetRoleListResponse();
            DLRolePermission dlDetail = new DLRolePermission();
            response = dlDetail.GetRoleList(RoleName, LoggedInUserName, StartDateTime, ParentUserId);
            return response;
        }

        /// <summary>
        /// Six values are passed positionally: the name, CopyRoleId, AssignedRoleId, UserId, the
        /// user name and ParentUserId. Three of them are neighbouring ints, so reordering them
        /// would compile without error.
        /// </summary>
        public AddUpdateRoleResponse AddCustomRole(string RoleName,int CopyRoleId,int AssignedRoleId, int UserId, string LoggedInUserName, int ParentUserId)
        {
            AddUpdateRoleResponse response = null;
            DLRolePermission dlDetail = new DLRolePermission();
            response = dlDetail.AddCustomRole(RoleName, CopyRoleId,AssignedRoleId, UserId, LoggedInUserName, ParentUserId);
            return response;
        }

        /// <summary>
        /// Although it sits in the role region, this goes to DLDetails.DeleteRole, not to
        /// DLRolePermission.
        /// </summary>
        public RoleDataResponse DeleteRole(int RoleID, string LoggedInUserName, int ParentUserId)
        {
            RoleDataResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DeleteRole(RoleID, LoggedInUserName, ParentUserId);
            return response;
        }
        #endregion
        #region Tax
        /// <summary>
        /// The order is the tax name, the user name, StartDateTime and then ParentUserId.
        /// </summary>
        public TaxDataResponse GetTaxList(string taxName, string loggedInUserName, DateTime StartDateTime, int ParentUserId)
        {
            TaxDataResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetTaxList(taxName, loggedInUserName, StartDateTime, ParentUserId);
            return response;
        }

        /// <summary>
        /// Adding and updating a tax share DLDetails.AddUpdateTax. This method returns
        /// TaxDataResponse rather than TaxDetailResponse.
        /// </summary>
        public TaxDataResponse AddUpdateTax(TaxRequest taxRequest)
        {
            TaxDataResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateTax(taxRequest);
            return response;
        }

        /// <summary>
        /// Fetches one tax by TaxID, the user name and ParentUserId.
        /// </summary>
        public TaxDataResponse GetMobileTax(int TaxID, string LoggedInUserName, int ParentUserId)
        {
            TaxDataResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetMobileTax(TaxID,LoggedInUserName,ParentUserId);
            return response;
        }

        /// <summary>
        /// A separate delete path from DeleteTax. It returns TaxDataResponse.
        /// </summary>
        public TaxDataResponse DeleteMobileTax(int TaxID, string LoggedInUserName, int ParentUserId)
        {
            TaxDataResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.DeleteMobileTax(TaxID, LoggedInUserName, ParentUserId);
            return response;
        }
        #endregion

        #region DevicePIN
        /// <summary>
        /// Forwards the DevicePINLoginRequest to DLDetails.ValidatePIN. The PIN is not compared in
        /// this layer.
        /// </summary>
        public DevicePINLoginTResponse ValidatePIN(DevicePINLoginRequest LoginSubUserRequest)
        {
            DevicePINLoginTResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.ValidatePIN(LoginSubUserRequest);
            return response;
        }

        /// <summary>
        /// Forwards to DLDetails.GenerateUserDevicePIN. Nothing here ties this call to a later
        /// ValidatePIN call.
        /// </summary>
        public UserDevicePinResponse GenerateUserDevicePIN(UserDevicePinrequest DevicePINRequest)
        {
            UserDevicePinResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GenerateUserDevicePIN(DevicePINRequest);
            return response;
        }

        #endregion

        #region Tokengenerate
        /// <summary>
        /// The input and output both use the GetToken type, and the method shares its name with
        /// that return type.
        /// </summary>
        public GetToken GetToken(GetToken tokenRequest)
        {
            DLDetails _dl = new DLDetails();
            return _dl.GetToken(tokenRequest);
        }
        #endregion

        #region ForgetPassword

        /// <summary>
        /// The ResponseForPasswordChange created first is replaced by what
        /// DLDetails.SavePasswordRequestChanges returns.
        /// </summary>
        public ResponseForPasswordChange SavePasswordRequestChanges(RequestForPasswordChange request)
        {
            ResponseForPasswordChange response = new ResponseForPasswordChange();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.SavePasswordRequestChanges(request);
            return response;
        }

        /// <summary>
        /// Forwards the ResetPasswordRequestChanges unchanged to DLDetails.ResetPasswordChanges.
        /// </summary>
        public ResetPasswordResponseChanges ResetPasswordChanges(ResetPasswordRequestChanges request)
        {
            ResetPasswordResponseChanges response = new ResetPasswordResponseChanges();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.ResetPasswordChanges(request);
            return response;
        }

        /// <summary>
        /// Takes UpdatePasswordRequestChangeforTap and returns UpdatePasswordChangeforTap from the
        /// data layer.
        /// </summary>
        public UpdatePasswordChangeforTap UpdatePasswordChangeTap(UpdatePasswordRequestChangeforTap requestdata)
        {
            UpdatePasswordChangeforTap response = new UpdatePasswordChangeforTap();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.UpdatePasswordChangeTap(requestdata);
            return response;
        }

        /// <summary>
        /// The spelling Passsword matches the data-layer method this calls. The lookup is by
        /// RequestId alone.
        /// </summary>
        public ForgetOrResetPasswordRequest GetPassswordChangeRequestDetail(string RequestId)
        {
            ForgetOrResetPasswordRequest response = new ForgetOrResetPasswordRequest();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetPassswordChangeRequestDetail(RequestId);
            return response;
        }
        #endregion



        /// <summary>
        /// Returns a String straight from the data layer. requestID comes first and objectId
        /// second, and both are strings.
        /// </summary>
        public String UpdateGiftCardObjectId(string requestID, string objectId)
        {
            DLDetails _dl = new DLDetails();
            return _dl.UpdateGiftCardObjectId(requestID, objectId);
        }

        /// <summary>
        /// The PaymentResponse created first is replaced by the result of
        /// DLDetails.CheckDuplicateTransaction.
        /// </summary>
        public PaymentResponse CheckDuplicateTransaction(PaymentRequest objPaymentRequest)
        {
            PaymentResponse objpaymentResponse = new PaymentResponse();
            DLDetails _dldetail = new DLDetails();
            objpaymentResponse = _dldetail.CheckDuplicateTransaction(objPaymentRequest);
            return objpaymentResponse;
        }

        /// <summary>
        /// Unlike most methods here, this one builds the response itself: ResponseData is set from
        /// DLDetails.GetTopSellingProducts, and Count is copied from that list's Count. If the data
        /// layer returned null, reading Count would throw NullReferenceException. Count is captured
        /// once, so for example a list of 5 gives Count 5 even if the list is later changed.
        /// </summary>
        public TopSellingProductsResponse GetTopSellingProducts(string loginUserName, int ParentUserId)
        {
            TopSellingProductsResponse response = new TopSellingProductsResponse();
            DLDetails dlDetail = new DLDetails();
            response.ResponseData = dlDetail.GetTopSellingProducts(loginUserName, ParentUserId);
            response.Count = response.ResponseData.Count;
            return response;
        }

        /// <summary>
        /// Looks up by GiftCardNumber and returns the data-layer response without change.
        /// </summary>
        public MobileDigitalGiftCardDetailsResponse GiftCardDetail(string GiftCardNumber)
        {
            MobileDigitalGiftCardDetailsResponse response = new MobileDigitalGiftCardDetailsResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GiftCardDetail(GiftCardNumber);
            return response;
        }

        /// <summary>
        /// Takes and returns the same types as AddUpdateModifierGroup but calls a different
        /// data-layer method, AddUpdateModifierGroupDetails.
        /// </summary>
        public ModifierGroupResponse AddUpdateModifierGroupDetails(ModifierGroupRequest modifierGroupRequest)
        {
            ModifierGroupResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateModifierGroupDetails(modifierGroupRequest);
            return response;
        }
        /// <summary>
        /// Returns InvoiceNumberResponse, the same type GetInvoiceNumber returns.
        /// </summary>
        public InvoiceNumberResponse CheckInvoiceNumberExists(string InvoiceNumber, string LoggedInUserName,int ParentUserId)
        {
            InvoiceNumberResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.CheckInvoiceNumberExists(InvoiceNumber, LoggedInUserName,ParentUserId);
            return response;
        }
        #region Create Invoice
        /// <summary>
        /// Forwards the CreateInvoiceRequest to DLDetails.CreateInvoice. Its structure follows
        /// SaveInvoiceDetails.
        /// </summary>
        public CreateInvoiceResponse CreateInvoice(CreateInvoiceRequest invoiceDetailRequest)
        {
            CreateInvoiceResponse response = null;
            DLDetails dlDetail = new DLDetails();
            object lockObject = new object();
            lock (lockObject)
            {
                response = dlDetail.CreateInvoice(invoiceDetailRequest);
            }
            return response;
        }

        /// <summary>
        /// Same call pattern as CreateInvoice, but forwards to CreateIxdaraInvoice.
        /// </summary>
        public CreateInvoiceResponse CreateIxdaraInvoice(CreateInvoiceRequest invoiceDetailRequest)
        {
            CreateInvoiceResponse response = null;
            DLDetails dlDetail = new DLDetails();
            object lockObject = new object();
            lock (lockObject)
            {
                response = dlDetail.CreateIxdaraInvoice(invoiceDetailRequest);
            }
            return response;
        }

        /// <summary>
        /// Uses CreateInvoiceRequest and CreateInvoiceResponse like CreateInvoice, but routes to
        /// DLDetails.EditSeries.
        /// </summary>
        public CreateInvoiceResponse EditSeries(CreateInvoiceRequest invoiceDetailRequest)
        {
            CreateInvoiceResponse response = null;
            DLDetails dlDetail = new DLDetails();
            object lockObject = new object();
            lock (lockObject)
            {
                response = dlDetail.EditSeries(invoiceDetailRequest);
            }
            return response;
        }
        /// <summary>
        /// TipAdjustmentInRestaurant is also the input to BulkTipAdjustment and
        /// GetTipAdjustmentList later in this class.
        /// </summary>
        public MobilePaymentDetailResponse AdjustTipInRestaurant(TipAdjustmentInRestaurant Request)
        {
            MobilePaymentDetailResponse response = new MobilePaymentDetailResponse();
            DLDetails dlDetail = new DLDetails();

            response = dlDetail.AdjustTipInRestaurant(Request);

            return response;
        }
        /// <summary>
        /// Returns TipAdjustmentResponse, the same type GetTipDetails returns.
        /// </summary>
        public TipAdjustmentResponse UpdateTipAdjustment(TipAdjustmentRequest tipAdjustmentRequest)
        {
            TipAdjustmentResponse response = new TipAdjustmentResponse();
            DLDetails dlDetail = new DLDetails();

            response = dlDetail.UpdateTipAdjustment(tipAdjustmentRequest);

            return response;
        }
        #endregion
        #region  Invoice Attachement

        /// <summary>
        /// Upload Invoice Attachement
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public UpdateAttachementResponseModel UpdateInvoiceAttachment(System.IO.Stream stream)
        {
            // The stream is passed on without being read, rewound or disposed in this method. Any
            // reading or disposal happens elsewhere.
            UpdateAttachementResponseModel response = new UpdateAttachementResponseModel();
            DLDetails dlDetail = new DLDetails();

            response = dlDetail.UpdateInvoiceAttachment(stream);

            return response;
        }

        /// <summary>
        /// Three strings are passed in order: ReferenceID, Picture and FileName. Swapping them
        /// would still compile.
        /// </summary>
        public UpdateAttachementResponseModel UploadInvoiceImage(string ReferenceID, string Picture, string FileName)
        {
            UpdateAttachementResponseModel response = new UpdateAttachementResponseModel();
            DLDetails dlDetail = new DLDetails();

            response = dlDetail.UploadInvoiceImage(ReferenceID, Picture, FileName);

            return response;
        }
        #endregion
      
        #region Customer
        /// <summary>
        /// Adding and updating a customer share DLDetails.AddUpdateCustomer.
        /// </summary>
        public AddUpdateCustomerResponse AddUpdateCustomer(CustomerRequest customerRequest)
        {
            AddUpdateCustomerResponse response = new AddUpdateCustomerResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateCustomer(customerRequest);
            return response;
        }
        /// <summary>
        /// ParentUserId comes before StartDateTime here, whereas GetDiscountList, GetTaxList and
        /// GetRoleList take the date before ParentUserId.
        /// </summary>
        public CustomerResponse GetCustomerList(string CustomerName, string LoggedInUserName,int ParentUserId,DateTime StartDateTime)
        {
            CustomerResponse response = new CustomerResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetCustomerList(CustomerName, LoggedInUserName, ParentUserId, StartDateTime);
            return response;
        }
        #endregion
        #region Invoice number
        /// <summary>
        /// Scoped by user name and ParentUserId. It returns the same response type as
        /// CheckInvoiceNumberExists.
        /// </summary>
        public InvoiceNumberResponse GetInvoiceNumber(string LoggedInUserName,int ParentUserId)
        {
            InvoiceNumberResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetInvoiceNumber(LoggedInUserName,ParentUserId);
            return response;
        }
        #endregion
        /// <summary>
        /// Returns TipAdjustmentResponse, the same type UpdateTipAdjustment returns.
        /// </summary>
        public TipAdjustmentResponse GetTipDetails(string LoggedInUserName,int ParentUserId)
        {
            TipAdjustmentResponse response = new TipAdjustmentResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetTipDetails(LoggedInUserName, ParentUserId);
            return response;
        }
        /// <summary>
        /// The IsAllTable flag is forwarded unchanged as the third argument.
        /// </summary>
        public GetTableDetailsResponse GetTableDetails(string LoggedInUserName, int ParentUserId, bool IsAllTable)
        {
            GetTableDetailsResponse response = new GetTableDetailsResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetTableDetails(LoggedInUserName, ParentUserId, IsAllTable);
            return response;
        }
        /// <summary>
        /// Takes UserId between the user name and ParentUserId, and returns the same type as
        /// GetTableDetails.
        /// </summary>
        public GetTableDetailsResponse GetTableDetailsByEmployee(string LoggedInUserName, int UserId,int ParentUserId)
        {
            GetTableDetailsResponse response = new GetTableDetailsResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetTableDetailsByEmployee(LoggedInUserName, UserId,ParentUserId);
            return response;
        }

        /// <summary>
        /// Uses the same three inputs as GetTableDetailsByEmployee but returns
        /// TableAssignDetailResponse.
        /// </summary>
        public TableAssignDetailResponse GetTableAssignDetails(string LoggedInUserName, int UserId, int ParentUserId)
        {
            TableAssignDetailResponse response = new TableAssignDetailResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetTableAssignDetails(LoggedInUserName, UserId, ParentUserId);
            return response;
        }
        /// <summary>
        /// Scoped by user name and ParentUserId only.
        /// </summary>
        public GetClaimUnclameTableListResponse GetClaimUnclameTableEmployeeList(string LoggedInUserName, int ParentUserId)
        {
            GetClaimUnclameTableListResponse response = new GetClaimUnclameTableListResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetClaimUnclameTableEmployeeList(LoggedInUserName,ParentUserId);
            return response;
        }
        /// <summary>
        /// Passes LoggedInUserName, LoggedInUserId, ParentUserId and IsGroupDetail in that order.
        /// </summary>
        public TableGroupResponseData GetSeatingGroupDetails(string LoggedInUserName, int LoggedInUserId, int ParentUserId, bool IsGroupDetail)
        {
            TableGroupResponseData response = new TableGroupResponseData();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetSeatingGroupDetails(LoggedInUserName,LoggedInUserId, ParentUserId, IsGroupDetail);
            return response;
        }
        /// <summary>
        /// SystemTrace is an int and TerminalId a string; both are forwarded with UserId, and no
        /// parent user id is involved.
        /// </summary>
        public TransactionDetailsDebitResponse GetDebitTransactionDetails(int SystemTrace, string TerminalId, int UserId)
        {
            TransactionDetailsDebitResponse response = new TransactionDetailsDebitResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetDebitTransactionDetails(SystemTrace, TerminalId, UserId);
            return response;
        }
        /// <summary>
        /// Reads the receipt configuration by user name and ParentUserId.
        /// </summary>
        public ReceiptConfigurationResponse GetReceiptConfigurationDetails(string LoggedInUserName, int ParentUserId)
        {
            ReceiptConfigurationResponse response = new ReceiptConfigurationResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetReceiptConfigurationDetails(LoggedInUserName, ParentUserId);
            return response;
        }
        /// <summary>
        /// Adding and updating share one call. The result type matches
        /// GetReceiptConfigurationDetails.
        /// </summary>
        public ReceiptConfigurationResponse AddUpdateReceiptConfigurationDetails(ReceiptConfigurationRequest receiptConfigurationRequest)
        {
            ReceiptConfigurationResponse response = new ReceiptConfigurationResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateReceiptConfigurationDetails(receiptConfigurationRequest);
            return response;
        }
        /// <summary>
        /// Forwards the OrderConfigurationRequest unchanged to the data layer.
        /// </summary>
        public OrderConfigurationResponse AddUpdateOrderConfigurationDetails(OrderConfigurationRequest orderConfigurationRequest)
        {

            OrderConfigurationResponse response = new OrderConfigurationResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.AddUpdateOrderConfigurationDetails(orderConfigurationRequest);
            return response;
        }

        /// <summary>
        /// The TokenKey is passed as received. No check on the token is made in this layer.
        /// </summary>
        public TokenResponseVerification VerifyToken(string TokenKey)
        {
            TokenResponseVerification response = new TokenResponseVerification();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.VerifyToken(TokenKey);
            return response;
        }
        /// <summary>
        /// Takes only EmailId and returns the GenerateTokenDetailResponse from the data layer.
        /// </summary>
        public GenerateTokenDetailResponse GenerateNewToken(string EmailId)
        {
            GenerateTokenDetailResponse response = new GenerateTokenDetailResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GenerateNewToken(EmailId);
            return response;
        }

        #region ServicePermission
        /// <summary>
        /// Uses DLRolePermission, as do the two methods that follow.
        /// </summary>
        public GetRolePermisionResponse GetRolePermisions(RolePermisionRequest objRolePermisionRequest)
        {
            GetRolePermisionResponse response = new GetRolePermisionResponse();
            DLRolePermission dlDetail = new DLRolePermission();
            response = dlDetail.GetRolePermisions(objRolePermisionRequest);
            return response;
        }
        /// <summary>
        /// Passes the user name, RoleId and ParentUserId in that order.
        /// </summary>
        public RolewiseUserDetailResponse GetRolewiseUserList(string LoggedInUserName, int RoleId,int ParentUserId)
        {
            RolewiseUserDetailResponse response = new RolewiseUserDetailResponse();
            DLRolePermission dlDetail = new DLRolePermission();
            response = dlDetail.GetRolewiseUserList(LoggedInUserName, RoleId,ParentUserId);
            return response;
        }
        /// <summary>
        /// Forwards the AddRolePermissionRequest to DLRolePermission.UpdateRolePermission.
        /// </summary>
        public UpdateRolePermissionResponse UpdateRolePermission(AddRolePermissionRequest addRolePermissionRequest)
        {
            UpdateRolePermissionResponse response = new UpdateRolePermissionResponse();
            DLRolePermission dlDetail = new DLRolePermission();
            response = dlDetail.UpdateRolePermission(addRolePermissionRequest);
            return response;
        }
        /// <summary>
        /// Takes the same RemainItemsRequest as GetRemainItems but calls
        /// DLDetails.GetRemainItemsByUserPin.
        /// </summary>
        public RemainItemsResponse GetRemainItemsByUserPin(RemainItemsRequest remainItemRequest)
        {
            RemainItemsResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetRemainItemsByUserPin(remainItemRequest);
            return response;
        }
        /// <summary>
        /// OrderVoidRequest and OrderVoidResponse are shared with ACHVoidOrder.
        /// </summary>
        public OrderVoidResponse VoidOrder(OrderVoidRequest orderVoidRequest)
        {
            OrderVoidResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.VoidOrder(orderVoidRequest);
            return response;
        }


        #endregion

        /// <summary>
        /// Returns AddUpdateCustomerResponse, the same type used for adding, updating and deleting
        /// customers.
        /// </summary>
        public AddUpdateCustomerResponse GetCustomer(int CustomerId,string LoggedInUserName,int ParentUserId)
        {
            AddUpdateCustomerResponse response = new AddUpdateCustomerResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetCustomer(CustomerId, LoggedInUserName,ParentUserId);

            return response;
        }
        /// <summary>
        /// Uses the same types as VoidOrder but calls DLDetails.ACHVoidOrder.
        /// </summary>
        public OrderVoidResponse ACHVoidOrder(OrderVoidRequest orderVoidRequest)
        {
            OrderVoidResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.ACHVoidOrder(orderVoidRequest);
            return response;
        }
        /// <summary>
        /// RefundByAmount
        /// </summary>
        /// <param name="transactionRefundRequest"></param>
        /// <returns></returns>
        public TransactionRefundResponse RefundByAmount(TransactionRefundRequest transactionRefundRequest)
        {
            // Forwards the TransactionRefundRequest to DLDetails.RefundByAmount. No amount check
            // is made here.
            TransactionRefundResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.RefundByAmount(transactionRefundRequest);
            return response;
        }
        #region Register Tracking
        /// <summary>
        /// The initial false is overwritten by the data-layer boolean before the method returns.
        /// </summary>
        public bool CheckDBANameExists(string dbaName)
        {
            bool response = false;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.CheckDBANameExists(dbaName);
            return response;
        }


        #endregion

        #region Bill and tax
        /// <summary>
        /// Takes no parameters and uses DLUserDetails.
        /// </summary>
        public GetBankDetailsResponse GetBankDetails()
        {
            GetBankDetailsResponse response = new GetBankDetailsResponse();
            DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.GetBankDetails();
            return response;
        }
        #endregion

        #region DC Management
        /// <summary>
        /// Add/Update register:POS
        /// </summary>
        /// <param name="registerRequest"></param>
        /// <returns></returns>
        public CashTrackingModel.AddRegisterResponse AddUpdateRegister(CashTrackingModel.AddRegisterRequest registerRequest)
        {
            // Uses DLUserDetails. DeleteRegister further down shares the same request and response
            // types.
            CashTrackingModel.AddRegisterResponse response = new CashTrackingModel.AddRegisterResponse();
            DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.AddUpdateRegister(registerRequest);
            return response;
        }
        /// <summary>
        /// Get register:POS
        /// </summary>
        /// <param name="registerRequest"></param>
        /// <returns></returns>
        public CashTrackingModel.RegisterListResponse GetRegister(CashTrackingModel.AddRegisterRequest registerRequest)
        {
            // Takes the same AddRegisterRequest as AddUpdateRegister but returns
            // RegisterListResponse.
            CashTrackingModel.RegisterListResponse response = new CashTrackingModel.RegisterListResponse();
            DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.GetRegister(registerRequest);
            return response;
        }
        /// <summary>
        /// Takes CashTrackingModel.RegisterRequest, which is different from AddRegisterRequest.
        /// </summary>
        public CashTrackingModel.RegisterResponseList GetCTUserList(CashTrackingModel.RegisterRequest registerRequest)
        {
            CashTrackingModel.RegisterResponseList response = new CashTrackingModel.RegisterResponseList();
            DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.GetCTUserList(registerRequest);
            return response;
        }

        /// <summary>
        /// Bulk Tip Adjustment:POS
        /// </summary>
        /// <param name="Request"></param>
        /// <returns></returns>
        public MobilePaymentDetailResponse BulkTipAdjustment(TipAdjustmentInRestaurant Request)
        {
            // Goes through DLDetails rather than DLUserDetails, and returns the same type as
            // AdjustTipInRestaurant.
            MobilePaymentDetailResponse response = new MobilePaymentDetailResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.BulkTipAdjustment(Request);
            return response;
        }
        /// <summary>
        /// GetTip Adjustment Transactions
        /// </summary>
        /// <param name="Request"></param>
        /// <returns></returns>
        public GetTipAdjustmentResponse GetTipAdjustmentList(TipAdjustmentInRestaurant Request)
        {
            // Uses the same input as BulkTipAdjustment but returns GetTipAdjustmentResponse.
            GetTipAdjustmentResponse response = new GetTipAdjustmentResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetTipAdjustmentList(Request);
            return response;
        }
        /// <summary>
        /// Record Cash In Cash Out
        /// </summary>
        /// <param name="recordRequest"></param>
        /// <returns></returns>
        public CashTrackingModel.CashRecordResponse RecordCashInCashOut(CashTrackingModel.CashRecordRequest recordRequest)
        {
            // RecordCashInCashOut, GetRegistersList and GetRecordCashInCashOutDetail all take
            // CashRecordRequest and use DLUserDetails.
            CashTrackingModel.CashRecordResponse response = new CashTrackingModel.CashRecordResponse();
            DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.RecordCashInCashOut(recordRequest);
            return response;
        }
        /// <summary>
        /// Returns GetCashRecordList, built from the same request type used to record cash.
        /// </summary>
        public CashTrackingModel.GetCashRecordList GetRegistersList(CashTrackingModel.CashRecordRequest recordRequest)
        {
            CashTrackingModel.GetCashRecordList response = new CashTrackingModel.GetCashRecordList();
            DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.GetRegistersList(recordRequest);
            return response;
        }

        /// <summary>
        /// Returns GetCashRecordDetail for a CashRecordRequest.
        /// </summary>
        public CashTrackingModel.GetCashRecordDetail GetRecordCashInCashOutDetail(CashTrackingModel.CashRecordRequest recordRequest)
        {
            CashTrackingModel.GetCashRecordDetail response = new CashTrackingModel.GetCashRecordDetail();
            DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.GetRecordCashInCashOutDetail(recordRequest);
            return response;
        }

        /// <summary>
        /// Uses DLDetails even though it sits in the region that otherwise mostly uses
        /// DLUserDetails.
        /// </summary>
        public ListUserDetailResponse GetUserDetails(ListUserDetailRequest userDetailRequest)
        {
            ListUserDetailResponse response = null;
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetUserDetails(userDetailRequest);
            return response;
        }

        /// <summary>
        /// Get Employee Wise Cash Detail
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public ListMobileUserDetailResponse GetEmployeeCashDetail(CashTrackingModel.EmployeeCashDetailRequest request)
        {
            // Returns the same ListMobileUserDetailResponse type as GetSubUserDetails, but obtains
            // it through DLUserDetails.
            ListMobileUserDetailResponse response = new ListMobileUserDetailResponse();
             DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.GetEmployeeCashDetail(request);
            return response;
        }
        /// <summary>
        /// Check Permission For Cash Tracking
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public CashTrackingModel.CheckPermissionResponse CheckPermissionForCashTracking(CashTrackingModel.CheckPermissionRequest request)
        {
            // Forwards the CheckPermissionRequest unchanged. No permission is evaluated in this
            // layer.
            CashTrackingModel.CheckPermissionResponse response = new CashTrackingModel.CheckPermissionResponse();
            DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.CheckPermissionForCashTracking(request);
            return response;
        }

        /// <summary>
        /// Submit Employee Wise Cash
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public CashTrackingModel.AddCashRegisterResponse SubmitEmployeeWiseCash(CashTrackingModel.AddCashRegisterRequest request)
        {
            // SubmitEmployeeWiseCash and GetCurrentCashCountDetails both take
            // AddCashRegisterRequest.
            CashTrackingModel.AddCashRegisterResponse response = new CashTrackingModel.AddCashRegisterResponse();
            DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.SubmitEmployeeWiseCash(request);
            return response;
        }
        /// <summary>
        /// Get Current Cash Count Details
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public CashTrackingModel.GetCashRegisterResponse GetCurrentCashCountDetails(CashTrackingModel.AddCashRegisterRequest request)
        {
            // Returns GetCashRegisterResponse for the same request type that
            // SubmitEmployeeWiseCash uses.
            CashTrackingModel.GetCashRegisterResponse response = new CashTrackingModel.GetCashRegisterResponse();
           DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.GetCurrentCashCountDetails(request);
            return response;
        }
        /// <summary>
        /// Delete Register
        /// </summary>
        /// <param name="registerRequest"></param>
        /// <returns></returns>
        public CashTrackingModel.AddRegisterResponse DeleteRegister(CashTrackingModel.AddRegisterRequest registerRequest)
        {
            // Uses the same AddRegisterRequest and AddRegisterResponse types as AddUpdateRegister.
            CashTrackingModel.AddRegisterResponse response = new CashTrackingModel.AddRegisterResponse();
            DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.DeleteRegister(registerRequest);
            return response;
        }

        /// <summary>
        /// Add Final Cash Count Detail
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public CashTrackingModel.FinalCashCountResponse AddFinalCashCountDetail(CashTrackingModel.FinalCashCountRequest request)
        {
            // Forwards the FinalCashCountRequest to DLUserDetails.AddFinalCashCountDetail.
            CashTrackingModel.FinalCashCountResponse response = new CashTrackingModel.FinalCashCountResponse();
         DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.AddFinalCashCountDetail(request);
            return response;
        }

        /// <summary>
        /// Get Past Count List
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public CashTrackingModel.GetPastCountResponse GetPastCountList(CashTrackingModel.GetPastCountListRequest request)
        {
            // GetPastCountList and GetPastCountDetail share GetPastCountListRequest.
            CashTrackingModel.GetPastCountResponse response = new CashTrackingModel.GetPastCountResponse();
          DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.GetPastCountList(request);
            return response;
        }

        /// <summary>
        /// Get Past Count Detail
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public CashTrackingModel.GetPastCountDetailResponse GetPastCountDetail(CashTrackingModel.GetPastCountListRequest request)
        {
            // Uses the list request type but returns GetPastCountDetailResponse.
            CashTrackingModel.GetPastCountDetailResponse response = new CashTrackingModel.GetPastCountDetailResponse();
            DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.GetPastCountDetail(request);
            return response;
        }

        /// <summary>
        /// Get Cash Management Report
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public CashTrackingModel.GetSubmittedTransactionResponse GetTransactionList(CashTrackingModel.SubmittedTransactionRequest request)
        {
            // Forwards the SubmittedTransactionRequest to DLUserDetails.GetTransactionList.
            CashTrackingModel.GetSubmittedTransactionResponse response = new CashTrackingModel.GetSubmittedTransactionResponse();
           DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.GetTransactionList(request);
            return response;
        }

        /// <summary>
        /// Get Register Reports
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public CashTrackingModel.GetTransactionReportResponse GetRegistersReports(CashTrackingModel.GetTransactionReportRequest request)
        {
            // Forwards the GetTransactionReportRequest to DLUserDetails.GetRegistersReports.
            CashTrackingModel.GetTransactionReportResponse response = new CashTrackingModel.GetTransactionReportResponse();
          DLUserDetails dlDetail = new DLUserDetails();
            response = dlDetail.GetRegistersReports(request);
            return response;
        }
        #endregion

        #region Table Management
        /// <summary>
        /// Forwards the GetTableOrderDetailRequest to DLDetails.GetTableOrderDetails.
        /// </summary>
        public GetTableOrderDetailsResponse GetTableOrderDetails(GetTableOrderDetailRequest request)
        {
            GetTableOrderDetailsResponse response = new GetTableOrderDetailsResponse();
            DLDetails dlDataAccess = new DLDetails();

            response = dlDataAccess.GetTableOrderDetails(request);

            return response;
        }

        /// <summary>
        /// IsPaymentDone and IsClear are neighbouring bools, so swapping them would compile and
        /// silently reverse their roles.
        /// </summary>
        public ReleaseTableOrderDetailResponse ReleaseTableOrderDetails(string LoggedInUserName, int ParentUserId, int TableId, bool IsPaymentDone, bool IsClear)
        {
            ReleaseTableOrderDetailResponse response = new ReleaseTableOrderDetailResponse();
            DLDetails dlDataAccess = new DLDetails();

            response = dlDataAccess.ReleaseTableOrderDetails(LoggedInUserName, ParentUserId, TableId, IsPaymentDone, IsClear);

            return response;
        }

        /// <summary>
        /// The IsStatus flag is passed after TableId, unchanged.
        /// </summary>
        public GetstatusResponse GetStatus(string LoggedInUserName, int ParentUserId, int TableId, bool IsStatus)
        {
            GetstatusResponse response = new GetstatusResponse();
            DLDetails dlDataAccess = new DLDetails();

            response = dlDataAccess.GetStatus(LoggedInUserName, ParentUserId, TableId, IsStatus);

            return response;
        }
        #endregion
        
        #region SocialOffers
        /// <summary>
        /// Forwards RequestId and OfferType to
        /// DLDetails.GetDigitalGiftCardDetailsByRequestIdforOffer.
        /// </summary>
        public MobileDigitalGiftCardDetailsResponse GetDigitalGiftCardDetailsByRequestIdforOffer(string RequestId, string OfferType)
        {
            MobileDigitalGiftCardDetailsResponse response = new MobileDigitalGiftCardDetailsResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetDigitalGiftCardDetailsByRequestIdforOffer(RequestId, OfferType);
            return response;
        }

        /// <summary>
        /// PageNumber and PageSize are neighbouring ints passed positionally after TableId.
        /// </summary>
        public TableLogsDtailsResponse GetLogTableDetails(string LoggedInUserName, int ParentUserId, int TableId, int PageNumber, int PageSize)
        {
            TableLogsDtailsResponse response = new TableLogsDtailsResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetLogTableDetails(LoggedInUserName, ParentUserId, TableId, PageNumber, PageSize);
            return response;
        }
        /// <summary>
        /// Passes MerchantId as the first argument to the same data-layer method
        /// GetDigitalGiftCardDetailsByRequestIdforOffer calls, together with OfferType.
        /// </summary>
        public MobileDigitalGiftCardDetailsResponse GetDigitalGiftCardOffersDetails(string MerchantId, string OfferType)
        {
            MobileDigitalGiftCardDetailsResponse response = new MobileDigitalGiftCardDetailsResponse();
            DLDetails dlDetail = new DLDetails();
            response = dlDetail.GetDigitalGiftCardDetailsByRequestIdforOffer(MerchantId, OfferType);
            return response;
        }

        public MobileDigitalGiftCardDetailsResponse GetDigitalGiftCardSocialOffersDetails(string RequestId, string OfferType,int Id)
        {
            MobileDigitalGiftCardDetailsResponse response = new MobileDigitalGiftCardDetailsResponse();
            DLDetails dlDetail = new DLDetails();
            return response;
        }
        /// <summary>
        /// Forwards the DeleteOpenOrderRequest to DLDetails.DeleteOpenOrder.
        /// </summary>
        public DeleteOpenOrderResponse DeleteOpenOrder(DeleteOpenOrderRequest request)
        {
            DeleteOpenOrderResponse response = new DeleteOpenOrderResponse();
            DLDetails dlDatail = new DLDetails();

            response = dlDatail.DeleteOpenOrder(request);
            return response;
        }
        /// <summary>
        /// GetBatchReport, GetServerReport and GetBatchDetailReport all take BatchReportRequest.
        /// </summary>
        public BatchReportResponse GetBatchReport(BatchReportRequest request)
        {
            BatchReportResponse response = new BatchReportResponse();
            DLDetails dldetail = new DLDetails();
            response = dldetail.GetBatchReport(request);
            return response;

        }
        /// <summary>
        /// Uses BatchListRequest and returns BatchListResponse.
        /// </summary>
        public BatchListResponse GetBatchLists(BatchListRequest request)
        {
            BatchListResponse response = new BatchListResponse();
            DLDetails dldetail = new DLDetails();
            response = dldetail.GetBatchLists(request);
            return response;

        }

        /// <summary>
        /// Forwards the ATHDataRequest to DLDetails.GetATHData.
        /// </summary>
        public ATHDataResponse GetATHData(ATHDataRequest request)
        {
            ATHDataResponse response = new ATHDataResponse();
            DLDetails dldetail = new DLDetails();
            response = dldetail.GetATHData(request);
            return response;
        }
        /// <summary>
        /// Takes and returns the same types as GetBatchReport but calls DLDetails.GetServerReport.
        /// </summary>
        public BatchReportResponse GetServerReport(BatchReportRequest request)
        {
            BatchReportResponse response = new BatchReportResponse();
            DLDetails dldetail = new DLDetails();
            response = dldetail.GetServerReport(request);
            return response;

        }

        /// <summary>
        /// Uses the same request type but returns BatchDetailResponse.
        /// </summary>
        public BatchDetailResponse GetBatchDetailReport(BatchReportRequest request)
        {
            BatchDetailResponse response = new BatchDetailResponse();
            DLDetails dldetail = new DLDetails();
            response = dldetail.GetBatchDetailReport(request);
            return response;


        }
        #endregion

        #region Tender Report
        /// <summary>
        /// GetTenderReport and UpdateGetTenderReport return the same GetTenderTypeResponse type.
        /// </summary>
        public GetTenderTypeResponse GetTenderReport(GetTenderTypeRequest request)
        {
            GetTenderTypeResponse response = new GetTenderTypeResponse();
            DLDetails dldetail = new DLDetails();
            response = dldetail.GetTenderReport(request);
            return response;
        }
        /// <summary>
        /// Takes GetUpdateTenderTypeRequest and calls DLDetails.UpdateGetTenderReport.
        /// </summary>
        public GetTenderTypeResponse UpdateGetTenderReport(GetUpdateTenderTypeRequest request)
        {
            GetTenderTypeResponse response = new GetTenderTypeResponse();
            DLDetails dldetail = new DLDetails();
            response = dldetail.UpdateGetTenderReport(request);
            return response;
        }
        #endregion
    }
}
