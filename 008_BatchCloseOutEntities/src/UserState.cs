/*
 * Holds saved state data for a user, with session ids, an IP address, a lock flag and the id in
 * HijackByUserID.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class UserState
{
    public int ID { get; set; }
    public Nullable<long> UserID { get; set; }
    public string StateData { get; set; }
    public Nullable<System.DateTime> CreatedDate { get; set; }
    /// <summary>
    /// UpdatedDate is non-null, unlike CreatedDate and ActiveDate.
    /// </summary>
    public System.DateTime UpdatedDate { get; set; }
    public Nullable<System.DateTime> ActiveDate { get; set; }
    public string IPAddress { get; set; }
    public string SessionID { get; set; }
    public string EmailedSessionID { get; set; }
    public bool Locked { get; set; }
    public long HijackByUserID { get; set; }
}
