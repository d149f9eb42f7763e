/*
 * Holds one merchant's pass-through pricing: qualified rates, other-volume and per-item fees for
 * each card brand's credit and debit, authorization fees, debit network and annual fee settings,
 * interchange and sales-discount figures, and the flat-fee and EBT members also found in the
 * pricing result types. It is a plain property bag with no logic. Amounts are nullable decimals,
 * so an unset rate reads null. Nothing here links a flag to its amount or checks whether a value
 * is a percentage or a fee.
 */
using System;



namespace BatchCloseOut.Entities
{
   public class GetPassThrueFeeDeatils_Result
    {
        /// <summary>
        /// ID, MerchantId and PricingTypeID are non-nullable longs, so a new instance reads 0 for
        /// each until it is set.
        /// </summary>
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public long PricingTypeID { get; set; }
        /// <summary>
        /// This flag is text, not bool, so any string can be stored, and readers decide what counts
        /// as yes.
        /// </summary>
        public string IsStatementshowingInterchange { get; set; }
        public Nullable<decimal> MasterCardCredit_QualRate { get; set; }
        /// <summary>
        /// Mastercard uses OtherVolume, while Visa, Elvibex and Discover use OtherVolumePercent for
        /// the same slot.
        /// </summary>
        public Nullable<decimal> MasterCardCredit_OtherVolume { get; set; }
        public Nullable<decimal> MasterCardCredit_OtherItemFee { get; set; }
        /// <summary>
        /// The debit group repeats the credit group's three values, a qualified rate, an
        /// other-volume value and a per-item fee, and each is set on its own.
        /// </summary>
        public Nullable<decimal> MasterCardDebit_QualRate { get; set; }
        public Nullable<decimal> MasterCardDebit_OtherVolume { get; set; }
        public Nullable<decimal> MasterCardDebit_OtherItemFee { get; set; }
        public Nullable<decimal> VisaCredit_QualRate { get; set; }
        public Nullable<decimal> VisaCredit_OtherVolumePercent { get; set; }
        public Nullable<decimal> VisaCredit_OtherItemFee { get; set; }
        public Nullable<decimal> VisaDebit_QualRate { get; set; }
        public Nullable<decimal> VisaDebit_OtherVolumePercent { get; set; }
        public Nullable<decimal> VisaDebit_OtherItemFee { get; set; }
        /// <summary>
        /// FeeClass is free text between the brand groups, with no fixed set of values here.
        /// </summary>
        public string FeeClass { get; set; }
        public Nullable<decimal> Elvibex_QualRate { get; set; }
        public Nullable<decimal> Elvibex_OtherVolumePercent { get; set; }
        public Nullable<decimal> Elvibex_OtherItemFee { get; set; }
        /// <summary>
        /// NetworkFee, CardNotPresentFee and the access-fee percent stand alone, outside the
        /// per-brand groups.
        /// </summary>
        public Nullable<decimal> NetworkFee { get; set; }
        public Nullable<decimal> CardNotPresentFee { get; set; }
        public Nullable<decimal> AccessFeeforPhase4merchantsPercent { get; set; }
        public Nullable<decimal> DiscoverCredit_QualRate { get; set; }
        public Nullable<decimal> DiscoverCredit_OtherVolumePercent { get; set; }
        public Nullable<decimal> DiscoverCredit_OtherItemFee { get; set; }
        public Nullable<decimal> DiscoverDebit_QualRate { get; set; }
        public Nullable<decimal> DiscoverDebit_OtherVolumePercent { get; set; }
        public Nullable<decimal> DiscoverDebit_OtherItemFee { get; set; }
        public Nullable<decimal> Debit_Rate { get; set; }
        public Nullable<decimal> Debit_OtherVolumePercent { get; set; }
        public Nullable<decimal> Debit_OtherItemFee { get; set; }
        /// <summary>
        /// Debit_IsPassThruNetworkFees is a string, while Debit_IsAnnualFee and
        /// Debit_IsNetworkAnnualFee are bools, so when unset the first reads null and the other two
        /// read false.
        /// </summary>
        public string Debit_IsPassThruNetworkFees { get; set; }
        public Nullable<decimal> Debit_PassThruNetworkFees { get; set; }
        public bool Debit_IsAnnualFee { get; set; }
        /// <summary>
        /// The five per-network annual entries are strings, not amounts, and the group's only
        /// decimal amount is Debit_AnnualFee.
        /// </summary>
        public string Debit_Annual_Nyce { get; set; }
        public string Debit_Annual_Pulse { get; set; }
        public string Debit_Annual_Jeanie { get; set; }
        public string Debit_Annual_Star { get; set; }
        public string Debit_Annual_Accel { get; set; }
        public Nullable<decimal> Debit_AnnualFee { get; set; }
        public bool Debit_IsNetworkAnnualFee { get; set; }
        /// <summary>
        /// These five network-annual entries match the annual ones name for name and sit with
        /// Debit_IsNetworkAnnualFee, not Debit_IsAnnualFee.
        /// </summary>
        public string Debit_NetworkAnnual_Nyce { get; set; }
        public string Debit_NetworkAnnual_Pulse { get; set; }
        public string Debit_NetworkAnnual_Jeanie { get; set; }
        public string Debit_NetworkAnnual_Star { get; set; }
        public string Debit_NetworkAnnual_Accel { get; set; }
        /// <summary>
        /// These two members start with a lowercase d, and C# names are case-sensitive, so code
        /// that refers to them must use that casing.
        /// </summary>
        public string debit_NetworkAnnualFeeType { get; set; }
        public Nullable<decimal> debit_NetworkAnnualFee { get; set; }
        /// <summary>
        /// Authorization fees follow the same credit and debit split as the rate groups, plus a PIN
        /// debit entry that has no rate group of its own.
        /// </summary>
        public Nullable<decimal> MasterCardCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> MasterCardDebit_AuthorizationFee { get; set; }
        public Nullable<decimal> VisaCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> VisaDebit_AuthorizationFee { get; set; }
        public Nullable<decimal> DiscoverCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> DiscoverDebit_AuthorizationFee { get; set; }
        public Nullable<decimal> PinDebit_AuthorizationFee { get; set; }
        /// <summary>
        /// Each debit interchange, decline and sales-discount amount is stored on its own and none
        /// comes from the rates above, so setting Debit_Rate to 1.5 leaves Debit_Interchange_Fee
        /// null.
        /// </summary>
        public Nullable<decimal> Debit_Interchange_Fee { get; set; }
        public Nullable<decimal> Pinless_Interchange_Fee { get; set; }
        public Nullable<decimal> Sig_Debit_Interchange { get; set; }
        public Nullable<decimal> Signature_Debit_Auth_Fee { get; set; }
        public Nullable<decimal> Pinless_Debit_Decline_Fee { get; set; }
        public Nullable<decimal> Pinless_Sales_Discount { get; set; }
        public Nullable<decimal> Signature_Debit_Sales_Discount { get; set; }
        /// <summary>
        /// From here on the members repeat, with the same names and types, the pricing-type name,
        /// flat-fee switches and EBT figures of GetMerchantPricingCategoryDetails_Result, and the
        /// types are unrelated, so values must be copied member by member.
        /// </summary>
        public string PricingTypeName { get; set; }
        public bool IsPassFlatTransactionFeeForAll { get; set; }
        public bool IsMCFlatTransactionFee { get; set; }
        public bool IsVisaFlatTransactionFee { get; set; }
        public bool IsDiscoverFlatTransactionFee { get; set; }
        public bool IsPinDebitFlatTransactionFee { get; set; }
        /// <summary>
        /// One amount sits beside five bool flags, and nothing requires an amount when a flag is
        /// true, so a true flag with a null amount can be stored.
        /// </summary>
        public Nullable<decimal> FlatTransactionFee { get; set; }
        public Nullable<decimal> EBT_Rate { get; set; }
        public Nullable<decimal> EBT_TransactionFee { get; set; }
    }
}
