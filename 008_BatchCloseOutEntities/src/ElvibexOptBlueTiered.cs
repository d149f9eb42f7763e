/*
 * Holds one merchant's tiered fee settings as plain properties, keyed by an int ID and linked by
 * the nullable long MerchantId. Each of the three tiers has a discount and a discount percentage,
 * all nullable decimals, so any tier can be left unset rather than zero. Signer data sits inline
 * and also as a nullable AuthorizedSignerId. Three virtual navigation properties carry the related
 * signer, country-code and merchant objects.
 */
namespace BatchCloseOut.Entities
{

    public class ElvibexOptBlueTiered
    {
        public int ID { get; set; }
        public int? ELVIBEXFeeClass { get; set; }
        public int? ELVIBEXTieredDiscountGridOne { get; set; }
        public int? ELVIBEXTieredDiscountGridTwo { get; set; }
        public decimal? ELVIBEXVolume { get; set; }
        public decimal? ELVIBEX1Discount { get; set; }
        public decimal? ELVIBEX1DiscountPercentage { get; set; }
        public decimal? ELVIBEX2Discount { get; set; }
        public decimal? ELVIBEX2DiscountPercentage { get; set; }
        public decimal? ELVIBEX3Discount { get; set; }
        public decimal? ELVIBEX3DiscountPercentage { get; set; }
        public decimal? ELVIBEXOtherItemRate { get; set; }
        public decimal? ELVIBEXOtherVolumePercentage { get; set; }
        /// <summary>
        /// The first name is held in NameOfAuthorizedSigner here, while the ERR and pass-thru
        /// entities use FirstNameOfAuthorizedSigner. Code that copies signer fields between them
        /// must map the names by hand.
        /// </summary>
        public string NameOfAuthorizedSigner { get; set; }
        public string LastNameOfAuthorizedSigner { get; set; }
        public string DateofBirthOfAuthorizedSigner { get; set; }
        public int? CountryCodeOfAuthorizedSignerID { get; set; }
        public string SENumber { get; set; }
        /// <summary>
        /// A nullable int id alongside the AuthorizedSigner navigation property. The string
        /// AuthorizedSignerIdTwo is held separately.
        /// </summary>
        public int? AuthorizedSignerId { get; set; }
        public decimal? OtherItemRate { get; set; }
        public decimal? OtherVolume { get; set; }
        /// <summary>
        /// Named WrightExpressOtherItemRate here but WrightOtherItemRate in the ERR and pass-thru
        /// entities.
        /// </summary>
        public decimal? WrightExpressOtherItemRate { get; set; }
        public int? ServiceTypeID { get; set; }
        public decimal? InquiryRate { get; set; }
        public decimal? PerTXNFee { get; set; }
        public decimal? MonthlyMinimum { get; set; }
        public decimal? DecRiskSurcharge { get; set; }
        public decimal? StmtProcessing { get; set; }
        public decimal? ClientRequestedOperator { get; set; }
        public decimal? UnauthorizedReturnFee { get; set; }
        public long? MerchantId { get; set; }
        public decimal? NetworkFee { get; set; }
        public decimal? CardNotPresentFee { get; set; }
        public decimal? AccessFeeforPhase4merchants { get; set; }
        public string AuthorizedSignerIdTwo { get; set; }
        public decimal? QualDiscount { get; set; }
        public decimal? VoyagerOtherItemRate { get; set; }
        public decimal? MonthlyDailyDiscount { get; set; }
        /// <summary>
        /// Non-nullable, so it defaults to false independently of ElvibexFlatTransactionFee.
        /// </summary>
        public bool IsElvibexFlatTransactionFee { get; set; }
        public decimal? ElvibexFlatTransactionFee { get; set; }
        public int? LocationNumber { get; set; }
        public decimal? OnePercentageAccessFee { get; set; }
        public decimal? AuthorizationFee { get; set; }
        public bool IsAXPAcquirTransactionFee { get; set; }
        public decimal? AXPAcquirTransactionFee { get; set; }
        /// <summary>
        /// Declared virtual so a derived class can override it and supply the related object.
        /// </summary>
        public virtual AuthorizedSigner AuthorizedSigner { get; set; }
        public virtual CountryCodeOfAuthorizedSigner CountryCodeOfAuthorizedSigner { get; set; }
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
