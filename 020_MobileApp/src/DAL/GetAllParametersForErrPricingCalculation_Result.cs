/*
 * Holds the pricing calculation parameters for one fee class. Rates and fees are non-nullable
 * decimals, and the tier labels are strings.
 */
namespace MobileApp.DAL
{
    public class GetAllParametersForErrPricingCalculation_Result
    {
        public decimal QualRate { get; set; }
        public string FeeClass { get; set; }
        public decimal NetworkFee { get; set; }
        public decimal SurCharge { get; set; }
        public string Description { get; set; }
        public decimal OtherItemRate { get; set; }
        public decimal Discount { get; set; }
        public decimal CardNotPresentFee { get; set; }
        public string AvgTier { get; set; }
        /// <summary>
        /// AvgTier and Tier1 to Tier3 are strings, so any numeric use of them needs parsing.
        /// </summary>
        public string Tier1 { get; set; }
        public string Tier2 { get; set; }
        public string Tier3 { get; set; }
    }
}
