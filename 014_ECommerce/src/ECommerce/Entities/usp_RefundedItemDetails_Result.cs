/*
 * Holds one refunded line item: ID, amount, quantity, name, tax, refund and inventory flags,
 * category and quantity left after the refund.
 */
using System;

namespace ECommerce.Entities
{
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
        /// <summary>
        /// Nullable, so null means no remaining count was given, not zero.
        /// </summary>
        public Nullable<int> LeftQuantityAfterRefund { get; set; }
    }
}
