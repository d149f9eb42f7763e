/*
 * Describes one module group by id and name, with the modules and role permissions that belong to
 * it.
 */
namespace BatchCloseOut.Entities
{
    using System.Collections.Generic;
    
    public partial class MobileModuleGroup
    {

        /// <summary>
        /// Empty sets at construction let callers add members immediately.
        /// </summary>
        public MobileModuleGroup()
        {
            MobileModules = new HashSet<MobileModule>();
            RolePermissions = new HashSet<RolePermission>();
        }
    
        public int ID { get; set; }
        public string ModuleGroupName { get; set; }
        public virtual ICollection<MobileModule> MobileModules { get; set; }
        public virtual ICollection<RolePermission> RolePermissions { get; set; }
    }
}
