/*
 * Holds a user's profile, device, role and parent account data as plain properties. IsAdmin and
 * IsOwner are ints while IsActive is a bool, so flag checks differ by member, and an unset
 * instance reads 0 and false. Parent_MerchantId and Parent_UserId sit next to the record's own
 * ids, so one instance describes a user together with its parent.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMobileUserDetails_Result
    {
        
        public string MerchantId { get; set; }

        
        public string Parent_MerchantId { get; set; }

        
        public string EmailId { get; set; }

        
        public string CountryCode { get; set; }

        
        public string LastName { get; set; }

        
        public string FirstName { get; set; }

        
        public string MiddleName { get; set; }

        
        public bool IsActive { get; set; }

        
        public string CreatedBy { get; set; }

        
        public Nullable<System.DateTime> CreatedOn { get; set; }

        
        public string PhoneNumber { get; set; }

        
        public string Address { get; set; }

        
        public int UserId { get; set; }

        
        public Nullable<int> Parent_UserId { get; set; }

        
        public string DeviceUUID { get; set; }

        
        public int IsAdmin { get; set; }

        
        public int IsOwner { get; set; }

        
        public string ModifiedBy { get; set; }
        
        public Nullable<System.DateTime> ModifiedOn { get; set; }

        /// <summary>
        /// DevicePIN and FingerPrint are plain strings; this class places no format rule on them.
        /// </summary>
        public string DevicePIN { get; set; }

        public string UserName { get; set; }

        public string FingerPrint { get; set; }

        public Nullable<int> RoleID { get; set; }

        public string RoleName { get; set; }

        public Nullable<int> ServerId { get; set; }

    }
}
