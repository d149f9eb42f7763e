/*
 * Groups modules. It holds the MobileModule collection that forms the other side of each module's
 * MobileModuleGroup reference, and its own RolePermission collection. Both collections start empty
 * in the constructor, so adding to a new group never meets null, but assigning null through a
 * public setter drops that guarantee.
 */
namespace MobileApp.DAL
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    
    public partial class MobileModuleGroup
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public MobileModuleGroup()
        {
            this.MobileModule = new HashSet<MobileModule>();
            this.RolePermission = new HashSet<RolePermission>();
        }
    
        public int ID { get; set; }
        public string ModuleGroupName { get; set; }
    
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<MobileModule> MobileModule { get; set; }
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<RolePermission> RolePermission { get; set; }
    }
}
