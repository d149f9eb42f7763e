/*
 * Records an order-level discount within a split. Unlike MobileOrderDiscount, it also carries an
 * optional ItemID, and CustomDiscount is nullable here rather than a plain bool.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobileSplitOrderDiscount
    {
        public int ID { get; set; }
        public Nullable<int> SplitID { get; set; }
        public Nullable<int> DiscountID { get; set; }
        public string Discount { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<decimal> amount { get; set; }
        public bool dollarOrPercent { get; set; }
        public Nullable<int> ItemID { get; set; }
        public Nullable<bool> CustomDiscount { get; set; }
    }
}
