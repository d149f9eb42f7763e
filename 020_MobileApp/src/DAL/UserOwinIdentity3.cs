/*
 * Holds identity fields such as a string Id, password hash, security stamp, phone, two-factor and
 * lockout settings, with its own int key and nullable UserId and SubUserId. Its fields repeat the
 * identity part of UserOwinIdentity, but nothing here links the two types.
 */
namespace MobileApp.DAL
{
    using System;
    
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
        public Nullable<int> UserId { get; set; }
        public Nullable<int> SubUserId { get; set; }
    }
}
