/*
 * Describes one item's part in a split payment: the quantity and amounts taken into the split,
 * beside the quantity and amounts left after it.
 */
using System;

namespace MobileApp.Model
{
    public class SplitItemsPayment
    {
        public int SplitID { get; set; }
        public int ItemID { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// The taken-in values are nullable, while the remaining values below are plain numbers
        /// that default to 0 when unset.
        /// </summary>
        public Nullable<int> Quantity { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<double> ItemTaxAmount { get; set; }
        public Nullable<double> Discount { get; set; }
        public Nullable<double> ItemODAmount { get; set; }
        public int LeftQuantityAfterSplit { get; set; }
        public double LeftAmountAfterSplit { get; set; }
        public double RemainingItemTaxAmount { get; set; }
        public double RemainingItemDiscount { get; set; }
        public double RemainingItemODAmount { get; set; }

    }
}
