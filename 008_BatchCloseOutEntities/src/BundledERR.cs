/*
 * Holds credit pricing for a merchant by card brand, like BundledCreditBundled but with an
 * ERRSurcharge value next to each brand's qualified rate. It also exposes the merchant and pricing
 * type as reference properties beside the raw MerchantId and PricingTypeID keys.
 */
namespace BatchCloseOut.Entities
{
    public class BundledERR
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public long PricingTypeID { get; set; }

        public decimal? MasterCardCredit_QualRate { get; set; }
        public decimal? MasterCardCredit_ERRSurcharge { get; set; }
        public decimal? MasterCardCredit_OtherVolume { get; set; }
        public decimal? MasterCardCredit_OtherItemFee { get; set; }

        public decimal? VisaCredit_QualRate { get; set; }
        public decimal? VisaCredit_ERRSurcharge { get; set; }
        public decimal? VisaCredit_OtherVolumePercent { get; set; }
        public decimal? VisaCredit_OtherItemFee { get; set; }

        public decimal? DiscoverCredit_QualRate { get; set; }
        public decimal? DiscoverCredit_ERRSurcharge { get; set; }
        public decimal? DiscoverCredit_OtherVolumePercent { get; set; }
        public decimal? DiscoverCredit_OtherItemFee { get; set; }

        public decimal? MasterCardCredit_AuthorizationFee { get; set; }
        public decimal? VisaCredit_AuthorizationFee { get; set; }
        public decimal? DiscoverCredit_AuthorizationFee { get; set; }

        /// <summary>
        /// Both references are virtual so a subclass can override them, and nothing in this class
        /// keeps them in step with MerchantId and PricingTypeID.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
        public virtual PricingType PricingType { get; set; }
    }
}
