namespace MobileApp.DAL
{
    using System;
    
    public partial class BatchTransactionDetail
    {
        public int ID { get; set; }
        /// <summary>
        /// TransactionID is a string here but an int on BatchTransaction, so matching the two needs
        /// a conversion, such as turning 42 into "42".
        /// </summary>
        public string TransactionID { get; set; }
        public Nullable<int> UserId { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public long BatchID { get; set; }
        public string TransactionType { get; set; }
        public Nullable<int> EntryModeID { get; set; }
        public int PaymentModeID { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Amount, FundedDate and TransactionDateTime are non-nullable, so a row where they were
        /// never set reads 0m and DateTime.MinValue instead of null.
        /// </summary>
        public decimal Amount { get; set; }
        public string AuthCode { get; set; }
        public System.DateTime FundedDate { get; set; }
        public System.DateTime TransactionDateTime { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string BatchRemarks { get; set; }
        public string BatchStatus { get; set; }
        public bool IsPayOut { get; set; }
        public string PaymentType { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string CountryCode { get; set; }
        /// <summary>
        /// SystemTrace is a string here but an int on BatchTransaction.
        /// </summary>
        public string SystemTrace { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<System.DateTime> ModifiedBy { get; set; }
        public string EventType_ACH { get; set; }
        public string AVS_Flag { get; set; }
        public string Source { get; set; }
        public string PlanCode { get; set; }
        public string ReasonCodeDescription { get; set; }
        public string PCTerminalCapability { get; set; }
        public string EventDatastring_ACHPS { get; set; }
        public Nullable<System.DateTime> EventDateTime_ACHPS { get; set; }
        public string SettlementStatus_ACHPS { get; set; }
        public string TransactionStatus_ACHPS { get; set; }
        public Nullable<bool> PinlessIndicator { get; set; }
        public string InterchangeRateDescription { get; set; }
        public string IsKeyed { get; set; }
        public string NetworkID { get; set; }
        public Nullable<bool> IsSD_ACH { get; set; }
        public string NewPaymentType { get; set; }
        public string Non_SwipedIndicator_Tiler { get; set; }
        public string Source_TransactionID { get; set; }
        public string Source_RecordType { get; set; }
        public Nullable<bool> is3dsecure { get; set; }
        public string MerchantIDExt { get; set; }
        public Nullable<int> GiactId { get; set; }
        /// <summary>
        /// The encrypted account and routing numbers sit next to the plain AccountNumber and
        /// RoutingNumber fields, and nothing in this class keeps the two pairs in step.
        /// </summary>
        public string EncriptedAccNumber { get; set; }
        public string EncriptedRoutingNumber { get; set; }
        public Nullable<bool> IsApproved { get; set; }
        public Nullable<bool> IsPinDebitFlag { get; set; }
        public Nullable<bool> IsSignatureDebit { get; set; }
        public string NetworkLabel { get; set; }
        public Nullable<bool> IsHappyMoney { get; set; }
    
        /// <summary>
        /// This virtual reference can be overridden by a subclass. BatchDetail holds a collection
        /// of this type for the other direction.
        /// </summary>
        public virtual BatchDetail BatchDetail { get; set; }
    }
}
