/*
 * Holds one merchant's MC credit pricing settings: pricing type, fee class, two pricing grid
 * strings and nullable decimal discounts, fees and rates, tied to a merchant row through
 * MerchantID.
 */
namespace BatchCloseOut.Entities
{
    public class MCCredit
    {
        public long ID { get; set; }
        public long MerchantID { get; set; }
        public string MCCreditPricingType { get; set; }
        public string MCCreditFeeClass { get; set; }
        public string MCCreditMerchantPricingGrid { get; set; }
        public string MCCreditMerchantPricingGrid1 { get; set; }
        public decimal? Discount { get; set; }
        public decimal? DiscountPercent { get; set; }
        public decimal? MPGTXNFee { get; set; }
        public decimal? MCQualCredit { get; set; }
        public decimal? MCNonQualFeesPercentERR { get; set; }
        public decimal? MCOtherItemRate { get; set; }
        public decimal? MCOtherValumePercent { get; set; }

        /// <summary>
        /// Navigation to the owning merchant, matched by MerchantID; virtual so a derived class can
        /// override it.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
