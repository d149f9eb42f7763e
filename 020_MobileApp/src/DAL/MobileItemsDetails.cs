/*
 * Holds one line item of an invoice: amount, quantity, tax, discount, refund state and guest
 * assignment. Amount, ItemTaxAmount, FoodAmount and ItemODAmount are doubles, while Discount and
 * QuantityRefunded are decimals. C# has no implicit conversion between double and decimal, so
 * expressions combining them must cast one side.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobileItemsDetails
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> Quantity { get; set; }
        public Nullable<double> ItemTaxAmount { get; set; }
        public bool IsRefunded { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<int> LeftQuantityAfterRefund { get; set; }
        public string Category { get; set; }
        public bool IsInventoryItem { get; set; }
        public Nullable<int> InventoryID { get; set; }
        /// <summary>
        /// QuantityRefunded is decimal although Quantity and LeftQuantityAfterRefund are ints, and
        /// no property here ties the three together.
        /// </summary>
        public Nullable<decimal> QuantityRefunded { get; set; }
        public Nullable<decimal> Discount { get; set; }
        public Nullable<double> FoodAmount { get; set; }
        public Nullable<double> ItemODAmount { get; set; }
        public bool IsSplitItemPayment { get; set; }
        public bool IsDefaultTax { get; set; }
        public bool IsTaxable { get; set; }
        public string Label { get; set; }
        public Nullable<int> ItemPrintedQuantity { get; set; }
        public string GuestId { get; set; }
        public bool IsWholeTable { get; set; }
        public string GuestName { get; set; }
        public bool IsFlag { get; set; }
    }
}
