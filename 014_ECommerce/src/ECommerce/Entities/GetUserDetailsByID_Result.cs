/*
 * Holds one user's account, terminal, tax, token, display and session-key settings as flat
 * properties with no logic. Non-nullable members read 0, false or null by type when unset, while
 * nullable ones such as IsTaxAutoCalculate keep "not set" apart from false. It shares most members
 * with GetUserDetails_Result but adds image paths, auto-host, key check and barring fields, and
 * lacks UserMerchantID and the reduced-tax members.
 */
namespace ECommerce.Entities
{
    using System;

    public class GetUserDetailsByID_Result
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
        /// <summary>
        /// Credit and debit each have their own MerchantID and TerminalID, and nothing here keeps
        /// them equal.
        /// </summary>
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
        /// SystemTrace and RetrievalRefNo are plain ints that read 0 on an unfilled instance.
        /// </summary>
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        /// <summary>
        /// IsTaxesEnables, MunicipalTaxs and SaleTax are independent, so a rate can be nonzero
        /// while the flag is false. Readers decide whether to check the flag first.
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
        public Nullable<bool> TokenStatus { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public Nullable<int> CardType { get; set; }
        public Nullable<bool> IsBelviriaGo { get; set; }
        public string PhoneNumber { get; set; }
        public string BackgroundImagePath { get; set; }
        public string LogoImagePath { get; set; }
        public Nullable<bool> isAutoHost { get; set; }
        /// <summary>
        /// AutoHostTime is a nullable TimeSpan beside the nullable isAutoHost flag, and either can
        /// be null regardless of the other.
        /// </summary>
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public Nullable<bool> IsOptBlue { get; set; }
        /// <summary>
        /// The three key check values and ZPK are plain strings, and no format or length is
        /// enforced here.
        /// </summary>
        public string SessionPINKeyCheckValue { get; set; }
        public string SessionMACKeyCheckValue { get; set; }
        public string SessionDATAKeyCheckValue { get; set; }
        public string ZPK { get; set; }
        public Nullable<long> ElvibexMID { get; set; }
        public string SENumber { get; set; }
        /// <summary>
        /// IsBarred is non-nullable but BarredDate is nullable, so a barred user may have no date,
        /// and nothing stops an unbarred one from carrying a date.
        /// </summary>
        public bool IsBarred { get; set; }
        public Nullable<System.DateTime> BarredDate { get; set; }
    }
}
