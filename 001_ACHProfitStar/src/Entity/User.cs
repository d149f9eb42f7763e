/*
 * Models a user account as one flat set of read/write properties. It covers identity and contact
 * details, merchant and terminal identifiers, tax settings, auto-host timing, permission flags,
 * token and device details, and a collection of related recurring-type records. The only logic is
 * the constructor, which starts that collection empty so code can add to it straight away.
 * Nullable properties can hold no value, and a reader must tell that apart from false or zero.
 * Non-nullable ones fall back to false or 0 when never set, and strings fall back to null.
 */
namespace ACHProfitStar.Entity
{
    using System;
    using System.Collections.Generic;

    public partial class User
    {
        public User()
        {
            // Starts with an empty HashSet so Add works on a new User without a null check; the
            // public setter can still replace it with null later.
            this.ACHProfitStarRecurringType = new HashSet<ACHProfitStarRecurringType>();
        }

        /// <summary>
        /// Plain int key; a new User holds 0 here until a value is assigned.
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
        /// CreatedOn and ModifiedOn are nullable, so a record can lack either timestamp; CreatedBy
        /// and ModifiedBy are free strings, not typed references to a User.
        /// </summary>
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
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// Plain ints with no bounds kept here; nothing in this class increments or wraps them.
        /// </summary>
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        /// <summary>
        /// Each tax value sits beside its own on/off flag, and the types differ: SaleTax,
        /// MunicipalTaxs and ServiceTax are double while ReducedStateTax is decimal.
        /// </summary>
        public bool IsTaxesEnables { get; set; }
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        /// <summary>
        /// Nullable bool gives three states: with null, a check of == true treats it as off while
        /// != false treats it as on.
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
        /// Null means no time was set; DayLightOffAutoHostTime below is a separate value that this
        /// class does not derive from this one.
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
        /// Typed int despite the flag-like name, so it can hold values other than 0 and 1 and must
        /// be tested as a number.
        /// </summary>
        public int isComCardProcess { get; set; }
        public int TimeZoneID { get; set; }
        public bool IsPFACId { get; set; }
        public string VISAMVV { get; set; }
        public string MasterCardAssignedID { get; set; }
        public string LocationID { get; set; }
        public Nullable<bool> IsRetail { get; set; }
        public Nullable<bool> Is3DSecure { get; set; }
        public Nullable<int> RoleID { get; set; }
        public string ProfileLogo { get; set; }
        public int SalesforceApiRequestCount { get; set; }
        public string RiskGroup { get; set; }
        /// <summary>
        /// Despite the Is prefix this is a nullable TimeSpan, not a bool.
        /// </summary>
        public Nullable<System.TimeSpan> IsAutoTime { get; set; }
        public bool IsDelete { get; set; }
        public bool ResetMerchantPassword { get; set; }
        public bool OptInOptOut { get; set; }
        public string Phone { get; set; }
        public string UserDescription { get; set; }
        /// <summary>
        /// CanView, CanAdd, CanDelete, CanUpdate and CanResetPassword are independent bools;
        /// nothing here keeps them consistent with IsAdmin, IsEmployee or RoleID.
        /// </summary>
        public bool CanView { get; set; }
        public bool CanAdd { get; set; }
        public bool CanDelete { get; set; }
        public bool CanUpdate { get; set; }
        public bool IsEmployee { get; set; }
        public bool CanResetPassword { get; set; }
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
        /// Virtual collection that the constructor fills with a HashSet, so adding the same
        /// instance twice keeps one copy.
        /// </summary>
        public virtual ICollection<ACHProfitStarRecurringType> ACHProfitStarRecurringType { get; set; }
    }
}
