/*
 * Holds one wide user row that extends the fields of CheckUserNameAvailability_Result with device,
 * key-check, tax, permission, location and login settings. It has no methods, and every value is a
 * public property filled and read elsewhere, so nothing here checks that related values agree.
 * Nullable members separate not-set from false or zero, while the many non-nullable bools and ints
 * read false or 0 when never assigned.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class ChekUserForRetailandRestaurant_Result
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
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// MunicipalTaxs, SaleTax and ServiceTax are doubles, but ReducedStateTax is a decimal. C#
        /// has no implicit conversion between the two, so adding SaleTax to ReducedStateTax needs
        /// an explicit cast, for example (decimal)SaleTax + ReducedStateTax.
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
        /// <summary>
        /// This CardType is a nullable int, not the CardType entity and not the string CardType
        /// used on chargeback rows.
        /// </summary>
        public Nullable<int> CardType { get; set; }
        public Nullable<bool> IsBelviriaGo { get; set; }
        public string PhoneNumber { get; set; }
        public string BackgroundImagePath { get; set; }
        public string LogoImagePath { get; set; }
        public Nullable<bool> isAutoHost { get; set; }
        /// <summary>
        /// AutoHostTime and IsAutoTime are nullable TimeSpan values, not bools. Test HasValue
        /// before use rather than treating IsAutoTime as a flag.
        /// </summary>
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public Nullable<bool> IsOptBlue { get; set; }
        /// <summary>
        /// The three key-check values and ZPK are plain strings, and this class enforces no format
        /// on them.
        /// </summary>
        public string SessionPINKeyCheckValue { get; set; }
        public string SessionMACKeyCheckValue { get; set; }
        public string SessionDATAKeyCheckValue { get; set; }
        public string ZPK { get; set; }
        /// <summary>
        /// ElvibexMID is a nullable long while SENumber is a string, so comparing the two needs a
        /// conversion.
        /// </summary>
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
        /// isComCardProcess is an int, not a bool, so code must compare it with a number.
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
        /// CanView, CanAdd, CanDelete, CanUpdate and CanResetPassword are separate flags, and no
        /// rule here makes one imply another.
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
        /// <summary>
        /// RemainingCaptureDays is null when unset, which is different from an explicit 0.
        /// </summary>
        public Nullable<int> RemainingCaptureDays { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        /// <summary>
        /// EncryptedPassword sits beside Password as an independent property, so setting one leaves
        /// the other unchanged.
        /// </summary>
        public string EncryptedPassword { get; set; }
    }
}
