/*
 * Holds one user row with no behavior and declares exactly the property names and types of
 * Risk_Sp_EditUser_Result, yet it is a distinct type, so neither can be assigned to the other
 * without a property-by-property copy. Value-type properties such as IsActive, IsAdmin, LaneNumber
 * and the tax rates are not nullable and read as false or zero when unset, while the Nullable ones
 * read as null. Code that filters rows on these flags cannot tell an unset value from a stored
 * false.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_GetAutoCloseMerchantList_Result
    {
        /// <summary>
        /// UserId is a non-nullable int, so an unset row reports zero rather than null.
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
        /// <summary>
        /// The credit and debit merchant and terminal IDs are four independent strings, and nothing
        /// here checks that a pair is complete.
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
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        public bool IsTaxesEnables { get; set; }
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
        /// <summary>
        /// isAutoHost is nullable, so a filter such as isAutoHost == true excludes both the false
        /// rows and the null rows.
        /// </summary>
        public Nullable<bool> isAutoHost { get; set; }
        /// <summary>
        /// When set, a time such as 14:30 is held as a TimeSpan equal to TimeSpan.FromHours(14.5);
        /// null means no time was given.
        /// </summary>
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public Nullable<bool> IsOptBlue { get; set; }
        public string SessionPINKeyCheckValue { get; set; }
        public string SessionMACKeyCheckValue { get; set; }
        public string SessionDATAKeyCheckValue { get; set; }
        public string ZPK { get; set; }
        /// <summary>
        /// ElvibexMID is a nullable long, while other merchant identifiers are strings.
        /// </summary>
        public Nullable<long> ElvibexMID { get; set; }
        public string SENumber { get; set; }
        /// <summary>
        /// IsBarred and BarredDate are stored independently, so a row may carry a date while the
        /// flag is false.
        /// </summary>
        public bool IsBarred { get; set; }
        public Nullable<System.DateTime> BarredDate { get; set; }
        public Nullable<bool> IsPending { get; set; }
        public Nullable<bool> Logout { get; set; }
        public string DevicePIN { get; set; }
        public Nullable<bool> IsDevicePINVerified { get; set; }
        public bool IsReducedStateTax { get; set; }
        /// <summary>
        /// ReducedStateTax is a decimal but SaleTax, MunicipalTaxs and ServiceTax are doubles, so
        /// mixing them in one expression needs an explicit cast.
        /// </summary>
        public decimal ReducedStateTax { get; set; }
        public Nullable<bool> IsPinGenerate { get; set; }
        public Nullable<System.DateTime> DateOfBirth { get; set; }
        public int isComCardProcess { get; set; }
        /// <summary>
        /// TimeZoneID is an int and TimeZone is a string, and the class keeps both without relating
        /// them.
        /// </summary>
        public int TimeZoneID { get; set; }
        public bool IsPFACId { get; set; }
        public string VISAMVV { get; set; }
        public string MasterCardAssignedID { get; set; }
        public string LocationID { get; set; }
        public Nullable<bool> IsRetail { get; set; }
        public Nullable<int> RoleID { get; set; }
        public string ProfileLogo { get; set; }
        /// <summary>
        /// A plain int with no increment logic in this class.
        /// </summary>
        public int SalesforceApiRequestCount { get; set; }
        public string RiskGroup { get; set; }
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
        /// Nullable, so null and zero remaining days are distinct values.
        /// </summary>
        public Nullable<int> RemainingCaptureDays { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        /// <summary>
        /// Held alongside Password as a separate string, and assigning either leaves the other
        /// unchanged.
        /// </summary>
        public string EncryptedPassword { get; set; }
    }
}
