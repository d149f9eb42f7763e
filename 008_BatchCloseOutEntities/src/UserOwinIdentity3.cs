/*
 * Holds identity account fields with an int key, UserOwinIdentityId, beside the string Id, and
 * links the account to a user through UserId and SubUserId.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class UserOwinIdentity3
{
    public int UserOwinIdentityId { get; set; }
    public string Id { get; set; }
    public Nullable<bool> EmailConfirmed { get; set; }
    public string PasswordHash { get; set; }
    public string SecurityStamp { get; set; }
    public string PhoneNumber { get; set; }
    public Nullable<bool> PhoneNumberConfirmed { get; set; }
    public Nullable<bool> TwoFactorEnabled { get; set; }
    public Nullable<System.DateTime> LockoutEndDateUtc { get; set; }
    public Nullable<bool> LockoutEnabled { get; set; }
    public Nullable<int> AccessFailedCount { get; set; }
    public string UserName { get; set; }
    /// <summary>
    /// Both user links are nullable ints, so either one may be unset.
    /// </summary>
    public Nullable<int> UserId { get; set; }   
    public Nullable<int> SubUserId { get; set; }
}
