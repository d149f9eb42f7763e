/*
 * Combines one invoice's header values with one item's values in a single flat object. It has
 * every member of usp_GetMobileRelatedTransaction_Result except RefundedItemId, plus ItemId,
 * ItemName, Amount, ItemTaxAmount, Quantity, LeftQuantityAfterRefund and IsRefunded, and no logic.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetRemainItemsList_Result
    {
        #region Default Constructor
        public usp_GetRemainItemsList_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public string InvoiceNumber { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        /// <summary>
        /// Id and ItemId are separate non-nullable ints, so both read 0 when unset.
        /// </summary>
        public int Id { get; set; }
        public string RecieptNumber { get; set; }
        public bool IsRefundedTip { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public string TenderType { get; set; }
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
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// Amount and ItemTaxAmount are item values, kept apart from TotalAmount, SubTotalAmount
        /// and TaxAmount above; nothing here sums one set from the other.
        /// </summary>
        public Nullable<double> Amount { get; set; }
        public Nullable<double> ItemTaxAmount { get; set; }
        /// <summary>
        /// Quantity and LeftQuantityAfterRefund are independent nullable values; for example,
        /// setting IsRefunded to true does not reduce LeftQuantityAfterRefund.
        /// </summary>
        public Nullable<int> Quantity { get; set; }
        public Nullable<int> LeftQuantityAfterRefund { get; set; }
        public bool IsRefunded { get; set; }
        #endregion
    }
    #endregion
}
