/*
 * Holds a user's identity, contact, merchant, device, language, sub-user and company details,
 * together with a stored OTP string and its verification flag, as settable properties.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMobileUserVerificationDetails_Result
    {
        #region Default Constructor
        public usp_GetMobileUserVerificationDetails_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public string CreditMerchantId { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// IsAdmin and IsSubUser are ints, not bools, so any integer assigned is kept as is.
        /// </summary>
        public int IsAdmin { get; set; }
        public string CountryCode { get; set; }
        public string PhoneNumber { get; set; }
        public string DeviceUUID { get; set; }
        public string OTP { get; set; }
        /// <summary>
        /// IsOTPVerified is nullable and can be true, false or null; this class does not compare
        /// OTP with any input.
        /// </summary>
        public Nullable<bool> IsOTPVerified { get; set; }
        public string UpdatedCountryCode { get; set; }
        public string U_Language { get; set; }
        public int IsSubUser { get; set; }
        public string Parent_MerchantId { get; set; }
        public string UserName { get; set; }
        public Nullable<int> CompanyId { get; set; }
        public Nullable<int> EmployeeId { get; set; }
        #endregion
    }
    #endregion
}
