using System;

namespace EMVTalrivik.Business
{
    /// <summary>
    /// Merchant user settings. The tax rates do not share one type. MunicipalTaxs, SaleTax and
    /// ServiceTax are double, while ReducedStateTax and the ticket shapes' tax fields are decimal.
    /// Copying values across needs an explicit conversion, and the double ones can carry binary
    /// rounding, since 0.1 is not exact in double. The nullable bools IsTaxAutoCalculate,
    /// IsAllowLotoGeneration and TokenStatus have three states, so null must be handled apart from
    /// false. SystemTrace and RetrievalRefNo are int, so they cannot exceed 2,147,483,647. Credit,
    /// debit and user-level merchant and terminal IDs are held in separate fields.
    /// </summary>
    public class UserModel
    {
        /// <summary>
        /// User Id
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// User Name
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// Password
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// First Name
        /// </summary>
        public string FirstName { get; set; }
        /// <summary>
        /// Middle Name
        /// </summary>
        public string MiddleName { get; set; }
        /// <summary>
        /// Last Name
        /// </summary>
        public string LastName { get; set; }
        /// <summary>
        /// Address Information
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// Email Id
        /// </summary>
        public string EmailId { get; set; }
        /// <summary>
        /// Created On
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        /// <summary>
        /// Created By
        /// </summary>
        public string CreatedBy { get; set; }
        /// <summary>
        /// Modified On
        /// </summary>
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        /// <summary>
        /// Modified By
        /// </summary>
        public string ModifiedBy { get; set; }
        /// <summary>
        /// Credit Merchant Id
        /// </summary>
        public string CreditMerchantID { get; set; }
        /// <summary>
        /// Credit Terminal Id
        /// </summary>
        public string CreditTerminalID { get; set; }
        /// <summary>
        /// Debit Merchant Id
        /// </summary>
        public string DebitMerchantID { get; set; }
        /// <summary>
        /// Debit Terminal Id
        /// </summary>
        public string DebitTerminalID { get; set; }
        /// <summary>
        /// Merchant Id
        /// </summary>
        public string UserMerchantID { get; set; }
        /// <summary>
        /// Is Active
        /// </summary>
        public bool IsActive { get; set; }
        /// <summary>
        /// Customer Number
        /// </summary>
        public string CustomerNumber { get; set; }
        /// <summary>
        /// Ecommerce URL
        /// </summary>
        public string EcomUrl { get; set; }
        /// <summary>
        /// Phone Number
        /// </summary>
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Lane Number
        /// </summary>
        public int LaneNumber { get; set; }
        /// <summary>
        /// Merchant Category Code
        /// </summary>
        public string MerchantCategoryCode { get; set; }
        /// <summary>
        /// Merchant Zip Code
        /// </summary>
        public string MerchantZipCode { get; set; }
        /// <summary>
        /// Country Code
        /// </summary>
        public string CountryCode { get; set; }
        /// <summary>
        /// Currency Code
        /// </summary>
        public string CurrencyCode { get; set; }
        /// <summary>
        /// System Trace
        /// </summary>
        public int SystemTrace { get; set; }
        /// <summary>
        /// RetReferenceNumber
        /// </summary>
        public int RetrievalRefNo { get; set; }
        /// <summary>
        /// IsAdmin
        /// </summary>
        public bool IsAdmin { get; set; }
        /// <summary>
        /// Seller Id
        /// </summary>
        public string SellerID { get; set; }

        /// <summary>
        /// Password Reset On
        /// </summary>
        public Nullable<DateTime> PasswordResetOn { get; set; }


        /// <summary>
        /// IsTaxesEnables
        /// </summary>
        public bool IsTaxesEnables { get; set; }

        /// <summary>
        /// Municipal Order Taxes
        /// </summary>
        public double MunicipalTaxs { get; set; }

        /// <summary>
        /// Sale Tax
        /// </summary>
        public double SaleTax { get; set; }
        /// <summary>
        /// IsFirstTimeLogin
        /// </summary>
        public bool IsFirstTimeLogin { get; set; }

        /// <summary>
        /// Is Tax Auto Calculate
        /// </summary>
        public Nullable<bool> IsTaxAutoCalculate { get; set; }

        /// <summary>
        /// IsServiceTax
        /// </summary>
        public bool IsServiceTax { get; set; }
        /// <summary>
        /// Service Tax
        /// </summary>
        public double ServiceTax { get; set; }

        /// <summary>
        /// IsPartialAuth
        /// </summary>
        public bool IsPartialAuth { get; set; }
        /// <summary>
        /// IsAllowLotoGeneration
        /// </summary>
        public Nullable<bool> IsAllowLotoGeneration { get; set; }
        /// <summary>
        /// Token Status
        /// </summary>
        public Nullable<bool> TokenStatus { get; set; }
        /// <summary>
        /// Token Create Date
        /// </summary>
        public Nullable<DateTime> TokenCreatedDate { get; set; }
        /// <summary>
        /// Token
        /// </summary>
        public string Token { get; set; }


        /// <summary>
        /// Reduced State Tax
        /// </summary>
        public decimal ReducedStateTax { get; set; }
        /// <summary>
        /// Is Reduced State Tax
        /// </summary>
        public bool IsReducedStateTax { get; set; }
        /// <summary>
        /// Is PFACId
        /// </summary>
        public bool IsPFACId { get; set; }

		// To accommodate VISA MVV and MasterCardId & Get it in response
		public string VISAMVV { get; set; }
		/// <summary>
		/// This and VISAMVV have no default, so they stay null until set.
		/// </summary>
		public string MasterCardAssignedID { get; set; }
    }
}
