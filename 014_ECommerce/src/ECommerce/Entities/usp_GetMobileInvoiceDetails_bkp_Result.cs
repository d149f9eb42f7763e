/*
 * Carries the first twelve properties of usp_GetMobileInvoiceDetails_Result with the same names
 * and types, lacking TenderType, UserId and IsSubUser, and it has no logic.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMobileInvoiceDetails_bkp_Result
    {
        #region Default Constructor
        public usp_GetMobileInvoiceDetails_bkp_Result()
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
        /// Both date members are strings, so they hold whatever text is assigned without any date
        /// check.
        /// </summary>
        public string IssueDate { get; set; }
        public string DueDate { get; set; }
        #endregion
    }
    #endregion
}
