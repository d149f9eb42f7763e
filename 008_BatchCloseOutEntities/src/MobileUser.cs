/*
 * Holds a user account with login, profile, merchant and terminal identifiers, tax settings, token
 * and one-time-code fields, and an optional RoleID. The class only holds data: it checks nothing
 * and derives nothing. Values such as tax rates or the token state are whatever the caller
 * assigns.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MobileUser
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
        /// <summary>
        /// LaneNumber, SystemTrace and RetrievalRefNo are non-nullable ints, so a new instance
        /// holds 0 in each until set.
        /// </summary>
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
        /// <summary>
        /// The tax flags and rates are non-nullable except IsTaxAutoCalculate, which can be null.
        /// MunicipalTaxs, SaleTax and ServiceTax start at 0.
        /// </summary>
        public bool IsTaxesEnables { get; set; }
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        public Nullable<bool> IsAllowLotoGeneration { get; set; }
        /// <summary>
        /// TokenStatus, TokenCreatedDate and Token are separate fields, and nothing here keeps them
        /// consistent with one another.
        /// </summary>
        public Nullable<bool> TokenStatus { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public string PhoneNumber { get; set; }
        public string DeviceUUID { get; set; }
        public string UpdatedCountryCode { get; set; }
        public string OTP { get; set; }
        public bool IsOTPVerified { get; set; }
        /// <summary>
        /// RoleID is nullable, so a user may have no role.
        /// </summary>
        public Nullable<int> RoleID { get; set; }
    }
}
