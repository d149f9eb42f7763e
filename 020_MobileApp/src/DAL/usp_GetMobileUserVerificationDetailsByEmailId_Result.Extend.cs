/*
 * Holds a user's verification data, covering identity, contact, OTP and device state, role,
 * ownership and parent account links, as plain properties. It has exactly the same members as
 * usp_GetMobileUserVerificationDetails_Result, but the two are unrelated types, so values must be
 * copied member by member to move between them.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMobileUserVerificationDetailsByEmailId_Result
    {
        
        public string FirstName { get; set; }

        
        public string MiddleName { get; set; }

        
        public string LastName { get; set; }

        
        public string Address { get; set; }

        
        public string EmailId { get; set; }

        
        public string CreditMerchantId { get; set; }

        
        public int UserId { get; set; }

        
        /// <summary>
        /// IsAdmin, IsSubUser and IsOwner are ints, not bools, and default to 0; IsActive is a
        /// bool.
        /// </summary>
        public int IsAdmin { get; set; }

        
        public string CountryCode { get; set; }

        
        public bool IsActive { get; set; }

        
        public string PhoneNumber { get; set; }

        
        public string DeviceUUID { get; set; }

        
        public string OTP { get; set; }

        
        /// <summary>
        /// Nullable, so null stays distinct from false when no value was set.
        /// </summary>
        public Nullable<bool> IsOTPVerified { get; set; }

        
        public string UpdatedCountryCode { get; set; }

        
        public string U_Language { get; set; }

        
        public int IsSubUser { get; set; }

        
        public string Parent_MerchantId { get; set; }

        
        public Nullable<int> Parent_Userid { get; set; }

        public string UserName { get; set; }

        public Nullable<int> CompanyId { get; set; }

        public Nullable<int> EmployeeId { get; set; }

        public Nullable<bool> IsDeviceVerified { get; set; }

        public Nullable<int> RoleId { get; set; }

        public int IsOwner { get; set; }

        public string DevicePIN { get; set; }

        public Nullable<int> IsPinGenerate { get; set; }

        public string MerchantName { get; set; }
    }
}
