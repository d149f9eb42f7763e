/*
 * Holds one merchant's MC debit pricing settings: pricing type, fee class, two pricing grid
 * strings and nullable decimal discounts, fees and rates, tied to a merchant through MerchantID.
 */
namespace BatchCloseOut.Entities
{
    public class MCDebit
    {
        public long ID { get; set; }
        public long MerchantID { get; set; }
        public string MCDebitPricingType { get; set; }
        public string MCDebitFeeClass { get; set; }
        public string MCDebitMerchantPricingGrid { get; set; }
        public string MCDebitMerchantPricingGrid1 { get; set; }
        public decimal? Discount { get; set; }
        public decimal? DiscountPercent { get; set; }
        public decimal? MPGTXNFee { get; set; }
        public decimal? MCQualDebit { get; set; }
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
