/*
 * Holds one inventory item: its name, price, description, tax settings, discount and post-discount
 * amount, cost, stock quantity, category, modifier and label links, image data, and deleted and
 * active flags. It also carries the item's stock rows as a collection.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MobileInventoryDetail
    {

        /// <summary>
        /// Starting InventoryStocks as an empty HashSet means reading it on a fresh item never
        /// yields null, so stock rows can be added at once; this holds only until a caller assigns
        /// null through the public setter.
        /// </summary>
        public MobileInventoryDetail()
        { 
        		InventoryStocks = new System.Collections.Generic.HashSet<InventoryStock>(); 
        }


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
        /// <summary>
        /// Separate from Active, so an item can be marked deleted while Active still reads true;
        /// both default to false.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string Category { get; set; }
        public Nullable<int> UserId { get; set; }
        public bool IsSubuser { get; set; }
        public Nullable<decimal> Discount { get; set; }
        /// <summary>
        /// Stored rather than computed here from Amount and Discount, so changing those leaves this
        /// value as it was set.
        /// </summary>
        public Nullable<decimal> AmountAfterDiscount { get; set; }
        public string PriceType { get; set; }
        public string PriceUnit { get; set; }
        public string TaxRates { get; set; }
        public Nullable<decimal> Cost { get; set; }
        /// <summary>
        /// An int here but a decimal in MobileInventoryDetailsAudit.
        /// </summary>
        public Nullable<int> Quantity { get; set; }
        public Nullable<long> CategoryID { get; set; }
        public string MdifierID { get; set; }
        public string ModifierGroupID { get; set; }
        public Nullable<int> PriceTypeID { get; set; }
        public Nullable<bool> IsDefaultTax { get; set; }
        public string CloverID { get; set; }
        public Nullable<bool> CashDiscountEnable { get; set; }
        public string QuickBookSKU { get; set; }
        public Nullable<decimal> QuickBookReorderPoint { get; set; }
        public Nullable<int> ReOrder_Qty { get; set; }
        public string TaxID { get; set; }
        public string LabelID { get; set; }
        public bool IsRegister { get; set; }
    
    	public virtual ICollection<InventoryStock> InventoryStocks { get; set; }

    }
}
