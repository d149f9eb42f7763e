/*
 * Holds one flat row carrying invoice-level values (totals, tender, customer, location and tax)
 * alongside one item's values (name, amount, quantity and inventory link). Amounts are mostly
 * double?, while discounts are decimal?, so combining them needs casts.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class usp_GetRemainItemsList_Result
    {
        public string InvoiceNumber { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public int Id { get; set; }
        public string RecieptNumber { get; set; }
        /// <summary>
        /// IsRefundedTip is a plain bool and reads false when unset; IsRefundByAmount below is
        /// nullable instead.
        /// </summary>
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
        public Nullable<bool> IsRefundByAmount { get; set; }
        /// <summary>
        /// Item members start here. ItemId, IsRefunded and IsInventoryItem are plain values, while
        /// quantities and amounts may be null.
        /// </summary>
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<double> ItemTaxAmount { get; set; }
        public Nullable<double> ItemODAmount { get; set; }
        public Nullable<int> Quantity { get; set; }
        /// <summary>
        /// LeftQuantityAfterRefund is stored separately from Quantity, so either one can be null on
        /// its own.
        /// </summary>
        public Nullable<int> LeftQuantityAfterRefund { get; set; }
        public bool IsRefunded { get; set; }
        public Nullable<double> FoodAmount { get; set; }
        /// <summary>
        /// ItemDiscount and InvoiceDiscount are decimal? while the other amounts are double?, so an
        /// expression such as Amount minus ItemDiscount needs a cast first.
        /// </summary>
        public Nullable<decimal> ItemDiscount { get; set; }
        public bool IsInventoryItem { get; set; }
        public Nullable<int> InventoryID { get; set; }
        public Nullable<decimal> InvoiceDiscount { get; set; }
        public Nullable<double> TotalTaxAmount { get; set; }
        public Nullable<double> RemainingTaxAmount { get; set; }
    }
}
