/*
 * Holds one inventory item: id, name, nullable amount, description, taxable flag, UPC code, audit
 * fields, image path, active flag and the picture as raw bytes. IsTaxable and Active are plain
 * bool, so they are false when never set.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    
    public partial class usp_MobileInventoryDetails_Result
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public Nullable<double> Amount { get; set; }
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
    }
}
