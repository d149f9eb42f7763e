/*
 * Describes a role with its audit fields and its set of permissions. The constructor seeds
 * RolePermissions with an empty HashSet, so callers can add to it at once without a null check.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class MobileRole
    {
        public MobileRole()
        {
            this.RolePermissions = new HashSet<RolePermission>();
        }

        public int RoleID { get; set; }
        public string RoleName { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<bool> IsRetail { get; set; }
        /// <summary>
        /// IsActive is a plain bool, while IsDeleted is nullable. An unset IsDeleted is null, not
        /// false, so checks have to treat the two states apart.
        /// </summary>
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<bool> IsDeleted { get; set; }
        public Nullable<int> DeletedBy { get; set; }
        public Nullable<int> CopyRoleId { get; set; }
        public Nullable<int> AssignedRoleId { get; set; }

        public virtual ICollection<RolePermission> RolePermissions { get; set; }
    }
}
