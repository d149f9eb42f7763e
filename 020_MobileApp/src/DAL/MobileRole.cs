/*
 * Represents a role with a name, user id, retail and active flags, creation and modification
 * stamps, delete markers, optional CopyRoleId and AssignedRoleId values, and its RolePermission
 * entries. The constructor starts RolePermission as an empty HashSet, so permissions can be added
 * to a new role directly.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    
    public partial class MobileRole
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public MobileRole()
        {
            this.RolePermission = new HashSet<RolePermission>();
        }
    
        public int RoleID { get; set; }
        public string RoleName { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<bool> IsRetail { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        /// <summary>
        /// CreatedBy and CreatedDate are non-nullable, so an unset role reads 0 and
        /// default(DateTime) instead of null.
        /// </summary>
        public System.DateTime CreatedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<bool> IsDeleted { get; set; }
        public Nullable<int> DeletedBy { get; set; }
        public Nullable<int> CopyRoleId { get; set; }
        public Nullable<int> AssignedRoleId { get; set; }
    
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<RolePermission> RolePermission { get; set; }
    }
}
