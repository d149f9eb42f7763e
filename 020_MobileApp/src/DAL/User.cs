/*
 * Holds one account: login fields, merchant and terminal ids, tax settings, device and session key
 * values, auto-host timing, role and permission flags, and time zone. The constructor gives each
 * related collection an empty HashSet, so a new User can take related rows with Add and no null
 * check. All other members are auto-properties with no logic, so rules between fields are kept by
 * the code that uses the class. TransactionInfo has a User property of this type, and this class
 * lists TransactionInfo instances in a collection.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class User
    {
        /// <summary>
        /// All eight collection properties are virtual, so each assignment here calls an
        /// overridable setter from the constructor, which the CA2214 suppression silences; an
        /// overriding setter in a derived type runs before that type's constructor body.
        /// TimeZoneList is a single reference and is left null.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public User()
        {
            this.ACHProfitStarDetails = new HashSet<ACHProfitStarDetails>();
            this.ACHProfitStarRecurringType = new HashSet<ACHProfitStarRecurringType>();
            this.ACHTerminal = new HashSet<ACHTerminal>();
            this.ElvibexUserDetails = new HashSet<ElvibexUserDetails>();
            this.ForgetOrResetPasswordRequests = new HashSet<ForgetOrResetPasswordRequests>();
            this.MerchantDocument = new HashSet<MerchantDocument>();
            this.TransactionInfo = new HashSet<TransactionInfo>();
            this.MobileUserDetails = new HashSet<MobileUserDetails>();
        }
    
        /// <summary>
        /// UserId is a non-nullable int, 0 on a new instance until it is set.
        /// </summary>
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        /// <summary>
        /// CreatedOn and ModifiedOn are nullable; reading .Value on a null one throws
        /// InvalidOperationException, so test HasValue or use ?? first.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        /// <summary>
        /// The credit and debit merchant and terminal ids are separate string pairs, and nothing
        /// here requires either pair to be filled.
        /// </summary>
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
        /// SystemTrace and RetrievalRefNo are plain ints starting at 0; if code increments them, a
        /// step past int.MaxValue wraps to int.MinValue unless it runs in a checked context.
        /// </summary>
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        /// <summary>
        /// The tax values are mixed types: MunicipalTaxs, SaleTax and ServiceTax are double while
        /// ReducedStateTax is decimal, so combining them takes an explicit cast. None is cleared
        /// when a bool such as IsTaxesEnables is false, since every property is independent.
        /// </summary>
        public bool IsTaxesEnables { get; set; }
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        /// <summary>
        /// IsTaxAutoCalculate is nullable: IsTaxAutoCalculate == true treats null as false, while
        /// IsTaxAutoCalculate != false treats null as true, so the comparison chosen decides the
        /// null case.
        /// </summary>
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        public Nullable<bool> IsAllowLotoGeneration { get; set; }
        /// <summary>
        /// TokenStatus, TokenCreatedDate and Token are independent properties; nothing here clears
        /// the date or token when the status changes.
        /// </summary>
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
        /// AutoHostTime, IsAutoTime and DayLightOffAutoHostTime are nullable TimeSpan values, and
        /// IsAutoTime holds a TimeSpan, not a bool. A TimeSpan such as 02:30:00 has no date or
        /// zone, so turning it into a moment needs both from elsewhere.
        /// </summary>
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public Nullable<bool> IsOptBlue { get; set; }
        public string SessionPINKeyCheckValue { get; set; }
        public string SessionMACKeyCheckValue { get; set; }
        public string SessionDATAKeyCheckValue { get; set; }
        public string ZPK { get; set; }
        public Nullable<long> ElvibexMID { get; set; }
        public string SENumber { get; set; }
        /// <summary>
        /// IsBarred is a plain bool while BarredDate is nullable, so the two can disagree: barred
        /// with no date, or a date while not barred.
        /// </summary>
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
        /// <summary>
        /// TimeZoneID is a non-nullable int beside the TimeZone string and the TimeZoneList
        /// reference; a new instance has 0 here and null in both others.
        /// </summary>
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
        /// CanView, CanAdd, CanDelete, CanUpdate and CanResetPassword are plain bools, so a new
        /// instance starts with all of them false.
        /// </summary>
        public bool CanView { get; set; }
        public bool CanAdd { get; set; }
        public bool CanDelete { get; set; }
        public bool CanUpdate { get; set; }
        public bool IsEmployee { get; set; }
        public bool CanResetPassword { get; set; }
        /// <summary>
        /// Is3DSecure is nullable here and on TransactionInfo; nothing here copies one to the
        /// other.
        /// </summary>
        public Nullable<bool> Is3DSecure { get; set; }
        /// <summary>
        /// CreatedBy and ModifiedBy are strings here, while UserDetails uses ints for same-named
        /// audit fields, so moving values between the types needs conversion.
        /// </summary>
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
        /// <summary>
        /// RemainingCaptureDays and LocationNumber are nullable ints, so null stays distinct from
        /// 0.
        /// </summary>
        public Nullable<int> RemainingCaptureDays { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public string EncryptedPassword { get; set; }
        public Nullable<bool> IsOfferAdsAllow { get; set; }
        public string FingerPrint { get; set; }
        public Nullable<System.TimeSpan> DayLightOffAutoHostTime { get; set; }
        public bool IsManualSalesTax { get; set; }
        public Nullable<bool> AutoHostCloseType { get; set; }
    
        /// <summary>
        /// The collection properties keep public setters, which the CA2227 suppressions allow;
        /// assigning null to one undoes the empty set the constructor made, and later Add calls on
        /// it throw NullReferenceException.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<ACHProfitStarDetails> ACHProfitStarDetails { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<ACHProfitStarRecurringType> ACHProfitStarRecurringType { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<ACHTerminal> ACHTerminal { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<ElvibexUserDetails> ElvibexUserDetails { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<ForgetOrResetPasswordRequests> ForgetOrResetPasswordRequests { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<MerchantDocument> MerchantDocument { get; set; }
        /// <summary>
        /// TimeZoneList is the only single related object here and the constructor does not set it,
        /// so it is null until assigned.
        /// </summary>
        public virtual TimeZoneList TimeZoneList { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<TransactionInfo> TransactionInfo { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<MobileUserDetails> MobileUserDetails { get; set; }
    }
}
