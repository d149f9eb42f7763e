/*
 * Per-user merchant permission flags. IsACHPSApproved and IsAllowTip can be unset, while IsMrdc is
 * always true or false.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class usp_MobileMerchantPermissionByUserId_Result
    {
        public Nullable<bool> IsACHPSApproved { get; set; }
        public bool IsMrdc { get; set; }
        public Nullable<bool> IsAllowTip { get; set; }
    }
}
