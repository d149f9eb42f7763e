/*
 * A flat row pairing a role name with one module, its group and an allow flag. Unlike in
 * RolePermission, ModuleGroupID here is non-nullable and defaults to 0.
 */
namespace BatchCloseOut.Entities
{
    public class RolesWithPermissions_Result
    {
        public int ModuleID { get; set; }
        public string ModuleName { get; set; }
        public int ModuleGroupID { get; set; }
        public string ModuleGroupName { get; set; }
        public string RoleName { get; set; }
        public bool IsAllow { get; set; }
        public bool? IsRetail { get; set; }
        public int? UserId { get; set; }
    }
}
