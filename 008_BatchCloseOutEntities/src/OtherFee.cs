namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class OtherFee
    {
        public long ID { get; set; }
        public long MerchantID { get; set; }
        public string AuthorizationPricingGrid { get; set; }
        public Nullable<decimal> DiscoverNetworkAuthAndCaptureFee { get; set; }
        /// <summary>
        /// PrireViaAuthorizationPerItem and VoiceAuthorization are strings among the decimal fee
        /// fields, so they cannot be summed with the amounts without parsing.
        /// </summary>
        public string PrireViaAuthorizationPerItem { get; set; }
        public Nullable<decimal> MCVisaAuthAndCaptureFee { get; set; }
        public string VoiceAuthorization { get; set; }
        public Nullable<decimal> TransArmorAuthFee { get; set; }
        public Nullable<decimal> VoiceAVSFee { get; set; }
        public Nullable<decimal> ElectronicAVSFee { get; set; }
        public Nullable<decimal> ARUFee { get; set; }
        public string UserDefinedPricingGrid { get; set; }
        public string UserDefinedPricingGrid1 { get; set; }
        /// <summary>
        /// MonthlyFeesType is text that goes with the nullable MonthlyFeesValue. The class does not
        /// check that a value is present when a type is set.
        /// </summary>
        public string MonthlyFeesType { get; set; }
        public Nullable<decimal> MonthlyFeesValue { get; set; }
        public Nullable<decimal> RegulatoryProductBundleFee { get; set; }
        public Nullable<decimal> TINTFNInvalid { get; set; }
        public Nullable<decimal> WebsiteUsage { get; set; }
        public Nullable<decimal> IVRUsage { get; set; }
        public string MerchantFeeControlGrid { get; set; }
        public string MerchantFeeControlGrid1 { get; set; }
        public Nullable<decimal> MCLicenseFeePerItem { get; set; }
        public Nullable<decimal> MCLicenseFeeRate { get; set; }
        public Nullable<decimal> MCLicenseFeeFlatRate { get; set; }
        public Nullable<decimal> VISAProcFee { get; set; }
        public Nullable<decimal> MCProcFee { get; set; }
        public Nullable<decimal> VISABINFee { get; set; }
        public Nullable<decimal> MCICAFee { get; set; }
        /// <summary>
        /// This run of bools only turns brand fees on or off, and none of them carries an amount in
        /// this class.
        /// </summary>
        public bool MCAcqSupportFee { get; set; }
        public bool MCCrossBorder { get; set; }
        public bool MCNABU { get; set; }
        public bool VISATransIntegrityFee { get; set; }
        public bool VISAFANF { get; set; }
        public bool VISAAPF { get; set; }
        public bool VISAMisuseAuth { get; set; }
        public bool VISAIntlAcquirerFee { get; set; }
        public bool VISAAcqISAFee { get; set; }
        public bool VISAZeroFloorLimitFee { get; set; }
        public bool DiscoverIntlProcFee { get; set; }
        public bool DiscoverIntlServiceFee { get; set; }
        public bool DiscoverDataUsage { get; set; }
        /// <summary>
        /// The two FANF surcharges are amounts beside the VISAFANF switch, split into card-present
        /// and card-not-present. A false switch does not clear them.
        /// </summary>
        public Nullable<decimal> VISAFANFCardPresentSurcharge { get; set; }
        public Nullable<decimal> VISAFANFCardNotPresentSurcharge { get; set; }
        /// <summary>
        /// Each of these switches pairs with a surcharge below it: MCKilobyteFee with
        /// MCKilobyteFeeSurcharge, MCCVC2Fee with MCCVC2FeeSurcharge, VISAKilobyteFee with
        /// VISAKilobyteFeeSurcharge, and DiscoverNetworkAuthFee with
        /// DiscoverNetworkAuthFeeSurcharge.
        /// </summary>
        public bool MCKilobyteFee { get; set; }
        public bool MCCVC2Fee { get; set; }
        public bool VISAKilobyteFee { get; set; }
        public bool DiscoverNetworkAuthFee { get; set; }
        public Nullable<decimal> VISAKilobyteFeeSurcharge { get; set; }
        public Nullable<decimal> MCKilobyteFeeSurcharge { get; set; }
        public Nullable<decimal> MCCVC2FeeSurcharge { get; set; }
        public Nullable<decimal> DiscoverNetworkAuthFeeSurcharge { get; set; }
        /// <summary>
        /// The remaining fees are all nullable, so null means the fee is unset rather than zero.
        /// </summary>
        public Nullable<decimal> ChargebackFee { get; set; }
        public Nullable<decimal> RetrievalFee12BLetter { get; set; }
        public Nullable<decimal> ReturnTranFee { get; set; }
        public Nullable<decimal> SaleTranFee { get; set; }
        public Nullable<decimal> BatchFee { get; set; }
        public Nullable<decimal> EarlyTerminationFee { get; set; }
        public Nullable<decimal> MonthlyMinimumProcessingFee { get; set; }
        public Nullable<decimal> MonthlyStatementFee { get; set; }
        public Nullable<decimal> ACHRejectFee { get; set; }
        public Nullable<decimal> eIDSAccessFee { get; set; }
    
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
