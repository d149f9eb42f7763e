/*
 * Holds one inventory item row, with amount, cost and quantity stored as nullable decimals.
 */
using System;

namespace MobileApp.DAL
{
    public class GetAllInventory_Result
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public string ItemDesc { get; set; }
        public string CreatedBy { get; set; }
        public string ImagePath { get; set; }
        public string PriceType { get; set; }
        /// <summary>
        /// Decimal avoids binary rounding in money sums, and null here is distinct from zero.
        /// </summary>
        public Nullable<decimal> Amount { get; set; }
        public Nullable<decimal> Cost { get; set; }
        public Nullable<decimal> Quantity { get; set; }
    }
}
