
namespace ACHProfitStar.ModelAch
{
    /// <summary>
    /// One settlement batch entry; the nested data objects are created with the response.
    /// </summary>
    public class CreditsandDebitsTransactionDetailReportResponse
    {
        public WSSettlementBatchData WSSettlementBatchData { get; set; } = new WSSettlementBatchData();
    }

    public class WSSettlementBatchData
    {
        public string EntryType { get; set; }
        public string BatchDescription { get; set; }
        public string Reason { get; set; }
        public decimal Amount { get; set; }
        public WSTransactionDetailData WSTransactionDetailData { get; set; } = new WSTransactionDetailData();
    }

    public class WSTransactionDetailData
    {
        public int EntityId { get; set; }
        public int LocationId { get; set; }
        public string CustomerNumber { get; set; }
        public string PaymentOrigin { get; set; }
        public string AccountType { get; set; }
        public string OperationType { get; set; }
        public string TransactionStatus { get; set; }
        public string SettlementStatus { get; set; }
        public System.DateTime EffectiveDate { get; set; }
        public System.DateTime TransactionDate { get; set; }
        public string Description { get; set; }
        public string SourceApplication { get; set; }
        public string OriginatingAs { get; set; }
        public string AuthResponse { get; set; }
        public decimal TotalAmount { get; set; }
        public string ReferenceNumber { get; set; }
        public string TransactionNumber { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string DisplayAccountNumber { get; set; }
        public string EmailAddress { get; set; }
        public string NotificationMethod { get; set; }
        public string FaceFeeType { get; set; }
    }
}
