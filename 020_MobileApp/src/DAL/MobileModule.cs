/*
 * Represents one module with a name, an optional group id, a reference to its MobileModuleGroup,
 * and the RolePermission entries attached to it.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    
    public partial class MobileModule
    {
        /// <summary>
        /// The constructor starts RolePermission as an empty HashSet, so a new module can take
        /// permissions without a null check. The suppression covers assigning a virtual property
        /// there.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public MobileModule()
        {
            this.RolePermission = new HashSet<RolePermission>();
        }
    
        public int ModuleID { get; set; }
        public string ModuleName { get; set; }
        public Nullable<int> ModuleGroupId { get; set; }
    
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<RolePermission> RolePermission { get; set; }
        public virtual MobileModuleGroup MobileModuleGroup { get; set; }
    }
}
