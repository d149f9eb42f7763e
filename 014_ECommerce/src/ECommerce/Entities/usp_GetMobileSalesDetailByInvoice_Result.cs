/*
 * Holds one sale's full detail as settable properties with no logic. This covers amounts, tax,
 * tip, tender and change, customer and company details, location, refund flags and discount.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMobileSalesDetailByInvoice_Result
    {
        #region Default Constructor
        public usp_GetMobileSalesDetailByInvoice_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        /// <summary>
        /// Unlike the nullable amounts in usp_GetMobileRelatedTransaction_Result, these amounts are
        /// non-nullable doubles, so a missing amount reads 0.0 and cannot be told apart from a real
        /// zero.
        /// </summary>
        public double TotalAmount { get; set; }
        public int Id { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public string InvoiceNumber { get; set; }
        public double SubTotalAmount { get; set; }
        public double TaxAmount { get; set; }
        public double TaxPercentage { get; set; }
        public string PaymentStatus { get; set; }
        public string MerchantId { get; set; }
        /// <summary>
        /// UserId is the only nullable number here, so it alone among the numbers can be null.
        /// </summary>
        public Nullable<int> UserId { get; set; }
        public string CompanyName { get; set; }
        public string CustomerEmailId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string RecieptNumber { get; set; }
        public string SendVia { get; set; }
        public string PaymentMode { get; set; }
        public string M_Language { get; set; }
        public string CountryCode { get; set; }
        public double TipAmount { get; set; }
        public string TenderType { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public double AmountChanges { get; set; }
        public double AmountTender { get; set; }
        public string Reason { get; set; }
        public bool IsRefundable { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string RefundedItemId { get; set; }
        public string CardNumber { get; set; }
        public bool IsRefundedTip { get; set; }
        public bool IsSubUser { get; set; }
        /// <summary>
        /// Discount is decimal while the other amounts are double, so combining them needs an
        /// explicit conversion, for example TotalAmount - (double)Discount.
        /// </summary>
        public decimal Discount { get; set; }
        #endregion
    }
    #endregion
}
