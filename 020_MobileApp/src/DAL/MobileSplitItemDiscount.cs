/*
 * Records a discount on one item within a split, keyed by SplitID. It keeps both a bool
 * dollarOrPercent and a string Dollar, and the class does not tie them together.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobileSplitItemDiscount
    {
        public int ID { get; set; }
        public int SplitID { get; set; }
        public string Discount { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<int> ItemID { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public bool dollarOrPercent { get; set; }
        public string Dollar { get; set; }
    }
}
