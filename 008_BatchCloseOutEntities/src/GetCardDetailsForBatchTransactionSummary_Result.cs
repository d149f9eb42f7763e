/*
 * Holds one pricing row for a card type under a merchant; rates and fees are nullable decimals,
 * while MerchantId and PricingTypeID are non-nullable longs that read 0 when unset.
 */
namespace BatchCloseOut.Entities
{
    public class GetCardDetailsForBatchTransactionSummary_Result
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public string CreditCard { get; set; }
        public string BundleType { get; set; }
        public decimal? QualifiedRate { get; set; }
        public decimal? TransactionFee { get; set; }
        public decimal? OtherPercentFee { get; set; }
        public long PricingTypeID { get; set; }
    }
}
