/*
 * Plain partial data holder for one inventory item: pricing, stock counts, category, modifier and
 * tax references, and audit fields, with no logic tying them together.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class usp_MobileInventoryDetails_Result
    {
        public int ItemId { get; set; }
        public string CloverID { get; set; }
        public string ItemName { get; set; }
        public string ItemDesc { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>
        /// ModifiedDate is a plain DateTime while CreatedDate is nullable, so an unset ModifiedDate
        /// reads DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime ModifiedDate { get; set; }
        public string UPCCode { get; set; }
        public bool IsTaxable { get; set; }
        public string ImagePath { get; set; }
        public string PriceType { get; set; }
        public string PriceUnit { get; set; }
        public string TaxRates { get; set; }
        public Nullable<decimal> Cost { get; set; }
        public Nullable<int> Quantity { get; set; }
        public Nullable<int> ReOrder_Qty { get; set; }
        /// <summary>
        /// CategoryID is a long stored next to the Category name string, and PriceTypeID is an int
        /// next to PriceType; nothing here keeps each id and its text in step.
        /// </summary>
        public long CategoryID { get; set; }
        public string ModifierID { get; set; }
        public string ModifierGroupID { get; set; }
        public int PriceTypeID { get; set; }
        public bool IsDeleted { get; set; }
        public string Category { get; set; }
        public bool IsDefaultTax { get; set; }
        public Nullable<decimal> Discount { get; set; }
        /// <summary>
        /// AmountAfterDiscount is stored, not computed from Amount and Discount, so it can disagree
        /// with them.
        /// </summary>
        public Nullable<decimal> AmountAfterDiscount { get; set; }
        public Nullable<bool> CashDiscountEnable { get; set; }
        public string TaxId { get; set; }
    }
}
