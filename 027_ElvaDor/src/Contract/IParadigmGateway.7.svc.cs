// The service operations of ParadigmGateway.7.svc.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
using CashService.Business;
using CashService.Entities;
using CashService.TransactionEntities;
using CashService.TransactionEntities1;
using CashService.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Activation;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// With a bare body and one int parameter, the POST body is just the number, such as 17,
        /// with no {"UserID":...} wrapper. The string result is returned as a JSON string literal.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        string GetTotalReportforIxdara(int UserID);

        /// <summary>
        /// Wrapped body: {"UserID":17,"packetcount":1}. The keys must match in case, so
        /// "packetcount" is all lowercase.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        string GetDetailReportforIxdara(int UserID, int packetcount);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        string GetSettlementReportIxdaRa(int UserID);

        /// <summary>
        /// The start and end dates and times are plain strings. The contract does no date parsing,
        /// so the accepted formats depend wholly on the implementing method.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        string AdvanceTotalReportIxdaRa(int UserID, string StartDate, string StartTime, string EndDate,string EndTime);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        string AdvanceDetailReportIxdaRa(int UserID, string StartDate, string StartTime, string EndDate, string EndTime, int packetcount);

        /// <summary>
        /// SystemTrace is an int here and must be sent as a JSON number. The same key in
        /// GetDuplicateReceipt is a string and must be quoted.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        TransactionJsonResponse GetDuplicateReceiptIxdaRa(int UserID,int SystemTrace);

        /// <summary>
        /// The method and its parameter type are both called TagRequest. The type is written with
        /// the full CashService.TransactionEntities prefix, and the body is that object, unwrapped.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TransactionJsonResponse TagRequest(CashService.TransactionEntities.TagRequest objTagRequest);

        /// <summary>
        /// Wrapped body with the keys "UserName" and "MerchantId". The return type is spelled
        /// MercahntSearch and the method SerachMerchant, and clients must use these names as they
        /// are.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MercahntSearch SerachMerchant(string UserName, string MerchantId);

        /// <summary>
        /// The reply has the same BulkVoidRefundRequest type as the request, so its shape mirrors
        /// what the client sent.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        BulkVoidRefundRequest BulkVoidRefund(BulkVoidRefundRequest objBulkRequest);

        /// <summary>
        /// All twelve parameters are wrapped into one JSON object keyed by these exact names. The
        /// five decimals are JSON numbers, for example "amount":10.25. transactionDate is a string,
        /// so no date format is enforced at this layer.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        ControlResponse GetControlNumber(string token, string paymentMethod, string authorizationType, string transactionDate, decimal amount, decimal salesAmount, decimal stateTax, decimal cityTax, decimal reducedStateTax, string transactionType, string referenceNumber, string extData);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        UploadAndSendEmail SendEmail(UploadAndSendEmail objUploadAndSendEmail);

        /// <summary>
        /// With a bare byte[] parameter, the default WCF JSON serializer expects a JSON array of
        /// numbers from 0 to 255, one per byte, not a base64 string. A 3-byte file, for example, is
        /// sent as [1,2,3].
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        string FileUploadAndEmailSend(Byte[] FileBytes);

        /// <summary>
        /// The body is a bare JSON string such as "name.txt", in quotes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        string GetFileMessage(string FileName);

        /// <summary>
        /// Takes a TenderDetailRequestList object, while UpdateTenderDetails below takes a raw JSON
        /// array of TenderDetailRequest. The two operations expect differently shaped bodies.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TenderResponseListModel SaveTenderDetails(TenderDetailRequestList tenderModel);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TenderResponseListModel UpdateTenderDetails(List<TenderDetailRequest> tenderModel);

        /// <summary>
        /// Takes and returns the same types as GetTenderDetails. The method name is spelled
        /// RetrieveReportalble, and that spelling is also its default URI.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TenderResponseListModel RetrieveReportalble(TenderDetailRequest tenderModel);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TenderResponseListModel GetTenderDetails(TenderDetailRequest tenderModel);

        /// <summary>
        /// Wrapped body with the keys "MerchantId" and "reportingMode". By contrast,
        /// GetReportingMode below takes MerchantId as a bare JSON string.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        StringResponse SaveReportingMode(string MerchantId, string reportingMode);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        StringResponse GetReportingMode(string MerchantId);

        /// <summary>
        /// Ten wrapped parameters. noteData is a nested JSON object of type Note, and all the
        /// others are strings. Key case varies between parameters, as in "app_type" and
        /// "CloverMerchantID", and each key must match exactly.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        StatusResponse SaveCloverTransactionDetails(string MerchantId, string PaymentId, string OrderId, string AccessToken, Note noteData, string app_type, string RefundId, string CloverMerchantID, string PaymentType, string TerminalID);

        /// <summary>
        /// TipAmount is a decimal and is sent as a JSON number, such as "TipAmount":2.50, next to
        /// the two string IDs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        StatusResponse SaveCloverTipDetails(string OrderId, string PaymentId, decimal TipAmount);
    }
}
