/*
 * Entity Framework row class for the main user record, the table GetDetails searches by email.
 * Apart from initializing its collection in the constructor, it only holds column values. Nullable
 * properties map columns that may hold NULL; plain value types default to false, 0 or 0.0 on a new
 * instance. MobileUserDetails is the one-to-many side of the link that MobileUserDetail.User
 * points back along.
 */
using System;
using System.Collections.Generic;

namespace ZendeskApp.Entities
{
    public class User
    {
        /// <summary>
        /// Starts MobileUserDetails as an empty HashSet so code adding to a newly created User
        /// never meets a null collection.
        /// </summary>
        public User()
        {
            this.MobileUserDetails = new HashSet<MobileUserDetail>();
        }

        /// <summary>
        /// GetDetails matches this key against MobileUserVerification.UserId to find the user's
        /// language.
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// GetDetails copies this into RequestTicket.username.
        /// </summary>
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// GetDetails matches this with plain equality and takes the first hit. If several users
        /// share an email, the query does not define which one is used.
        /// </summary>
        public string EmailId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public bool IsActive { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        /// <summary>
        /// GetDetails copies this unchanged into RequestTicket.CountryCode.
        /// </summary>
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// Tax rates here are stored as double, so they are binary floating point, unlike
        /// ReducedStateTax, which is decimal.
        /// </summary>
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        public Nullable<bool> IsAllowLotoGeneration { get; set; }
        public Nullable<bool> TokenStatus { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public Nullable<int> CardType { get; set; }
        public Nullable<bool> IsBelviriaGo { get; set; }
        public string PhoneNumber { get; set; }
        public string BackgroundImagePath { get; set; }
        public string LogoImagePath { get; set; }
        public Nullable<bool> isAutoHost { get; set; }
        /// <summary>
        /// Entity Framework maps a nullable TimeSpan to a SQL time column; the value is null when
        /// unset.
        /// </summary>
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public Nullable<bool> IsOptBlue { get; set; }
        public string SessionPINKeyCheckValue { get; set; }
        public string SessionMACKeyCheckValue { get; set; }
        public string SessionDATAKeyCheckValue { get; set; }
        public string ZPK { get; set; }
        public Nullable<long> ElvibexMID { get; set; }
        public string SENumber { get; set; }
        public bool IsBarred { get; set; }
        public Nullable<System.DateTime> BarredDate { get; set; }
        public Nullable<bool> IsPending { get; set; }
        public Nullable<bool> Logout { get; set; }
        public string DevicePIN { get; set; }
        public Nullable<bool> IsDevicePINVerified { get; set; }
        public bool IsReducedStateTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public Nullable<bool> IsPinGenerate { get; set; }
        public Nullable<System.DateTime> DateOfBirth { get; set; }
        public int isComCardProcess { get; set; }
        public int TimeZoneID { get; set; }
        public bool IsPFACId { get; set; }
        public string VISAMVV { get; set; }
        public string MasterCardAssignedID { get; set; }
        public string LocationID { get; set; }
        public Nullable<bool> IsRetail { get; set; }
        public Nullable<int> RoleID { get; set; }
        public string ProfileLogo { get; set; }
        public int SalesforceApiRequestCount { get; set; }
        public string RiskGroup { get; set; }
        /// <summary>
        /// Despite the name, this holds a nullable TimeSpan, not a flag.
        /// </summary>
        public Nullable<System.TimeSpan> IsAutoTime { get; set; }
        public bool IsDelete { get; set; }
        public bool ResetMerchantPassword { get; set; }
        public bool OptInOptOut { get; set; }
        public string Phone { get; set; }
        public string UserDescription { get; set; }
        public bool CanView { get; set; }
        public bool CanAdd { get; set; }
        public bool CanDelete { get; set; }
        public bool CanUpdate { get; set; }
        public bool IsEmployee { get; set; }
        public bool CanResetPassword { get; set; }
        public Nullable<bool> Is3DSecure { get; set; }
        public string AppleNotificationMsg { get; set; }
        public Nullable<int> UserLoginID { get; set; }
        public bool IsMrdc { get; set; }
        public string DeviceType { get; set; }
        public Nullable<int> SecurityCodeID { get; set; }
        public string UserMerchantID { get; set; }
        public string TimeZone { get; set; }
        public bool IsParentLogin { get; set; }
        public Nullable<int> RemainingCaptureDays { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public string EncryptedPassword { get; set; }
    
        /// <summary>
        /// Virtual so Entity Framework can lazy-load the related rows through a proxy when lazy
        /// loading is enabled.
        /// </summary>
        public virtual ICollection<MobileUserDetail> MobileUserDetails { get; set; }
    }
}
