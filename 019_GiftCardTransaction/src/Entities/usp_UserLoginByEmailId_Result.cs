/*
 * Holds one email login result with the same nine properties and types as
 * usp_GetMobileMerchantIdByEmailId_Result, and every value-type property is nullable.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    
    public partial class usp_UserLoginByEmailId_Result
    {
        public Nullable<int> UserId { get; set; }
        public string MerchantId { get; set; }
        public string Parent_MerchantId { get; set; }
        public Nullable<int> Parent_UserId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
        public Nullable<bool> IsDiscountApply { get; set; }
        public Nullable<double> DiscountOnCash { get; set; }
        public Nullable<bool> IsOwner { get; set; }
        public Nullable<int> RoleId { get; set; }
    }
}
