/*
 * Holds one discount applied to an item within a split, with both Price and Amount kept as
 * nullable decimals.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MobileSplitItemDiscount
    {
        public int ID { get; set; }
        public int SplitID { get; set; }
        public string Discount { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<int> ItemID { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<decimal> Amount { get; set; }
        /// <summary>
        /// dollarOrPercent is a non-nullable bool, so it reads false when unset.
        /// </summary>
        public bool dollarOrPercent { get; set; }
    }
}
