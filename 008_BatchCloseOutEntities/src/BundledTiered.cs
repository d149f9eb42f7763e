/*
 * Holds tiered credit pricing for a merchant: for each of three card brands a qualified,
 * mid-qualified and non-qualified rate plus other volume and item fee, then per-brand
 * authorization fees and references to the merchant and pricing type.
 */
namespace BatchCloseOut.Entities
{
    public class BundledTiered
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public long PricingTypeID { get; set; }

        /// <summary>
        /// Each brand's group has five nullable values; MasterCard's volume field is OtherVolume
        /// rather than OtherVolumePercent as on Visa and Discover.
        /// </summary>
        public decimal? MasterCardCredit_QualRate { get; set; }
        public decimal? MasterCardCredit_MidQualRate { get; set; }
        public decimal? MasterCardCredit_NonQualRate { get; set; }
        public decimal? MasterCardCredit_OtherVolume { get; set; }
        public decimal? MasterCardCredit_OtherItemFee { get; set; }

        public decimal? VisaCredit_QualRate { get; set; }
        public decimal? VisaCredit_MidQualRate { get; set; }
        public decimal? VisaCredit_NonQualRate { get; set; }
        public decimal? VisaCredit_OtherVolumePercent { get; set; }
        public decimal? VisaCredit_OtherItemFee { get; set; }

        public decimal? DiscoverCredit_QualRate { get; set; }
        public decimal? DiscoverCredit_MidQualRate { get; set; }
        public decimal? DiscoverCredit_NonQualRate { get; set; }
        public decimal? DiscoverCredit_OtherVolumePercent { get; set; }
        public decimal? DiscoverCredit_OtherItemFee { get; set; }

        public decimal? MasterCardCredit_AuthorizationFee { get; set; }
        public decimal? VisaCredit_AuthorizationFee { get; set; }
        public decimal? DiscoverCredit_AuthorizationFee { get; set; }

        /// <summary>
        /// Virtual, so a subclass may override them; they sit beside MerchantId and PricingTypeID
        /// without being tied to them here.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
        public virtual PricingType PricingType { get; set; }
    }
}
