/*
 * Collects everything submitted to register one merchant, from login and contact details to tax
 * settings, ELVIBEX processor settings and retail sign-up terminal ids. The constructor fills the
 * two nested models so they start non-null. Every other property keeps its type's default until
 * set. The type holds no validation, so limits and ids are checked only by the code that consumes
 * it.
 */
using PelbeTo.Business;
using System;
using VelteLioMerchantRegistration = ParadigmGateway.Business.VelteLioMerchantRegistration;

namespace PelbeTo.Entities
{
    /// <summary>
    /// Sign-up data for one merchant, covering card, debit, ELVIBEX and ACH limits and settings.
    /// </summary>
    [Serializable]
    public class RegistrationRequest
    {
        /// <summary>
        /// Creating both nested models here lets callers set their fields straight away without a
        /// null check, as long as nothing later assigns null to either property.
        /// </summary>
        public RegistrationRequest()
        {
            ProfitStarModel = new ProfitStarModel();
            VelteLioMerchantRegistration = new VelteLioMerchantRegistration();
        }
        public int FunctionCode { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Password { get; set; }
        public string EmailId { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// CreatedOn and ModifiedOn are non-nullable, so an unset value reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string CreditMerchantId { get; set; }
        public string CreditTerminalId { get; set; }
        public string DebitMerchantId { get; set; }
        public string DebitTerminalId { get; set; }
        public bool IsActive { get; set; }
        public string MerchantCategoryCode { get; set; }
        public int MerchantTypeId { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        public int LaneNumber { get; set; }
        public bool IsTaxesEnable { get; set; }
        public double SaleTax { get; set; }
        public double MunicipalTax { get; set; }
        public bool IsReducedStateTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public string SellerID { get; set; }
        /// <summary>
        /// Nullable, so null stands for no choice made, which is distinct from false;
        /// IsAllowLotoGeneration and CardType follow the same pattern.
        /// </summary>
        public bool? IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IspartialAuth { get; set; }
        public bool UseSameMIDTID { get; set; }
        public string ControlNumber { get; set; }
        public string InstitutionNumber { get; set; }
        public string MerchantCity { get; set; }
        public string MerchantState { get; set; }
        public string MerchantName { get; set; }
        public string MerchantNumber { get; set; }
        public string MerchantTaxID { get; set; }
        public string MerchantZip { get; set; }
        public bool? IsAllowLotoGeneration { get; set; }
        public string RequestLanguage { get; set; }
        public bool IsBelviriaGo { get; set; }
        public int? CardType { get; set; }
        /// <summary>
        /// MaxAmount is a double while the per-method limits below are decimal, so comparing or
        /// combining them needs an explicit conversion in C#.
        /// </summary>
        public double MaxAmount { get; set; }
        public decimal ACHMaxAmount { get; set; }
        public decimal VMDMaxAmount { get; set; }
        public decimal ELVIBEXOptblueMaxAmount { get; set; }
        public decimal PinDebitMaxAmount { get; set; }
        public decimal ACHCreditMaxAmount { get; set; }
        public decimal PushToCardMaxAmount { get; set; }
        public decimal Discount { get; set; }
        public string Phonenumber { get; set; }
        public string ELVIBEXMerchantCategoryCode { get; set; }
        public string ELVIBEXMerchantCategoryIndustry { get; set; }
        public bool Is_ELVIBEX_Processor { get; set; }
        public string Merchant_SE_Number { get; set; }
        public decimal ELVIBEXDirectTransactionAmount { get; set; }
        public bool Is_ELVIBEX_OptBlue{ get; set; }
        public string ELVIBEX_OptBlue_Region { get; set; }
        public string ELVIBEX_Seller_ID { get; set; }
        public string Merchant_Industry_SE_Number { get; set; }
        public string PFAC_MID { get; set; }
        public string FormatCode { get; set; }
        public bool IsBarred { get; set; }

        public ProfitStarModel ProfitStarModel { get; set; }
        /// <summary>
        /// This type resolves through the alias at the top to ParadigmGateway.Business, not
        /// PelbeTo.Business, even though the property shares its name.
        /// </summary>
        public VelteLioMerchantRegistration VelteLioMerchantRegistration { get; set; }

        /*Retail Signup*/
        public string Base64BackgroundImage { get; set; }
        /// <summary>
        /// Nullable, unlike CreatedOn, so a missing date of birth stays null instead of
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? PrimaryOfficerDOB { get; set; }
        public string WebTID { get; set; }
        public string WebTIDIdent { get; set; }
        public string PPDTID { get; set; }
        public string PPDTIDIdent { get; set; }
        public string CCDTID { get; set; }
        public string CCDTIDIdent { get; set; }
        public string TELTID { get; set; }
        public string TELTIDIdent { get; set; }
        public bool IsACH { get; set; }
    }
}
