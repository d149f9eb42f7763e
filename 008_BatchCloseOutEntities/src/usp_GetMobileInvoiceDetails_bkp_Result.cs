/*
 * Holds one row of invoice totals, customer contact, status and dates. All amounts are
 * Nullable<double> and all dates are strings.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMobileInvoiceDetails_bkp_Result
    {
        public string InvoiceNumber { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        /// <summary>
        /// TaxPercentage and TaxAmount are stored separately. For example, 10.0 percent of a 50.0
        /// subtotal gives 5.0 only if the filling code computes and stores it, because no property
        /// here derives one value from the other.
        /// </summary>
        public Nullable<double> TaxPercentage { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public string MerchantId { get; set; }
        public string CustomerEmailId { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string Name { get; set; }
        public string PaymentStatus { get; set; }
        public string IssueDate { get; set; }
        public string DueDate { get; set; }
    }
}
