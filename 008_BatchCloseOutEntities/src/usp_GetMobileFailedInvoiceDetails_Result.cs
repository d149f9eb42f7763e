/*
 * Holds one row of invoice details: amounts, customer contact, status text and a Reason string, as
 * settable properties.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMobileFailedInvoiceDetails_Result
    {
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Amounts are Nullable&lt;double&gt;, and nothing in this class makes TotalAmount match
        /// SubTotalAmount plus TaxAmount. Keeping those values consistent is up to whoever fills
        /// the object.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public Nullable<double> TaxPercentage { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public string MerchantId { get; set; }
        public string CustomerEmailId { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string Name { get; set; }
        public string PaymentStatus { get; set; }
        /// <summary>
        /// IssueDate and DueDate are strings, so ordering or comparing them by time needs parsing
        /// first.
        /// </summary>
        public string IssueDate { get; set; }
        public string DueDate { get; set; }
        public string TenderType { get; set; }
        public string Reason { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
    }
}
