namespace BatchCloseOut.Entities {
    /// <summary>
    /// One bundled-pricing row per merchant fee setup. Every amount is nullable, so an unset fee
    /// (null) stays distinct from a fee set to zero. Code reading these must handle null
    /// explicitly.
    /// </summary>
    public class ElvibexOptBlueBundle
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public string CreditCard { get; set; }
        public string BundleType { get; set; }
        public decimal? QualifiedRate { get; set; }
        public decimal? TransactionFee { get; set; }
        public decimal? OtherPercentFee { get; set; }
        public int? IndustryTypeId { get; set; }
        public string PricingType { get; set; }
        /// <summary>
        /// This flag and ElvibexFlatTransactionFee travel as a pair. The flag is a non-nullable bool,
        /// so it defaults to false even when the amount holds a value.
        /// </summary>
        public bool IsElvibexFlatTransactionFee { get; set; }
        public decimal? ElvibexFlatTransactionFee { get; set; }
        public int? LocationNumber { get; set; }
        public decimal? OnePercentageAccessFee { get; set; }
        public decimal? NetworkFee { get; set; }
        public decimal? CardNotPresentFee { get; set; }
        public decimal? AuthorizationFee { get; set; }
        public decimal? ELVIBEXOptBlueAccessFee { get; set; }
        public decimal? SwitchFee { get; set; }
        /// <summary>
        /// This flag pairs with AXPAcquirTransactionFee the same way the flat-fee flag pairs with
        /// its amount.
        /// </summary>
        public bool IsAXPAcquirTransactionFee { get; set; }
        public decimal? AXPAcquirTransactionFee { get; set; }

    }
}
