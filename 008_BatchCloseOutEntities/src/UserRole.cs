/*
 * Links a user to a role with an active flag. CreatedBy is a nullable DateTime, while ModifiedBy
 * is a nullable int.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class UserRole
{
    public int Id { get; set; }
    public Nullable<int> RoleId { get; set; }
    public Nullable<int> UserId { get; set; }
    public Nullable<System.DateTime> CreatedBy { get; set; }
    public Nullable<int> ModifiedBy { get; set; }
    public Nullable<System.DateTime> ModifiedDate { get; set; }
    public Nullable<bool> IsActive { get; set; }
}
