/*
 * Stores a merchant's auto-approve setting with a required creator and creation time, while the
 * modifier fields stay null until filled. ISAutoApprove, IsActive and IsDeleted are plain bools,
 * so all three read false on a new instance.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class AutoApprove_Status
    {
        public int statusid { get; set; }
        public string MerchantID { get; set; }
        public string MerchantType { get; set; }
        public bool ISAutoApprove { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public Nullable<long> MerchantUniqueID { get; set; }
    }
}
