/*
 * Holds one payment record for an order as plain get/set properties with no logic: amounts, tender
 * and status text, optional ids of related transaction records, and an InvoiceDetails reference.
 * Being partial, the class can gain further members in another declaration of the same name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ECommerce.Entities
{
    public partial class MobilePaymentDetail
    {
        public long ID { get; set; }
        public string OrderNumber { get; set; }
        public string TenderType { get; set; }
        /// <summary>
        /// PaidAmount and OrderDiscount are decimal while AmountTender, AmountChanges and TaxAmount
        /// are double, so arithmetic across them needs an explicit cast.
        /// </summary>
        public Nullable<decimal> PaidAmount { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> CreatedOn { get; set; }
        public Nullable<int> TransactionInfoId { get; set; }
        public Nullable<int> GiftCardTransactionInfoId { get; set; }
        public Nullable<long> ACHTransactionsInfoId { get; set; }
        public Nullable<int> InvoiceDetailsId { get; set; }
        public Nullable<double> AmountTender { get; set; }
        public Nullable<double> AmountChanges { get; set; }
        public string ReceiptNumber { get; set; }
        public Nullable<int> TortanorTransactionId { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        /// <summary>
        /// Unlike most amounts here, TipAmount is not nullable, so a new record holds 0 rather than
        /// null.
        /// </summary>
        public double TipAmount { get; set; }
        public Nullable<decimal> OrderDiscount { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public string OrderType { get; set; }
        public string ItemIds { get; set; }
        public string SplitItemIds { get; set; }
        public Nullable<long> MrdcId { get; set; }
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
    
        /// <summary>
        /// Declared virtual so a derived type can override it; nothing here keeps it in step with
        /// InvoiceDetailsId.
        /// </summary>
        public virtual InvoiceDetails InvoiceDetails { get; set; }
    }
}
