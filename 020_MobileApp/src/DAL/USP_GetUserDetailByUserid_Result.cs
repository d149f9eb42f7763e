/*
 * Flat record of one user's profile, merchant identifiers, tax settings and device state, held in
 * auto-properties with no logic. Value-type properties declared without Nullable default to 0 or
 * false, so a missing value cannot be told apart from a real zero. The Nullable<T> properties can
 * hold null instead. USP_GetUserInfromation_Result declares these same properties, with the same
 * types and in the same order, and adds two more.
 */
using System;

namespace MobileApp.DAL
{
    public class USP_GetUserDetailByUserid_Result
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        /// <summary>
        /// Nullable&lt;T&gt; here resolves through the using System directive. A null CreatedOn
        /// means no value is held, and reading .Value on it throws InvalidOperationException.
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
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// MunicipalTaxs and SaleTax are double while ReducedStateTax is decimal. C# has no
        /// implicit conversion between the two, so summing them needs a cast, e.g. SaleTax +
        /// (double)ReducedStateTax.
        /// </summary>
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        /// <summary>
        /// Nullable bool, unlike IsTaxesEnables, so code testing it must handle null: if
        /// (IsTaxAutoCalculate == true) is false for both null and false.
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
        /// Nullable TimeSpan, paired with the nullable isAutoHost flag; either can be null without
        /// the other being null.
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
    }
}
