/*
 * Describes one role by its id, name and active flag, together with creation and modification
 * fields.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class RoleDetail
    {
        public int CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        /// <summary>
        /// ModifiedBy, UserId, CopyRoleId and AssignedRoleId are nullable, so null means not set,
        /// while CreatedBy and RoleID default to 0.
        /// </summary>
        public int? ModifiedBy { get; set; }
        public string ModifiedDate { get; set; }
        public int? UserId { get; set; }
        public bool IsActive { get; set; }
        public int? CopyRoleId { get; set; }
        public int? AssignedRoleId { get; set; }
        public int RoleID { get; set; }
        public string RoleName { get; set; }
    }
}
