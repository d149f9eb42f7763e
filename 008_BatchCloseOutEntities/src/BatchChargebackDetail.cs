/*
 * Holds one chargeback record tied to a batch and a transaction, with amounts, reason codes, card
 * fields and status fields. Two virtual navigation properties reach ChargebackSource and
 * PaymentMode, which sit beside the nullable ChargebackSourceID and PaymentModeID values. BatchID,
 * BatchDate, TransactionDate and CreatedOn are non-nullable, so they hold zero or
 * DateTime.MinValue when never set, while most other fields can be null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class BatchChargebackDetail
    {
        public int ID { get; set; }
        public string TransactionID { get; set; }
        public string MerchantID { get; set; }
        public Nullable<decimal> Charge_Amount { get; set; }
        public Nullable<decimal> Disputed_Amount { get; set; }
        public Nullable<decimal> CB_Amount { get; set; }
        public string CB_ReasonCode { get; set; }
        public string ReasonCodeDescription { get; set; }
        public string ReferenceNumber { get; set; }
        public string ChargeBackCycle { get; set; }
        public Nullable<System.DateTime> FirstChargebackDate { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        public Nullable<System.DateTime> AdjustmentDate { get; set; }
        public System.DateTime TransactionDate { get; set; }
        public string AuthCode { get; set; }
        public long BatchID { get; set; }
        public System.DateTime BatchDate { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string TransactionType { get; set; }
        public string EntryModeID { get; set; }
        public Nullable<bool> Ispayout { get; set; }
        public Nullable<int> ChargebackSourceID { get; set; }
        public Nullable<int> PaymentModeID { get; set; }
        public string StatusDescription { get; set; }
        /// <summary>
        /// RequestDate is a string rather than a DateTime, so it holds whatever text was supplied.
        /// </summary>
        public string RequestDate { get; set; }
        /// <summary>
        /// The processed amount and the adjustment amount each keep their sign in a separate string
        /// property next to the decimal value.
        /// </summary>
        public Nullable<decimal> ProcesedTransactionAmount { get; set; }
        public string ProcesedTransactionAmountSign { get; set; }
        public string AdjustmentAmountSign { get; set; }
        public Nullable<decimal> AdjustmentAmount { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// The four properties ending in _ACHPS form their own group of event time, event type and
        /// status fields.
        /// </summary>
        public Nullable<System.DateTime> EventDateTime_ACHPS { get; set; }
        public string TransactionStatus_ACHPS { get; set; }
        public string SettlementStatus_ACHPS { get; set; }
        public string EventType_ACHPS { get; set; }
        public string AccountNumber { get; set; }
        public Nullable<int> Userid { get; set; }
        public string Merchant_TerminalID { get; set; }
        public string IDSCaseNumber { get; set; }
        public string AcquirerReferenceNumber { get; set; }
        public string CurrentStatus { get; set; }
        /// <summary>
        /// Nothing in this class assigns either navigation property, so each stays null until set
        /// from outside.
        /// </summary>
        public virtual ChargebackSource ChargebackSource { get; set; }
        public virtual PaymentMode PaymentMode { get; set; }
    }
}
