/*
 * Carries one user's account, merchant, terminal and tax settings as a single row. Every member
 * also appears in GetUserDetails_Result, which adds ten more, among them PhoneNumber,
 * UserMerchantID and the Token fields, so copying from that type into this one drops those ten.
 */
namespace EMVRestaurant.Entities
{
    using System;
    
    public partial class GetUserDetailsByID_Result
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
        /// SystemTrace and RetrievalRefNo are plain ints, so an unset value reads 0, not null.
        /// </summary>
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        /// <summary>
        /// The tax rates below are non-nullable doubles beside a bool switch; the type does not tie
        /// them together, so a rate can be nonzero while IsTaxesEnables is false.
        /// </summary>
        public bool IsTaxesEnables { get; set; }
        public double SaleTax { get; set; }
        public double MunicipalTaxs { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        /// <summary>
        /// IsTaxAutoCalculate is nullable, unlike the other switches, so null must be handled apart
        /// from false, for example with GetValueOrDefault().
        /// </summary>
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        public Nullable<bool> IsAllowLotoGeneration { get; set; }
    }
}
