/*
 * Holds one status with its id and name, plus who created or modified it and when; all of the
 * audit fields are nullable.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class UserStatu
{
    public int StatusId { get; set; }
    public string StatusName { get; set; }
    public Nullable<int> CreatedBy { get; set; }
    public Nullable<int> ModifyBy { get; set; }
    public Nullable<System.DateTime> CreatedOn { get; set; }
    public Nullable<System.DateTime> ModifyOn { get; set; }
}
