/*
 * Collects a user's account, contact, merchant and terminal identifiers, tax settings, token state
 * and key check values in one mutable object with no behavior, for callers to fill and read.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion

    #region AuthoredClasses
    /// <summary>
    /// No validation or transformation happens here; values such as Password and Token are held
    /// exactly as given.
    /// </summary>
    public class Usp_GetUserInformation_Result
    {
        #region Default Constructor
        /// <summary>
        /// Leaves ints at 0, doubles at 0.0 and bools at false, and leaves nullable and string
        /// members at null.
        /// </summary>
        public Usp_GetUserInformation_Result()
        {
        }
        #endregion

        #region Public Properties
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
        /// LaneNumber, SystemTrace and RetrievalRefNo are non-nullable ints, so an unset value
        /// reads 0, not null.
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
        /// IsTaxesEnables, IsServiceTax and their rates are independent properties, and nothing
        /// here ties a rate to its flag; for example, ServiceTax can be 2.5 while IsServiceTax is
        /// false.
        /// </summary>
        public bool IsTaxesEnables { get; set; }
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        /// <summary>
        /// Some flags are Nullable&lt;bool&gt; and so have three states: true, false, or null for
        /// not set.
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
        /// <summary>
        /// These key-related strings are stored as given; this class neither reads nor checks them.
        /// </summary>
        public string ZPK { get; set; }
        public string SessionPINKeyCheckValue { get; set; }
        public string SessionMACKeyCheckValue { get; set; }
        public string SessionDATAKeyCheckValue { get; set; }
        public Nullable<bool> IsOptBlue { get; set; }
        #endregion
    }
    #endregion
}
