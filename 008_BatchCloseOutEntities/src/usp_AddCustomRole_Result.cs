/*
 * Holds a status text, a message and a role id that may be null.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class usp_AddCustomRole_Result
{
    public string Status { get; set; }
    public string Message { get; set; }
    public Nullable<int> ReturnRoleID { get; set; }
}
