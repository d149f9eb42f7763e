// The service operations of ParadigmGateway.2.svc.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Web;
using System.Web.Script.Serialization;
using MobileApp.Business;
using MobileApp.Model;
using MobileApp.Utility;
using static MobileApp.Business.BLDetail;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// Bare JSON POST: the body is the ResendReceiptRequest itself, the same type that
        /// UpdateSignatureImageOfInvoice accepts.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CashReceiptResponse ResendDashboardReceipt(ResendReceiptRequest resendReceiptRequest);

        /// <summary>
        /// Takes a UserLoginRequest but returns AddUserInformationResponse rather than
        /// UserLoginResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        AddUserInformationResponse AddUserInformation(UserLoginRequest userLoginRequest);

        /// <summary>
        /// The same GoogleApplepayDetail type goes in and comes out, as one bare body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GoogleApplepayDetail SaveAndroidPay(GoogleApplepayDetail securityAnswerRequest);

        /// <summary>
        /// Wrapped keys UserName, dataFilterValue and loggedInUserName, with the middle one a JSON
        /// number, e.g. {"UserName":"...","dataFilterValue":1,"loggedInUserName":"..."}. The casing
        /// varies from key to key and must be matched.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        SaleTransactionDashboardChartResponse GetSalesHistoryDashboardData(string UserName, int dataFilterValue, string loggedInUserName);

        /// <summary>
        /// Takes the same three wrapped keys as the chart operation above but answers with a detail
        /// response.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        SaleTransactionDashboardResponse GetDashboardTransactionDetail(string UserName, int dataFilterValue, string loggedInUserName);

        /// <summary>
        /// Takes the same request type as PartialGenerateInvoiceByACH. Both return
        /// ACHInvoiceResponse, as do InvoicePaymentByACH and ProcessMobileACHRequst.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHInvoiceResponse GenerateInvoiceByACH(GenerateInvoiceByACHRequest objGenerateInvoiceByACHRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHInvoiceResponse PartialGenerateInvoiceByACH(GenerateInvoiceByACHRequest objGenerateInvoiceByACHRequest);

        /// <summary>
        /// Five wrapped keys: dateRangeValue is a number, TakeMinimum is a boolean, and startDate
        /// and endDate are strings whose format the contract does not fix.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        SaleTransactionListDashboardResponse GetDashboardTransactionList(int dateRangeValue, string UserName, bool TakeMinimum, string startDate, string endDate);

        /// <summary>
        /// The body is a single bare string, so the JSON is just a quoted user name such as
        /// "someuser", not an object with a UserName key.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        SaleTransactionListDashboardResponse GetDashboardTopTransactionList(string UserName);

        /// <summary>
        /// Wrapped: ParentUserId is a JSON number, and the two dates travel as strings.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        SubscriptionListResponse GetDashboardSubscriptionList(string UserName, string startDate, string endDate, int ParentUserId);

        /// <summary>
        /// Bare int body: the request is a plain JSON number such as 42, not {"SubscriptionId":42}.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        SubscriptionDetailsResponse GetDashboardSubscriptionDetail(int SubscriptionId);

        /// <summary>
        /// The wrapped keys here are StartDate and EndDate with capitals, unlike startDate and
        /// endDate in the subscription list above.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileLoginHistoryResponse GetUserLoginHistory(string UserName, string StartDate, string EndDate);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        InventoryCategoryListResponse GetInventoryCategoryList(string MerchantId, string LoggedInUserName, int ParentUserId);

        /// <summary>
        /// One wrapped object in which IsSubUser is a JSON boolean and ParentUserId is a number.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        UpdateLanguageResponse UpdateLanguage(string LoggedInUserName, string Language, bool IsSubUser, int ParentUserId);

        /// <summary>
        /// The account and routing numbers arrive as strings, so leading zeros such as "0123" are
        /// kept. IsReviewGenerationEnable is a boolean.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        ACHInvoiceResponse InvoicePaymentByACH(string InvoiceNumber, string AccountNumber, string RoutingNumber, string AccountType, bool IsReviewGenerationEnable);

        /// <summary>
        /// WrappedRequest is not set, so the body is a bare JSON string holding the request id,
        /// e.g. "abc", not an object.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileDigitalGiftCardDetailsResponse GetDigitalGiftCardDetailsByRequestId(string RequestId);

        /// <summary>
        /// This operation and the one below share request and response types. Only the operation
        /// name and URI tell them apart.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GiftCardTransaction.Model.DigitalGIftCardResponse GenerateDigitalGiftCard(GiftCardTransaction.Model.DigitalGiftCardRequest objDigitalGiftCard);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GiftCardTransaction.Model.DigitalGIftCardResponse GenerateDigitalGiftCardForClover(GiftCardTransaction.Model.DigitalGiftCardRequest objDigitalGiftCard);

        /// <summary>
        /// DiscountOnCashRequest goes in and DiscountOnCashResponse comes out, as one bare body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        DiscountOnCashResponse DiscountOnCash(DiscountOnCashRequest request);

        /// <summary>
        /// The operation name matches neither type: it takes TapSignUpRequestData and returns
        /// TapSignUpResponse. UpdateTapSignUpRequest returns the same response type with its own
        /// request type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TapSignUpResponse TapSignUpRequest(TapSignUpRequestData request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TapSignUpResponse UpdateTapSignUpRequest(UpdateTapSignUpRequestData request);

        /// <summary>
        /// The spelling ProcessMobileACHRequst forms the operation name and the default URI, so
        /// clients must use it as written.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHInvoiceResponse ProcessMobileACHRequst(MobileACHRequest objMobileACHRequest);

        /// <summary>
        /// Wrapped: Picture and LoggedInUserName are both strings, so the picture travels as text
        /// inside the JSON object.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        UpdateImageResponseModel UploadLogoImage(string Picture, string LoggedInUserName);

        /// <summary>
        /// Reuses ResendReceiptRequest as its bare body and replies with the same
        /// UpdateImageResponseModel as UploadLogoImage.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        UpdateImageResponseModel UpdateSignatureImageOfInvoice(ResendReceiptRequest resendReceiptRequest);

        /// <summary>
        /// Like the request-id lookup above, the body is a bare JSON string because WrappedRequest
        /// is not set.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GiftCardTransaction.Model.GiftCardOfferAdsResp GetGiftCardOfferAdsdetail(string RequestId);
    }
}
