/*
 * Holds one mobile login lookup result: user and parent ids, merchant ids, sub-user, discount and
 * owner flags, a cash discount and a role id. Every value-type property is nullable, so any of
 * them may be null.
 */
namespace GiftCardTransaction.Entities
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
        public Nullable<double> DiscountOnCash { get; set; }
        public Nullable<bool> IsOwner { get; set; }
        public Nullable<int> RoleId { get; set; }
    }
}
