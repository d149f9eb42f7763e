/*
 * Records one discount applied to an item on an invoice, with its name, price and amount, and
 * flags for dollarOrPercent, custom discount and a check state.
 */
namespace BatchCloseOut.Entities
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
        public int DiscountID { get; set; }
    }
}
