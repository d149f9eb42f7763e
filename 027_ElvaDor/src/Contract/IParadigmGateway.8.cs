// The service operations of ParadigmGateway.8.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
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
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// The type aliases for TransactionRequest, TransactionResponseModel and MerchantInfo at
        /// the top of this file pin those names to the CashService.TransactionEntities classes. As
        /// with S3BucketUpload, FileUploadRequest is both the input and the reply.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        FileUploadRequest DeleteObjectFromS3Bucket(FileUploadRequest fileUploadRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        FileUploadRequest DownloadObjectFromS3Bucket(FileUploadRequest fileUploadRequest);

        /// <summary>
        /// Wrapped body in which IsRetail must be a JSON true or false, and ParentUserId must be a
        /// JSON number.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        InventoryNotificationResponse InventoryStockNotification(string LoggedInUserName, bool IsRetail, string AppName, int ParentUserId);

        /// <summary>
        /// Uses the same request and response types as VoidOrder, so one client model serves both
        /// operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        OrderVoidResponse ACHVoidOrder(OrderVoidRequest orderVoidRequest);

        /// <summary>
        /// The return type is void, so no JSON value comes back. Callers can only tell whether the
        /// HTTP call succeeded.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        void ResetAppPool();

        /// <summary>
        /// The single string parameter is bare, so the body must be one JSON string literal. Any
        /// structured content has to be escaped inside that string rather than sent as an object.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ResponseMassage GetBatchRequest(string Request);

        /// <summary>
        /// Wrapped body with five string keys, each of which must match in case: "MerchantID",
        /// "CloverMerchantID", "AccessToken", "TerminalID" and "PayoutMode".
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        ResponseMassage CloverBatchCloseOut(string MerchantID, string CloverMerchantID, string AccessToken, string TerminalID, string PayoutMode);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        LoginResponse LoginUser(LoginRequest objLoginRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ResetPasswordResponse ResetPassword(ResetPasswordRequest objRequest);

        /// <summary>
        /// Takes and returns the same types as UpdateUserRegistration below. GetMerchantDetail
        /// returns a RegistrationRequest, so that type is used in both directions.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        RegistrationResponse UserRegistration(RegistrationRequest objRegistrationRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        RegistrationResponse UpdateUserRegistration(RegistrationRequest objRegistrationRequest);

        /// <summary>
        /// TransactionRequest resolves through the alias to
        /// CashService.TransactionEntities.TransactionRequest. CashTransactionIxdaRa below uses the
        /// same request and response types.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TransactionJsonResponse CashTransaction(TransactionRequest objTransactionRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TransactionJsonResponse CashTransactionIxdaRa(TransactionRequest objTransactionRequest);

        /// <summary>
        /// Through the alias, each element is a CashService.TransactionEntities.MerchantInfo. The
        /// IEnumerable is written out as a JSON array.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        IEnumerable<MerchantInfo> GetUserList(UserlistRequest objUserlistRequest);

        /// <summary>
        /// The body is a bare JSON number holding the user id, and the reply has the
        /// RegistrationRequest type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        RegistrationRequest GetMerchantDetail(int UserId);

        /// <summary>
        /// The bool result comes back as a bare JSON true or false. The lowercase parameter name
        /// userid does not matter on the wire, because the body is bare.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        bool GeneratePin(int userid);

        /// <summary>
        /// The body is a bare JSON string holding the user name, and the reply is a JSON array of
        /// TotalReportResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        IEnumerable<TotalReportResponse> GetTotalReport(string UserName);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        IEnumerable<DetailReportResponse> GetDetailReport(string UserName);

        /// <summary>
        /// Wrapped body in which SystemTrace is a string, unlike the int SystemTrace of
        /// GetDuplicateReceiptIxdaRa. GetIVULottoReceipt below uses the same three keys.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        TransactionJsonResponse GetDuplicateReceipt(string UserName, string CloverGeneratedId, string SystemTrace);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        TransactionJsonResponse GetIVULottoReceipt(string UserName, string CloverGeneratedId, string SystemTrace);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        IEnumerable<SettlementReportResponse> GetSettlementReport(string UserName);

        /// <summary>
        /// The date range arrives as two strings keyed "StartDatetime" and "EndDatetime", so any
        /// parsing is left to the implementing method.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        IEnumerable<TotalReportResponse> GetAdvanceTotalReport(string UserName, string StartDatetime, string EndDatetime);

        /// <summary>
        /// Unlike GetAdvanceTotalReport, the keys here are "StartDate" and "EndDate". A client that
        /// reuses the other operation's keys would not fill these parameters.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        IEnumerable<DetailReportResponse> GetAdvanceDetailReport(string UserName, string StartDate, string EndDate);
    }
}
