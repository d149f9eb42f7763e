/*
 * Holds one discount applied to an item on an invoice, linked through the nullable ItemId and
 * InvoiceId.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobileItemDiscount
    {
        public int ID { get; set; }
        public string Discount { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<int> ItemId { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<decimal> amount { get; set; }
        public bool dollarOrPercent { get; set; }
        public bool CustomDiscount { get; set; }
        public bool IsCheck { get; set; }
        /// <summary>
        /// Unlike the nullable ids above, DiscountID is a plain int and reads 0 when never set.
        /// </summary>
        public int DiscountID { get; set; }
    }
}
