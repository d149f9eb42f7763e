namespace BatchCloseOut.Entities {
    /// <summary>
    /// Template form of ElvibexOptBlueBundle. It has no MerchantId and adds AverageTransaction and
    /// PricingTypeID. Keep the shared fee columns in step with ElvibexOptBlueBundle when either
    /// changes.
    /// </summary>
    public class ElvibexOptBlueBundleTemplate
    {
        public long ID { get; set; }
        /// <summary>
        /// Held as a string, not a number, so any range comparison on it needs parsing first.
        /// </summary>
        public string AverageTransaction { get; set; }
        public string CreditCard { get; set; }
        public string BundleType { get; set; }
        public decimal? QualifiedRate { get; set; }
        public decimal? TransactionFee { get; set; }
        public decimal? OtherPercentFee { get; set; }
        public int? IndustryTypeId { get; set; }
        public string PricingType { get; set; }
        public bool IsElvibexFlatTransactionFee { get; set; }
        public decimal? ElvibexFlatTransactionFee { get; set; }
        public int? LocationNumber { get; set; }
        public long? PricingTypeID { get; set; }
        public decimal? OnePercentageAccessFee { get; set; }
        public decimal? NetworkFee { get; set; }
        public decimal? CardNotPresentFee { get; set; }
        public decimal? AuthorizationFee { get; set; }
        public decimal? ELVIBEXOptBlueAccessFee { get; set; }
        public decimal? SwitchFee { get; set; }
        public bool IsAXPAcquirTransactionFee { get; set; }
        public decimal? AXPAcquirTransactionFee { get; set; }

    }
}
