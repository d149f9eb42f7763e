/*
 * Holds one row of a historical event report: transaction identity and status, payer account
 * details, custom fields, and the event itself with its time, type, data text and owning
 * application. It has the same members in the same order as GetHistoricalEventsResponse, so a
 * change to one does not carry over to the other.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetHistoricalEventReportResponse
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
        /// TotalAmount is a decimal and reads 0 when not set.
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
        /// EventDateTime is a value type, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime EventDateTime { get; set; }
        public string EventType { get; set; }
        public string EventDatastring { get; set; }
        public string OwnerApplication { get; set; }
        public long OwnerAppReferenceId { get; set; }
        public string ReturnCode { get; set; }
        public string Notice_Of_Change { get; set; }
        public string ReceivingApplication { get; set; }
    }
}
