/*
 * Carries a user's merchant and parent identifiers with discount and role settings; every
 * value-type member is nullable, so callers must handle null for each flag, amount and id.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMobileMerchantIdByEmailId_Result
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
