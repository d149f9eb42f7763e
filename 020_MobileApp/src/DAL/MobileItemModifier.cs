/*
 * Records one modifier chosen for an item on an invoice, with its price, group and quantity.
 */
namespace MobileApp.DAL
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
        /// Quantity is non-nullable, so an unset value reads 0.
        /// </summary>
        public int Quantity { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<int> ModifierGroupID { get; set; }
    }
}
