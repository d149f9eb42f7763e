/*
 * Audit copy of an inventory item: the same fields as MobileInventoryDetail up to IsDefaultTax,
 * plus AuditAction and AuditTimeStamp for each recorded change. It omits CloverID,
 * CashDiscountEnable, the QuickBook fields, ReOrder_Qty, TaxID, LabelID, IsRegister and the stock
 * collection.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileInventoryDetailsAudit
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string ItemDesc { get; set; }
        public bool IsTaxable { get; set; }
        public string UPCCode { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public string ModifiedBy { get; set; }
        public string ImagePath { get; set; }
        public bool Active { get; set; }
        public byte[] Picture { get; set; }
        public bool IsDeleted { get; set; }
        public string Category { get; set; }
        public Nullable<int> UserId { get; set; }
        public bool IsSubuser { get; set; }
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> AmountAfterDiscount { get; set; }
        public string PriceType { get; set; }
        public string PriceUnit { get; set; }
        public string TaxRates { get; set; }
        public Nullable<decimal> Cost { get; set; }
        /// <summary>
        /// A decimal here while MobileInventoryDetail.Quantity is an int, so copying from a live
        /// item converts implicitly without loss. Copying back needs an explicit cast, which
        /// truncates a fraction, e.g. 2.7m becomes 2.
        /// </summary>
        public Nullable<decimal> Quantity { get; set; }
        public Nullable<long> CategoryID { get; set; }
        public string MdifierID { get; set; }
        public string ModifierGroupID { get; set; }
        public Nullable<int> PriceTypeID { get; set; }
        public Nullable<bool> IsDefaultTax { get; set; }
        public string AuditAction { get; set; }
        public Nullable<System.DateTime> AuditTimeStamp { get; set; }
    }
}
