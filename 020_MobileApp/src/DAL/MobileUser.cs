/*
 * Carries a mobile user's account record as plain properties with no behavior: login name and
 * password, personal and contact details, credit and debit merchant and terminal ids, country and
 * currency codes, tax settings, a token with its status and creation time, and device and OTP
 * verification state. Nullable properties can hold null where no value is set, while each int,
 * bool and double property starts at 0 or false on a new instance.
 */
namespace MobileApp.DAL
{
    using System;
    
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
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// SystemTrace and RetrievalRefNo are plain ints with no range checks, and nothing in this
        /// class increments or resets them.
        /// </summary>
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        /// <summary>
        /// IsTaxesEnables, MunicipalTaxs, SaleTax and ServiceTax are stored independently, and no
        /// code here ties a rate to its flag, so a rate can be nonzero while its flag is false.
        /// </summary>
        public bool IsTaxesEnables { get; set; }
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        /// <summary>
        /// IsTaxAutoCalculate is nullable, so readers must handle null as a third state beside true
        /// and false.
        /// </summary>
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        public Nullable<bool> IsAllowLotoGeneration { get; set; }
        public Nullable<bool> TokenStatus { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public string PhoneNumber { get; set; }
        public string DeviceUUID { get; set; }
        public string UpdatedCountryCode { get; set; }
        public string OTP { get; set; }
        public bool IsOTPVerified { get; set; }
        public Nullable<int> RoleID { get; set; }
    }
}
