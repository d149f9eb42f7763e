/*
 * Plain data record for one price type with an optional active flag and creation and modification
 * stamps; MobileInventoryDetail.PriceTypeID uses the same int key type.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobilePriceType
    {
        public int PriceTypeID { get; set; }
        public string PriceType { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
    }
}
