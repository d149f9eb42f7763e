/*
 * Records one modifier applied to an item on an invoice, with its price, group and quantity.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileItemModifier
    {
        public int ID { get; set; }
        public Nullable<int> ModifierID { get; set; }
        public string Modifier { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<int> ItemId { get; set; }
        /// <summary>
        /// Non-nullable, so an unset instance reads 0.
        /// </summary>
        public int Quantity { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<int> ModifierGroupID { get; set; }
    }
}
