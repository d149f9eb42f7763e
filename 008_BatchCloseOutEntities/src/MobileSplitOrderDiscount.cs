/*
 * Holds one discount tied to a split, with optional discount, item and invoice keys and both a
 * Price and an amount.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MobileSplitOrderDiscount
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
        /// <summary>
        /// CustomDiscount is nullable, so a row that never set it holds null rather than false.
        /// </summary>
        public Nullable<bool> CustomDiscount { get; set; }
    }
}
