/*
 * Password request row with a Guid key, user or sub-user ids, request type, status, and creation
 * and expiry times, linked to two user records.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class ForgetOrResetPasswordRequest
    {
        public System.Guid ID { get; set; }
        public Nullable<int> Userid { get; set; }
        public bool IsSubUser { get; set; }
        public string OldPassword { get; set; }
        public string RequestType { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// CreateDate and ExpiryDate are non-nullable, so an unset one holds DateTime.MinValue, and
        /// nothing here checks that ExpiryDate comes after CreateDate.
        /// </summary>
        public System.DateTime CreateDate { get; set; }
        public System.DateTime ExpiryDate { get; set; }
        public Nullable<int> SubUserid { get; set; }
        public virtual MobileUserDetail MobileUserDetail { get; set; }
        public virtual User User { get; set; }
    }
}
