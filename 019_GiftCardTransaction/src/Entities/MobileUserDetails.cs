/*
 * Holds one mobile sub-user: login and device fields, personal and contact data, merchant and
 * terminal settings, tip and invoice preferences, and links to a parent user, company, employee
 * and role. It has no constructor or logic, and the virtual User member holds the linked user
 * record.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    
    public partial class MobileUserDetails
    {
        /// <summary>
        /// SubUserId is the integer id here; Parent_UserId below is nullable, so a sub-user may
        /// have no parent set.
        /// </summary>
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
        /// <summary>
        /// LaneNumber, SystemTrace and RetrievalRefNo are non-nullable ints that start at 0 on a
        /// new instance.
        /// </summary>
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        /// <summary>
        /// TokenStatus is nullable, so reading TokenStatus.Value when it is null throws
        /// InvalidOperationException; Token and TokenCreatedDate start null as well.
        /// </summary>
        public Nullable<bool> TokenStatus { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public string PhoneNumber { get; set; }
        public string DeviceUUID { get; set; }
        public string OTP { get; set; }
        public bool IsOTPVerified { get; set; }
        /// <summary>
        /// IsDeleted is nullable here, unlike IsActive, so in C# IsDeleted == false evaluates false
        /// for a null value and such rows drop out of a filter on it.
        /// </summary>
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
        /// <summary>
        /// isDevicePinVarified keeps its lowercase spelling, and callers must use the name exactly
        /// as declared.
        /// </summary>
        public Nullable<bool> isDevicePinVarified { get; set; }
        public Nullable<bool> Logout { get; set; }
        public Nullable<bool> IsDeviceVerified { get; set; }
        public string DevicePIN { get; set; }
        public string FingerPrint { get; set; }
        public int RegisterId { get; set; }
        public Nullable<int> ServerId { get; set; }
    
        /// <summary>
        /// Virtual, so a derived type may override it; nothing in this class assigns it, so it
        /// starts null.
        /// </summary>
        public virtual User User { get; set; }
    }
}
