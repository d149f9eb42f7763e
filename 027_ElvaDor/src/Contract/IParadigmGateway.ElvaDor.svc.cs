// The service operations of ElvaDor.svc.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using GiftCardTransaction.Model;
using WCFGlobalBinAPI.BL;
using WCFGlobalBinAPI.Model;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// More JSON POST operations of the partial contract, each reached at the path named after
        /// its method. Several pairs share one request type, so a change to such a type alters
        /// every operation that reads it. One operation binds a raw Stream instead of JSON. The
        /// operations with several parameters use the wrapped style, in which JSON member names
        /// must match parameter names.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.PaymentResponse CheckDuplicateTransaction(MobileApp.Model.PaymentRequest objPaymentRequest);

        /// <summary>
        /// Wrapped body such as {"requestID":"r1","objectId":"o1"}; the member names follow the
        /// parameter names, lower-case first letters included. The reply is a JSON string.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        string UpdateGiftCardObjectId(string requestID,string objectId);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.TopSellingProductsResponse GetTopSellingProductsByUserID(string LoggedInUserName, int ParentUserId);

        /// <summary>
        /// Bare string parameter, so the card number is posted as a quoted JSON string.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.MobileDigitalGiftCardDetailsResponse GiftCardDetail(string GiftCardNumber);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.ModifierGroupResponse AddUpdateModifierGroupDetails(MobileApp.Model.ModifierGroupRequest modifierGroupRequest);

        /// <summary>
        /// Wrapped with three members: InvoiceNumber and LoggedInUserName as strings and
        /// ParentUserId as a number.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.InvoiceNumberResponse CheckInvoiceNumberExists(string InvoiceNumber, string LoggedInUserName, int ParentUserId);

        /// <summary>
        /// PartialPaymentCalculation and PartialPaymentCalculationRest use different request types
        /// from different namespaces, so their JSON bodies are not interchangeable.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CalculateTaxResponse PartialPaymentCalculation(CalculateTaxRequest objCalculateTaxRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        SaveOrderIdResponse SaveTransactionOrderIdDetails(SaveOrderIdRequest objRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        EMVRestaurant.Business.PartialPaymentResponse PartialPaymentCalculationRest(EMVRestaurant.Business.PartialPaymentRequest objCalculateTaxRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        EMVRestaurant.Business.SaveOrderIdResponseRest SaveTransactionOrderIdDetailsRest(EMVRestaurant.Business.SaveOrderIdRequestRest objRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GlobalBinResp CheckGlobalBin(GlobalBinReq globalBinRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        EMVRetail.TransactionBuilder.TokenResp CreateToken(EMVRetail.TransactionBuilder.TokenReq tokenRequest);

        /// <summary>
        /// SplitPayment and CalculateTotalRest read the same
        /// EMVRestaurant.Business.SplitPaymentRequest body but return different response types.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        EMVRestaurant.Business.SplitPaymentResponse SplitPayment(EMVRestaurant.Business.SplitPaymentRequest objsplitRequest);

        /// <summary>
        /// CreateInvoice, CreateIxdaraInvoice and EditSeries share both the request and the
        /// response type, so their JSON contracts change together.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.CreateInvoiceResponse CreateInvoice(MobileApp.Model.CreateInvoiceRequest invoiceDetailRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.CreateInvoiceResponse CreateIxdaraInvoice(MobileApp.Model.CreateInvoiceRequest invoiceDetailRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.CreateInvoiceResponse EditSeries(MobileApp.Model.CreateInvoiceRequest invoiceDetailRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.MobilePaymentDetailResponse AdjustTipInRestaurant(MobileApp.Model.TipAdjustmentInRestaurant Request);

        /// <summary>
        /// Because the only parameter is a Stream, the raw request body is handed over unparsed and
        /// RequestFormat does not apply to it. The method body must read and interpret those bytes
        /// itself.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.UpdateAttachementResponseModel UpdateInvoiceAttachment(Stream stream);

        /// <summary>
        /// Unlike the Stream upload above, this one receives the picture as a JSON string member of
        /// a wrapped object together with ReferenceID and FileName.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.UpdateAttachementResponseModel UploadInvoiceImage(string ReferenceID, string Picture, string FileName);

        /// <summary>
        /// SplitPaymentInRetail and CalculateTotalRetail both bind SplitPaymentRequestRetail, the
        /// retail counterpart of the restaurant pair.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        SplitPaymentResponseRetail SplitPaymentInRetail(SplitPaymentRequestRetail objsplitRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        EMVRestaurant.Business.TotalAmountResponse CalculateTotalRest(EMVRestaurant.Business.SplitPaymentRequest objsplitRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TotalAmountResponseRetail CalculateTotalRetail(SplitPaymentRequestRetail objsplitRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.AddUpdateCustomerResponse AddUpdateCustomer(MobileApp.Model.CustomerRequest customerRequest);

        /// <summary>
        /// StartDateTime is a string parameter, so any date format is passed through as text rather
        /// than parsed during binding.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.CustomerResponse GetCustomerList(string CustomerName, string LoggedInUserName, int ParentUserId, string StartDateTime);
    }
}
