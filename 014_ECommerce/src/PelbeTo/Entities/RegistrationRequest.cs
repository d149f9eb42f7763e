/*
 * Carries a merchant registration: login and personal details, credit and debit merchant and
 * terminal ids, location and currency codes, tax settings, ACH and per-channel terminal data,
 * amount limits, and two nested models that the constructor creates. Only the constructor has
 * logic; every other member is an auto-property, so strings start null, numbers zero and flags
 * false until they are set.
 */
using System;
using PelbeTo.Business;

namespace PelbeTo.Entities
{
    /// <summary>
    /// [Serializable] makes runtime serializers walk every field, including the two nested models,
    /// so their types must be serializable as well.
    /// </summary>
    [Serializable]
    public class RegistrationRequest
    {
        /// <summary>
        /// Both nested models are created here, so code reading ProfitStarModel or
        /// VelteLioMerchantRegistration never sees null after construction. A deserializer or caller
        /// can still assign null later.
        /// </summary>
        public RegistrationRequest()
        { 
            ProfitStarModel= new ProfitStarModel();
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
        /// CreatedOn and ModifiedOn are non-nullable, so when unset they hold DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>
        /// Credit and debit each get their own merchant and terminal id; UseSameMIDTID below is
        /// only a flag, and nothing here copies one pair into the other.
        /// </summary>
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

        /// <summary>
        /// Tax rates and MaxAmount are double, while ACHMaxAmount and the limits after it are
        /// decimal, so moving values between them needs an explicit cast.
        /// </summary>
        public double SaleTax { get; set; }
        public double MunicipalTax { get; set; }
        public string SellerID { get; set; }
        /// <summary>
        /// Nullable, so null can mean the choice was never made, which is separate from false.
        /// </summary>
        public bool? IsTaxAutoCalculate { get; set; }
        /// <summary>
        /// Four terminal id and ident string pairs follow the same naming pattern, and none is
        /// checked against another.
        /// </summary>
        public string WebTID { get; set; }
        public string WebTIDIdent { get; set; }
        public string PPDTID { get; set; }
        public string PPDTIDIdent { get; set; }
        public string CCDTID { get; set; }
        public string CCDTIDIdent { get; set; }
        public string TELTID { get; set; }
        public string TELTIDIdent { get; set; }

        public bool IsACH { get; set; }
        public string ControlNumber { get; set; }
        public string InstitutionNumber { get; set; }
        public string MerchantCity { get; set; }
        public string MerchantState { get; set; }
        public string MerchantName { get; set; }
        public string MerchantNumber { get; set; }
        public string MerchantTaxID { get; set; }
        public string MerchantZip { get; set; }

        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IspartialAuth { get; set; }

        public bool UseSameMIDTID { get; set; }

        public bool? IsAllowLotoGeneration { get; set; }

        public bool IsBelviriaGo { get; set; }
        /// <summary>
        /// A nullable int here, whereas TransactionRequest.CardType is a string.
        /// </summary>
        public int? CardType { get; set; }
        public string Phonenumber { get; set; }
        public double MaxAmount { get; set; }

        public decimal ACHMaxAmount { get; set; }
        #region Elvibex Merchant Registration fields
        public string ELVIBEXMerchantCategoryCode { get; set; }
        public string ELVIBEXMerchantCategoryIndustry { get; set; }
        public bool Is_ELVIBEX_Processor { get; set; }
        public string Merchant_SE_Number { get; set; }
        public bool Is_ELVIBEX_OptBlue { get; set; }
        public string ELVIBEX_OptBlue_Region { get; set; }
        public string ELVIBEX_Seller_ID { get; set; }
        public string Merchant_Industry_SE_Number { get; set; }
        public string PFAC_MID { get; set; }
        public decimal VMDMaxAmount { get; set; }
        public decimal ELVIBEXOptblueMaxAmount { get; set; }
        public decimal PinDebitMaxAmount { get; set; }

        public decimal ACHCreditMaxAmount { get; set; }

        public decimal PushToCardMaxAmount { get; set; }
        /// <summary>
        /// The constructor fills both nested models, but these setters still accept null.
        /// </summary>
        public ProfitStarModel ProfitStarModel { get; set; }
        public VelteLioMerchantRegistration VelteLioMerchantRegistration { get; set; }
        #endregion
    }
}
