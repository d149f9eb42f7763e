/*
 * Records a discount entry for a split, with its label, amounts, discount number and its item and
 * split links.
 */
using System;

namespace MobileApp.Model
{
    public class SplitOrderDiscount
    {
        public int ID { get; set; }
        public string Discount { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<int> DiscountID { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<decimal> Amount { get; set; }
        /// <summary>
        /// A single bool, so the discount is one of exactly two kinds.
        /// </summary>
        public bool DollarOrPercent { get; set; }
        public int ItemId { get; set; }
        public int SplitId { get; set; }
        public bool CustomDiscount { get; set; }

        /// <summary>
        /// Kept as a string, while DiscountID above is a nullable int.
        /// </summary>
        public string OrderDiscountID { get; set; }
    }
}
