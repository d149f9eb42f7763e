/*
 * Entity Framework row class for a sub-user record tied to a User; it only holds data and has no
 * behaviour. Nullable properties map columns that may be NULL. Plain bool and int properties read
 * as false or 0 on a new instance until the context fills them. The User navigation property links
 * the row back to its owning user, whose MobileUserDetails collection holds the reverse side.
 */
using System;

namespace ZendeskApp.Entities
{
    public class MobileUserDetail
    {
        public int SubUserId { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string MerchantID { get; set; }
        public string Parent_MerchantId { get; set; }
        public bool IsActive { get; set; }
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public Nullable<bool> TokenStatus { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public string PhoneNumber { get; set; }
        public string DeviceUUID { get; set; }
        public string OTP { get; set; }
        public bool IsOTPVerified { get; set; }
        public Nullable<bool> IsDeleted { get; set; }
        public string NotificationEmailId { get; set; }
        public Nullable<bool> IsNotification { get; set; }
        public bool IsPhoneAdded { get; set; }
        public bool IsEmailAdded { get; set; }
        public bool IsEnableInvoiceNumber { get; set; }
        public bool IsEnableFeedback { get; set; }
        public bool IsCollectTips { get; set; }
        public bool IsRoundedTip { get; set; }
        public string AlternateEmailId { get; set; }
        public string AlternateMobileNumber { get; set; }
        public bool IsAlreadyActivated { get; set; }
        public string U_Language { get; set; }
        public Nullable<int> Parent_UserId { get; set; }
        public Nullable<int> CompanyId { get; set; }
        public Nullable<int> EmployeeId { get; set; }
        public string TimeSheetId { get; set; }
        public Nullable<int> RoleID { get; set; }
        public Nullable<bool> isDevicePinVarified { get; set; }
        public Nullable<bool> Logout { get; set; }
        public Nullable<bool> IsDeviceVerified { get; set; }
        public string DevicePIN { get; set; }

        /// <summary>
        /// Declared virtual so Entity Framework can substitute a proxy that loads the related User
        /// on first access when lazy loading is enabled. Otherwise it stays null unless the query
        /// includes it.
        /// </summary>
        public virtual User User { get; set; }
    }
}
