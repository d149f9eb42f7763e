/*
 * Logs a stock quantity for a modifier, pointing back to its source by a numeric id plus a table
 * name held as text.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class InventoryModifierStock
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
