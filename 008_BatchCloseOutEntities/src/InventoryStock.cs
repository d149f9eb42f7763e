/*
 * Has the same shape as InventoryModifierStock, but is keyed by ItemId and adds a
 * MobileInventoryDetail reference.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class InventoryStock
    {
        public int ID { get; set; }
        public Nullable<int> ItemId { get; set; }
        public Nullable<int> Quantity { get; set; }
        public Nullable<int> ReferenceId { get; set; }
        public string ReferenceTable { get; set; }
        public Nullable<System.DateTime> StockDateTime { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }

        /// <summary>
        /// Virtual, so a derived class can override it; setting it does not change ItemId.
        /// </summary>
        public virtual MobileInventoryDetail MobileInventoryDetail { get; set; }
    }
}
