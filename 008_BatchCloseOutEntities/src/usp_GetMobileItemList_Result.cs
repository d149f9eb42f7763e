/*
 * Holds one item row with amounts, quantities, refund state and tax flags as settable properties.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMobileItemList_Result
    {
        public int ItemId { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<double> FoodAmount { get; set; }
        public Nullable<int> Quantity { get; set; }
        public string ItemName { get; set; }
        public Nullable<double> ItemTaxAmount { get; set; }
        public bool IsRefunded { get; set; }
        public bool IsInventoryItem { get; set; }
        public bool IsDefaultTax { get; set; }
        public bool IsTaxable { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// LeftQuantityAfterRefund is stored alongside Quantity rather than computed from it, so
        /// the two can disagree.
        /// </summary>
        public Nullable<int> LeftQuantityAfterRefund { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        /// <summary>
        /// Discount is a Nullable&lt;decimal&gt; while the amounts are Nullable&lt;double&gt;.
        /// Combining Discount with Amount needs an explicit cast, because C# has no implicit
        /// conversion between decimal and double.
        /// </summary>
        public Nullable<decimal> Discount { get; set; }
    }
}
