// The service operations of ParadigmGateway.2.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Contexts;
using System.ServiceModel;
using System.Web.Script.Serialization;
using System.ServiceModel.Web;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// WrappedRequest: all nine values arrive as keys of one JSON object named after the
        /// parameters, e.g.
        /// {"InvoiceNumber":"...","TenderType":"...","IsReviewGenerationEnable":false,...}. Only
        /// the reply is unwrapped.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.CashReceiptResponse GenerateReceipt(string InvoiceNumber, string CustomerEmail, string CustomerPhoneNumber, string SendVia, string TenderType, string LoggedInUserName, string AppName, bool IsReviewGenerationEnable, string CountryCodeKeyValue);

        /// <summary>
        /// Three wrapped keys, TimeSheetId, LoggedInUserName and IsLogout. IsLogout is a JSON
        /// boolean.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.UserLoginResponse UpdateTimeSheetId(string TimeSheetId, string LoggedInUserName, bool IsLogout);

        /// <summary>
        /// The bare body is the UserLoginRequest itself, but the reply type is GenerateOTPResponse,
        /// not UserLoginResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GenerateOTPResponse GenerateOTP(UserLoginRequest loginUserRequest);

        /// <summary>
        /// GetRemainItems and GetRelatedTransactions take the same RemainItemsRequest body but
        /// return different response types.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.RemainItemsResponse GetRemainItems(MobileApp.Model.RemainItemsRequest remainItemRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.GetRelatedTransactionResponse GetRelatedTransactions(MobileApp.Model.RemainItemsRequest remainItemRequest);

        /// <summary>
        /// ValidateOTPLogin, ActivateAccount, SetPassword, DeleteUser, ActivateUser and SuspendUser
        /// all take UserLoginRequest and return UserLoginResponse. A change to either type affects
        /// every one of them.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.UserLoginResponse ValidateOTPLogin(MobileApp.Model.UserLoginRequest loginUserRequest);

        /// <summary>
        /// The bare body is one MobileUserDetailRequest. GetSubUserDetails and
        /// GetDashboardSubUserList take the same type but return a list response.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.MobileUserDetailResponse AddUpdateUserDetails(MobileApp.Model.MobileUserDetailRequest mobileDetailRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ListMobileUserDetailResponse GetSubUserDetails(MobileApp.Model.MobileUserDetailRequest mobileDetailRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ListMobileUserDetailResponse GetDashboardSubUserList(MobileApp.Model.MobileUserDetailRequest mobileDetailRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.UserLoginResponse ActivateAccount(MobileApp.Model.UserLoginRequest userLoginRequest);

        /// <summary>
        /// One TipProcessingRequest object forms the whole bare JSON body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.TipProcessingResponse TipProcessing(MobileApp.Model.TipProcessingRequest tipProcessingRequest);

        /// <summary>
        /// The request and response types are unqualified and resolve through the namespace and
        /// using lines of this file. If two imported namespaces define the same name, the file
        /// stops compiling.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ConfigurationSettingResponse ConfigurationSetting(ConfigurationSettingRequest configurationSettingRequest);

        /// <summary>
        /// The type names differ: EnableInvoiceFeedbackRequest goes in and EnableFeedbackResponse
        /// comes out.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.EnableFeedbackResponse EnableFeedback(MobileApp.Model.EnableInvoiceFeedbackRequest enableInvoiceFeedbackRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        SyncingResponse SyncingProcessing(SyncingRequest syncingRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.UserLoginResponse SetPassword(MobileApp.Model.UserLoginRequest userLoginRequest);

        /// <summary>
        /// DeleteUser, ActivateUser and SuspendUser differ only by operation name and default URI.
        /// Their JSON bodies have the same shape.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.UserLoginResponse DeleteUser(MobileApp.Model.UserLoginRequest userLoginRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.UserLoginResponse ActivateUser(MobileApp.Model.UserLoginRequest userLoginRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.UserLoginResponse SuspendUser(MobileApp.Model.UserLoginRequest userLoginRequest);

        /// <summary>
        /// The wrapped keys invoiceNumber and language are lower-case here, while the next
        /// operation uses ReceiptNumber and Language. Clients must match each operation's casing.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.InvoiceResponse GetInvoiceDetail(string invoiceNumber, string language);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.InvoiceResponse GetInvoiceDetailByReceiptNumber(string ReceiptNumber, string Language);

        /// <summary>
        /// Mixes string and int keys, so ParentUserId must be a JSON number, e.g.
        /// {"InvoiceNumber":"...","LoggedInUserName":"...","ParentUserId":5}.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.InvoiceResponse DeleteInvoiceDetail(string InvoiceNumber, string LoggedInUserName, int ParentUserId);

        /// <summary>
        /// IsSendMail is a JSON boolean. All four keys share one wrapped object, and the reply is
        /// the same InvoiceResponse type as the lookups above.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.InvoiceResponse CancelInvoice(string InvoiceNumber, string LoggedInUserName, string AppName, bool IsSendMail);
    }
}
