// The service operations of ParadigmGateway.4.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
using MobileApp.Business;
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Reflection;
using System.Web;
using System.Web.Script.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// Members declared here join the single IParadigmGateway contract with the other partial
        /// parts, so every operation name must be unique across all of them. WCF rejects two
        /// operations with the same name in one contract, even where C# would allow an overload.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        UserPermissionResponse MerchantTransactionPermission(UserPermissionRequest objUserPermissionRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TaxDetailResponse AddUpdateTaxDetail(TaxDetailRequest taxDetailRequest);

        /// <summary>
        /// GetTaxDetail shares TaxDetailRequest and TaxDetailResponse with AddUpdateTaxDetail
        /// above, so a member added to either type changes the JSON of both operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TaxDetailResponse GetTaxDetail(TaxDetailRequest taxDetailRequest);

        /// <summary>
        /// StartDateTime arrives as a JSON string, not a DateTime, so no date parsing happens at
        /// the contract. IsRetail is a JSON true or false.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        DiscountDataResponse GetDiscountList(string Discount, string LoggedInUserName, string StartDateTime, bool IsRetail, int ParentUserId);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        OpenBatchResponse GetOpenBatchTransactionList(string LoggedInUserName, int ParentUserId);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        AddUpdateDiscountResponse AddUpdateDiscount(DiscountRequest discountRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        NotificationMailResponse SetNotificationMail(NotificationMailRequest notificationMailRequest);

        /// <summary>
        /// SetNotificationMail and GetNotificationMail share NotificationMailRequest and
        /// NotificationMailResponse, so a change to either type reaches both operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        NotificationMailResponse GetNotificationMail(NotificationMailRequest notificationMailRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        TaxDetailResponse DeleteTax(int TaxId, string LoggedInUserName, int ParentUserId);

        /// <summary>
        /// This operation uses a bare body with one int parameter, so the request is a bare JSON
        /// number such as 42, not an object with an ID member, and the parameter name never appears
        /// on the wire. Adding a second parameter would require WrappedRequest, as the other delete
        /// operations use.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        UpdateAttachementResponseModel DeleteInvoiceAttachment(int ID);

        /// <summary>
        /// Unlike DeleteInvoiceAttachment, this delete is wrapped, so DiscountId, LoggedInUserName
        /// and ParentUserId arrive as named members of one JSON object.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        DeleteDiscountResponseModel DeleteDiscount(int DiscountId, string LoggedInUserName, int ParentUserId);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        TableGroupResponseData DeleteSeatingGroup(int SeatingGroupId, string LoggedInUserName, int ParentUserId);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        AddUpdateCustomerResponse DeleteCustomer(int CustomerId, string LoggedInUserName, int ParentUserId);

        /// <summary>
        /// DeleteDraftInvoice and CancelOrEndSeries take the same three wrapped members, keyed by
        /// InvoiceNumber as a JSON string.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        InvoiceDraftResponse DeleteDraftInvoice(string InvoiceNumber, string LoggedInUserName, int ParentUserId);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        InvoiceCancelOrEndResponse CancelOrEndSeries(string InvoiceNumber, string LoggedInUserName, int ParentUserId);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        QuestionListResponse GetQuestion(string LoggedInUserName, string Language);

        /// <summary>
        /// ValidatePIN and GenerateUserDevicePIN take bare request objects. The body is the
        /// request's own JSON, and the parameter names loginSubUserRequest and DevicePINRequest
        /// play no part in binding.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        DevicePINLoginTResponse ValidatePIN(DevicePINLoginRequest loginSubUserRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        UserDevicePinResponse GenerateUserDevicePIN(UserDevicePinrequest DevicePINRequest);

        /// <summary>
        /// GetRandomQuestion is wrapped and keyed by UserName and Language, while ValidateAnswer
        /// below takes a bare SecurityQuestionRequest. Both operations reply with
        /// RandomQuestionResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        RandomQuestionResponse GetRandomQuestion(string UserName, string Language);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        RandomQuestionResponse ValidateAnswer(SecurityQuestionRequest securityQuestionRequest);

        /// <summary>
        /// ResendInvoice and ResendReceipt share ResendReceiptRequest and, like InvoiceReminder,
        /// reply with CashReceiptResponse, so a change to those types reaches all three operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CashReceiptResponse ResendInvoice(ResendReceiptRequest resendReceiptRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CashReceiptResponse InvoiceReminder(InvoiceReminderRequest invoiceReminderRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CashReceiptResponse ResendReceipt(ResendReceiptRequest resendReceiptRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        SaveSecurityQuestionResponse SaveSecurityAnswer(SaveSecurityAnswerListRequest securityAnswerRequest);
    }
}
