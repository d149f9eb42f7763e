/*
 * Holds one row of user details as plain get/set properties with no logic. Properties wrapped in
 * Nullable can hold null. Value-type properties without it start at 0, false or TimeSpan.Zero on a
 * new instance. It includes CreditMerchantID and CreditTerminalID, the same pair of names that
 * GetReauthorizationDay matches on the User entity.
 */
using System;
namespace EMVTalrivik.Entities
{
    public class USP_Get_UserDetails_Result
    {
        /// <summary>
        /// IsActive and IsActive1 are separate bool properties, and each must be set on its own.
        /// </summary>
        public bool IsActive { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        /// <summary>
        /// The audit dates and user IDs are nullable, so code reading them must check HasValue
        /// before using Value.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        /// <summary>
        /// Credit and debit each have their own merchant and terminal ID strings.
        /// </summary>
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public bool IsActive1 { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        public int SystemTrace { get; set; }
        /// <summary>
        /// SystemTrace and RetrievalRefNo are plain int values, so any leading zeros are not kept.
        /// </summary>
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// MunicipalTaxs, SaleTax and ServiceTax are double while ReducedStateTax is decimal, so
        /// arithmetic that mixes them needs an explicit cast.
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
        /// AutoHostTime and IsAutoTime are nullable TimeSpan values, not bools, despite the Is
        /// prefix on the second.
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
        /// isComCardProcess is an int, not a bool, so it is compared as a number.
        /// </summary>
        public int isComCardProcess { get; set; }
        public int TimeZoneID { get; set; }
        /* MVV code Changes */
        public bool IsPFACId { get; set; }
        public string VISAMVV { get; set; }
        public string MasterCardAssignedID { get; set; }
        public string LocationID { get; set; }
        /* MVV code Changes */
        public Nullable<bool> IsRetail { get; set; }
        public Nullable<int> RoleID { get; set; }
        public string ProfileLogo { get; set; }
        public string RiskGroup { get; set; }
        public int SalesforceApiRequestCount { get; set; }
        public Nullable<System.TimeSpan> IsAutoTime {get;set;}
        public bool IsDelete {get;set;}
        public bool ResetMerchantPassword { get; set; }
        public bool OptInOptOut { get; set; }
        public string Phone { get; set; }
        public string UserDescription { get; set; }
        /// <summary>
        /// CanView, CanAdd, CanDelete and CanUpdate are independent bools, and none of them implies
        /// another.
        /// </summary>
        public bool CanView { get; set; }
        public bool CanAdd { get; set; }
        public bool CanDelete { get; set; }
        public bool CanUpdate { get; set; }
        public bool IsEmployee { get; set; }
        public bool CanResetPassword { get; set; }
        public Nullable<bool> Is3DSecure { get; set; }
    }
}
