/*
 * Holds one role-to-module permission row. IsAllow is a plain bool that reads false when unset,
 * while UserId, IsRetail and ModuleGroupID may be null.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class usp_GetRolePermissionDetails_Result
    {
        public string RoleName { get; set; }
        public int RoleID { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<bool> IsRetail { get; set; }
        public int ModuleID { get; set; }
        public string ModuleName { get; set; }
        public bool IsAllow { get; set; }
        public Nullable<int> ModuleGroupID { get; set; }
        public string ModuleGroupName { get; set; }
    }
}
