/*
 * Describes one invoice with its amounts, customer contact details, status, tender type and a
 * reason text, as settable properties without logic.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMobileFailedInvoiceDetails_Result
    {
        #region Default Constructor
        public usp_GetMobileFailedInvoiceDetails_Result()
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
        /// IssueDate and DueDate are strings here, so this class does no date parsing, ordering or
        /// validation; callers must parse them.
        /// </summary>
        public string IssueDate { get; set; }
        public string DueDate { get; set; }
        public string TenderType { get; set; }
        public string Reason { get; set; }
        /// <summary>
        /// UserId and IsSubUser are nullable and read null when no value was assigned.
        /// </summary>
        public Nullable<int> UserId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
        #endregion
    }
    #endregion
}
