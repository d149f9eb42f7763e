// The service operations of ParadigmGateway.5.svc.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel.Activation;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// Types are written with their full namespace because the using lines here do not import
        /// MobileApp.Model, ACHProfitStar.ModelAch or TwilioMessageServices.Model. Dropping the
        /// prefix would not compile unless a matching using is added.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.InvoiceNumberResponse GetInvoiceNumber(string LoggedInUserName, int ParentUserId);

        /// <summary>
        /// Like GetInvoiceNumber, the wrapped body needs only LoggedInUserName and ParentUserId.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.TipAdjustmentResponse GetTipDetails(string LoggedInUserName, int ParentUserId);

        /// <summary>
        /// SystemTrace, TerminalId and UserId are the wrapped members. Unlike the other lookups
        /// here, this one takes no LoggedInUserName or ParentUserId.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.TransactionDetailsDebitResponse GetDebitTransactionDetails(int SystemTrace, string TerminalId, int UserId);

        /// <summary>
        /// GetReceiptConfigurationDetails and AddUpdateReceiptConfigurationDetails both return
        /// ReceiptConfigurationResponse, so the read and the write reply in one shape.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.ReceiptConfigurationResponse GetReceiptConfigurationDetails(string LoggedInUserName, int ParentUserId);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.ReceiptConfigurationResponse AddUpdateReceiptConfigurationDetails(MobileApp.Model.ReceiptConfigurationRequest receiptConfigurationRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.OrderConfigurationResponse AddUpdateOrderConfigurationDetails(MobileApp.Model.OrderConfigurationRequest orderConfigurationRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHProfitStar.ModelAch.MRDCResponse MRDCProfitStar(ACHProfitStar.ModelAch.MRDCRequest objMRDCRequest);

        /// <summary>
        /// AchTransactionInvoice and PartialAchTransactionInvoice share GenerateInvoiceByACHRequest
        /// and ACHInvoiceResponse. InvoicePaymentByMRDC and PartialInvoicePaymentByMRDC below share
        /// their types the same way, so a change to a shared type reaches both the full and the
        /// partial operation.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.ACHInvoiceResponse AchTransactionInvoice(MobileApp.Model.GenerateInvoiceByACHRequest objAchTransactionInvoiceRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.ACHInvoiceResponse PartialAchTransactionInvoice(MobileApp.Model.GenerateInvoiceByACHRequest objAchTransactionInvoiceRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.CashReceiptResponse InvoicePaymentByMRDC(MobileApp.Model.InvoiceDetailsRequest invoiceDetailRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.CashReceiptResponse PartialInvoicePaymentByMRDC(MobileApp.Model.InvoiceDetailsRequest invoiceDetailRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.GetRolePermisionResponse GetRolePermisions(MobileApp.Model.RolePermisionRequest objRolePermisionRequest);

        /// <summary>
        /// RoleId is a wrapped member next to LoggedInUserName and ParentUserId, while
        /// GetRolePermisions and UpdateRolePermission take bare request objects.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.RolewiseUserDetailResponse GetRolewiseUserList(string LoggedInUserName, int RoleId, int ParentUserId);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.UpdateRolePermissionResponse UpdateRolePermission(MobileApp.Model.AddRolePermissionRequest addRolePermissionRequest);

        /// <summary>
        /// SaveOrder takes the same InvoiceDetailsRequest as the MRDC payment operations and, like
        /// them, returns CashReceiptResponse, so the order and payment paths share one request
        /// shape.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.CashReceiptResponse SaveOrder(MobileApp.Model.InvoiceDetailsRequest invoiceDetailRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.SaveTableOrderDetailsResponse SaveTableOrderDetails(MobileApp.Model.SaveTableOrderDetailsRequest invoiceDetailRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.CashSaleListResponse GetSaveOrderList(MobileApp.Model.CashSaleRequest cashSaleRequest);

        /// <summary>
        /// UpdateTipAdjustment returns TipAdjustmentResponse, the same type as GetTipDetails, so
        /// the update and the read reply in one shape.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.TipAdjustmentResponse UpdateTipAdjustment(MobileApp.Model.TipAdjustmentRequest tipAdjustmentRequest);

        /// <summary>
        /// Seven parameters travel in one wrapped body. The JSON object needs the members
        /// MessageDetails, message, URLMobileInvoice, email, encodedInvoiceNumber, language and
        /// userId, matched case-sensitively. MessageDetails and email are nested objects, and
        /// userId is a number.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        TwilioMessageServices.Model.DataResponse SendEmailandMessage(TwilioMessageServices.Model.MessageDetailsrequest MessageDetails, string message, string URLMobileInvoice, TwilioMessageServices.Model.TwilioEmailRequest email, string encodedInvoiceNumber, string language, int userId);

        /// <summary>
        /// The parameter is named objMRDCRequest, but with a bare body that name never appears on
        /// the wire; the body is the UpdateBatchCloseRequest JSON itself.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHProfitStar.ModelAch.UpdateBatchCloseResponse UpdateBatchClose(ACHProfitStar.ModelAch.UpdateBatchCloseRequest objMRDCRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHProfitStar.ModelAch.GetBatchResponse GetBatchList(ACHProfitStar.ModelAch.GetBatchRequest objGetBatchRequest);

        /// <summary>
        /// The string return is written as a quoted JSON string literal.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        string SendWhatsapp(TwilioMessageServices.Model.WhatsappRequest whatsappRequest);

        /// <summary>
        /// GetItems takes a bare GetItemsRequest from ACHProfitStar.ModelAch, the same namespace
        /// used by GetBatchList and UpdateBatchClose.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHProfitStar.ModelAch.GetItemsResponse GetItems(ACHProfitStar.ModelAch.GetItemsRequest objGetItemRequest);
    }
}
