/*
 * Describes one module by id and name, within an optional module group, together with its bindings
 * and role permissions.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MobileModule
    {

        /// <summary>
        /// Starts both collections as empty sets, so a new module can take bindings and permissions
        /// without a null check.
        /// </summary>
        public MobileModule()
        {
    		MobileModuleBindings = new HashSet<MobileModuleBinding>();
    		RolePermissions = new HashSet<RolePermission>();
        }
    
        public int ModuleID { get; set; }
        public string ModuleName { get; set; }
        public Nullable<int> ModuleGroupId { get; set; }
    
        public virtual ICollection<MobileModuleBinding> MobileModuleBindings { get; set; }
        public virtual MobileModuleGroup MobileModuleGroup { get; set; }
        public virtual ICollection<RolePermission> RolePermissions { get; set; }
    }
}
