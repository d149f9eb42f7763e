/*
 * Stores, for one merchant, seven acceptance flags as plain bools plus type and value string pairs
 * for discount method, bundled pricing options, bundle pricing and statement interchange print
 * option.
 */
namespace BatchCloseOut.Entities
{
    public partial class BankcardEntitlementAccepted
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        /// <summary>
        /// Plain bools, so every flag reads false on a new instance until set.
        /// </summary>
        public bool MCCredit { get; set; }
        public bool VISACredit { get; set; }
        public bool DiscoverCredit { get; set; }
        public bool Paypal { get; set; }
        public bool MCDebit { get; set; }
        public bool VisaDebit { get; set; }
        public bool DiscoverDebit { get; set; }
        /// <summary>
        /// Each option is a Type string paired with a Value string; only their names tie the two
        /// together.
        /// </summary>
        public string DiscountMethodType { get; set; }
        public string DiscountMethodValue { get; set; }
        public string BundledPricingOptionsType { get; set; }
        public string BundledPricingOptionsValue { get; set; }
        public string BundlePricingType { get; set; }
        public string BundlePricingValue { get; set; }
        public string StatementInterchangePrintOptionType { get; set; }
        public string StatementInterchangePrintOptionValue { get; set; }
    
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
