/*
 * Holds one card or ACH transaction inside a batch: amount, card and account data, authorization
 * result, settlement and ACH event fields, and network flags. It links back to its batch through
 * BatchID and the virtual BatchDetail property. It links to a payment mode through PaymentModeID
 * and PaymentModes. Required value fields such as Amount, FundedDate and TransactionDateTime
 * default to 0 and DateTime.MinValue when unset. Optional fields are nullable.
 */
using System;
namespace CashService.Entities
{

    public class BatchTransactionDetail
    {
        public int ID { get; set; }
        public string TransactionID { get; set; }
        public int? UserId { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public long BatchID { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// EntryModeID is nullable, while PaymentModeID is a required int, so every row carries a
        /// payment mode id, which is zero if never set.
        /// </summary>
        public int? EntryModeID { get; set; }
        public int PaymentModeID { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        public decimal Amount { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// FundedDate is non-nullable even for rows that have no funding date yet, so such rows
        /// hold DateTime.MinValue unless a value is supplied.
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
        public string SystemTrace { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public DateTime? ModifiedBy { get; set; }
        public string EventType_ACH { get; set; }
        public string AVS_Flag { get; set; }
        public string Source { get; set; }
        public string PlanCode { get; set; }
        public string ReasonCodeDescription { get; set; }
        public string PCTerminalCapability { get; set; }
        public string EventDatastring_ACHPS { get; set; }
        public DateTime? EventDateTime_ACHPS { get; set; }
        public string SettlementStatus_ACHPS { get; set; }
        public string TransactionStatus_ACHPS { get; set; }
        public bool? PinlessIndicator { get; set; }
        public string InterchangeRateDescription { get; set; }
        /// <summary>
        /// IsKeyed is text, unlike the bool? flags around it, so checks on it need a string
        /// comparison.
        /// </summary>
        public string IsKeyed { get; set; }
        public string NetworkID { get; set; }
        public bool? IsSD_ACH { get; set; }
        public string NewPaymentType { get; set; }
        public string Non_SwipedIndicator_Tiler { get; set; }
        public string Source_TransactionID { get; set; }
        public string Source_RecordType { get; set; }
        public bool? is3dsecure { get; set; }
        public string MerchantIDExt { get; set; }
        public int? GiactId { get; set; }
        /// <summary>
        /// Encrypted account and routing numbers have their own fields, separate from AccountNumber
        /// and RoutingNumber.
        /// </summary>
        public string EncriptedAccNumber { get; set; }
        public string EncriptedRoutingNumber { get; set; }
        public bool? IsApproved { get; set; }
        public bool? IsPinDebitFlag { get; set; }
        public bool? IsSignatureDebit { get; set; }
        public string NetworkLabel { get; set; }
        public bool? IsHappyMoney { get; set; }

        /// <summary>
        /// Virtual navigation properties, so a derived type can override them.
        /// </summary>
        public virtual PaymentModes PaymentModes { get; set; }
        public virtual BatchDetail BatchDetail { get; set; }
    }
}
