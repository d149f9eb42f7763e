/*
 * Detailed inventory item with the same core fields as InventoryItemDetailDataResponse. It adds
 * typed lists of ItemTax, Category and ModifierGroup, a PriceTypeID, a user ID, and row-number and
 * total-count fields.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class InventoryItemDetailResponse
    {
        public List<ItemTax> ItemTax { get; set; }
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public double Price { get; set; }
        /// <summary>
        /// AmountAfterDiscount is a non-nullable double here and defaults to zero, while the
        /// matching field in InventoryItemDetailDataResponse is nullable.
        /// </summary>
        public double AmountAfterDiscount { get; set; }
        public double? Discount { get; set; }
        public bool? CashDiscountEnable { get; set; }
        public string ModifierGroupId { get; set; }
        public bool IsTaxable { get; set; }
        public string ProductCode { get; set; }
        public string Category { get; set; }
        public string LabelID { get; set; }
        public string TaxId { get; set; }
        public string PriceType { get; set; }
        public string PriceUnit { get; set; }
        public string TaxRates { get; set; }
        public bool IsRegister { get; set; }
        public double Cost { get; set; }
        public int? Quantity { get; set; }
        public int? ReOrder_Qty { get; set; }
        public string CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedDate { get; set; }
        public string ModifiedBy { get; set; }
        public int PriceTypeID { get; set; }
        public bool IsDefaultTax { get; set; }
        public string ItemDescription { get; set; }
        public bool IsInventoryItem { get; set; }
        public string ImagePath { get; set; }
        /// <summary>
        /// The categories and modifierGroups lists sit beside the Category and ModifierGroupId
        /// strings, and setting one does not update the other.
        /// </summary>
        public List<Category> categories { get; set; }
        public List<ModifierGroup> modifierGroups { get; set; }
        public string ModifierID { get; set; }
        public int? UserId { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// RowNum is an int that defaults to zero, while TotalCount is nullable, so an unset total
        /// is null.
        /// </summary>
        public int RowNum { get; set; }
        public int? TotalCount { get; set; }
        public string CloverID { get; set; }
        public string Picture { get; set; }
    }
}
