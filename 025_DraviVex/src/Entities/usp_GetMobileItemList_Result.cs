/*
 * Holds one item-list row: id, amount, quantity, name, tax, refund and inventory flags, and
 * category.
 */
namespace DraviVex.Entities
{
    using System;
    
    public partial class usp_GetMobileItemList_Result
    {
        public int ItemId { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<int> Quantity { get; set; }
        public string ItemName { get; set; }
        public Nullable<double> ItemTaxAmount { get; set; }
        public bool IsRefunded { get; set; }
        public bool IsInventoryItem { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// LeftQuantityAfterRefund is nullable, so null differs from a remaining quantity of 0.
        /// </summary>
        public Nullable<int> LeftQuantityAfterRefund { get; set; }
    }
}
