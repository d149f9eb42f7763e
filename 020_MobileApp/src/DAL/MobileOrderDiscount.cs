/*
 * Records one discount applied to a whole invoice. Unlike MobileItemDiscount, it has no ItemId and
 * its DiscountID is nullable.
 */
namespace MobileApp.DAL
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
