/*
 * Holds one line item on an invoice: name, amount, quantity, tax, discount, food and OD amounts,
 * refund tracking, inventory link, split-payment and tax flags, printed quantity and guest
 * assignment.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileItemsDetail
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
        /// <summary>
        /// Mixed types: this is an int while QuantityRefunded is a decimal, so any arithmetic
        /// combining the two produces a decimal.
        /// </summary>
        public Nullable<int> LeftQuantityAfterRefund { get; set; }
        public string Category { get; set; }
        public bool IsInventoryItem { get; set; }
        public Nullable<int> InventoryID { get; set; }
        public Nullable<decimal> QuantityRefunded { get; set; }
        public Nullable<decimal> Discount { get; set; }
        public Nullable<double> FoodAmount { get; set; }
        public Nullable<double> ItemODAmount { get; set; }
        public bool IsSplitItemPayment { get; set; }
        public bool IsDefaultTax { get; set; }
        public bool IsTaxable { get; set; }
        public string Label { get; set; }
        public Nullable<int> ItemPrintedQuantity { get; set; }
        /// <summary>
        /// GuestId is a string, not a number; IsWholeTable and IsFlag are non-nullable flags that
        /// read false unless set.
        /// </summary>
        public string GuestId { get; set; }
        public bool IsWholeTable { get; set; }
        public string GuestName { get; set; }
        public bool IsFlag { get; set; }
    }
}
