/*
 * Holds one merchant's pass-thru interchange fee settings as plain properties, keyed by an int ID
 * and linked by the nullable long MerchantId. Fee and rate columns are nullable decimals, so an
 * unset value stays null rather than zero. Signer details sit inline. Three virtual navigation
 * properties carry the related signer, country-code and merchant objects.
 */
namespace BatchCloseOut.Entities {
    public class ElvibexOptBluePassThruInterchange
    {
        public int ID { get; set; }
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
        /// <summary>
        /// An int id even though it lacks an ID suffix, unlike the string
        /// TitleofAuthorizedSignerTwo below.
        /// </summary>
        public int? TitleofAuthorizedSigner { get; set; }
        public string TitleofAuthorizedSignerTwo { get; set; }
        public string DateofBirthOfAuthorizedSigner { get; set; }
        /// <summary>
        /// A nullable int id that takes the plain name, so the related object below has to be
        /// called CountryCodeOfAuthorizedSigner1; one class cannot hold two members with the same
        /// name.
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
        public long? MerchantId { get; set; }
        public decimal? NetworkFee { get; set; }
        public decimal? CardNotPresentFee { get; set; }
        public decimal? AccessFeeforPhase4merchants { get; set; }
        /// <summary>
        /// Null leaves the pass-thru charge unset, which differs from an explicit zero.
        /// </summary>
        public decimal? ElvibexChargePassThru { get; set; }
        public decimal? MonthlyDailyDiscount { get; set; }
        /// <summary>
        /// Non-nullable, so it defaults to false regardless of ElvibexFlatTransactionFee.
        /// </summary>
        public bool IsElvibexFlatTransactionFee { get; set; }
        public decimal? ElvibexFlatTransactionFee { get; set; }
        public int? LocationNumber { get; set; }
        public decimal? OnePercentageAccessFee { get; set; }
        public decimal? AuthorizationFee { get; set; }
        public bool IsAXPAcquirTransactionFee { get; set; }
        public decimal? AXPAcquirTransactionFee { get; set; }

        public virtual AuthorizedSigner AuthorizedSigner { get; set; }
        /// <summary>
        /// Its scalar id is the int? CountryCodeOfAuthorizedSigner above. Any renaming of either
        /// member must keep the two names distinct.
        /// </summary>
        public virtual CountryCodeOfAuthorizedSigner CountryCodeOfAuthorizedSigner1 { get; set; }
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
