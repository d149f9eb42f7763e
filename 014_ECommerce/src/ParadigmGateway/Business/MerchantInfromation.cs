/*
 * Holds one merchant's settings as a plain data record that other code fills and reads: identity,
 * names, terminal identifiers, tax rates, per-payment-type amount limits and processor flags. It
 * does no work of its own. It also owns two nested records, ProfitStarModel and
 * VelteLioMerchantRegistration, which the constructor creates. The class is marked serializable
 * and has a public parameterless constructor, so XmlSerializer can rebuild it from XML.
 */
using System;

using System.Xml.Serialization;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// TO share Merchant Information
    /// </summary>
    [Serializable()]
    public class MerchantInfromation
    {
        /// <summary>
        /// Creating both nested records here means a new instance never starts with them null.
        /// Callers can set nested fields such as VelteLioMerchantRegistration.SellerID directly. On
        /// XML deserialization this constructor runs first, so a payload that omits either element
        /// keeps these empty defaults.
        /// </summary>
        public MerchantInfromation()
        {
            ProfitStarModel = new ProfitStarModel();
            VelteLioMerchantRegistration = new VelteLioMerchantRegistration();
        }
        public int FunctionCode { get; set; }
        public string Address { get; set; }
        public string Action { get; set; }
        /// <summary>
        /// These DateTime values start at DateTime.MinValue until assigned, because they are not
        /// nullable. A record that was never stamped cannot be told apart by a null check.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public bool IsActive { get; set; }
        public string MerchantCategoryCode { get; set; }
        public int MerchantTypeId { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        public int LaneNumber { get; set; }
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string CMerchantId { get; set; }
        public string CTerminalId { get; set; }
        public string DMerchantId { get; set; }
        public string DTerminalId { get; set; }
        public string EmailID { get; set; }
        public string MerachantName { get; set; }
        public string MerachantCity { get; set; }
        public string Merachantstate { get; set; }
        public string MerachantTaxId { get; set; }
        public string MerachantNumber { get; set; }
        public string PayMentMode { get; set; }
        public string SystemTrace { get; set; }
        public string PostEntryMode { get; set; }
        public string InstitutionNumber { get; set; }
        public string ControlNumber { get; set; }
        public bool IsTaxesEnable { get; set; }
        /// <summary>
        /// Tax rates and MaxAmount are double, while the other limits below are decimal. Mixing
        /// them in arithmetic needs an explicit cast.
        /// </summary>
        public double SaleTax { get; set; }
        public double MunicipalTax { get; set; }
        /// <summary>
        /// This is nullable, so null, meaning not specified, is distinct from false.
        /// IsAllowLotoGeneration and CardType follow the same three-state pattern.
        /// </summary>
        public bool? IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IspartialAuth { get; set; }
        public bool UseSameMIDTID { get; set; }
        public bool? IsAllowLotoGeneration { get; set; }
        /// <summary>
        /// Each terminal identifier here is paired with the Ident property that follows it.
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
        public string Giftcardmerchant { get; set; }
        /// <summary>
        /// XmlElement fixes the element name used by XmlSerializer, so renaming the property would
        /// not change the XML shape. The same applies to MID.
        /// </summary>
        [XmlElement("Accountid")]
        public int Accountid { get; set; }
        [XmlElement("MID")]
        public string MID { get; set; }
        /// <summary>
        /// Belviria Activity
        /// </summary>
        public bool IsBelviriaGo { get; set; }

        public int? CardType { get; set; }
        public string Phonenumber { get; set; }
        public double MaxAmount { get; set; }
        /// <summary>
        /// These per-payment-type limits are decimal, so comparisons against decimal amounts need
        /// no rounding.
        /// </summary>
        public decimal ACHMaxAmount { get; set; }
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
        public decimal Discount { get; set; }
        /// <summary>
        /// This is settable, so callers may replace or clear the instance the constructor created.
        /// </summary>
        public ProfitStarModel ProfitStarModel { get; set; }
        public VelteLioMerchantRegistration VelteLioMerchantRegistration { get; set; }
    }
}
