/*
 * Holds one merchant's OptBlue pricing as a keyed rate-and-fee pair and a swiped rate-and-fee
 * pair, plus shared surcharge columns. MerchantId is a non-nullable long, so an unset row reads as
 * merchant 0.
 */
namespace BatchCloseOut.Entities {
    public class ElvibexOptBlueKeyedVsSwiped
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        /// <summary>
        /// Each rate pairs with the transaction fee on the next line, and either one may be null on
        /// its own.
        /// </summary>
        public decimal? KeyedRate { get; set; }
        public decimal? KeyedTransactionFee { get; set; }
        public decimal? SwipedRate { get; set; }
        public decimal? SwipedTransactionFee { get; set; }
        /// <summary>
        /// Non-nullable, so it defaults to false independently of ElvibexFlatTransactionFee.
        /// </summary>
        public bool IsElvibexFlatTransactionFee { get; set; }
        public decimal? ElvibexFlatTransactionFee { get; set; }
        public int? LocationNumber { get; set; }
        public decimal? OnePercentageAccessFee { get; set; }
        public decimal? NetworkFee { get; set; }
        public decimal? CardNotPresentFee { get; set; }
        public decimal? AuthorizationFee { get; set; }
        public decimal? ELVIBEXOptBlueAccessFee { get; set; }
        public bool IsAXPAcquirTransactionFee { get; set; }
        public decimal? AXPAcquirTransactionFee { get; set; }
    }
}
