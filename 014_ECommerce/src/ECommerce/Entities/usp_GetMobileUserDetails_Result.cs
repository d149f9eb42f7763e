/*
 * Holds one user's merchant ids, contact details, account state, device id and audit fields as
 * settable properties without logic.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMobileUserDetails_Result
    {
        #region Default Constructor
        public usp_GetMobileUserDetails_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public string MerchantId { get; set; }
        public string Parent_MerchantId { get; set; }
        public string EmailId { get; set; }
        public string CountryCode { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public bool IsActive { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// CreatedOn and ModifiedOn are nullable, so an absent audit time reads null instead of
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string PhoneNumber { get; set; }
        public string Address { get; set; }
        public int UserId { get; set; }
        public string DeviceUUID { get; set; }
        /// <summary>
        /// IsAdmin is an int here while IsActive is a bool, so callers read the admin value as a
        /// number.
        /// </summary>
        public int IsAdmin { get; set; }
        public string ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string UserName { get; set; }
        #endregion
    }
    #endregion
}
