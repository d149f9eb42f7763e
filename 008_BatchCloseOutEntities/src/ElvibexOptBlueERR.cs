/*
 * Holds one merchant's ERR fee settings as a flat set of properties with no behaviour of its own,
 * keyed by an int ID and tied to a merchant through the nullable long MerchantID. Almost every fee
 * and rate is a nullable decimal, so null marks a value that was never set and stays distinct from
 * an explicit zero. Signer details sit inline as plain strings and ids. Three virtual navigation
 * properties carry the related signer, country-code and merchant objects.
 */
namespace BatchCloseOut.Entities {
    public class ElvibexOptBlueERR
    {
        public int ID { get; set; }
        public int? AMEXERRFeeClass { get; set; }
        public int? AMEXERRDiscountGridOne { get; set; }
        public int? AMEXERRDiscountGridTwo { get; set; }
        public decimal? AMEXERRVolume { get; set; }
        public decimal? AMEXERROneDiscount { get; set; }
        public decimal? AMEXERROneDiscountPer { get; set; }
        public decimal? AMEXERRTwoDiscount { get; set; }
        public decimal? AMEXERRThreeDiscount { get; set; }
        public decimal? AMEXERROtherItemRate { get; set; }
        public decimal? AMEXERROtherVolume { get; set; }
        public decimal? NetworkFee { get; set; }
        public decimal? CardNotPresentFee { get; set; }
        public decimal? AccessFeeforPhase4merchants { get; set; }
        /// <summary>
        /// Signer name and date of birth are free strings, so nothing here checks their format. Any
        /// caller parsing DateofBirthOfAuthorizedSigner must handle empty or malformed text.
        /// </summary>
        public string FirstNameOfAuthorizedSigner { get; set; }
        public string LastNameOfAuthorizedSigner { get; set; }
        public int? TitleofAuthorizedSignerID { get; set; }
        public string TitleofAuthorizedSignerTwo { get; set; }
        public string DateofBirthOfAuthorizedSigner { get; set; }
        public int? CountryCodeOfAuthorizedSignerID { get; set; }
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
        public long? MerchantID { get; set; }
        public decimal? MonthlyDailyDiscount { get; set; }
        /// <summary>
        /// Non-nullable, so this defaults to false whether or not ElvibexFlatTransactionFee is set.
        /// </summary>
        public bool IsElvibexFlatTransactionFee { get; set; }
        public decimal? ElvibexFlatTransactionFee { get; set; }
        public int? LocationNumber { get; set; }
        public decimal? OnePercentageAccessFee { get; set; }
        public decimal? AuthorizationFee { get; set; }
        public bool IsAXPAcquirTransactionFee { get; set; }
        public decimal? AXPAcquirTransactionFee { get; set; }

        /// <summary>
        /// Declared virtual so a derived class, such as a proxy, can override the getter and supply
        /// the related object; its scalar id is held in CountryCodeOfAuthorizedSignerID.
        /// </summary>
        public virtual CountryCodeOfAuthorizedSigner CountryCodeOfAuthorizedSigner { get; set; }
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
        public virtual AuthorizedSigner AuthorizedSigner { get; set; }
    }
}
