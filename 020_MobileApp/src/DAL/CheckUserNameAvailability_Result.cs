/*
 * Result row carrying a full user record: login fields, names and contact details, credit and
 * debit merchant and terminal ids, lane and merchant codes, trace counters, tax settings and token
 * state. Non-nullable value columns such as LaneNumber and SaleTax are 0 on a new instance, while
 * the Nullable columns can mark a missing value.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class CheckUserNameAvailability_Result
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
        /// SystemTrace and RetrievalRefNo are plain int, so a counter kept in them wraps or throws
        /// past 2147483647, depending on the checked context.
        /// </summary>
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        /// <summary>
        /// The tax rates are double, and IsTaxesEnables, IsServiceTax and IsTaxAutoCalculate are
        /// separate switches, so a rate is still held when its switch is off.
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
        /// TokenStatus is nullable, so null is a third state beside true and false, and
        /// TokenCreatedDate can be null as well.
        /// </summary>
        public Nullable<bool> TokenStatus { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public string Token { get; set; }
    }
}
