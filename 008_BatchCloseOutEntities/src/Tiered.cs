/*
 * Holds one merchant's rate and fee schedule for a pricing type. It covers per-brand credit and
 * debit qualified, mid-qualified and non-qualified rates, regulated and non-regulated debit
 * figures, tier rates, network and authorization fees, and debit annual-fee settings. Nearly every
 * amount is a nullable decimal, so an unset rate is null rather than zero, and the class computes
 * nothing from these values.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Tiered
    {

        public long ID { get; set; }
        /// <summary>
        /// MerchantId and PricingTypeID are stored next to the virtual MerchantBasicInformation and
        /// PricingType references. Nothing here keeps an id and its reference in step.
        /// </summary>
        public long MerchantId { get; set; }
        public long PricingTypeID { get; set; }
        public Nullable<decimal> MasterCardCredit_QualRate { get; set; }
        public Nullable<decimal> MasterCardCredit_MidQualRate { get; set; }
        public Nullable<decimal> MasterCardCredit_NonQualRate { get; set; }
        /// <summary>
        /// The MasterCard volume fields end in OtherVolume, while the Visa and Discover ones end in
        /// OtherVolumePercent. Code that maps fields by name must list each brand's names exactly
        /// as they stand.
        /// </summary>
        public Nullable<decimal> MasterCardCredit_OtherVolume { get; set; }
        public Nullable<decimal> MasterCardCredit_OtherItemFee { get; set; }
        public Nullable<decimal> MasterCardDebit_Regulated { get; set; }
        public Nullable<decimal> MasterCardDebit_NonRegulated { get; set; }
        public Nullable<decimal> MasterCardDebit_RegulatedTransaction { get; set; }
        public Nullable<decimal> MasterCardDebit_NonRegulatedTransaction { get; set; }
        public Nullable<decimal> MasterCardDebit_Surcharge { get; set; }
        public Nullable<decimal> MasterCardDebit_OtherVolume { get; set; }
        public Nullable<decimal> MasterCardDebit_OtherItemFee { get; set; }
        public Nullable<decimal> VisaCredit_QualRate { get; set; }
        public Nullable<decimal> VisaCredit_MidQualRate { get; set; }
        public Nullable<decimal> VisaCredit_NonQualRate { get; set; }
        public Nullable<decimal> VisaCredit_OtherVolumePercent { get; set; }
        public Nullable<decimal> VisaCredit_OtherItemFee { get; set; }
        public Nullable<decimal> VisaDebit_Regulated { get; set; }
        public Nullable<decimal> VisaDebit_NonRegulated { get; set; }
        public Nullable<decimal> VisaDebit_SurchargeFee { get; set; }
        public Nullable<decimal> VisaDebit_RegulatedTransaction { get; set; }
        public Nullable<decimal> VisaDebit_NonRegulatedTransaction { get; set; }
        public Nullable<decimal> VisaDebit_OtherVolumePercent { get; set; }
        public Nullable<decimal> VisaDebit_OtherItemFee { get; set; }
        public string FeeClass { get; set; }
        /// <summary>
        /// With lifted arithmetic, a fee such as volume * Tier1Rate is null when the rate is unset;
        /// for example 1000m * null gives null, while (Tier1Rate ?? 0m) makes the result 0.
        /// </summary>
        public Nullable<decimal> Tier1Rate { get; set; }
        public Nullable<decimal> Tier2Rate { get; set; }
        public Nullable<decimal> Tier3Rate { get; set; }
        public Nullable<decimal> Elvibex_OtherVolumePercent { get; set; }
        public Nullable<decimal> Elvibex_OtherItemFee { get; set; }
        public Nullable<decimal> NetworkFee { get; set; }
        public Nullable<decimal> CardNotPresentFee { get; set; }
        public Nullable<decimal> AccessFeeforPhase4merchantsPercent { get; set; }
        public Nullable<decimal> DiscoverCredit_QualRate { get; set; }
        public Nullable<decimal> DiscoverCredit_MidQualRate { get; set; }
        public Nullable<decimal> DiscoverCredit_NonQualRate { get; set; }
        public Nullable<decimal> DiscoverCredit_OtherVolumePercent { get; set; }
        public Nullable<decimal> DiscoverCredit_OtherItemFee { get; set; }
        public Nullable<decimal> DiscoverDebit_Regulated { get; set; }
        public Nullable<decimal> DiscoverDebit_NonRegulated { get; set; }
        public Nullable<decimal> DiscoverDebit_SurchargeFee { get; set; }
        public Nullable<decimal> DiscoverDebit_RegulatedTransaction { get; set; }
        public Nullable<decimal> DiscoverDebit_NonRegulatedTransaction { get; set; }
        public Nullable<decimal> DiscoverDebit_OtherVolumePercent { get; set; }
        public Nullable<decimal> DiscoverDebit_OtherItemFee { get; set; }
        public Nullable<decimal> Debit_Rate { get; set; }
        public Nullable<decimal> Debit_OtherVolumePercent { get; set; }
        public Nullable<decimal> Debit_OtherItemFee { get; set; }
        /// <summary>
        /// Kept as a string, unlike the bools Debit_IsAnnualFee and Debit_IsNetworkAnnualFee, so
        /// reading it as a flag needs parsing.
        /// </summary>
        public string Debit_IsPassThruNetworkFees { get; set; }
        public Nullable<decimal> Debit_PassThruNetworkFees { get; set; }
        /// <summary>
        /// A non-nullable bool, so it reads false until set. The per-network Debit_Annual_ strings
        /// and Debit_AnnualFee below are stored independently of it.
        /// </summary>
        public bool Debit_IsAnnualFee { get; set; }
        public string Debit_Annual_Nyce { get; set; }
        public string Debit_Annual_Pulse { get; set; }
        public string Debit_Annual_Jeanie { get; set; }
        public string Debit_Annual_Star { get; set; }
        public string Debit_Annual_Accel { get; set; }
        public Nullable<decimal> Debit_AnnualFee { get; set; }
        /// <summary>
        /// Pairs with the Debit_NetworkAnnual_ strings, debit_NetworkAnnualFeeType and
        /// debit_NetworkAnnualFee. Those last two names start with a lower-case debit, and C#
        /// property names are case-sensitive.
        /// </summary>
        public bool Debit_IsNetworkAnnualFee { get; set; }
        public string Debit_NetworkAnnual_Nyce { get; set; }
        public string Debit_NetworkAnnual_Pulse { get; set; }
        public string Debit_NetworkAnnual_Jeanie { get; set; }
        public string Debit_NetworkAnnual_Star { get; set; }
        public string Debit_NetworkAnnual_Accel { get; set; }
        public string debit_NetworkAnnualFeeType { get; set; }
        public Nullable<decimal> debit_NetworkAnnualFee { get; set; }
        /// <summary>
        /// Holds one authorization fee per brand and card type, plus PinDebit_AuthorizationFee,
        /// which has no matching pin-debit rate fields in this class.
        /// </summary>
        public Nullable<decimal> MasterCardCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> MasterCardDebit_AuthorizationFee { get; set; }
        public Nullable<decimal> VisaCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> VisaDebit_AuthorizationFee { get; set; }
        public Nullable<decimal> DiscoverCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> DiscoverDebit_AuthorizationFee { get; set; }
        public Nullable<decimal> PinDebit_AuthorizationFee { get; set; }
        /// <summary>
        /// Debit qualified, mid-qualified and non-qualified rates are stored separately from the
        /// credit ones above, one set per brand.
        /// </summary>
        public Nullable<decimal> MasterCardDebit_QualRate { get; set; }
        public Nullable<decimal> MasterCardDebit_MidQualRate { get; set; }
        public Nullable<decimal> MasterCardDebit_NonQualRate { get; set; }
        public Nullable<decimal> VisaDebit_QualRate { get; set; }
        public Nullable<decimal> VisaDebit_MidQualRate { get; set; }
        public Nullable<decimal> VisaDebit_NonQualRate { get; set; }
        public Nullable<decimal> DiscoverDebit_QualRate { get; set; }
        public Nullable<decimal> DiscoverDebit_MidQualRate { get; set; }
        public Nullable<decimal> DiscoverDebit_NonQualRate { get; set; }
        public Nullable<decimal> Pinless_Sales_Discount { get; set; }
        public Nullable<decimal> Signature_Debit_Sales_Discount { get; set; }
    
        /// <summary>
        /// Virtual, so a derived class can override how the related merchant and pricing type are
        /// reached.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
        public virtual PricingType PricingType { get; set; }

    }
}
