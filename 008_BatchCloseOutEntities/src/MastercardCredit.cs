/*
 * Holds one merchant's card-brand credit pricing setup. Pricing type, interchange fee flag and fee
 * class each come as a pair of type and value strings. Each rate group (qualified, mid-qualified,
 * non-qualified, non-qualified fees, other item rate and other volume) has a type string plus four
 * nullable decimals: fixed, range 1, range 2 and default. The record ties to its merchant through
 * MerchantId.
 */
namespace BatchCloseOut.Entities
{
    public class MastercardCredit
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public string MCCreditPricingType { get; set; }
        public string MCCreditPricingTypeValue { get; set; }
        public string InterchangeFeeFlagType { get; set; }
        public string InterchangeFeeFlagValue { get; set; }
        public string MCCreditFeeClassType { get; set; }
        public string MCCreditFeeClassValue { get; set; }
        /// <summary>
        /// The type string sits beside its fixed, range and default values; this class stores all
        /// four and does not choose which one applies, so callers must read the type to know.
        /// </summary>
        public string MCQualCreditType { get; set; }
        public decimal? MCQualCreditFixedValue { get; set; }
        public decimal? MCQualCreditRange1Value { get; set; }
        public decimal? MCQualCreditRange2Value { get; set; }
        public decimal? MCQualCreditDefaultValue { get; set; }
        public string MCMidQualCreditType { get; set; }
        public decimal? MCMidQualCreditFixedValue { get; set; }
        public decimal? MCMidQualCreditRange1Value { get; set; }
        public decimal? MCMidQualCreditRange2Value { get; set; }
        public decimal? MCMidQualCreditDefaultValue { get; set; }
        public string MCNonQualCreditType { get; set; }
        public decimal? MCNonQualCreditFixedValue { get; set; }
        public decimal? MCNonQualCreditRange1Value { get; set; }
        public decimal? MCNonQualCreditRange2Value { get; set; }
        public decimal? MCNonQualCreditDefaultValue { get; set; }
        public string MCNonQualFeesERRType { get; set; }
        public decimal? MCNonQualFeesERRFixedValue { get; set; }
        public decimal? MCNonQualFeesERRRange1Value { get; set; }
        public decimal? MCNonQualFeesERRRange2Value { get; set; }
        public decimal? MCNonQualFeesERRDefaultValue { get; set; }
        public string MCOtherItemRateType { get; set; }
        public decimal? MCOtherItemRateFixedValue { get; set; }
        public decimal? MCOtherItemRateRange1Value { get; set; }
        public decimal? MCOtherItemRateRange2Value { get; set; }
        public decimal? MCOtherItemRateDefaultValue { get; set; }
        public string MCOtherVolumeType { get; set; }
        public decimal? MCOtherVolumeFixedValue { get; set; }
        public decimal? MCOtherVolumeRange1Value { get; set; }
        public decimal? MCOtherVolumeRange2Value { get; set; }
        public decimal? MCOtherVolumeDefaultValue { get; set; }

        /// <summary>
        /// Navigation to the owning merchant, matched by MerchantId; virtual so a derived class can
        /// override it.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
