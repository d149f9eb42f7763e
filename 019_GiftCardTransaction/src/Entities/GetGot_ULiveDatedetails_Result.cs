/*
 * Describes one invoice line item: its name, amount, quantity and tax, plus refund state,
 * inventory link, discount, split-payment and tax flags, and guest and table assignment.
 */
using System;

namespace GiftCardTransaction.Entities
{
    public class GetGot_ULiveDatedetails_Result
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public double? Amount { get; set; }
        public int? InvoiceId { get; set; }
        public DateTime? CreatedDate { get; set; }
        public bool? IsActive { get; set; }
        public int? Quantity { get; set; }
        public double? ItemTaxAmount { get; set; }
        public bool IsRefunded { get; set; }
        public DateTime? ModifiedDate { get; set; }
        /// <summary>
        /// LeftQuantityAfterRefund is a nullable int while QuantityRefunded is a nullable decimal,
        /// so code combining either of them with Quantity needs an explicit conversion.
        /// </summary>
        public int? LeftQuantityAfterRefund { get; set; }
        public string Category { get; set; }
        public bool IsInventoryItem { get; set; }
        public int? InventoryID { get; set; }
        public decimal? QuantityRefunded { get; set; }
        /// <summary>
        /// Discount is a nullable decimal while Amount, ItemTaxAmount, FoodAmount and ItemODAmount
        /// are nullable doubles, so mixing them in arithmetic needs a cast.
        /// </summary>
        public decimal? Discount { get; set; }
        public double? FoodAmount { get; set; }
        public double? ItemODAmount { get; set; }
        public bool IsSplitItemPayment { get; set; }
        public bool IsDefaultTax { get; set; }
        public bool IsTaxable { get; set; }
        public string Label { get; set; }
        public int? ItemPrintedQuantity { get; set; }
        public string GuestId { get; set; }
        public bool IsWholeTable { get; set; }
        public string GuestName { get; set; }
        public bool IsFlag { get; set; }
    }
}
