/*
 * Describes one saved password-change request, keyed by a Guid ID and carrying a request type, a
 * status, the old password, and creation and expiry times.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class usp_SavePasswordRequestChanges_Result
    {
        public System.Guid ID { get; set; }
        /// <summary>
        /// Userid and SubUserid are both nullable, and IsSubUser is a separate flag stored beside
        /// them.
        /// </summary>
        public Nullable<int> Userid { get; set; }
        public Nullable<int> SubUserid { get; set; }
        public bool IsSubUser { get; set; }
        public string RequestType { get; set; }
        public string Status { get; set; }
        public string OldPassword { get; set; }
        /// <summary>
        /// CreateDate and ExpiryDate are non-nullable and read as DateTime.MinValue if unset.
        /// </summary>
        public DateTime CreateDate { get; set; }
        public DateTime ExpiryDate { get; set; }
    }
}
