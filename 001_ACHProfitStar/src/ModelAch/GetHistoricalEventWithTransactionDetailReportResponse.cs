/*
 * Holds one row of a historical event report with transaction detail. It has every member of
 * GetHistoricalEventReportResponse, plus SequenceID, TransactionDateTime, BatchNumber,
 * OriginatedAs, IsDuplicate, EffectiveDate and FaceFeeType.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetHistoricalEventWithTransactionDetailReportResponse
    {
        public string SequenceID { get; set; }
        /// <summary>
        /// TransactionDateTime, EffectiveDate and EventDateTime are non-nullable, so a row without
        /// one of them holds DateTime.MinValue instead.
        /// </summary>
        public System.DateTime TransactionDateTime { get; set; }
        public string BatchNumber { get; set; }
        public string OriginatedAs { get; set; }
        /// <summary>
        /// IsDuplicate is text rather than a bool, so callers compare its string value.
        /// </summary>
        public string IsDuplicate { get; set; }
        public System.DateTime EffectiveDate { get; set; }
        public string FaceFeeType { get; set; }
        public string TransactionStatus { get; set; }
        public string PaymentType { get; set; }
        public string NameOnAccount { get; set; }
        public string TransactionNumber { get; set; }
        public string ReferenceNumber { get; set; }
        public string CustomerNumber { get; set; }
        public string OperationType { get; set; }
        public string LocationName { get; set; }
        public decimal TotalAmount { get; set; }
        public string AuthResponse { get; set; }
        public string PaymentOrigin { get; set; }
        public string SettlementStatus { get; set; }
        public string AccountNumber { get; set; }
        public string CheckNumber { get; set; }
        public string CustField1 { get; set; }
        public string CustField2 { get; set; }
        public string CustField3 { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string ThirdPartyReferenceNumber { get; set; }
        public string AuditUserName { get; set; }
        public System.DateTime EventDateTime { get; set; }
        public string EventType { get; set; }
        public string EventDatastring { get; set; }
        public string OwnerApplication { get; set; }
        public string ReceivingApplication { get; set; }
        /// <summary>
        /// OwnerAppReferenceId is a long and reads 0 when not set.
        /// </summary>
        public long OwnerAppReferenceId { get; set; }
        public string ReturnCode { get; set; }
        public string Notice_Of_Change { get; set; }
    }
}
