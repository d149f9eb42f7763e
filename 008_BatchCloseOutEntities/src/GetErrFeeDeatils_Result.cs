/*
 * Carries one merchant's ERR pricing setup as a flat row of properties with no behaviour. It holds
 * per-brand rates and item fees for MasterCard, Visa, Discover and Elvibex, a brand-free debit
 * block, and annual and network annual fee choices for five debit networks. It also holds
 * authorization and declined fees, discounts and flat transaction fee switches. Most amounts are
 * nullable decimals, so an unset rate stays null instead of reading as zero. ID, MerchantId,
 * PricingTypeID and the boolean switches are non-nullable and default to 0 or false until set.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class GetErrFeeDeatils_Result
    {
        /// <summary>
        /// ID and MerchantId are both plain longs, so the row carries its own key and the
        /// merchant's key separately, and neither can be null.
        /// </summary>
        public long ID { get; set; }
        public long MerchantId { get; set; }
        /// <summary>
        /// Each card brand is split into credit and debit groups, with a qualified rate, an ERR
        /// surcharge, an other-volume value and a per-item fee. Elvibex has a single group with no
        /// debit split.
        /// </summary>
        public Nullable<decimal> MasterCardCredit_QualRate { get; set; }
        public Nullable<decimal> MasterCardCredit_ERRSurcharge { get; set; }
        public Nullable<decimal> MasterCardCredit_OtherVolume { get; set; }
        public Nullable<decimal> MasterCardCredit_OtherItemFee { get; set; }
        /// <summary>
        /// The debit groups split volume into regulated and non-regulated rates and per-transaction
        /// amounts instead of holding a single qualified rate, and each has its own surcharge
        /// field.
        /// </summary>
        public Nullable<decimal> MasterCardDebit_Regulated { get; set; }
        public Nullable<decimal> MasterCardDebit_NonRegulated { get; set; }
        public Nullable<decimal> MasterCardDebit_RegulatedTransaction { get; set; }
        public Nullable<decimal> MasterCardDebit_NonRegulatedTransaction { get; set; }
        public Nullable<decimal> MasterCardDebit_Surcharge { get; set; }
        public Nullable<decimal> MasterCardDebit_OtherVolume { get; set; }
        public Nullable<decimal> MasterCardDebit_OtherItemFee { get; set; }
        public Nullable<decimal> VisaCredit_QualRate { get; set; }
        public Nullable<decimal> VisaCredit_ERRSurcharge { get; set; }
        /// <summary>
        /// Visa, Discover and Elvibex give their other-volume fields a Percent suffix while
        /// MasterCard does not, though all of these fields are nullable decimals.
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
        public Nullable<decimal> Elvibex_QualRate { get; set; }
        public Nullable<decimal> Elvibex_ERRSurcharge { get; set; }
        public Nullable<decimal> Elvibex_OtherVolumePercent { get; set; }
        public Nullable<decimal> Elvibex_OtherItemFee { get; set; }
        /// <summary>
        /// NetworkFee, CardNotPresentFee and the Phase 4 access fee percent are single values that
        /// are not split by brand.
        /// </summary>
        public Nullable<decimal> NetworkFee { get; set; }
        public Nullable<decimal> CardNotPresentFee { get; set; }
        public Nullable<decimal> AccessFeeforPhase4merchantsPercent { get; set; }
        public Nullable<decimal> DiscoverCredit_QualRate { get; set; }
        public Nullable<decimal> DiscoverCredit_ERRSurcharge { get; set; }
        public Nullable<decimal> DiscoverCredit_OtherVolumePercent { get; set; }
        public Nullable<decimal> DiscoverCredit_OtherItemFee { get; set; }
        public Nullable<decimal> DiscoverDebit_Regulated { get; set; }
        public Nullable<decimal> DiscoverDebit_NonRegulated { get; set; }
        public Nullable<decimal> DiscoverDebit_SurchargeFee { get; set; }
        public Nullable<decimal> DiscoverDebit_RegulatedTransaction { get; set; }
        public Nullable<decimal> DiscoverDebit_NonRegulatedTransaction { get; set; }
        public Nullable<decimal> DiscoverDebit_OtherVolumePercent { get; set; }
        public Nullable<decimal> DiscoverDebit_OtherItemFee { get; set; }
        /// <summary>
        /// The Debit_ fields form a brand-free debit block with a rate, an other-volume percent and
        /// an item fee.
        /// </summary>
        public Nullable<decimal> Debit_Rate { get; set; }
        public Nullable<decimal> Debit_OtherVolumePercent { get; set; }
        public Nullable<decimal> Debit_OtherItemFee { get; set; }
        /// <summary>
        /// Debit_IsPassThruNetworkFees is a string, not a bool, so its value is compared as text.
        /// The pass-through amount is stored separately as a nullable decimal.
        /// </summary>
        public string Debit_IsPassThruNetworkFees { get; set; }
        /// <summary>
        /// The pricing type is carried both as this non-nullable id and as the PricingTypeName
        /// string further down.
        /// </summary>
        public long PricingTypeID { get; set; }
        public Nullable<decimal> Debit_PassThruNetworkFees { get; set; }
        /// <summary>
        /// Debit_IsAnnualFee is a plain bool that defaults to false. It is followed by one string
        /// per network and a nullable amount.
        /// </summary>
        public bool Debit_IsAnnualFee { get; set; }
        public string Debit_Annual_Nyce { get; set; }
        public string Debit_Annual_Pulse { get; set; }
        public string Debit_Annual_Jeanie { get; set; }
        public string Debit_Annual_Star { get; set; }
        public string Debit_Annual_Accel { get; set; }
        public Nullable<decimal> Debit_AnnualFee { get; set; }
        /// <summary>
        /// The network annual fee repeats this shape with its own bool, five network strings, a fee
        /// type and an amount. Those last two names begin with a lowercase d, which matters
        /// wherever members are matched by exact name.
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
        /// Each debit group has a discount rate, which the credit groups lack.
        /// </summary>
        public Nullable<decimal> MasterCardDebit_DiscountRate { get; set; }
        public Nullable<decimal> VisaDebit_DiscountRate { get; set; }
        public Nullable<decimal> DiscoverDebit_DiscountRate { get; set; }
        /// <summary>
        /// Authorization and declined fees exist for each credit and debit group and for PIN debit,
        /// but not for Elvibex.
        /// </summary>
        public Nullable<decimal> MasterCardCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> MasterCardDebit_AuthorizationFee { get; set; }
        public Nullable<decimal> VisaCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> VisaDebit_AuthorizationFee { get; set; }
        public Nullable<decimal> DiscoverCredit_AuthorizationFee { get; set; }
        public Nullable<decimal> DiscoverDebit_AuthorizationFee { get; set; }
        public Nullable<decimal> PinDebit_AuthorizationFee { get; set; }
        public Nullable<decimal> MasterCardCredit_DeclinedFee { get; set; }
        public Nullable<decimal> MasterCardDebit_DeclinedFee { get; set; }
        public Nullable<decimal> VisaCredit_DeclinedFee { get; set; }
        public Nullable<decimal> VisaDebit_DeclinedFee { get; set; }
        public Nullable<decimal> DiscoverCredit_DeclinedFee { get; set; }
        public Nullable<decimal> DiscoverDebit_DeclinedFee { get; set; }
        public Nullable<decimal> PinDebit_DeclinedFee { get; set; }
        public Nullable<decimal> Pinless_Sales_Discount { get; set; }
        public Nullable<decimal> Signature_Debit_Sales_Discount { get; set; }
        public string PricingTypeName { get; set; }
        /// <summary>
        /// IsPassFlatTransactionFeeForAll sits beside one flag for each brand and one for PIN
        /// debit. All of them are plain bools, and FlatTransactionFee is the only flat amount
        /// stored.
        /// </summary>
        public bool IsPassFlatTransactionFeeForAll { get; set; }
        public bool IsMCFlatTransactionFee { get; set; }
        public bool IsVisaFlatTransactionFee { get; set; }
        public bool IsDiscoverFlatTransactionFee { get; set; }
        public bool IsPinDebitFlatTransactionFee { get; set; }
        public Nullable<decimal> FlatTransactionFee { get; set; }
        /// <summary>
        /// EBT has only a rate and a per-transaction fee, with no credit or debit split.
        /// </summary>
        public Nullable<decimal> EBT_Rate { get; set; }
        public Nullable<decimal> EBT_TransactionFee { get; set; }
    }
}
