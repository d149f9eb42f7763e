/*
 * Holds one forgotten-password or reset request keyed by a Guid. It points either to a User or to
 * a MobileUserDetails sub-user.
 */
using System;

namespace MobileApp.DAL
{
    public class ForgetOrResetPasswordRequests
    {
        public System.Guid ID { get; set; }
        public Nullable<int> Userid { get; set; }
        public bool IsSubUser { get; set; }
        public string OldPassword { get; set; }
        public string RequestType { get; set; }
        public string Status { get; set; }
        public System.DateTime CreateDate { get; set; }
        /// <summary>
        /// CreateDate and ExpiryDate are not nullable, so an unset value reads as
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime ExpiryDate { get; set; }
        public Nullable<int> SubUserid { get; set; }
        public virtual User User { get; set; }
        public virtual MobileUserDetails MobileUserDetails { get; set; }
    }
}
