/*
 * Holds a role row with an int RoleId, a name, audit user ids and dates, an active flag and a user
 * name; only RoleId cannot be null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_GetRole_Result
    {
        public int RoleId { get; set; }
        public string RoleName { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public string UserName { get; set; }
    }
}
