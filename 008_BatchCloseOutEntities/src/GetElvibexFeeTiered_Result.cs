/*
 * Wide property bag for one tiered pricing setup: three discount tiers with an amount and a
 * percentage each, other-item rates, per-transaction and monthly fees, and authorized signer
 * details. It holds no logic, and every field except ID can be null.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Elvibex tiered pricing row; every rate is nullable, so a missing rate must not be read as zero.
    /// </summary>
    public class GetElvibexFeeTiered_Result
    {
        /// <summary>
        /// The only non-nullable field, so it reads 0 when unset.
        /// </summary>
        public long ID { get; set; }
        /// <summary>
        /// Int here, while GetElvibexFeeClass_Result holds the fee class as a string; convert before
        /// comparing.
        /// </summary>
        public Nullable<int> ELVIBEXFeeClass { get; set; }
        /// <summary>
        /// The two discount grids are nullable ints, unlike the decimal rates that follow.
        /// </summary>
        public Nullable<int> ELVIBEXTieredDiscountGridOne { get; set; }
        public Nullable<int> ELVIBEXTieredDiscountGridTwo { get; set; }
        public Nullable<decimal> ELVIBEXVolume { get; set; }
        /// <summary>
        /// Each tier has its Discount and DiscountPercentage side by side. They are separate
        /// values, and neither is derived from the other here.
        /// </summary>
        public Nullable<decimal> ELVIBEX1Discount { get; set; }
        public Nullable<decimal> ELVIBEX1DiscountPercentage { get; set; }
        public Nullable<decimal> ELVIBEX2Discount { get; set; }
        public Nullable<decimal> ELVIBEX2DiscountPercentage { get; set; }
        public Nullable<decimal> ELVIBEX3Discount { get; set; }
        public Nullable<decimal> ELVIBEX3DiscountPercentage { get; set; }
        /// <summary>
        /// ELVIBEXOtherItemRate and OtherItemRate below are separate properties; setting one leaves
        /// the other as it was.
        /// </summary>
        public Nullable<decimal> ELVIBEXOtherItemRate { get; set; }
        public Nullable<decimal> ELVIBEXOtherVolumePercentage { get; set; }
        public string NameOfAuthorizedSigner { get; set; }
        public string LastNameOfAuthorizedSigner { get; set; }
        public string DateofBirthOfAuthorizedSigner { get; set; }
        public Nullable<int> CountryCodeOfAuthorizedSignerID { get; set; }
        /// <summary>
        /// A plain string with no format check.
        /// </summary>
        public string SENumber { get; set; }
        public Nullable<int> AuthorizedSignerId { get; set; }
        public Nullable<decimal> OtherItemRate { get; set; }
        public Nullable<decimal> OtherVolume { get; set; }
        public Nullable<decimal> WrightExpressOtherItemRate { get; set; }
        public Nullable<int> ServiceTypeID { get; set; }
        public Nullable<decimal> InquiryRate { get; set; }
        public Nullable<decimal> PerTXNFee { get; set; }
        public Nullable<decimal> MonthlyMinimum { get; set; }
        public Nullable<decimal> DecRiskSurcharge { get; set; }
        public Nullable<decimal> StmtProcessing { get; set; }
        public Nullable<decimal> ClientRequestedOperator { get; set; }
        public Nullable<decimal> UnauthorizedReturnFee { get; set; }
        /// <summary>
        /// A nullable long, like the long merchant IDs of the merchant shapes but unlike the string
        /// MerchantID of the transaction rows.
        /// </summary>
        public Nullable<long> MerchantId { get; set; }
        public Nullable<decimal> NetworkFee { get; set; }
        public Nullable<decimal> CardNotPresentFee { get; set; }
        public Nullable<decimal> AccessFeeforPhase4merchants { get; set; }
        /// <summary>
        /// A string, while AuthorizedSignerId is a nullable int, so convert before comparing the
        /// two.
        /// </summary>
        public string AuthorizedSignerIdTwo { get; set; }
        public Nullable<decimal> QualDiscount { get; set; }
        public Nullable<decimal> VoyagerOtherItemRate { get; set; }
        public Nullable<decimal> MonthlyDailyDiscount { get; set; }
    }
}
