/*
 * Holds one modifier on an item within a split; every field but ID is nullable, so a row may lack
 * its split, item or invoice link.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MobileSplitItemModifier
    {
        public int ID { get; set; }
        public Nullable<int> SplitID { get; set; }
        public Nullable<int> ModifierID { get; set; }
        public string Modifier { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<int> ItemId { get; set; }
        public Nullable<int> Quantity { get; set; }
        public Nullable<int> InvoiceId { get; set; }
    }
}
