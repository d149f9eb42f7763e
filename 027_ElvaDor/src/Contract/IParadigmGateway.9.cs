// The service operations of ParadigmGateway.9.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Data.SqlClient;
using System.Text;
using System.Configuration;
using System.Collections;
using System.Web.Security;
using System.Security.Cryptography;
using System.ServiceModel.Activation;
using ACHProfitStar;
using ECommerce.Business;
using Newtonsoft.Json;
using DraviVex.BusinessLayer;
using DraviVex.Models;
using Cache = System.Web.HttpContext;
using System.Web.UI.WebControls;
using System.Reflection;
using System.Web.Script.Serialization;
using BatchCloseOut.Model;
using BatchCloseOut.Business;
using System.Drawing.Imaging;
using System.IO;
using MobileApp.Utility;
using MobileApp.Model;
using DraviVex.BusinessLayer;
using ZendeskApp.Model;
using ZendeskApp.Utility;
using CAPKeyDownload;
using VisaAcceptanceCloud;
using MobileApp.Model.CashTrackingModel;
using System.ServiceModel.Web;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// More operations of the same JSON POST contract, each reachable at the path named after
        /// its method. Many of them name their request and response types by full namespace, so
        /// those types stay fixed no matter which of the overlapping using lines are in scope.
        /// Single-object operations bind the whole body to one parameter. The wrapped ones expect
        /// an object whose member names match their parameter names. These declarations join the
        /// other parts of the partial interface, so every operation name must be unique across all
        /// of them.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CashService.TransactionEntities.UploadAndSendEmail UploadLogFile(CashService.TransactionEntities.UploadAndSendEmail objUploadAndSendEmail);

        /// <summary>
        /// With a bare string parameter, MerchantId must be posted as a quoted JSON string such as
        /// "123", not as an object holding a MerchantId member.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CashService.TransactionEntities.TaxDetailsResponce GetTaxDetails(string MerchantId);

        /// <summary>
        /// The IEnumerable result is written out as a JSON array, so an empty sequence reaches the
        /// client as [].
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        IEnumerable<CashService.TransactionEntities.TenderSummeryResponse> GetTenderSummery(CashService.TransactionEntities.TenderSummeryRequest objTenderMerchantRequest);

        /// <summary>
        /// Three string parameters need the wrapped style, for example
        /// {"MerchantId":"m","CloverMerchantID":"c","TerminalID":"t"}.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        CashService.TransactionEntities.GetInstantFundingResponse GetInstantFundingDetails(string MerchantId, string CloverMerchantID, string TerminalID);

        /// <summary>
        /// Wrapped object with MerchantId and TerminalID members, both strings.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        CashService.TransactionEntities.GenerateOtpQuadeLioResponse GenerateOtpTap(string MerchantId, string TerminalID);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CashService.TransactionEntities.InstantFundResponse UpdateInstantFundingData(CashService.TransactionEntities.InstantfundingRequest instantfundingRequest);

        /// <summary>
        /// Returns the same GetInstantFundingResponse type as GetInstantFundingDetails, so clients
        /// can parse both replies with one model.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CashService.TransactionEntities.GetInstantFundingResponse UpdateInstantFundingAccountDetail(CashService.TransactionEntities.InstantfundingAccountDetailRequest instantfundingAccountDetailRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CashService.TransactionEntities.GetInstantFundingTimeZoneResponse GetInstantFundingTimeZone(CashService.TransactionEntities.InstantFundingTimeZoneRequest instantFundingTimeZoneRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.BulkItemUploadResponse BulkUploadInventory(MobileApp.Model.BulkItemUploadRequest bulkItemUploadRequest);

        /// <summary>
        /// The path follows the method name exactly as written, lower-case first letter included.
        /// Renaming the method or changing its case changes the endpoint clients must call.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        SolbeLix.VerifyCardResponse verifyCardApi(SolbeLix.VerifyCardRequest objVerifyCardRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.TransactionRefundResponse RefundByAmount(MobileApp.Model.TransactionRefundRequest transactionRefundRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        DraviVex.Models.IxdaraReciptResponse SendIxdaraReceipt(DraviVex.Models.IxdaraReciptRequest objIxdaraReciptRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        DraviVex.Models.ReceiptIxdaraResponse GetReceiptIxdaraByTransactionID(string TransactionID, string Language);

        /// <summary>
        /// Wrapped with five members; IsProduction is a JSON boolean posted alongside the four
        /// strings.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        ACHProfitStar.ModelAch.EidAndLidResponse GetEidAndLid(string BoardingRefId, string BankName, string CustomerName, string DBAName, bool IsProduction);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        COFandRecurringShedule.Models.COFResponse CardOnFileWithRecurring(COFandRecurringShedule.Models.COFandRecurringRequest objRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        BatchResponseNew CreateBatchOnRisk(BatchRequest Request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MerchantDetailResponse MarketingMerchantOnboarding(MerchantDetailRequest request);

        /// <summary>
        /// The body is one quoted JSON string holding the name, and the reply is the bare JSON
        /// literal true or false.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        bool CheckDBANameExists(string dbaName);

        /// <summary>
        /// Takes no parameters, so nothing in the POST body is bound to the call.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.GetBankDetailsResponse GetBankDetails();

        /// <summary>
        /// AddUpdateRegister and GetRegister both read AddRegisterRequest, while GetCTUserList
        /// takes the separate RegisterRequest type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.CashTrackingModel.AddRegisterResponse AddUpdateRegister(MobileApp.Model.CashTrackingModel.AddRegisterRequest registerRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.CashTrackingModel.RegisterListResponse GetRegister(MobileApp.Model.CashTrackingModel.AddRegisterRequest registerRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.CashTrackingModel.RegisterResponseList GetCTUserList(MobileApp.Model.CashTrackingModel.RegisterRequest registerRequest);
    }
}
