/*
 * Holds one user record: login, contact, merchant and terminal settings, tax rates, permission
 * flags and session values. It also holds thirteen collections and one single reference to related
 * records. The constructor sets each collection to an empty HashSet, so code can add related items
 * to a new User without a null check. The setters are public, so a caller can later replace any of
 * those sets. The class is partial and does no validation, so ranges and agreement between flags
 * and values, such as IsTaxesEnables and SaleTax, rest with the callers.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class User
    {
        /// <summary>
        /// The constructor assigns virtual properties, which calls overridable setters, and this
        /// attribute silences analyzer rule CA2214 about that. A subclass that overrides one of
        /// these setters would have that override run before its own constructor body.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public User()
        {
            // Each set starts empty with Count 0 rather than null, so Add works at once. Adding an
            // item already present under the element type's equality leaves the count unchanged.
            this.ACHProfitStarDetails = new HashSet<ACHProfitStarDetail>();
            this.ACHProfitStarRecurringTypes = new HashSet<ACHProfitStarRecurringType>();
            this.ACHTerminals = new HashSet<ACHTerminal>();
            this.ElvibexUserDetails = new HashSet<ElvibexUserDetail>();
            this.TelnoTorInfoes = new HashSet<TelnoTorInfo>();
            this.ForgetOrResetPasswordRequests = new HashSet<ForgetOrResetPasswordRequest>();
            this.MerchantDocuments = new HashSet<MerchantDocument>();
            this.MobileUserDetails = new HashSet<MobileUserDetail>();
            this.TransactionInfoes = new HashSet<TransactionInfo>();
            this.ConatctAndOwnershipInfoLogHistories = new HashSet<ConatctAndOwnershipInfoLogHistory>();
            this.CreateTickets = new HashSet<CreateTicket>();
            this.MerchantLogHistories = new HashSet<MerchantLogHistory>();
            this.UserFirstdatas = new HashSet<UserFirstdata>();
        }
    
        /// <summary>
        /// This is a non-nullable int, so an instance not yet given a key reads 0 here.
        /// </summary>
        public int UserId { get; set; }
        public string UserName { get; set; }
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
        /// <summary>
        /// A bool defaults to false, so a newly constructed User reads as inactive until this is
        /// set.
        /// </summary>
        public bool IsActive { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// SystemTrace and RetrievalRefNo are plain ints, so they range from -2147483648 to
        /// 2147483647 and can never be null.
        /// </summary>
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        /// <summary>
        /// The flag and the rates are separate fields. Nothing here sets SaleTax or MunicipalTaxs
        /// to zero when IsTaxesEnables is false.
        /// </summary>
        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// These rates are doubles while ReducedStateTax is a decimal. C# has no implicit
        /// conversion between double and decimal, so mixing them in one expression needs an
        /// explicit cast.
        /// </summary>
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        /// <summary>
        /// A nullable bool has three states, true, false and null, and a plain if test on it does
        /// not compile without handling null.
        /// </summary>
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
        /// This is a TimeSpan? rather than a DateTime?, so it carries no date part; 14:30, for
        /// example, would be a TimeSpan of 14 hours 30 minutes.
        /// </summary>
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public Nullable<bool> IsOptBlue { get; set; }
        public string SessionPINKeyCheckValue { get; set; }
        public string SessionMACKeyCheckValue { get; set; }
        public string SessionDATAKeyCheckValue { get; set; }
        public string ZPK { get; set; }
        /// <summary>
        /// This is a long?, so it can hold values beyond int's 2147483647 limit, or null.
        /// </summary>
        public Nullable<long> ElvibexMID { get; set; }
        public string SENumber { get; set; }
        public bool IsBarred { get; set; }
        public Nullable<System.DateTime> BarredDate { get; set; }
        public Nullable<bool> IsPending { get; set; }
        public Nullable<bool> Logout { get; set; }
        public string DevicePIN { get; set; }
        public Nullable<bool> IsDevicePINVerified { get; set; }
        /// <summary>
        /// IsReducedStateTax and ReducedStateTax are both non-nullable, so a new User reads false
        /// and 0m here until they are set.
        /// </summary>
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
        public Nullable<System.TimeSpan> IsAutoTime { get; set; }
        public bool IsDelete { get; set; }
        public bool ResetMerchantPassword { get; set; }
        public bool OptInOptOut { get; set; }
        public string Phone { get; set; }
        public string UserDescription { get; set; }
        /// <summary>
        /// Each Can flag reads false on a new instance until it is set.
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
        public Nullable<bool> AutoHostCloseType { get; set; }
    
        /// <summary>
        /// CA2227 is silenced because the collection has a public setter. Callers can therefore
        /// swap the whole set, even for null, which replaces the constructor's empty set.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<ACHProfitStarDetail> ACHProfitStarDetails { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<ACHProfitStarRecurringType> ACHProfitStarRecurringTypes { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<ACHTerminal> ACHTerminals { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<ElvibexUserDetail> ElvibexUserDetails { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<TelnoTorInfo> TelnoTorInfoes { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<ForgetOrResetPasswordRequest> ForgetOrResetPasswordRequests { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<MerchantDocument> MerchantDocuments { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<MobileUserDetail> MobileUserDetails { get; set; }
        /// <summary>
        /// This is the only single related record here, not a collection, so the constructor does
        /// not set it and it stays null until assigned.
        /// </summary>
        public virtual TimeZoneList TimeZoneList { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<TransactionInfo> TransactionInfoes { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<ConatctAndOwnershipInfoLogHistory> ConatctAndOwnershipInfoLogHistories { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<CreateTicket> CreateTickets { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<MerchantLogHistory> MerchantLogHistories { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<UserFirstdata> UserFirstdatas { get; set; }
    }
}
