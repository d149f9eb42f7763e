/*
 * Holds a sub-user profile with merchant and device data, notification and tip settings, device
 * PIN and token fields, links to a parent user and a company, and a set of password requests. The
 * constructor starts ForgetOrResetPasswordRequests as an empty HashSet so requests can be added at
 * once. User refers to a related User object. The class only stores values; nothing in it enforces
 * relations between its fields.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class MobileUserDetail
    {
        public MobileUserDetail()
        {
            this.ForgetOrResetPasswordRequests = new HashSet<ForgetOrResetPasswordRequest>();
        }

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
        /// <summary>
        /// MerchantID and Parent_MerchantId are both text, while Parent_UserId is a nullable int;
        /// nothing here checks that they point to the same parent.
        /// </summary>
        public string Parent_MerchantId { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// LaneNumber, SystemTrace, RetrievalRefNo and RegisterId are non-nullable ints and read 0
        /// until set.
        /// </summary>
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
        /// <summary>
        /// Plain bool flags such as IsPhoneAdded, IsCollectTips and IsAlreadyActivated read false
        /// on a new instance. Nullable ones such as IsDeleted, IsNotification, Logout and
        /// IsDeviceVerified read null.
        /// </summary>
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
        /// <summary>
        /// DevicePIN and FingerPrint are plain strings; the class applies no format or length rule
        /// to them.
        /// </summary>
        public string DevicePIN { get; set; }
        public string FingerPrint { get; set; }
        public int RegisterId { get; set; }
        public Nullable<int> ServerId { get; set; }

        public virtual ICollection<ForgetOrResetPasswordRequest> ForgetOrResetPasswordRequests { get; set; }
        public virtual User User { get; set; }
    }
}
