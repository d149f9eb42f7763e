/*
 * Plain record holding a subset of User's properties: id, active and admin flags, password string,
 * name, email, created and reset dates, first-login flag, tax settings and merchant and terminal
 * ids. Each shares its name and type with the matching User property, so copying between the two
 * needs no conversion.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
    public class usp_UserAuthentication_Result
    {
        public int UserId { get; set; }
        public bool IsActive { get; set; }
        public string Password { get; set; }
        public string UserName { get; set; }
        public bool IsAdmin { get; set; }
        public string MerchantCategoryCode { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        public string EmailId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// SaleTax and MunicipalTaxs are double, so sums of them follow binary floating-point
        /// rounding.
        /// </summary>
        public double SaleTax { get; set; }
        public double MunicipalTaxs { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
    }
}
