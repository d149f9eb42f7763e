/*
 * Records one payment against an order: tender type, paid, tendered and change amounts, tip, tax
 * and discount, status, receipt data and register submission state. Nullable id columns refer to
 * other transaction records, and five virtual properties expose related ACHTransactionsInfo,
 * GiftCardTransactionInfo, mRDCCheckDeposit, TortaNorRequestResponse and InvoiceDetails objects.
 * Setting an id and setting a related object are separate steps in this class, and nothing here
 * keeps them in step.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobilePaymentDetail
    {
        public long ID { get; set; }
        public string OrderNumber { get; set; }
        public string TenderType { get; set; }
        /// <summary>
        /// PaidAmount is decimal while AmountTender and AmountChanges are double, so any arithmetic
        /// between them needs an explicit cast. For example, (decimal)20.0 - 17.50m gives 2.50m.
        /// </summary>
        public Nullable<decimal> PaidAmount { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> CreatedOn { get; set; }
        public Nullable<int> TransactionInfoId { get; set; }
        public Nullable<int> GiftCardTransactionInfoId { get; set; }
        public Nullable<long> ACHTransactionsInfoId { get; set; }
        public Nullable<int> InvoiceDetailsId { get; set; }
        public Nullable<long> MrdcId { get; set; }
        public Nullable<double> AmountTender { get; set; }
        public Nullable<double> AmountChanges { get; set; }
        public string ReceiptNumber { get; set; }
        public Nullable<int> TortanorTransactionId { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        /// <summary>
        /// TipAmount, RegisterId, FinalCashSubmittedId and Parent_UserID are non-nullable and read
        /// 0 when unset, so zero cannot be told apart from a missing value.
        /// </summary>
        public double TipAmount { get; set; }
        public Nullable<decimal> OrderDiscount { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public string OrderType { get; set; }
        public string ItemIds { get; set; }
        public string SplitItemIds { get; set; }
        public Nullable<bool> IsRefundedByAmount { get; set; }
        public bool IsSubUser { get; set; }
        public int Parent_UserID { get; set; }
        public bool IsTipAdjusted { get; set; }
        public string ReceiptShortUrl { get; set; }
        public bool IsCaptured { get; set; }
        public string Type { get; set; }
        public int RegisterId { get; set; }
        public bool IsSubmittedToRegister { get; set; }
        public int FinalCashSubmittedId { get; set; }
        public string ATHTransactionId { get; set; }
        public string ATHReferenceNo { get; set; }
        public string RefundBy { get; set; }
        public Nullable<decimal> PayingTaxPerTranscation { get; set; }
    
        public virtual ACHTransactionsInfo ACHTransactionsInfo { get; set; }
        public virtual GiftCardTransactionInfo GiftCardTransactionInfo { get; set; }
        public virtual mRDCCheckDeposit mRDCCheckDeposit { get; set; }
        public virtual TortaNorRequestResponse TortaNorRequestResponse { get; set; }
        public virtual InvoiceDetails InvoiceDetails { get; set; }
    }
}
