// The service operations of ParadigmGateway.8.svc.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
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
using System.ServiceModel;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// Part of the WCF contract served as JSON over HTTP POST. Each operation has no
        /// UriTemplate, so its path is its own method name and renaming a method changes the URL
        /// clients call. Most operations take one request object that forms the whole JSON body.
        /// The operations marked WrappedRequest take several parameters instead, sent as members of
        /// one JSON object named after those parameters. Because the interface is partial, these
        /// declarations merge with the other parts into a single contract, so each operation name
        /// must stay unique across every part.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobilePaymentDetailResponse BulkTipAdjustment(TipAdjustmentInRestaurant Request);

        /// <summary>
        /// Uses the same request type as BulkTipAdjustment, so one JSON body shape feeds both
        /// endpoints, and a field added to that type appears in the input of both.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GetTipAdjustmentResponse GetTipAdjustmentList(TipAdjustmentInRestaurant Request);

        /// <summary>
        /// RecordCashInCashOut, GetRegistersList and GetRecordCashInCashOutDetail all bind their
        /// body to CashRecordRequest, so changing that type changes the accepted input of all three
        /// at once.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CashRecordResponse RecordCashInCashOut(CashRecordRequest recordRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GetCashRecordList GetRegistersList(CashRecordRequest recordRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GetCashRecordDetail GetRecordCashInCashOutDetail(CashRecordRequest recordRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ListUserDetailResponse GetUserDashboardDetails(ListUserDetailRequest userDetailRequest);

        /// <summary>
        /// The request and response types here differ from those of GetUserDashboardDetails, even
        /// though both return user detail lists.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ListMobileUserDetailResponse GetEmployeeCashDetail(EmployeeCashDetailRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CheckPermissionResponse CheckPermissionForCashTracking(CheckPermissionRequest request);

        /// <summary>
        /// SubmitEmployeeWiseCash and GetCurrentCashCountDetails share AddCashRegisterRequest as
        /// their body type, though they return different response types.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        AddCashRegisterResponse SubmitEmployeeWiseCash(AddCashRegisterRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GetCashRegisterResponse GetCurrentCashCountDetails(AddCashRegisterRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        AddRegisterResponse DeleteRegister(AddRegisterRequest registerRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        FinalCashCountResponse AddFinalCashCountDetail(FinalCashCountRequest request);

        /// <summary>
        /// GetPastCountList and GetPastCountDetail read the same GetPastCountListRequest body and
        /// differ only in the response they return.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GetPastCountResponse GetPastCountList(GetPastCountListRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GetPastCountDetailResponse GetPastCountDetail(GetPastCountListRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GetSubmittedTransactionResponse GetTransactionList(SubmittedTransactionRequest request);

        /// <summary>
        /// The parameter is a string and the body style is bare, so the body must be a single JSON
        /// string literal. A raw JSON object sent here will not bind; JSON text has to arrive
        /// escaped inside quotes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        string ApplePushNotificationforOffer(string Request);

        /// <summary>
        /// Same string-in, string-out shape as the operation above. The returned string is itself
        /// serialized as JSON, so the client receives quoted text rather than a nested object.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        string GiftCardOfferDetails(string Request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GetTransactionReportResponse GetRegistersReports(GetTransactionReportRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MoveTableOrderDetailsResponse MoveTableOrderDetails(MoveTableOrderDetailsRequest invoiceDetailRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GetTableOrderDetailsResponse GetTableOrderDetails(GetTableOrderDetailRequest request);

        /// <summary>
        /// The wrapped body style is required here because the web HTTP binding allows only one
        /// bare body parameter. The body is one object, for example
        /// {"LoggedInUserName":"u","ParentUserId":7,"TableId":3,"IsPaymentDone":true,"IsClear":false}.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        ReleaseTableOrderDetailResponse ReleaseTableOrderDetails(string LoggedInUserName, int ParentUserId, int TableId, bool IsPaymentDone, bool IsClear);

        /// <summary>
        /// Wrapped, so the two strings travel as members of one object, for example
        /// {"RequestId":"r1","OfferType":"t"}.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileDigitalGiftCardDetailsResponse GetDigitalGiftCardDetailsByRequestIdforOffer(string RequestId,string OfferType);

        /// <summary>
        /// The fully qualified names fix both types to GiftCardTransaction.Model, whatever the
        /// using lines bring into scope.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GiftCardTransaction.Model.DigitalGIftCardResponse GenerateDigitalGiftCardOffer(GiftCardTransaction.Model.DigitalGiftCardRequest objDigitalGiftCard);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        SignatureScreenResponse AddUpdateSignatureScreenStatus(SignatureRequest request);

        /// <summary>
        /// Wrapped with four members; IsStatus is a JSON boolean alongside the user name, parent
        /// user id and table id.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        GetstatusResponse GetStatus(string LoggedInUserName, int ParentUserId, int TableId, bool IsStatus);

        /// <summary>
        /// PageNumber and PageSize travel as JSON numbers in the same wrapped object as the user
        /// and table identifiers.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        TableLogsDtailsResponse GetLogTableDetails(string LoggedInUserName, int ParentUserId, int TableId, int PageNumber, int PageSize);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        SyncInfoResponse GetCurrentSyncInfo(SyncInfoRequest request);

        /// <summary>
        /// Bare string parameter, so the token must be posted as one quoted JSON string, not as a
        /// JSON object.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GooglePayDecryptedToken GetDecryptGooglePaymentToken(string googlepaytoken);
    }
}
