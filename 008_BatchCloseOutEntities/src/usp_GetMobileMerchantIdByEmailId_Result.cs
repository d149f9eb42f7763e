/*
 * Holds one row linking a user to a merchant, its parent, a role and cash-discount settings. Every
 * value-type member is nullable.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMobileMerchantIdByEmailId_Result
    {
        public Nullable<int> UserId { get; set; }
        public string MerchantId { get; set; }
        public string Parent_MerchantId { get; set; }
        public Nullable<int> Parent_UserId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
        public Nullable<bool> IsDiscountApply { get; set; }
        /// <summary>
        /// DiscountOnCash and IsDiscountApply are independent nullable fields, and no check here
        /// ties one to the other.
        /// </summary>
        public Nullable<double> DiscountOnCash { get; set; }
        public Nullable<bool> IsOwner { get; set; }
        public Nullable<int> RoleId { get; set; }
    }
}
