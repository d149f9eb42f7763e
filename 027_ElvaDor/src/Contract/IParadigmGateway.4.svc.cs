// The service operations of ParadigmGateway.4.svc.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text;
using System.Collections.Generic;
using System.ServiceModel.Activation;
using WCFRetailApi;
using COFandRecurringShedule;
using System.Reflection;
using ZendeskApp;
using System.Collections.Concurrent;
using System.Timers;
using System.Security.Cryptography;
using System.Data;
using System.ServiceModel.Web;
using System.Web.Script.Serialization;
using System.IO;
using System.Web;
using System.Data.SqlClient;
using DigitalGiftCard;
using ElvaDor;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Authentication;
using System.ServiceModel;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// The List return is written as a bare JSON array of response objects, so an empty list
        /// becomes [] and a null one becomes null.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        List<ACHProfitStar.ModelAch.GetCollectionDetailsResponse> GetCollectionDetails(ACHProfitStar.ModelAch.GetCollectionDetailsReq objGetCollectionDetailsReq);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        List<ACHProfitStar.ModelAch.GetCollectionReportBuilderResponse> GetCollectionReportBuilder(ACHProfitStar.ModelAch.GetCollectionReportBuilderReq objGetCollectionReportBuilderReq);

        /// <summary>
        /// The body is bare, so the client sends the IxdaRaInvoiceDetailsRequest JSON directly. The
        /// parameter name VeriphoneinvoiceDetailsRequest never reaches the wire and can be renamed
        /// without affecting clients.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        DraviVex.Models.IxdaRaCashReceiptResponse GenerateIxdaRaInvoice(DraviVex.Models.IxdaRaInvoiceDetailsRequest VeriphoneinvoiceDetailsRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        DraviVex.Models.IxdaRaCashReceiptResponse IxdaRaVoidRefundInvoice(DraviVex.Models.IxdaRaVoid objIxdaRaVoid);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        DraviVex.Models.IxdaraInvoiceReprintResponse IxdaRaReprint(DraviVex.Models.IxdaRaReprint objIxdaRaReprint);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        DraviVex.Models.IxdaraInvoiceReprintResponse IxdaRaInvoiceReport(DraviVex.Models.InvoiceReportModels objIxdaRaInvoiceReport);

        /// <summary>
        /// The request is wrapped because the operation takes two strings. Member names are matched
        /// case-sensitively, so the body needs invoiceNumber with a lower-case i and Type with a
        /// capital T.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        DraviVex.Models.IxdaRaInvoiceResponse IxdaraGetInvoiceDetail(string invoiceNumber, string Type);

        /// <summary>
        /// A string return is written as a JSON string literal, quotes included, not as raw text.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        string IxdaraUpdateInvoicePayment(DraviVex.Models.InvoicePaymentReq invoicePaymentRequest);

        /// <summary>
        /// A Stream return is not serialized to JSON. The WCF web model writes its bytes straight
        /// into the response body, so ResponseFormat has no effect here, and WCF sends
        /// application/octet-stream unless the implementation sets another content type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        Stream GetImage(DraviVex.Models.GetImageRequest getImageRequest);

        /// <summary>
        /// Five strings travel in one wrapped body, with industryType in lower camel case unlike
        /// the others. AccountType and industryType are plain strings, so the contract itself
        /// accepts any value.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        DraviVex.Models.IxdaraACHInvoiceResponse IxdaranvoicePaymentByACH(string InvoiceNumber, string AccountNumber, string RoutingNumber, string AccountType, string industryType);

        /// <summary>
        /// The body is bare with a string parameter, so it is a quoted JSON string rather than an
        /// object with an invoiceNumber member.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        DraviVex.Models.IxdaraReciptInfo IxdaraGetReceiptInformation(string invoiceNumber);

        /// <summary>
        /// RemovePassword, Ticket and CreateZendeskTicket each take one bare string. The client
        /// sends the whole payload as a single JSON string literal with its inner quotes escaped,
        /// so any parsing of that string into fields happens past the contract.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        string RemovePassword(string Request);

        /// <summary>
        /// Because the return type is object, the serializer takes the written shape from the
        /// runtime type. That type must be one the serializer can handle, or the call fails when
        /// the reply is written.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        object Ticket(string Request);

        /// <summary>
        /// RiskCreateZendeskTicket, RiskUpdateZendeskTicket and RiskGetZendeskTicket all take
        /// RequestTicket and return ResponseTicket, so one change to either type affects all three
        /// operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ZendeskApp.Model.ResponseTicket RiskCreateZendeskTicket(ZendeskApp.Model.RequestTicket Request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ZendeskApp.Model.CreateZendeskUserResponse ZendeskCreateUser(ZendeskApp.Model.CreateZendeskUserRequest Request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ZendeskApp.Model.ResponseTicket RiskUpdateZendeskTicket(ZendeskApp.Model.RequestTicket Request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ZendeskApp.Model.ResponseTicket RiskGetZendeskTicket(ZendeskApp.Model.RequestTicket Request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        object CreateZendeskTicket(string Request);

        /// <summary>
        /// This operation takes and returns the same GetToken type, so the request JSON and the
        /// reply share one shape.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.GetToken GetToken(MobileApp.Model.GetToken tokenRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.ResponseForPasswordChange SavePasswordRequestChanges(MobileApp.Model.RequestForPasswordChange request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.ResetPasswordResponseChanges ResetPasswordChanges(MobileApp.Model.ResetPasswordRequestChanges request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.UpdatePasswordChangeforTap UpdatePasswordChangeTap(MobileApp.Model.UpdatePasswordRequestChangeforTap requestdata);

        /// <summary>
        /// The method name is also the URL segment, so clients must call it exactly as spelled.
        /// RequestId is sent as a bare JSON string.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.ForgetOrResetPasswordRequest GetPassswordChangeRequestDetail(string RequestId);
    }
}
