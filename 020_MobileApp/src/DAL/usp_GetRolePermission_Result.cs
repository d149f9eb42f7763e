/*
 * Holds the same role, module and permission members as usp_GetRolePermissionDetails_Result, in a
 * different order, plus its own integer ID. IsAllow reads false when not set.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class usp_GetRolePermission_Result
    {
        public int ID { get; set; }
        public int RoleID { get; set; }
        public string RoleName { get; set; }
        public int ModuleID { get; set; }
        public Nullable<int> ModuleGroupID { get; set; }
        public Nullable<bool> IsRetail { get; set; }
        public string ModuleName { get; set; }
        public string ModuleGroupName { get; set; }
        public bool IsAllow { get; set; }
        public Nullable<int> UserId { get; set; }
    }
}
