/*
 * Holds one invoice's amounts, customer contact details, status, dates and tender type as plain
 * settable properties. It matches usp_GetMobileFailedInvoiceDetails_Result except that it has no
 * Reason property.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMobileInvoiceDetails_Result
    {
        #region Default Constructor
        public usp_GetMobileInvoiceDetails_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public string InvoiceNumber { get; set; }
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
        /// IssueDate and DueDate are strings, so comparing or sorting them works on text unless the
        /// caller parses them first.
        /// </summary>
        public string IssueDate { get; set; }
        public string DueDate { get; set; }
        public string TenderType { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
        #endregion
    }
    #endregion
}
