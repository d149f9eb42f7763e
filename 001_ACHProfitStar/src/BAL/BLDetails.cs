using ACHProfitStar.DAL;
using ACHProfitStar.ModelAch;
using System.Collections.Generic;

namespace ACHProfitStar.BAL
{
    /// <summary>
    /// Business layer of the ACH ProfitStar jobs: each call is handed to ACHProfitStar.DAL.DLDetails
    /// under the same name, with the same request and response models.
    /// </summary>
    public class BLDetails
    {
        private readonly DLDetails objDLDetails = new DLDetails();

        #region ACH processing
        public TestConnectionResponse TestConnection()
        {
            return objDLDetails.TestConnection();
        }

        public TestCredentialsResponse TestCredentials(TestCredentialsRequest objTestCredentialRequest)
        {
            return objDLDetails.TestCredentials(objTestCredentialRequest);
        }

        public AuthorizeTransactionResponse AuthorizeTransaction(AuthorizeTransactionReq objAuthorizeTransactionRequest)
        {
            return objDLDetails.AuthorizeTransaction(objAuthorizeTransactionRequest);
        }

        public AuthorizeTransactionWithCustomerResponse AuthorizeTransactionWithCustomer(AuthorizeTransactionWithCustomerRequest objAuthorizeTransactionWithCustomerRequest)
        {
            return objDLDetails.AuthorizeTransactionWithCustomer(objAuthorizeTransactionWithCustomerRequest);
        }

        public CaptureTransactionResponse CaptureTransaction(CaptureTransactionRequest objCaptureTransactionRequest)
        {
            return objDLDetails.CaptureTransaction(objCaptureTransactionRequest);
        }

        public RefundTransactionResponse RefundTransaction(RefundTransactionReq objRefundTransactionRequest)
        {
            return objDLDetails.RefundTransaction(objRefundTransactionRequest);
        }

        public VoidTransactionResponse VoidTransaction(VoidTransactionReq objVoidTransactionRequest)
        {
            return objDLDetails.VoidTransaction(objVoidTransactionRequest);
        }

        public AuthorizeRecurringTransactionResponse AuthorizeRecurringTransaction(AuthorizeRecurringTransactionReq objAuthorizeRecurringTransactionRequest)
        {
            return objDLDetails.AuthorizeRecurringTransaction(objAuthorizeRecurringTransactionRequest);
        }

        public CreditToBankAccountResponse CreditToBankAccount(CreditToBankAccountReqst objCreditToBankAccountReqst)
        {
            return objDLDetails.CreditToBankAccount(objCreditToBankAccountReqst);
        }

        public EidAndLidResponse GetEidAndLidDetails(string BoardingRefId, string BankName, string CustomerName, string DBAName, bool IsProduction)
        {
            return objDLDetails.GetEidAndLidDetails(BoardingRefId, BankName, CustomerName, DBAName, IsProduction);
        }
        #endregion

        #region ACH reporting
        public List<GetTransactionReportRespnse> GetTransactionReport(GetTransactionReportReqst objGetTransactionReportReqst)
        {
            return objDLDetails.GetTransactionReport(objGetTransactionReportReqst);
        }

        public List<GetHistoricalEventReportResponse> GetHistoricalEventReport(GetHistoricalEventReportReq objGetHistoricalEventReportReq)
        {
            return objDLDetails.GetHistoricalEventReport(objGetHistoricalEventReportReq);
        }

        public List<GetHistoricalEventsResponse> GetHistoricalEvents(GetHistoricalEventsReq objGetHistoricalEventsReq)
        {
            return objDLDetails.GetHistoricalEvents(objGetHistoricalEventsReq);
        }

        public List<GetHistoricalEventWithTransactionDetailReportResponse> GetHistoricalEventWithTransactionDetailReport(GetHistoricalEventWithTransactionDetailReportReq objGetHEventWithTransDetailReportReq)
        {
            return objDLDetails.GetHistoricalEventWithTransactionDetailReport(objGetHEventWithTransDetailReportReq);
        }

        public List<CreditsandDebitsTransactionDetailReportResponse> CreditsandDebitsTransactionDetailReport(CreditsandDebitsTransactionDetailReportReq objCreditsandDebitsTransactionDetailReportReq)
        {
            return objDLDetails.CreditsandDebitsTransactionDetailReport(objCreditsandDebitsTransactionDetailReportReq);
        }

        public List<CreditandDebitReportsResponse> CreditandDebitReports(CreditandDebitReportsReq objCreditandDebitReportsReq)
        {
            return objDLDetails.CreditandDebitReports(objCreditandDebitReportsReq);
        }

        public List<GetCollectionSettingsResponse> GetCollectionSettings(GetCollectionSettingsReq objGetCollectionSettingsReq)
        {
            return objDLDetails.GetCollectionSettings(objGetCollectionSettingsReq);
        }

        public List<GetCollectionDetailsResponse> GetCollectionDetails(GetCollectionDetailsReq objGetCollectionDetailsReq)
        {
            return objDLDetails.GetCollectionDetails(objGetCollectionDetailsReq);
        }

        public List<GetCollectionReportBuilderResponse> GetCollectionReportBuilder(GetCollectionReportBuilderReq objGetCollectionReportBuilderReq)
        {
            return objDLDetails.GetCollectionReportBuilder(objGetCollectionReportBuilderReq);
        }

        public List<GetHistoricalEventsResponse> GetHistoricalEventsACH(GetHistoricalEventsReq objGetHistoricalEventsReq)
        {
            return objDLDetails.GetHistoricalEventsACH(objGetHistoricalEventsReq);
        }

        public List<GetHistoricalEventsResponse> GetHistoricalEventsACHWithEidAndLid(GetHistoricalEventsReq objGetHistoricalEventsReq)
        {
            return objDLDetails.GetHistoricalEventsACHWithEidAndLid(objGetHistoricalEventsReq);
        }
        #endregion

        #region Mobile remote deposit
        public AuthenticateResponse Authenticate(AuthenticateReq objAuthenticateReq)
        {
            return objDLDetails.Authenticate(objAuthenticateReq);
        }

        public GetLocationsResponse GetLocations(GetLocationsRequest objGetLocationsRequest)
        {
            return objDLDetails.GetLocations(objGetLocationsRequest);
        }

        public GetSettingsResponse GetSettings(GetSettingsReqst objGetSettingsRequest)
        {
            return objDLDetails.GetSettings(objGetSettingsRequest);
        }

        public CreateBatchResponse CreateBatch(CreateBatchReqst objCreateBatchReqst)
        {
            return objDLDetails.CreateBatch(objCreateBatchReqst);
        }

        public GetCustomersResponse GetCustomers(GetCustomersReqst objGetCustomersReqst)
        {
            return objDLDetails.GetCustomers(objGetCustomersReqst);
        }

        public AddItemResponse AddItem(AddItemReqst objAddItemRequest)
        {
            return objDLDetails.AddItem(objAddItemRequest);
        }

        public GetDataFieldResponse GetDataFields(GetDataFieldsRequest objGetDataFieldsRequest)
        {
            return objDLDetails.GetDataFields(objGetDataFieldsRequest);
        }

        public GetItemsResponse GetItems(GetItemsRequest objGetItemRequest)
        {
            return objDLDetails.GetItems(objGetItemRequest);
        }

        public GetBatchResponse GetBatch(GetBatchRequest objGetBatchRequest)
        {
            return objDLDetails.GetBatch(objGetBatchRequest);
        }

        public UpdateBatchCloseResponse UpdateBatchClose(UpdateBatchCloseRequest objUpdateBatchCloseRequest)
        {
            return objDLDetails.UpdateBatchClose(objUpdateBatchCloseRequest);
        }

        public MRDCResponse MRDCProfitStar(MRDCRequest objMRDCRequest)
        {
            return DLDetails.MRDCProfitStar(objMRDCRequest);
        }
        #endregion
    }
}
