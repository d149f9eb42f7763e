// The service operations of ParadigmGateway.7.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
using ACHProfitStar.ModelAch;
using ParadigmGateway.Business;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Script.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// Every type in this part is written with the full ACHProfitStar.ModelAch prefix, even
        /// though that namespace is also imported, so each one names that namespace's class.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHProfitStar.ModelAch.TransactionResponseACHCard Payment(ACHProfitStar.ModelAch.TransactionReqACHCard objTransactionRequest);

        /// <summary>
        /// The request body is the bare CreditToBankAccountReqst object, a type whose name is
        /// spelled "Reqst", not "Request".
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHProfitStar.ModelAch.CreditToBankAccountResponse CreditToBankAccount(ACHProfitStar.ModelAch.CreditToBankAccountReqst objCreditToBankAccountReqst);

        /// <summary>
        /// A bare body with one parameter: the JSON body is the
        /// AuthorizeTransactionWithCustomerRequest object itself.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHProfitStar.ModelAch.AuthorizeTransactionWithCustomerResponse AuthorizeTransactionWithCustomer(ACHProfitStar.ModelAch.AuthorizeTransactionWithCustomerRequest objAuthorizeTransactionWithCustomerRequest);

        /// <summary>
        /// The request body is the bare CaptureTransactionRequest, and the reply is a
        /// CaptureTransactionResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHProfitStar.ModelAch.CaptureTransactionResponse CaptureTransaction(ACHProfitStar.ModelAch.CaptureTransactionRequest objCaptureTransactionRequest);

        /// <summary>
        /// The request type is RefundTransactionReq, and the reply is a RefundTransactionResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHProfitStar.ModelAch.RefundTransactionResponse RefundTransaction(ACHProfitStar.ModelAch.RefundTransactionReq objRefundTransactionRequest);

        /// <summary>
        /// The request type is VoidTransactionReq. This is separate from the VoidOrder and
        /// ACHVoidOrder operations, which use other types.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHProfitStar.ModelAch.VoidTransactionResponse VoidTransaction(ACHProfitStar.ModelAch.VoidTransactionReq objVoidTransactionRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHProfitStar.ModelAch.AuthorizeRecurringTransactionResponse AuthorizeRecurringTransaction(ACHProfitStar.ModelAch.AuthorizeRecurringTransactionReq objAuthorizeRecurringTransactionRequest);

        /// <summary>
        /// Each List result in this part is serialized as a JSON array, so an empty report comes
        /// back as [] rather than null. Note that the response type here is spelled
        /// GetTransactionReportRespnse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        List<ACHProfitStar.ModelAch.GetTransactionReportRespnse> GetTransactionReport(ACHProfitStar.ModelAch.GetTransactionReportReqst objGetTransactionReportReqst);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        List<ACHProfitStar.ModelAch.GetHistoricalEventReportResponse> GetHistoricalEventReport(ACHProfitStar.ModelAch.GetHistoricalEventReportReq objGetHistoricalEventReportReq);

        /// <summary>
        /// Uses the same type names as GetHistoricalEventsACH. Operation names must stay unique
        /// across every part of this partial interface, because WCF rejects two operations with the
        /// same name unless OperationContract sets a distinct Name.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        List<ACHProfitStar.ModelAch.GetHistoricalEventsResponse> GetHistoricalEvents(ACHProfitStar.ModelAch.GetHistoricalEventsReq objGetHistoricalEventsReq);

        /// <summary>
        /// The parameter name objGetHEventWithTransDetailReportReq does not reach the wire, because
        /// the body is bare.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        List<ACHProfitStar.ModelAch.GetHistoricalEventWithTransactionDetailReportResponse> GetHistoricalEventWithTransactionDetailReport(ACHProfitStar.ModelAch.GetHistoricalEventWithTransactionDetailReportReq objGetHEventWithTransDetailReportReq);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        List<ACHProfitStar.ModelAch.CreditsandDebitsTransactionDetailReportResponse> CreditsandDebitsTransactionDetailReport(ACHProfitStar.ModelAch.CreditsandDebitsTransactionDetailReportReq objCreditsandDebitsTransactionDetailReportReq);

        /// <summary>
        /// Not to be confused with CreditsandDebitsTransactionDetailReport above. The two
        /// operations take different request types and return different lists.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        List<ACHProfitStar.ModelAch.CreditandDebitReportsResponse> CreditandDebitReports(ACHProfitStar.ModelAch.CreditandDebitReportsReq objCreditandDebitReportsReq);

        /// <summary>
        /// Returns a list even for settings, so clients read a JSON array of
        /// GetCollectionSettingsResponse objects.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        List<ACHProfitStar.ModelAch.GetCollectionSettingsResponse> GetCollectionSettings(ACHProfitStar.ModelAch.GetCollectionSettingsReq objGetCollectionSettingsReq);
    }
}
