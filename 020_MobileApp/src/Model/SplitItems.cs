/*
 * Describes one item within a split order: its quantities, amounts, taxes, discounts and
 * modifiers, and what remains after splits and refunds.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class SplitItems
    {
        /// <summary>
        /// ItemID and ItemId are two separate int properties, so setting one leaves the other at 0.
        /// </summary>
        public int ItemID { get; set; }
        public string ItemName { get; set; }
        public double? Amount { get; set; }
        public double? FoodAmount { get; set; }
        public int? Quantity { get; set; }
        public double? ItemODAmount { get; set; }
        public double? ItemTaxAmount { get; set; }
        public bool IsRefunded { get; set; }
        public bool IsInventoryItem { get; set; }
        public string Category { get; set; }
        public int? LeftQuantityAfterRefund { get; set; }
        public double? Discount { get; set; }
        public List<ItemModifier> Modifiers { get; set; }
        public List<ItemDiscount> ItemDiscounts { get; set; }
        public List<ItemTax> ItemTax { get; set; }
        /// <summary>
        /// LeftQuantityAfterSplit, SplitID and the Remaining and LeftAmountAfterSplit doubles
        /// cannot be null and read as 0 when not set, while the amounts above are nullable.
        /// </summary>
        public int LeftQuantityAfterSplit { get; set; }
        public int SplitID { get; set; }
        public double? PaidTaxAmount { get; set; }
        public double? PaidODAmount { get; set; }
        public double RemainingItemODAmount { get; set; }
        public double RemainingItemTaxAmount { get; set; }
        public double LeftAmountAfterSplit { get; set; }
        public double RemainingItemDiscount { get; set; }
        public int ItemId { get; set; }
    }
}
