/*
 * Flat data record for one user account, mixing identity and contact fields, merchant and terminal
 * identifiers, tax settings, device, token and session values, status flags and per-user
 * permission flags. It has no behavior: every property is an auto-property, so any rule about
 * which combinations are valid is kept by the code that fills and reads it.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
    public class User
    {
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
        public bool IsActive { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// SystemTrace and RetrievalRefNo are plain int, not nullable, so an unset record reads 0,
        /// and arithmetic on them wraps past int.MaxValue (2,147,483,647) in an unchecked context.
        /// </summary>
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// These tax rates are double while ReducedStateTax further down is decimal, so an
        /// expression mixing them does not compile without an explicit cast.
        /// </summary>
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        /// <summary>
        /// Nullable bool flags like this one have three states; code that treats null as false
        /// should use GetValueOrDefault() or compare with == true.
        /// </summary>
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
        /// Held as a nullable TimeSpan, a time span rather than a full DateTime, and null when not
        /// set.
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
        /// <summary>
        /// Decimal, unlike the double tax rates above, so a value such as 0.1 is held exactly.
        /// </summary>
        public decimal ReducedStateTax { get; set; }
        public Nullable<bool> IsPinGenerate { get; set; }
        public Nullable<System.DateTime> DateOfBirth { get; set; }
        /// <summary>
        /// Despite the lowercase is-prefix this is an int, not a bool, so it can hold values other
        /// than 0 and 1.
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
        /// <summary>
        /// Named like a flag but typed as a nullable TimeSpan, so it holds a time value or null,
        /// never true or false.
        /// </summary>
        public Nullable<System.TimeSpan> IsAutoTime { get; set; }
        public bool IsDelete { get; set; }
        public bool ResetMerchantPassword { get; set; }
        public bool OptInOptOut { get; set; }
        public string Phone { get; set; }
        public string UserDescription { get; set; }
        /// <summary>
        /// CanView, CanAdd, CanDelete, CanUpdate and CanResetPassword are non-nullable bools, so
        /// each is false on a new instance until set.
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
    }
}
