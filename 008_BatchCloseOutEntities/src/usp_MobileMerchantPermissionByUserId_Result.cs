/*
 * Plain partial data holder for a merchant user's identity and permission flags. It shares many
 * property names with the merchant info result but is a separate type.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class usp_MobileMerchantPermissionByUserId_Result
    {
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserFullName { get; set; }
        public string MiddleName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public string PhoneNumber { get; set; }
        public string UpdatedCountryCode { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public string Parent_MerchantId { get; set; }
        /// <summary>
        /// IsSubuser is an int here too. IsMrdc is a plain bool, while IsACHPSApproved, IsAllowTip
        /// and IsActive are nullable, so an unset instance reads 0, false and null respectively.
        /// </summary>
        public int IsSubuser { get; set; }
        public int Parent_UserId { get; set; }
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public Nullable<bool> IsACHPSApproved { get; set; }
        public Nullable<bool> IsAllowTip { get; set; }
        public bool IsMrdc { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
