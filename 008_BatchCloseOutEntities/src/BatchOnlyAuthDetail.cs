/*
 * Holds the fields of one batch transaction record as plain auto-properties, with no behavior or
 * validation of its own. Non-nullable value types always carry a value, while Nullable ones can
 * record that a field was never supplied.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;    public class BatchOnlyAuthDetail
    {
        public int ID { get; set; }
        public string TransactionID { get; set; }
        public Nullable<int> UserId { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        /// <summary>
        /// BatchID is a non-nullable long, so an instance never assigned one reports 0 instead of
        /// null.
        /// </summary>
        public long BatchID { get; set; }
        public string TransactionType { get; set; }
        public Nullable<int> EntryModeID { get; set; }
        public int PaymentModeID { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Amount is a decimal, whereas BatchTransaction keeps amounts as double. Moving values
        /// between them needs an explicit conversion in C#.
        /// </summary>
        public decimal Amount { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// FundedDate, TransactionDateTime and CreatedOn cannot be null. When unset they read as
        /// DateTime.MinValue, so a missing date looks like a real one.
        /// </summary>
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
        /// SystemTrace is text here, while BatchTransaction stores it as an int, so matching the
        /// two needs a conversion.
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
        public string EncriptedAccNumber { get; set; }
        public string EncriptedRoutingNumber { get; set; }
        /// <summary>
        /// This is a three-state flag: null leaves approval unknown, which is distinct from false.
        /// </summary>
        public Nullable<bool> IsApproved { get; set; }
    }
}
