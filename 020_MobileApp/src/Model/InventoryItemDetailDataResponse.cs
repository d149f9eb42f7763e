/*
 * Flat inventory item record: naming, pricing, cost, stock quantities, tax settings, category,
 * label and modifier group references, image, and audit fields.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class InventoryItemDetailDataResponse
    {
        public int ItemId { get; set; }
        public string CloverID { get; set; }
        public string ItemName { get; set; }
        public string ItemDescription { get; set; }
        /// <summary>
        /// Price and Cost are non-nullable doubles that default to zero, while Discount and
        /// AmountAfterDiscount are nullable and stay null when unset.
        /// </summary>
        public double Price { get; set; }
        public double? Discount { get; set; }
        public string Picture { get; set; }
        public string ImagePath { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public string ModifiedBy { get; set; }
        public string ModifiedDate { get; set; }
        public string ProductCode { get; set; }
        public bool IsTaxable { get; set; }
        public bool IsInventoryItem { get; set; }
        public string PriceType { get; set; }
        public string PriceUnit { get; set; }
        /// <summary>
        /// Tax, category, label and modifier-group references are plain strings, not lists, unlike
        /// the ItemTax, categories and modifierGroups lists in InventoryItemDetailResponse.
        /// </summary>
        public string TaxRates { get; set; }
        public double Cost { get; set; }
        /// <summary>
        /// Quantity and ReOrder_Qty are nullable ints, so a null stock value is distinct from zero.
        /// </summary>
        public int? Quantity { get; set; }
        public int? ReOrder_Qty { get; set; }
        public bool IsDeleted { get; set; }
        public string Category { get; set; }
        public string LabelID { get; set; }
        public string ModifierGroupId { get; set; }
        public bool IsDefaultTax { get; set; }
        public string TaxId { get; set; }
        public bool IsRegister { get; set; }
        public double? AmountAfterDiscount { get; set; }
        public bool? CashDiscountEnable { get; set; }
    }
}
