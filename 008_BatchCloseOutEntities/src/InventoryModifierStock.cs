/*
 * Records one stock quantity for a modifier, with a ReferenceId and ReferenceTable pair and two
 * timestamps; nothing here limits the quantity's sign or range.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class InventoryModifierStock
    {
        public int ID { get; set; }
        public Nullable<int> ModifierId { get; set; }
        public Nullable<int> Quantity { get; set; }
        public Nullable<int> ReferenceId { get; set; }
        public string ReferenceTable { get; set; }
        public Nullable<System.DateTime> StockDateTime { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
