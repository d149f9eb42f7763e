/*
 * Records one payment against an order: tender type; paid, tendered and change amounts; tip, tax
 * and order discount; receipt and status; and refund, capture, tip-adjust and register-submission
 * state. Nullable id fields sit beside virtual references to ACH, gift card, invoice,
 * mRDCCheckDeposit and TortaNor records. TransactionInfoId has no such reference here.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobilePaymentDetail
    {
        public long ID { get; set; }
        public string OrderNumber { get; set; }
        public string TenderType { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        /// <summary>
        /// An int, separate from the CreatedDate timestamp.
        /// </summary>
        public Nullable<int> CreatedOn { get; set; }
        public Nullable<int> TransactionInfoId { get; set; }
        public Nullable<int> GiftCardTransactionInfoId { get; set; }
        public Nullable<long> ACHTransactionsInfoId { get; set; }
        public Nullable<int> InvoiceDetailsId { get; set; }
        public Nullable<long> MrdcId { get; set; }
        /// <summary>
        /// AmountTender and AmountChanges are doubles while PaidAmount is a decimal, so arithmetic
        /// across them needs an explicit cast, e.g. (decimal)20.0 - 15.50m gives 4.50m.
        /// </summary>
        public Nullable<double> AmountTender { get; set; }
        public Nullable<double> AmountChanges { get; set; }
        public string ReceiptNumber { get; set; }
        public Nullable<int> TortanorTransactionId { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        /// <summary>
        /// Non-nullable, so a payment without a tip reads 0, not null.
        /// </summary>
        public double TipAmount { get; set; }
        public Nullable<decimal> OrderDiscount { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public string OrderType { get; set; }
        /// <summary>
        /// ItemIds and SplitItemIds each hold item references in a single string rather than in a
        /// collection.
        /// </summary>
        public string ItemIds { get; set; }
        public string SplitItemIds { get; set; }
        public Nullable<bool> IsRefundedByAmount { get; set; }
        public bool IsSubUser { get; set; }
        /// <summary>
        /// Non-nullable, so it carries 0 until assigned, even when IsSubUser is false.
        /// </summary>
        public int Parent_UserID { get; set; }
        public bool IsTipAdjusted { get; set; }
        public string ReceiptShortUrl { get; set; }
        public bool IsCaptured { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// RegisterId and FinalCashSubmittedId are non-nullable ints that read 0 until assigned,
        /// alongside the IsSubmittedToRegister flag.
        /// </summary>
        public int RegisterId { get; set; }
        public bool IsSubmittedToRegister { get; set; }
        public int FinalCashSubmittedId { get; set; }
        public string ATHTransactionId { get; set; }
        public string ATHReferenceNo { get; set; }
        public string RefundBy { get; set; }
    
        public virtual ACHTransactionsInfo ACHTransactionsInfo { get; set; }
        public virtual GiftCardTransactionInfo GiftCardTransactionInfo { get; set; }
        public virtual InvoiceDetail InvoiceDetail { get; set; }
        public virtual mRDCCheckDeposit mRDCCheckDeposit { get; set; }
        public virtual TortaNorRequestResponse TortaNorRequestResponse { get; set; }
    }
}
