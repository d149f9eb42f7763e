/*
 * Records one login from a device: user and sub-user ids, device id, login time, an OTP value with
 * its verification flag, a device verification flag, a token with its creation time, role id, and
 * admin, sub-user and owner flags.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileDeviceLoginDetail
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> SubUserId { get; set; }
        public string DeviceUUID { get; set; }
        public Nullable<System.DateTime> LoggedinDateTime { get; set; }
        /// <summary>
        /// Held as a nullable int, so any leading zeros in a code are not kept.
        /// </summary>
        public Nullable<int> OTP { get; set; }
        public Nullable<bool> IsOTPVarified { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<bool> IsDeviceVarified { get; set; }
        public string Token { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public Nullable<bool> IsAdmin { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
        public Nullable<bool> IsOwner { get; set; }
        public Nullable<int> RoleID { get; set; }
    }
}
