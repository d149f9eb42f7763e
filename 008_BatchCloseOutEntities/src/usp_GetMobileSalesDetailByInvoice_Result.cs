/*
 * Holds the full detail of one sale by invoice: amounts, tax, tip, tender and change, customer and
 * company fields, refund and split flags, and parent invoice links. Most numbers are non-nullable
 * doubles, so an unset amount reads 0.0 and cannot be told apart from a real zero. Only
 * PaidAmount, UserId, the dates and Parent_InvoiceID can be null among the value types.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMobileSalesDetailByInvoice_Result
    {
        public double TotalAmount { get; set; }
        public int Id { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public string InvoiceNumber { get; set; }
        public double SubTotalAmount { get; set; }
        /// <summary>
        /// ActualTotalAmount sits beside TotalAmount, SubTotalAmount, TaxAmount and TipAmount with
        /// no rule here linking them. For example, a 50.0 subtotal plus 5.0 tax plus 2.0 tip gives
        /// 57.0 only where the filling code computes and stores it.
        /// </summary>
        public double ActualTotalAmount { get; set; }
        public double TaxAmount { get; set; }
        public double TaxPercentage { get; set; }
        public string PaymentStatus { get; set; }
        public string MerchantId { get; set; }
        public Nullable<int> UserId { get; set; }
        public string CompanyName { get; set; }
        public string CustomerEmailId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string RecieptNumber { get; set; }
        public string SendVia { get; set; }
        public string PaymentMode { get; set; }
        public string M_Language { get; set; }
        public string CountryCode { get; set; }
        public double TipAmount { get; set; }
        public string TenderType { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public double AmountChanges { get; set; }
        public double AmountTender { get; set; }
        public string Reason { get; set; }
        public bool IsRefundable { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string RefundedItemId { get; set; }
        public string CardNumber { get; set; }
        public bool IsRefundedTip { get; set; }
        public bool IsSubUser { get; set; }
        /// <summary>
        /// Discount is a non-nullable decimal and PaidAmount a Nullable&lt;decimal&gt;, while the
        /// other amounts are doubles, so mixing them in arithmetic needs explicit casts.
        /// </summary>
        public decimal Discount { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        /// <summary>
        /// TotalAmountPaid is a bool flag, not an amount.
        /// </summary>
        public bool TotalAmountPaid { get; set; }
        public string ImagePath { get; set; }
        public bool IsSplitPayment { get; set; }
        public string TransactionId { get; set; }
        /// <summary>
        /// Parent_InvoiceNumber is a string and Parent_InvoiceID a nullable int, and either one can
        /// be set or null independently of the other.
        /// </summary>
        public string Parent_InvoiceNumber { get; set; }
        public Nullable<int> Parent_InvoiceID { get; set; }
    }
}
