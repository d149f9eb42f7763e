/*
 * Models a sub-user account linked to a parent merchant and user. It holds profile, contact,
 * merchant, device, token and app preference data, plus two navigation properties. The constructor
 * seeds ForgetOrResetPasswordRequests with an empty HashSet, so callers can add requests to a new
 * instance without a null check. The collection and User are virtual, so a subclass can override
 * them.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    
    public class MobileUserDetails
    {
        /// <summary>
        /// The constructor writes a virtual property, and the CA2214 analyzer flags that because an
        /// override would run before a derived constructor finishes; this attribute silences the
        /// warning.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public MobileUserDetails()
        {
            // A HashSet ignores a second Add of an element it already holds, so adding the same
            // request object twice keeps a single entry.
            this.ForgetOrResetPasswordRequests = new HashSet<ForgetOrResetPasswordRequests>();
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
        /// Parent_MerchantId and Parent_UserId hold the parent link as raw values; Parent_UserId is
        /// nullable, so an instance may have no parent user set.
        /// </summary>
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
        public string FingerPrint { get; set; }
        /// <summary>
        /// RegisterId is a non-nullable int and is 0 on a new instance, while ServerId is nullable
        /// and starts as null.
        /// </summary>
        public int RegisterId { get; set; }
        public Nullable<int> ServerId { get; set; }
    
        /// <summary>
        /// CA2227 asks for read-only collection properties; it is suppressed because the setter
        /// stays public, so the seeded set can be replaced, even with null.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<ForgetOrResetPasswordRequests> ForgetOrResetPasswordRequests { get; set; }
        public virtual User User { get; set; }
    }
}
