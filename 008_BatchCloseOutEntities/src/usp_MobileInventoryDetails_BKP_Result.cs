/*
 * Plain data holder for one inventory item with fewer fields than
 * usp_MobileInventoryDetails_Result: it has no modified fields, stock counts, price type or tax
 * ids. Amount and CreatedDate are nullable; ItemId and IsTaxable are not.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class usp_MobileInventoryDetails_BKP_Result
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public string ItemDesc { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string UPCCode { get; set; }
        public bool IsTaxable { get; set; }
        public string ImagePath { get; set; }
        public string Category { get; set; }
    }
}
