/*
 * Holds one row of user profile, device and role details as settable properties with no behavior.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMobileUserDetails_Result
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
        /// <summary>
        /// CreatedOn and ModifiedOn are DateTime?, so they compare directly once both have values.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string PhoneNumber { get; set; }
        public string Address { get; set; }
        public int UserId { get; set; }
        public string DeviceUUID { get; set; }
        /// <summary>
        /// IsAdmin and IsOwner are ints, not bools, so they are tested by comparing to a number; C#
        /// won't accept an int as an if condition.
        /// </summary>
        public int IsAdmin { get; set; }
        public int IsOwner { get; set; }
        public string ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string DevicePIN { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// RoleID is nullable and RoleName is a string, so nothing here stops a row from carrying
        /// one without the other.
        /// </summary>
        public Nullable<int> RoleID { get; set; }
        public string RoleName { get; set; }
    }
}
