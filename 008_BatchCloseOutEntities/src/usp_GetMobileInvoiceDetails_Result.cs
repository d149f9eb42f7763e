/*
 * Holds one row of invoice details with no behavior of its own. The row includes amounts, a parent
 * invoice number, dates, tender type and several optional flags.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMobileInvoiceDetails_Result
    {
        public string InvoiceNumber { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public Nullable<double> TaxPercentage { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        /// <summary>
        /// PaidAmount is a separate Nullable&lt;double&gt; from TotalAmount, and nothing here keeps
        /// the two in step. A remaining balance is computed by the caller, for example 100.0 - 40.0
        /// = 60.0, and the result is null if either side is null.
        /// </summary>
        public Nullable<double> PaidAmount { get; set; }
        public string MerchantId { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public string CustomerEmailId { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string Name { get; set; }
        public string PaymentStatus { get; set; }
        /// <summary>
        /// IssueDate, InvoiceCanceledDate and DueDate are strings, while CreatedDate is a
        /// DateTime?, so only CreatedDate compares directly.
        /// </summary>
        public string IssueDate { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string InvoiceCanceledDate { get; set; }
        public string DueDate { get; set; }
        public string TenderType { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
        /// <summary>
        /// Each flag is a Nullable&lt;bool&gt;, so testing it with == true avoids the exception
        /// that .Value throws on null.
        /// </summary>
        public Nullable<bool> IsInvoiceParentRecurring { get; set; }
        public Nullable<bool> IsRecurringPayment { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsDraft { get; set; }
    }
}
