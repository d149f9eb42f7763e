/*
 * Holds one row of a historical events result: transaction identity and status, payer account,
 * location, amount, custom fields, and the event's time, type and data with its owning and
 * receiving applications. Its member list matches GetHistoricalEventReportResponse name for name.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetHistoricalEventsResponse
    {
        public string TransactionStatus { get; set; }
        public string PaymentType { get; set; }
        public string NameOnAccount { get; set; }
        public string TransactionNumber { get; set; }
        public string ReferenceNumber { get; set; }
        public string CustomerNumber { get; set; }
        public string OperationType { get; set; }
        public string LocationName { get; set; }
        /// <summary>
        /// TotalAmount uses decimal, so cents are kept exactly, and it reads 0 when unset.
        /// </summary>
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
        /// <summary>
        /// EventDateTime cannot be null, so an absent time shows as DateTime.MinValue.
        /// </summary>
        public System.DateTime EventDateTime { get; set; }
        public string EventType { get; set; }
        /// <summary>
        /// EventDatastring holds the event data as one string, and nothing here splits it.
        /// </summary>
        public string EventDatastring { get; set; }
        public string OwnerApplication { get; set; }
        public long OwnerAppReferenceId { get; set; }
        public string ReturnCode { get; set; }
        public string Notice_Of_Change { get; set; }
        public string ReceivingApplication { get; set; }

    }
}
