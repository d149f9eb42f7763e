/*
 * A partial class holding user login fields, merchant and terminal ids, currency codes and tax
 * settings in one row.
 */
namespace CashService.Entities
{
    using System;
    
    public partial class USP_GetUserDetailsForCash_Result
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public Nullable<int> SecurityCodeID { get; set; }
        public string MerchantId { get; set; }
        public string TerminalID { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// SystemTrace is an int here but a string in VBatchTransactionDetail, so copying between
        /// them needs a conversion.
        /// </summary>
        public int SystemTrace { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// The tax amounts are doubles while ReducedStateTax is a decimal, so arithmetic that mixes
        /// them needs an explicit cast.
        /// </summary>
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Unlike the other flags, this one is nullable, so null must be handled as well as true
        /// and false.
        /// </summary>
        public Nullable<bool> IsSplitingTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsServiceTax { get; set; }
        public string DeviceType { get; set; }
        public string Token { get; set; }
        public decimal ReducedStateTax { get; set; }
        public bool IsReducedStateTax { get; set; }
    }
}
