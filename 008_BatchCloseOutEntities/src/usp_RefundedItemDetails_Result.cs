/*
 * Plain data holder for one refunded line item. LeftQuantityAfterRefund is stored, not computed
 * from Quantity, and IsRefunded and IsInventoryItem read false when unset.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class usp_RefundedItemDetails_Result
    {
        public int ItemId { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<int> Quantity { get; set; }
        public string ItemName { get; set; }
        public Nullable<double> ItemTaxAmount { get; set; }
        public bool IsRefunded { get; set; }
        public bool IsInventoryItem { get; set; }
        public string Category { get; set; }
        public Nullable<int> LeftQuantityAfterRefund { get; set; }
    }
}
