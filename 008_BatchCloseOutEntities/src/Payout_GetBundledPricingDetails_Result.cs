/*
 * Holds one row of bundled pricing details for a merchant as plain settable properties with no
 * logic, where nullable decimals can be left without a value.
 */
namespace BatchCloseOut.Entities
{
    public class Payout_GetBundledPricingDetails_Result
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public string CreditCard { get; set; }
        public string BundleType { get; set; }
        public decimal? QualifiedRate { get; set; }
        public decimal? TransactionFee { get; set; }
        /// <summary>
        /// Unlike the nullable rate and fee fields, this defaults to 0 when unset.
        /// </summary>
        public long PricingTypeID { get; set; }
        public decimal? OtherPercentFee { get; set; }
        /// <summary>
        /// These flags are independent bools; the class itself never links them to
        /// FlatTransactionFee.
        /// </summary>
        public bool IsPassFlatTransactionFeeForAll { get; set; }
        public bool IsMCFlatTransactionFee { get; set; }
        public bool IsVisaFlatTransactionFee { get; set; }
        public bool IsDiscoverFlatTransactionFee { get; set; }
        public bool IsPinDebitFlatTransactionFee { get; set; }
        public decimal? FlatTransactionFee { get; set; }
        public decimal? EBT_Rate { get; set; }
        public decimal? EBT_TransactionFee { get; set; }
    }
}
