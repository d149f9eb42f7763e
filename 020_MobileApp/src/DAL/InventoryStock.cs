/*
 * Logs a stock quantity for an item, with a source id and table name, and links to a
 * MobileInventoryDetails record through a virtual navigation property.
 */
using System;

namespace MobileApp.DAL
{
    public partial class InventoryStock
    {
        public int ID { get; set; }
        public int? ItemId { get; set; }
        public int? Quantity { get; set; }
        public int? ReferenceId { get; set; }
        public string ReferenceTable { get; set; }
        public DateTime? StockDateTime { get; set; }
        public DateTime? CreatedOn { get; set; }

        public virtual MobileInventoryDetails MobileInventoryDetails { get; set; }
    }
}
