/*
 * Holds the same rate and fee fields as Tiered, with the same names and types, flattened into one
 * row. The row also carries the pricing type name, flat transaction fee flags and EBT figures. It
 * has no navigation properties, so PricingTypeName is a plain string rather than something reached
 * through a PricingType reference. Nothing here computes or checks a value.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class tiered1_Result
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        /// <summary>
        /// PricingTypeID is kept as a long beside PricingTypeName, and nothing here checks that the
        /// two describe the same pricing type.
        /// </summary>
        public long PricingTypeID { get; set; }
        public Nullable<decimal> MasterCardCredit_QualRate { get; set; }
        public Nullable<decimal> MasterCardCredit_MidQualRate { get; set; }
        public Nullable<decimal> MasterCardCredit_NonQualRate { get; set; }
        /// <summary>
        /// As in Tiered, the MasterCard volume fields lack the Percent suffix that the Visa and
        /// Discover ones carry. Name-based mapping between the two classes must use these exact
        /// names.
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
        /// A null tier rate stays null through lifted arithmetic; for example 500m * Tier2Rate is
        /// null when the rate is unset. Apply ?? 0m wherever an unset rate should count as zero.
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
        /// A string flag beside the bools Debit_IsAnnualFee and Debit_IsNetworkAnnualFee, so it
        /// needs parsing before it can be used as a condition.
        /// </summary>
        public string Debit_IsPassThruNetworkFees { get; set; }
        public Nullable<decimal> Debit_PassThruNetworkFees { get; set; }
        public bool Debit_IsAnnualFee { get; set; }
        public string Debit_Annual_Nyce { get; set; }
        public string Debit_Annual_Pulse { get; set; }
        public string Debit_Annual_Jeanie { get; set; }
        public string Debit_Annual_Star { get; set; }
        public string Debit_Annual_Accel { get; set; }
        public Nullable<decimal> Debit_AnnualFee { get; set; }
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
        /// <summary>
        /// The only pin-debit figure in this row besides IsPinDebitFlatTransactionFee below.
        /// </summary>
        public Nullable<decimal> PinDebit_AuthorizationFee { get; set; }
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
        /// Carried as text in this row, whereas Tiered reaches pricing type data only through its
        /// PricingType reference.
        /// </summary>
        public string PricingTypeName { get; set; }
        /// <summary>
        /// Five non-nullable bools that read false until set: one for all brands, and one each for
        /// MasterCard, Visa, Discover and pin debit. Nothing here stops the all-brands flag from
        /// being true while a per-brand flag is false.
        /// </summary>
        public bool IsPassFlatTransactionFeeForAll { get; set; }
        public bool IsMCFlatTransactionFee { get; set; }
        public bool IsVisaFlatTransactionFee { get; set; }
        public bool IsDiscoverFlatTransactionFee { get; set; }
        public bool IsPinDebitFlatTransactionFee { get; set; }
        /// <summary>
        /// A single nullable amount shared by all five flags above rather than one per brand, so a
        /// per-brand flag cannot carry its own flat fee in this row.
        /// </summary>
        public Nullable<decimal> FlatTransactionFee { get; set; }
        /// <summary>
        /// EBT_Rate and EBT_TransactionFee exist only in this row and not in Tiered, so copying a
        /// row into Tiered drops them.
        /// </summary>
        public Nullable<decimal> EBT_Rate { get; set; }
        public Nullable<decimal> EBT_TransactionFee { get; set; }
    }
}
