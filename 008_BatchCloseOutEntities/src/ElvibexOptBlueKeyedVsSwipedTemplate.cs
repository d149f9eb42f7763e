/*
 * Holds default keyed and swiped rate-and-fee pairs and the shared surcharge columns as plain
 * nullable values, with no merchant link, navigation property or behaviour.
 */
namespace BatchCloseOut.Entities {
    /// <summary>
    /// Template form of ElvibexOptBlueKeyedVsSwiped with no MerchantId. AverageTransaction and
    /// PricingTypeID identify which template applies.
    /// </summary>
    public class ElvibexOptBlueKeyedVsSwipedTemplate
    {
        public long ID { get; set; }
        public decimal? KeyedRate { get; set; }
        public decimal? KeyedTransactionFee { get; set; }
        public decimal? SwipedRate { get; set; }
        public decimal? SwipedTransactionFee { get; set; }
        public bool IsElvibexFlatTransactionFee { get; set; }
        public decimal? ElvibexFlatTransactionFee { get; set; }
        public int? LocationNumber { get; set; }
        /// <summary>
        /// Text rather than a number, so values that are numerically equal but written differently
        /// do not match as strings.
        /// </summary>
        public string AverageTransaction { get; set; }
        /// <summary>
        /// Nullable, so a row may carry no pricing type at all.
        /// </summary>
        public long? PricingTypeID { get; set; }
        public decimal? OnePercentageAccessFee { get; set; }
        public decimal? NetworkFee { get; set; }
        public decimal? CardNotPresentFee { get; set; }
        public decimal? AuthorizationFee { get; set; }
        public decimal? ELVIBEXOptBlueAccessFee { get; set; }
        public bool IsAXPAcquirTransactionFee { get; set; }
        public decimal? AXPAcquirTransactionFee { get; set; }

    }
}
