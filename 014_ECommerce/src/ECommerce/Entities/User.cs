/*
 * Holds one merchant user account. It covers login and contact details, credit and debit merchant
 * and terminal IDs, tax settings, trace and reference counters, token and device fields,
 * permission flags and time-zone and auto-host settings, with collections of the TelnoTorInfo,
 * UserFirstdata and TransactionInfo records tied to it. The class is a plain partial data holder:
 * it validates and derives nothing, so rules about which flags and values go together live
 * wherever these properties are set.
 */
namespace ECommerce.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class User
    {
        /// <summary>
        /// Creates the three collections empty so related records can be added straight away; the
        /// sets are never null on a constructed instance unless a caller replaces them.
        /// </summary>
        public User()
        {
            this.TelnoTorInfo = new HashSet<TelnoTorInfo>();
            this.UserFirstdata = new HashSet<UserFirstdata>();
            this.TransactionInfo = new HashSet<TransactionInfo>();
        }
    
        public int UserId { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Password and EncryptedPassword are both plain strings; nothing in this class derives one
        /// from the other or keeps them in step.
        /// </summary>
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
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
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// SystemTrace and RetrievalRefNo are non-nullable ints that start at 0; nothing in this
        /// class increments them.
        /// </summary>
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// MunicipalTaxs, SaleTax and ServiceTax are doubles, while ReducedStateTax further down is
        /// a decimal, so combining them needs a cast, e.g. (decimal)SaleTax + ReducedStateTax.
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
        /// AutoHostTime is a nullable TimeSpan; IsAutoTime and DayLightOffAutoHostTime below are
        /// nullable TimeSpans as well, despite the Is prefix on the first.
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
        /// <summary>
        /// isComCardProcess is an int, not a bool, so it can hold values other than 0 and 1.
        /// </summary>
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
        public Nullable<System.TimeSpan> IsAutoTime { get; set; }
        public bool IsDelete { get; set; }
        public bool ResetMerchantPassword { get; set; }
        public bool OptInOptOut { get; set; }
        public string Phone { get; set; }
        public string UserDescription { get; set; }
        /// <summary>
        /// The four Can flags and IsEmployee are non-nullable bools, all false on a new instance
        /// until set.
        /// </summary>
        public bool CanView { get; set; }
        public bool CanAdd { get; set; }
        public bool CanDelete { get; set; }
        public bool CanUpdate { get; set; }
        public bool IsEmployee { get; set; }
        public bool CanResetPassword { get; set; }
        public Nullable<bool> Is3DSecure { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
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
        public Nullable<bool> IsOfferAdsAllow { get; set; }
        public string FingerPrint { get; set; }
        public Nullable<System.TimeSpan> DayLightOffAutoHostTime { get; set; }
        public bool IsManualSalesTax { get; set; }
        /// <summary>
        /// AutoHostCloseType is a nullable bool, so it has three states: null, false and true.
        /// </summary>
        public Nullable<bool> AutoHostCloseType { get; set; }
    
        /// <summary>
        /// Each collection is virtual, so a derived type can override it; the TransactionInfo set
        /// holds the records whose User reference points back here only if both sides are set.
        /// </summary>
        public virtual ICollection<TelnoTorInfo> TelnoTorInfo { get; set; }
        public virtual ICollection<UserFirstdata> UserFirstdata { get; set; }
        public virtual ICollection<TransactionInfo> TransactionInfo { get; set; }
    }
}
