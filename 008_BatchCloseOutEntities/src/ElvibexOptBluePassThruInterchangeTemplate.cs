/*
 * Holds reusable pass-thru interchange fee values with the same scalar columns as the merchant
 * entity, as plain properties with no behaviour. No navigation properties are declared, so
 * CountryCodeOfAuthorizedSigner here is only the nullable int id: there is no name clash and no
 * related object attached. Each fee is nullable, so a template can leave a value unset.
 */
namespace BatchCloseOut.Entities {
    /// <summary>
    /// Template form of ElvibexOptBluePassThruInterchange. It adds AverageTransaction and
    /// PricingTypeID. Keep the shared columns aligned with the merchant entity.
    /// </summary>
    public class ElvibexOptBluePassThruInterchangeTemplate
    {
        public int ID { get; set; }
        /// <summary>
        /// Stored as text, so comparisons on it are string comparisons, not numeric ones.
        /// </summary>
        public string AverageTransaction { get; set; }
        public int? ELVIBEXPassFeeClass { get; set; }
        public int? ELVIBEXPassDiscountGridOne { get; set; }
        public int? ELVIBEXPassDiscountGridTwo { get; set; }
        public decimal? ELVIBEXPassVolume { get; set; }
        public decimal? ELVIBEXPassOneDiscount { get; set; }
        public decimal? ELVIBEX1PassOneDiscountPercentage { get; set; }
        public decimal? ELVIBEXPassTwoDiscount { get; set; }
        public decimal? ELVIBEXPassThreeDiscount { get; set; }
        public decimal? ELVIBEXPassOtherVolume { get; set; }
        public string FirstNameOfAuthorizedSigner { get; set; }
        public string LastNameOfAuthorizedSigner { get; set; }
        public int? TitleofAuthorizedSigner { get; set; }
        public string TitleofAuthorizedSignerTwo { get; set; }
        /// <summary>
        /// Date of birth is a free string, so nothing here enforces a date format.
        /// </summary>
        public string DateofBirthOfAuthorizedSigner { get; set; }
        /// <summary>
        /// Only the nullable int id; unlike the merchant entity, this class has no matching object
        /// property.
        /// </summary>
        public int? CountryCodeOfAuthorizedSigner { get; set; }
        public string SENumber { get; set; }
        public decimal? OtherItemRate { get; set; }
        public decimal? OtherVolume { get; set; }
        public decimal? QualDiscount { get; set; }
        public decimal? VoyagerOtherItemRate { get; set; }
        public decimal? WrightOtherItemRate { get; set; }
        public int? ServiceTypeID { get; set; }
        public decimal? InquiryRate { get; set; }
        public decimal? PerTXNFee { get; set; }
        public decimal? MonthlyMinimum { get; set; }
        public decimal? DecRiskSurcharge { get; set; }
        public decimal? StmtProcessing { get; set; }
        public decimal? ClientRequestedOperator { get; set; }
        public decimal? UnauthorizedReturnFee { get; set; }
        /// <summary>
        /// Nullable, so a template row need not belong to any merchant.
        /// </summary>
        public long? MerchantId { get; set; }
        public decimal? NetworkFee { get; set; }
        public decimal? CardNotPresentFee { get; set; }
        public decimal? AccessFeeforPhase4merchants { get; set; }
        public decimal? ElvibexChargePassThru { get; set; }
        public decimal? MonthlyDailyDiscount { get; set; }
        public bool IsElvibexFlatTransactionFee { get; set; }
        public decimal? ElvibexFlatTransactionFee { get; set; }
        public int? LocationNumber { get; set; }
        /// <summary>
        /// Nullable long, wider than this class's int ID.
        /// </summary>
        public long? PricingTypeID { get; set; }
        public decimal? OnePercentageAccessFee { get; set; }
        public decimal? AuthorizationFee { get; set; }
        public bool IsAXPAcquirTransactionFee { get; set; }
        public decimal? AXPAcquirTransactionFee { get; set; }

    }
}
