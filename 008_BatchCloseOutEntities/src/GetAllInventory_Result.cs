/*
 * Plain property bag for one inventory item. The money fields and Quantity are nullable, so a
 * missing price or stock count must be told apart from zero.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetAllInventory_Result
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public string ItemDesc { get; set; }
        public string CreatedBy { get; set; }
        public string ImagePath { get; set; }
        public string PriceType { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public Nullable<decimal> Cost { get; set; }
        public Nullable<int> Quantity { get; set; }
    }
}
