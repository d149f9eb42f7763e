/*
 * Holds one pricing template as a flat row of per-brand credit and debit rates, tier rates,
 * network and authorization fees, and debit annual-fee settings. Nearly every rate is a nullable
 * decimal, so null stays distinct from zero. The class has no methods, so any pricing math happens
 * in code that reads these properties.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class TieredTemplate
    {
        public long ID { get; set; }
        /// <summary>
        /// A string, not a number, so it must be parsed before comparing sizes; as text "500" sorts
        /// after "1000".
        /// </summary>
        public string AverageTransactionSize { get; set; }
        /// <summary>
        /// Non-nullable, so an instance created without setting it holds 0 rather than null.
        /// </summary>
        public long PricingTypeID { get; set; }
        /// <summary>
        /// Rates are nullable, and lifted arithmetic turns any sum with a null operand into null:
        /// 1.5m + null yields null, not 1.5m. Use GetValueOrDefault() or ?? 0 where a missing rate
        /// should count as zero.
        /// </summary>
        public Nullable<decimal> MasterCardCredit_QualRate { get; set; }
        public Nullable<decimal> MasterCardCredit_MidQualRate { get; set; }
        public Nullable<decimal> MasterCardCredit_NonQualRate { get; set; }
        public Nullable<decimal> MasterCardCredit_OtherVolume { get; set; }
        public Nullable<decimal> MasterCardCredit_OtherItemFee { get; set; }
        /// <summary>
        /// Each brand's debit group pairs Regulated and NonRegulated values with matching
        /// ...Transaction values, and the other two brands repeat that shape.
        /// </summary>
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
        /// <summary>
        /// Other-volume fields are named ...OtherVolumePercent here but ...OtherVolume in the first
        /// credit and debit groups above, so name-based mapping must handle both spellings.
        /// </summary>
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
        /// Three tier rates, each independently nullable; nothing here enforces any ordering
        /// between them.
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
        /// This flag is a string while Debit_IsAnnualFee and Debit_IsNetworkAnnualFee are bools, so
        /// it needs its own parsing and has no default of false.
        /// </summary>
        public string Debit_IsPassThruNetworkFees { get; set; }
        public Nullable<decimal> Debit_PassThruNetworkFees { get; set; }
        /// <summary>
        /// Non-nullable, so a new instance reads false until set; the five per-network strings and
        /// the nullable Debit_AnnualFee below go with it.
        /// </summary>
        public bool Debit_IsAnnualFee { get; set; }
        public string Debit_Annual_Nyce { get; set; }
        public string Debit_Annual_Pulse { get; set; }
        public string Debit_Annual_Jeanie { get; set; }
        public string Debit_Annual_Star { get; set; }
        public string Debit_Annual_Accel { get; set; }
        public Nullable<decimal> Debit_AnnualFee { get; set; }
        /// <summary>
        /// Same layout as the annual-fee group above, plus a string fee type and a nullable amount;
        /// these last two names start lowercase, so case-sensitive lookups by name must match that
        /// exactly.
        /// </summary>
        public bool Debit_IsNetworkAnnualFee { get; set; }
        public string Debit_NetworkAnnual_Nyce { get; set; }
        public string Debit_NetworkAnnual_Pulse { get; set; }
        public string Debit_NetworkAnnual_Jeanie { get; set; }
        public string Debit_NetworkAnnual_Star { get; set; }
        public string Debit_NetworkAnnual_Accel { get; set; }
        public string debit_NetworkAnnualFeeType { get; set; }
        public Nullable<decimal> debit_NetworkAnnualFee { get; set; }
        public Nullable<decimal> MasterCardCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> MasterCardDebit_AuthorizationFee { get; set; }
        public Nullable<decimal> VisaCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> VisaDebit_AuthorizationFee { get; set; }
        public Nullable<decimal> DiscoverCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> DiscoverDebit_AuthorizationFee { get; set; }
        public Nullable<decimal> PinDebit_AuthorizationFee { get; set; }
        public Nullable<decimal> Pinless_Sales_Discount { get; set; }
        public Nullable<decimal> Signature_Debit_Sales_Discount { get; set; }
        /// <summary>
        /// Nullable int, unlike the long IDs above; assigning it to a long needs .Value or ??, and
        /// .Value throws InvalidOperationException when null.
        /// </summary>
        public Nullable<int> pricingTemplateConditionId { get; set; }
        /// <summary>
        /// Debit tier rates per brand, alongside the Regulated and NonRegulated fields declared
        /// earlier for the same brands.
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
    }
}
