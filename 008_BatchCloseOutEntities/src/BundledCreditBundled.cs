/*
 * Holds credit pricing for a merchant by card brand: for each of three brands a qualified rate,
 * other volume percent and other item fee, then an authorization fee per brand. It stores values
 * only and has no behaviour.
 */
namespace BatchCloseOut.Entities
{
    public class BundledCreditBundled
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public long PricingTypeID { get; set; }

        /// <summary>
        /// The MasterCard field is OtherVolume while the Visa and Discover ones end in
        /// OtherVolumePercent, so code that maps brands by property name has to handle this
        /// difference.
        /// </summary>
        public decimal? MasterCardCredit_QualRate { get; set; }
        public decimal? MasterCardCredit_OtherVolume { get; set; }
        public decimal? MasterCardCredit_OtherItemFee { get; set; }

        public decimal? VisaCredit_QualRate { get; set; }
        public decimal? VisaCredit_OtherVolumePercent { get; set; }
        public decimal? VisaCredit_OtherItemFee { get; set; }

        public decimal? DiscoverCredit_QualRate { get; set; }
        public decimal? DiscoverCredit_OtherVolumePercent { get; set; }
        public decimal? DiscoverCredit_OtherItemFee { get; set; }

        public decimal? MasterCardCredit_AuthorizationFee { get; set; }
        public decimal? VisaCredit_AuthorizationFee { get; set; }
        public decimal? DiscoverCredit_AuthorizationFee { get; set; }
    }
}
