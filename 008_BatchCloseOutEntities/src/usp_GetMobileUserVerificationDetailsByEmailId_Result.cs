/*
 * Holds one row of user identity, device, one-time code, verification, parent, company and role
 * details.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMobileUserVerificationDetailsByEmailId_Result
    {
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public string CreditMerchantId { get; set; }
        /// <summary>
        /// UserId, IsAdmin, IsSubUser and IsOwner are non-nullable ints that read 0 when unset.
        /// Parent_Userid, CompanyId, EmployeeId and RoleId are nullable.
        /// </summary>
        public int UserId { get; set; }
        public int IsAdmin { get; set; }
        public string CountryCode { get; set; }
        public bool IsActive { get; set; }
        public string PhoneNumber { get; set; }
        public string DeviceUUID { get; set; }
        public string OTP { get; set; }
        /// <summary>
        /// IsOTPVerified and IsDeviceVerified are Nullable&lt;bool&gt;. Testing with == true treats
        /// null like false, while .Value throws on null.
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
        /// <summary>
        /// IsPinGenerate is a Nullable&lt;int&gt;, not a bool, so it is compared to a number after
        /// a HasValue check or via GetValueOrDefault().
        /// </summary>
        public Nullable<int> IsPinGenerate { get; set; }
        public string MerchantName { get; set; }
    }
}
