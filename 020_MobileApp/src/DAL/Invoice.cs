/*
 * Carries one invoice record as settable properties that the context's Invoice set reads and
 * writes; nothing is computed or checked here.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class Invoice
    {
        public int ID { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public Nullable<int> MerchantId { get; set; }
        /// <summary>
        /// A double, so amounts are binary floating point and may not add up exactly to whole
        /// cents.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public Nullable<System.DateTime> ReceiptDate { get; set; }
        public bool IsDeleted { get; set; }
    }
}
