/*
 * Holds one item row with no logic: name, category, quantity, amount and item tax, nullable
 * invoice and inventory ids, and an IsInventoryItem flag.
 */
namespace DraviVex.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MobileItemsDetails
    {
        public int ItemId { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<int> InventoryID { get; set; }
        public bool IsInventoryItem { get; set; }
        public string Category { get; set; }
        public string ItemName { get; set; }
        public Nullable<int> Quantity { get; set; }
        /// <summary>
        /// Nullable, so null stays distinct from a count of 0.
        /// </summary>
        public Nullable<int> LeftQuantityAfterRefund { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<double> ItemTaxAmount { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
