/*
 * Records the paid part of one invoice item under a SplitID: paid quantity, amount, tax, discount
 * and OD amounts, food amount, refund state and inventory link. Money values are doubles, unlike
 * the decimal amounts on payment records, so sums can pick up binary rounding error.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileItemSplitDetail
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
        /// <summary>
        /// An int here, while MobileItemsDetail.QuantityRefunded is a decimal.
        /// </summary>
        public Nullable<int> QuantityRefunded { get; set; }
        public Nullable<double> FoodAmount { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<double> PaidODAmount { get; set; }
        public Nullable<double> PaidTaxAmount { get; set; }
    }
}
