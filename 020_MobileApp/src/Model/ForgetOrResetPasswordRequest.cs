/*
 * Password request record with a Guid ID, user and sub-user IDs, a request type, the old password,
 * and creation and expiry times.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ForgetOrResetPasswordRequest
    {
        public string Status { get; set; }
        public System.Guid ID { get; set; }
        public int? Userid { get; set; }
        public string Username { get; set; }
        public int? SubUserid { get; set; }
        public bool IsSubUser { get; set; }
        public string RequestType { get; set; }
        public string OldPassword { get; set; }
        /// <summary>
        /// DateTime and Guid are value types, so when unset they hold DateTime.MinValue and
        /// Guid.Empty rather than null.
        /// </summary>
        public DateTime CreateDate { get; set; }
        public DateTime ExpiryDate { get; set; }
    }
}
