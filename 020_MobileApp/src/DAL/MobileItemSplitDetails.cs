/*
 * Records the paid portion of one item within a split, keyed by SplitID and ItemID, with paid
 * amounts, refund state and timestamps. Money values are double here, so combining them with
 * decimal amounts elsewhere needs an explicit conversion.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobileItemSplitDetails
    {
        public int SplitID { get; set; }
        public int ItemID { get; set; }
        public string ItemName { get; set; }
        public Nullable<int> PaidQuantity { get; set; }
        public Nullable<double> PaidAmount { get; set; }
        public Nullable<double> PaidItemTaxAmount { get; set; }
        public Nullable<double> PaidDiscount { get; set; }
        public Nullable<double> PaidItemODAmount { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public bool IsRefunded { get; set; }
        public Nullable<int> LeftQuantityAfterRefund { get; set; }
        public string Category { get; set; }
        public bool IsInventoryItem { get; set; }
        public Nullable<int> InventoryID { get; set; }
        public Nullable<int> QuantityRefunded { get; set; }
        public Nullable<double> FoodAmount { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<double> PaidODAmount { get; set; }
        public Nullable<double> PaidTaxAmount { get; set; }
        public string Act { get; set; }
        /// <summary>
        /// RemainQuantity is a string while the other quantities are nullable ints, so turning it
        /// into a number is left to callers.
        /// </summary>
        public string RemainQuantity { get; set; }
        public string Split { get; set; }
        public bool IsDelete { get; set; }
    }
}
