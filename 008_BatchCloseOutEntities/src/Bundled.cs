/*
 * Holds one merchant's bundled pricing row, tied to a merchant by MerchantId and to a pricing type
 * by PricingTypeID; it only stores values and has no methods.
 */
namespace BatchCloseOut.Entities
{
    public class Bundled
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public string CreditCard { get; set; }
        public string BundleType { get; set; }
        public decimal? QualifiedRate { get; set; }
        public decimal? TransactionFee { get; set; }
        public decimal? OtherPercentFee { get; set; }
        public long PricingTypeID { get; set; }
        public decimal? RegulatedFee { get; set; }
        public decimal? RegulatedTransactionFee { get; set; }
        public decimal? NonRegulatedFee { get; set; }
        public decimal? NonRegulatedTransactionFee { get; set; }
        /// <summary>
        /// These three flags are bool?, so null is a third state separate from false, and each
        /// reader must decide how to treat it.
        /// </summary>
        public bool? IsPassthruNetworkFees { get; set; }
        public bool? IsPassallDebitannualfee { get; set; }
        public bool? IsPasssignaturedebitinterchange { get; set; }
    }
}
