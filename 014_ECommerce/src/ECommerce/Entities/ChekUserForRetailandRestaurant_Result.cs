/*
 * Holds one user row from a retail and restaurant user lookup. It does not inherit from
 * CheckUserNameAvailability_Result and declares the shared columns again, so a change to one class
 * does not carry over to the other.
 */
using System;

namespace ECommerce.Entities
{
    /// <summary>
    /// User lookup for retail and restaurant. It has the same columns as
    /// CheckUserNameAvailability_Result plus device, key-check and Elvibex fields.
    /// </summary>
    public class ChekUserForRetailandRestaurant_Result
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
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        public bool IsTaxesEnables { get; set; }
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        public Nullable<bool> IsAllowLotoGeneration { get; set; }
        public Nullable<bool> TokenStatus { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public string Token { get; set; }
        /// <summary>
        /// A nullable int code; this class does not define what its values mean.
        /// </summary>
        public Nullable<int> CardType { get; set; }
        public Nullable<bool> IsBelviriaGo { get; set; }
        public string PhoneNumber { get; set; }
        public string BackgroundImagePath { get; set; }
        public string LogoImagePath { get; set; }
        /// <summary>
        /// isAutoHost and AutoHostTime are separate, and AutoHostTime is a nullable TimeSpan.
        /// Nothing here requires a time to be set when isAutoHost is true.
        /// </summary>
        public Nullable<bool> isAutoHost { get; set; }
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public Nullable<bool> IsOptBlue { get; set; }
        /// <summary>
        /// The three session key check values and ZPK are plain strings that this class neither
        /// checks nor transforms.
        /// </summary>
        public string SessionPINKeyCheckValue { get; set; }
        public string SessionMACKeyCheckValue { get; set; }
        public string SessionDATAKeyCheckValue { get; set; }
        public string ZPK { get; set; }
        /// <summary>
        /// ElvibexMID is a long?, while the other merchant IDs in this class are strings, so
        /// comparing them needs a conversion.
        /// </summary>
        public Nullable<long> ElvibexMID { get; set; }
        public string SENumber { get; set; }
        /// <summary>
        /// IsBarred is a plain bool that reads false when unset, and BarredDate is nullable; this
        /// class does not keep the two in step.
        /// </summary>
        public bool IsBarred { get; set; }
        public Nullable<System.DateTime> BarredDate { get; set; }
    }
}
