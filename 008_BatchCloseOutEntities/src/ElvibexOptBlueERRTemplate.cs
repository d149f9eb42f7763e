/*
 * Holds a reusable set of ERR fee values with the same scalar columns as the merchant entity, as
 * plain properties with no behaviour. It declares no navigation properties, so signer, country and
 * merchant data appear only as raw ids and strings, and any related object has to be fetched
 * separately. Nullable fee columns let a template leave a value unset instead of forcing zero.
 */
namespace BatchCloseOut.Entities {
    /// <summary>
    /// Template form of ElvibexOptBlueERR. It adds AverageTransaction and PricingTypeID and also
    /// carries MerchantID. Keep the shared columns aligned with ElvibexOptBlueERR.
    /// </summary>
    public class ElvibexOptBlueERRTemplate
    {
        public int ID { get; set; }
        /// <summary>
        /// Stored as a string, not a number, so any comparison on it is textual: "100" and "100.00"
        /// are different values here.
        /// </summary>
        public string AverageTransaction { get; set; }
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
        /// <summary>
        /// Nullable, so a template row need not name any merchant.
        /// </summary>
        public long? MerchantID { get; set; }
        public decimal? MonthlyDailyDiscount { get; set; }
        public bool IsElvibexFlatTransactionFee { get; set; }
        public decimal? ElvibexFlatTransactionFee { get; set; }
        public int? LocationNumber { get; set; }
        /// <summary>
        /// Nullable long, so a row with no PricingTypeID has no pricing type; note that it is wider
        /// than this class's int ID.
        /// </summary>
        public long? PricingTypeID { get; set; }
        public decimal? OnePercentageAccessFee { get; set; }
        public decimal? AuthorizationFee { get; set; }
        public bool IsAXPAcquirTransactionFee { get; set; }
        public decimal? AXPAcquirTransactionFee { get; set; }

    }
}
