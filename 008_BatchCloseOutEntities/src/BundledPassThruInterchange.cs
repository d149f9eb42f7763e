/*
 * Holds per-brand credit pricing for a merchant with the same value fields as
 * BundledCreditBundled, plus references to the merchant and pricing type records.
 */
namespace BatchCloseOut.Entities
{
    public class BundledPassThruInterchange
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public long PricingTypeID { get; set; }

        public decimal? MasterCardCredit_QualRate { get; set; }
        public decimal? MasterCardCredit_OtherVolume { get; set; }
        public decimal? MasterCardCredit_OtherItemFee { get; set; }

        public decimal? VisaCredit_QualRate { get; set; }
        public decimal? VisaCredit_OtherVolumePercent { get; set; }
        public decimal? VisaCredit_OtherItemFee { get; set; }

        public decimal? DiscoverCredit_QualRate { get; set; }
        public decimal? DiscoverCredit_OtherVolumePercent { get; set; }
        public decimal? DiscoverCredit_OtherItemFee { get; set; }

        /// <summary>
        /// Authorization fees are kept per brand apart from the rate groups above; each is
        /// nullable, so an unset fee reads as null, not zero.
        /// </summary>
        public decimal? MasterCardCredit_AuthorizationFee { get; set; }
        public decimal? VisaCredit_AuthorizationFee { get; set; }
        public decimal? DiscoverCredit_AuthorizationFee { get; set; }

        /// <summary>
        /// Virtual references beside the MerchantId and PricingTypeID keys; setting one does not
        /// change the other in this class.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
        public virtual PricingType PricingType { get; set; }
    }
}
