// The service operations of ParadigmGateway.svc.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.Web.Script.Serialization;
using MobileApp.Business;
using MobileApp.Model;
using MobileApp.Utility;
using System.ServiceModel.Web;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// More JSON POST operations of the partial contract, each exposed at a path equal to its
        /// method name. They fall into groups that reuse one request type and one response type
        /// across add, list, get and delete calls. In each group, the operation chosen decides
        /// which fields of the shared body are read. Operations with several simple parameters use
        /// the wrapped style and expect a JSON object whose member names match those parameters.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ListInvoiceResponse GetInvoiceList(ListInvoiceDetailRequest invoiceDetailRequest);

        /// <summary>
        /// GetInvoiceList, GetInvoiceSeries and GetFailedACHInvoiceList all take
        /// ListInvoiceDetailRequest and return ListInvoiceResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ListInvoiceResponse GetInvoiceSeries(ListInvoiceDetailRequest invoiceDetailRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ListInvoiceResponse GetFailedACHInvoiceList(ListInvoiceDetailRequest invoiceDetailRequest);

        /// <summary>
        /// GetSaleHistoryDetail and GetSaleHistoryList share CashSaleRequest but answer with
        /// different response types.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CashSaleResponseList GetSaleHistoryDetail(CashSaleRequest cashSaleRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CashSaleListResponse GetSaleHistoryList(CashSaleRequest cashSaleRequest);

        /// <summary>
        /// The reply is a plain string serialized as a quoted JSON value, not an object.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        string UpdateInvoicePayment(InvoicePaymentRequest invoicePaymentRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ReviewGenerationResponse ReviewGenerationAutomatedMessage(ReviewGenerationRequest reviewGenerationRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        SubscriptionDetailsResponse AddUpdateSubscriptionDetails(SubscriptionDetailsRequest subscriptionDetailRequest);

        /// <summary>
        /// Wrapped with four members, for example
        /// {"PhoneNumber":"p","alternateEmailId":"e","LoggedInUserName":"u","ParentUserId":7}; note
        /// the lower-case first letter of alternateEmailId.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        AddPhoneNumberResponse AddPhoneEmail(string PhoneNumber, string alternateEmailId, string LoggedInUserName, int ParentUserId);

        /// <summary>
        /// Wrapped with two string members, OTP and LoggedInUserName.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        AddPhoneNumberResponse VerifyPhoneEmailAdded(string OTP, string LoggedInUserName);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        PriceTypeResponse GetActivePriceType(string LoggedInUserName, int ParentUserId);

        /// <summary>
        /// AddUpdateCategory, GetCategoryList, GetCategory and DeleteCategory all use
        /// CategoryRequest and CategoryResponse, so a field change in either type reaches all four.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CategoryResponse AddUpdateCategory(CategoryRequest categoryRequest);

        /// <summary>
        /// AddUpdateLabels, GetLabelList and DeleteLabel likewise share LabelRequest and
        /// LabelResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        LabelResponse AddUpdateLabels(LabelRequest labelRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CategoryResponse GetCategoryList(CategoryRequest categoryRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CategoryResponse GetCategory(CategoryRequest categoryRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        LabelResponse GetLabelList(LabelRequest labelRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CategoryResponse DeleteCategory(CategoryRequest categoryRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        LabelResponse DeleteLabel(LabelRequest labelRequest);

        /// <summary>
        /// The four modifier group operations share ModifierGroupRequest and ModifierGroupResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ModifierGroupResponse AddUpdateModifierGroup(ModifierGroupRequest modifierGroupRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ModifierGroupResponse GetModifierGroupList(ModifierGroupRequest modifierGroupRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ModifierGroupResponse GetModifierGroup(ModifierGroupRequest modifierGroupRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ModifierGroupResponse DeleteModifierGroup(ModifierGroupRequest modifierGroupRequest);

        /// <summary>
        /// GetModifierList and GetModifier share ModifierRequest and ModifierResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ModifierResponse GetModifierList(ModifierRequest modifierRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ModifierResponse GetModifier(ModifierRequest modifierRequest);
    }
}
