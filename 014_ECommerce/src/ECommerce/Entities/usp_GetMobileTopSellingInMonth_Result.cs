/*
 * Holds one invoice's total, tip, tax, subtotal, dates, receipt number, location and reason as
 * settable properties with no logic.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMobileTopSellingInMonth_Result
    {
        #region Default Constructor
        public usp_GetMobileTopSellingInMonth_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        /// <summary>
        /// All amounts are nullable doubles and nothing relates them, so TotalAmount is not
        /// recomputed; for example, a SubTotalAmount of 10, TaxAmount of 1 and TipAmount of 2 leave
        /// TotalAmount as assigned.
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
        #endregion
    }
    #endregion
}
