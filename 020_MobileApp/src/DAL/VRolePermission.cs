/*
 * Links one role to one module through the IsAllow flag. The role, module and group names are
 * plain copied strings, and IsRetail, ModuleGroupID and UserId may be null.
 */
using System;

namespace MobileApp.DAL
{
    public partial class VRolePermission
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
