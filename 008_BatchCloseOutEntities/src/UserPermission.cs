/*
 * Holds one permission row that ties a role, user, page role or user role to a pageUrl, with an
 * active flag.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class UserPermission
{
    public int PermissionId { get; set; }
    public Nullable<int> RoleId { get; set; }
    public Nullable<int> UserId { get; set; }
    public Nullable<int> PageRoleId { get; set; }

    public Nullable<int> UserRoleId { get; set; }

    public string pageUrl { get; set; }
    /// <summary>
    /// CreatedBy is typed as a nullable DateTime, while ModifiedBy is a nullable int.
    /// </summary>
    public Nullable<System.DateTime> CreatedBy { get; set; }
    public Nullable<int> ModifiedBy { get; set; }
    public Nullable<System.DateTime> ModifiedDate { get; set; }
    public Nullable<bool> IsActive { get; set; }
}
