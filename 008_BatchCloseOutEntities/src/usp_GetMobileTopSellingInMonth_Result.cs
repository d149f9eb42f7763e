/*
 * Holds one invoice row with totals, tip, tax, dates, location strings and a Reason string.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMobileTopSellingInMonth_Result
    {
        /// <summary>
        /// TotalAmount, TipAmount, TaxAmount and SubTotalAmount are each Nullable&lt;double&gt;.
        /// TotalAmount + TipAmount is null if either is null, so GetValueOrDefault() is needed to
        /// get a number.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public string RecieptNumber { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public string Reason { get; set; }
    }
}
