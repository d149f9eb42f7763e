/*
 * Holds one user account together with its merchant and terminal identifiers, lane, country and
 * currency codes, trace counters, tax settings and token state. All members are auto-properties
 * with no checks, so Password and Token are plain strings held in memory and every setting is
 * whatever the caller assigns. Nullable DateTime and bool members stay null when unset, which lets
 * callers tell "not recorded" apart from a real false or date.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Security.Cryptography;

using System.Web.SessionState;




namespace EMVRetail.Business
{
    public class UserModel
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public string UserMerchantID { get; set; }
        public bool IsActive { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        public string PhoneNumber { get; set; }
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// SystemTrace and RetrievalRefNo are ints that start at 0, and nothing in this class
        /// advances them.
        /// </summary>
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public DateTime? PasswordResetOn { get; set; }
        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// Tax rates mix types: MunicipalTaxs, SaleTax and ServiceTax are double, while
        /// ReducedStateTax is decimal, so combining them needs an explicit cast.
        /// </summary>
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        /// <summary>
        /// IsTaxAutoCalculate has three states, and null differs from false, so test HasValue
        /// before reading Value.
        /// </summary>
        public bool? IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        public bool? IsAllowLotoGeneration { get; set; }
        public bool? TokenStatus { get; set; }
        public DateTime? TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public decimal ReducedStateTax { get; set; }
        public bool IsReducedStateTax { get; set; }
        public bool IsPFACId { get; set; }
        public string VISAMVV { get; set; }
        public string MasterCardAssignedID { get; set; }

    }
}
