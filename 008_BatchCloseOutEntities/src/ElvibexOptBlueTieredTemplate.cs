/*
 * Holds one pricing template: discounts, rates and fees as nullable decimals, fee classes, grids
 * and IDs as nullable ints or longs, and signer details as strings. Almost every value is
 * nullable, so code that reads it must treat null as "not set" and not as zero. Two fees, the flat
 * transaction fee and AXPAcquirTransactionFee, each pair a plain bool switch with a nullable
 * amount.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class ElvibexOptBlueTieredTemplate
    {
        public int ID { get; set; }
        public Nullable<int> ELVIBEXFeeClass { get; set; }
        public Nullable<int> ELVIBEXTieredDiscountGridOne { get; set; }
        public Nullable<int> ELVIBEXTieredDiscountGridTwo { get; set; }
        public Nullable<decimal> ELVIBEXVolume { get; set; }
        /// <summary>
        /// Each numbered discount is a pair: a decimal amount and a separate percentage. Both are
        /// nullable, so either can be set without the other.
        /// </summary>
        public Nullable<decimal> ELVIBEX1Discount { get; set; }
        public Nullable<decimal> ELVIBEX1DiscountPercentage { get; set; }
        public Nullable<decimal> ELVIBEX2Discount { get; set; }
        public Nullable<decimal> ELVIBEX2DiscountPercentage { get; set; }
        public Nullable<decimal> ELVIBEX3Discount { get; set; }
        public Nullable<decimal> ELVIBEX3DiscountPercentage { get; set; }
        public Nullable<decimal> ELVIBEXOtherItemRate { get; set; }
        public Nullable<decimal> ELVIBEXOtherVolumePercentage { get; set; }
        public string NameOfAuthorizedSigner { get; set; }
        public string LastNameOfAuthorizedSigner { get; set; }
        /// <summary>
        /// DateofBirthOfAuthorizedSigner is a string, not a DateTime, so any age or date check must
        /// parse it first.
        /// </summary>
        public string DateofBirthOfAuthorizedSigner { get; set; }
        public Nullable<int> CountryCodeOfAuthorizedSignerID { get; set; }
        public string SENumber { get; set; }
        /// <summary>
        /// AuthorizedSignerId is a nullable int, while AuthorizedSignerIdTwo further down is a
        /// string, so the two signer identifiers cannot be compared directly.
        /// </summary>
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
        /// MerchantId is a nullable long, wider than the ints used for LocationNumber and
        /// ServiceTypeID, so copying it into an int can overflow.
        /// </summary>
        public Nullable<long> MerchantId { get; set; }
        public Nullable<decimal> NetworkFee { get; set; }
        public Nullable<decimal> CardNotPresentFee { get; set; }
        public Nullable<decimal> AccessFeeforPhase4merchants { get; set; }
        public string AuthorizedSignerIdTwo { get; set; }
        public Nullable<decimal> QualDiscount { get; set; }
        public Nullable<decimal> VoyagerOtherItemRate { get; set; }
        public Nullable<decimal> MonthlyDailyDiscount { get; set; }
        /// <summary>
        /// This non-nullable flag comes paired with the nullable ElvibexFlatTransactionFee below. A
        /// record can therefore have the flag set while the amount is null.
        /// </summary>
        public bool IsElvibexFlatTransactionFee { get; set; }
        public Nullable<decimal> ElvibexFlatTransactionFee { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        /// <summary>
        /// AverageTransaction is text, while the other money values here are decimals, so it must
        /// be parsed before any arithmetic.
        /// </summary>
        public string AverageTransaction { get; set; }
        public Nullable<long> PricingTypeID { get; set; }
        public Nullable<decimal> OnePercentageAccessFee { get; set; }
        public Nullable<decimal> AuthorizationFee { get; set; }
        /// <summary>
        /// This uses the same pairing as the flat fee: a non-nullable flag that defaults to false,
        /// next to a nullable amount that can still be null while the flag is true.
        /// </summary>
        public bool IsAXPAcquirTransactionFee { get; set; }
        public Nullable<decimal> AXPAcquirTransactionFee { get; set; }
    }
}
