/*
 * Holds one inventory item record as settable properties: pricing, tax, discount, stock and
 * audit-stamp columns, plus a collection of related InventoryStock entries. The constructor seeds
 * that collection with an empty HashSet, so callers can add stock entries to a new item without a
 * null check. Nullable properties keep a missing value as null instead of defaulting to zero or
 * false. The plain bool properties start as false on a new instance.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    public partial class MobileInventoryDetails
    {
        /// <summary>
        /// The constructor assigns the virtual InventoryStock property. The analyzer flags this
        /// because an override in a derived class would run before that class's own constructor,
        /// and the suppression accepts that.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public MobileInventoryDetails()
        {
            this.InventoryStock = new HashSet<InventoryStock>();
        }
    
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// Amount, Discount and AmountAfterDiscount are stored independently, and nothing here
        /// recomputes AmountAfterDiscount when the other two change.
        /// </summary>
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
    
        /// <summary>
        /// The setter stays public despite CA2227, so the whole collection can be replaced,
        /// including with null.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<InventoryStock> InventoryStock { get; set; }
    }
}
