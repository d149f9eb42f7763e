/*
 * Describes a role, its audit fields and its access entries.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class Role
    {
        /// <summary>
        /// Starts RoleAccesses as an empty HashSet, so it is not null right after construction.
        /// RoleAccess does not override equality, so the set compares entries by reference.
        /// </summary>
        public Role()
        {
            RoleAccesses = new HashSet<RoleAccess>();
        }
        public int RoleId { get; set; }
        public string RoleName { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }

        public bool? IsActive { get; set; }

        public DateTime? CreatedOn { get; set; }
        public int? CreatedBy { get; set; }

        public virtual ICollection<RoleAccess> RoleAccesses { get; set; }
    }
}
