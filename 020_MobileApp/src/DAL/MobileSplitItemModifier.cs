/*
 * Records one modifier on an item within a split. Unlike MobileItemModifier, Quantity here is
 * nullable and there is no ModifierGroupID.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobileSplitItemModifier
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
