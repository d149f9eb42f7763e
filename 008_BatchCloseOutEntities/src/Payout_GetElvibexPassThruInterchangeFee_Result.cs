/*
 * Holds one pass-through fee setup in a single wide row: fee class and discount grid numbers,
 * volumes, discount rates, per-item and flat fees, monthly charges and authorized signer details.
 * Every value is nullable except ID and IsElvibexFlatTransactionFee, so a missing setting reads as
 * null rather than zero. Code that computes fees from this row must decide how to treat each null
 * it meets.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Payout_GetElvibexPassThruInterchangeFee_Result
    {
        public int ID { get; set; }
        /// <summary>
        /// The fee class and the two discount grids are nullable ints, while the discount and
        /// volume values below are nullable decimals.
        /// </summary>
        public Nullable<int> ELVIBEXPassFeeClass { get; set; }
        public Nullable<int> ELVIBEXPassDiscountGridOne { get; set; }
        public Nullable<int> ELVIBEXPassDiscountGridTwo { get; set; }
        public Nullable<decimal> ELVIBEXPassVolume { get; set; }
        public Nullable<decimal> ELVIBEXPassOneDiscount { get; set; }
        public Nullable<decimal> ELVIBEX1PassOneDiscountPercentage { get; set; }
        public Nullable<decimal> ELVIBEXPassTwoDiscount { get; set; }
        public Nullable<decimal> ELVIBEXPassThreeDiscount { get; set; }
        public Nullable<decimal> ELVIBEXPassOtherVolume { get; set; }
        /// <summary>
        /// The signer fields mix types. The names and the date of birth are strings,
        /// TitleofAuthorizedSigner is a nullable int and TitleofAuthorizedSignerTwo is a string, so
        /// the two title fields cannot be compared directly.
        /// </summary>
        public string FirstNameOfAuthorizedSigner { get; set; }
        public string LastNameOfAuthorizedSigner { get; set; }
        public Nullable<int> TitleofAuthorizedSigner { get; set; }
        public string TitleofAuthorizedSignerTwo { get; set; }
        public string DateofBirthOfAuthorizedSigner { get; set; }
        public Nullable<int> CountryCodeOfAuthorizedSigner { get; set; }
        public string SENumber { get; set; }
        public Nullable<decimal> OtherItemRate { get; set; }
        public Nullable<decimal> OtherVolume { get; set; }
        public Nullable<decimal> QualDiscount { get; set; }
        public Nullable<decimal> VoyagerOtherItemRate { get; set; }
        public Nullable<decimal> WrightOtherItemRate { get; set; }
        public Nullable<int> ServiceTypeID { get; set; }
        public Nullable<decimal> InquiryRate { get; set; }
        public Nullable<decimal> PerTXNFee { get; set; }
        public Nullable<decimal> MonthlyMinimum { get; set; }
        public Nullable<decimal> DecRiskSurcharge { get; set; }
        public Nullable<decimal> StmtProcessing { get; set; }
        public Nullable<decimal> ClientRequestedOperator { get; set; }
        public Nullable<decimal> UnauthorizedReturnFee { get; set; }
        /// <summary>
        /// MerchantId here is a nullable long, unlike the string merchant ids used on most other
        /// classes, so matching it against those needs a conversion.
        /// </summary>
        public Nullable<long> MerchantId { get; set; }
        public Nullable<decimal> NetworkFee { get; set; }
        public Nullable<decimal> CardNotPresentFee { get; set; }
        public Nullable<decimal> AccessFeeforPhase4merchants { get; set; }
        public Nullable<decimal> ElvibexChargePassThru { get; set; }
        public Nullable<decimal> MonthlyDailyDiscount { get; set; }
        /// <summary>
        /// The flag is a plain bool that defaults to false and is separate from the nullable amount
        /// below, so an amount can be stored while the flag is false.
        /// </summary>
        public bool IsElvibexFlatTransactionFee { get; set; }
        public Nullable<decimal> ElvibexFlatTransactionFee { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public Nullable<decimal> OnePercentageAccessFee { get; set; }
        public Nullable<decimal> AuthorizationFee { get; set; }
    }
}
