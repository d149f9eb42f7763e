/*
 * Links a role to a module and an optional module group, with an allow flag.
 */
namespace BatchCloseOut.Entities
{
    public class RolePermission
    {
        public int ID { get; set; }
        public int RoleID { get; set; }
        public int ModuleID { get; set; }
        public int? ModuleGroupID { get; set; }
        public bool IsAllow { get; set; }
        public int? UserId { get; set; }
        public bool? IsRetail { get; set; }

        /// <summary>
        /// These references sit beside RoleID, ModuleID and ModuleGroupID, and this class does not
        /// keep each id in step with its reference.
        /// </summary>
        public virtual MobileModule MobileModule { get; set; }
        public virtual MobileModuleGroup MobileModuleGroup { get; set; }
        public virtual MobileRole MobileRole { get; set; }
    }
}
