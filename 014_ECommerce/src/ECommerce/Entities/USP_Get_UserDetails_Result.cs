/*
 * Flat data carrier for one user record: login and name fields, contact details, credit and debit
 * merchant and terminal IDs, tax settings, token data, key-check strings and barring state. Its
 * members are plain auto-properties with no checks. Any rule about these values is kept by the
 * code that fills or reads the object.
 */
using System;

namespace ECommerce.Entities
{
    public partial class USP_Get_UserDetails_Result
    {
        /// <summary>
        /// Non-nullable bool, so it reads false when unset, unlike the Nullable&lt;bool&gt; members
        /// below, which can also be null.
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
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        /// <summary>
        /// A second active flag held as its own bool; setting IsActive does not change it, nor the
        /// other way round.
        /// </summary>
        public bool IsActive1 { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// Plain int, so an unset value reads 0 rather than null; the same holds for RetrievalRefNo
        /// below.
        /// </summary>
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// Tax figures here are double, so combining them with decimal amounts used elsewhere needs
        /// an explicit cast.
        /// </summary>
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        /// <summary>
        /// Three-state flag: true, false, or null when no value was set, so check HasValue or use
        /// GetValueOrDefault() before reading it.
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
        /// Nullable TimeSpan that holds a time such as 14:30:00, or null when none is set.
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
    }
}
