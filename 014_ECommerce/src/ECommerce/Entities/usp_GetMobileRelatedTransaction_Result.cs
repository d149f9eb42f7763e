/*
 * Holds one transaction with its invoice and parent invoice numbers, tender and change amounts,
 * tip, tax, customer and location details, and refund markers, as settable properties with no
 * logic.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMobileRelatedTransaction_Result
    {
        #region Default Constructor
        public usp_GetMobileRelatedTransaction_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Parent_InvoiceNumber is a plain string with no reference to another object, so nothing
        /// here resolves it to another instance.
        /// </summary>
        public string Parent_InvoiceNumber { get; set; }
        public int Id { get; set; }
        public string RecieptNumber { get; set; }
        public bool IsRefundedTip { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public string TenderType { get; set; }
        /// <summary>
        /// AmountTender and AmountChanges are stored independently, and the class does not compute
        /// change; for example, a tender of 20 against a total of 15 leaves AmountChanges as
        /// whatever was assigned.
        /// </summary>
        public Nullable<double> AmountTender { get; set; }
        public Nullable<double> AmountChanges { get; set; }
        public string MerchantId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string CustomerEmailId { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string M_Language { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TaxPercentage { get; set; }
        public string Reason { get; set; }
        /// <summary>
        /// RefundedItemId is a string, not a number, so it is stored and compared as text.
        /// </summary>
        public string RefundedItemId { get; set; }
        #endregion
    }
    #endregion
}
