/*
 * Holds one user lookup row whose flags and ids are all nullable.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class usp_GetDataEmailId_Result
    {
        public Nullable<int> UserId { get; set; }
        public string MerchantId { get; set; }
        public string Parent_MerchantId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
        public Nullable<bool> IsDiscountApply { get; set; }
        /// <summary>
        /// DiscountOnCash is double? here but decimal? in Usp_GetCashDiscount_Result, so moving the
        /// value between them needs a cast.
        /// </summary>
        public Nullable<double> DiscountOnCash { get; set; }
        public Nullable<bool> IsOwner { get; set; }
        public Nullable<int> RoleId { get; set; }
    }
}
