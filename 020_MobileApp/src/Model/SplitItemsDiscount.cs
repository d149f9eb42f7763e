/*
 * Ties split, invoice and item identifiers to a discount label and its amounts.
 */
using System;

namespace MobileApp.Model
{
    public class SplitItemsDiscount
    {
        public long ID { get; set; }
        public int SplitId { get; set; }
        public string InvoiceId { get; set; }
        /// <summary>
        /// Both Price and Amount are nullable decimals, so either may be missing.
        /// </summary>
        public Nullable<decimal> Price { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string Discount { get; set; }
        public int ItemId { get; set; }
        public string OrderDiscountID { get; set; }
    }
}
