/*
 * Holds the fields of an inventory item request as settable properties with no behaviour of its
 * own. Its nullable numeric and flag members let a sender leave a value unset (null) instead of
 * sending zero or false.
 */
using System.Collections.Generic;
using System.Web;

namespace MobileApp.Model
{
    public class InventoryItemsRequest
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// Price, Cost, Quantity, ReOrder_Qty, the discount fields and PriceTypeID default to null
        /// when not assigned. Amount, CategoryID, ItemId and ParentUserId default to 0 instead.
        /// </summary>
        public double? Price { get; set; }
        public double? Cost { get; set; }
        public int? Quantity { get; set; }
        public int? ReOrder_Qty { get; set; }
        public double? AmountAfterDiscount { get; set; }
        public double? Discount { get; set; }
        public string ModifierGroups { get; set; }
        public string PriceType { get; set; }
        public string PriceUnit { get; set; }
        public string TaxRates { get; set; }
        public bool ShowinRegister { get; set; }
        public double Amount { get; set; }
        public string ItemDescription { get; set; }
        public string ProductCode { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public string CreatedDate { get; set; }
        public bool IsTaxable { get; set; }
        public string ImagePath { get; set; }
        public string Picture { get; set; }
        public string FileName { get; set; }
        public string LoggedInUserName { get; set; }
        public bool Active { get; set; }
        public string Category { get; set; }
        public string LabelID { get; set; }
        public string TaxId { get; set; }
        public int CategoryID { get; set; }
        public string ModifierGroupID { get; set; }
        public int? PriceTypeID { get; set; }
        public string ModifierID { get; set; }
        /// <summary>
        /// Starts as null, not an empty list, unless it is assigned, so readers must check it
        /// before iterating.
        /// </summary>
        public List<ItemTax> ItemTax { get; set; }
        /// <summary>
        /// Null here means neither true nor false was supplied.
        /// </summary>
        public bool? IsDefaultTax { get; set; }
        public bool? IsRegister { get; set; }
        public bool CashDiscountEnable { get; set; }
        public int ParentUserId { get; set; }
    }
}
