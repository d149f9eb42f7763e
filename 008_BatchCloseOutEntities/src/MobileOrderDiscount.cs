/*
 * Records one discount on an invoice with no item link, unlike MobileItemDiscount: its name,
 * price, amount, dollarOrPercent flag and custom-discount flag.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileOrderDiscount
    {
        public int ID { get; set; }
        public Nullable<int> DiscountID { get; set; }
        public string Discount { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<decimal> amount { get; set; }
        public bool dollarOrPercent { get; set; }
        public bool CustomDiscount { get; set; }
    }
}
