/*
 * Holds a merchant's ACH fee schedule: return and correction fees, per-transaction and discount
 * fees, funding options, a discount type and minimum and maximum fee bounds.
 */
using System;


namespace BatchCloseOut.Entities
{
    public class GetPricingDetails_Result
    {
        public string MerchantIdExt { get; set; }
        public Nullable<decimal> AchReturn { get; set; }
        public Nullable<decimal> correctionOfDublication { get; set; }
        public Nullable<decimal> ManualUnderWriting { get; set; }
        /// <summary>
        /// AchMiscellaneousFeeID and NormalAchFeeID are non-nullable ints, and TransFee and
        /// DiscountFee are non-nullable decimals, so all four read 0 until set, unlike the nullable
        /// fee amounts.
        /// </summary>
        public int AchMiscellaneousFeeID { get; set; }
        public int NormalAchFeeID { get; set; }
        public Nullable<decimal> AuthReviewFee { get; set; }
        public Nullable<decimal> FailureNotify { get; set; }
        public Nullable<decimal> ReturnAgainst { get; set; }
        public Nullable<decimal> DebitBlock { get; set; }
        public Nullable<decimal> Check21Adjust { get; set; }
        public Nullable<decimal> RePresentment { get; set; }
        public Nullable<decimal> RePresentmentWithCollectedStateFee { get; set; }
        public Nullable<decimal> UnAuthorizedReturns { get; set; }
        public decimal TransFee { get; set; }
        public decimal DiscountFee { get; set; }
        /// <summary>
        /// SameDayCredit and EnstentFunding are nullable bools, so they can read null as well as
        /// true or false.
        /// </summary>
        public Nullable<bool> SameDayCredit { get; set; }
        public Nullable<bool> EnstentFunding { get; set; }
        public string DiscountType { get; set; }
        /// <summary>
        /// MinFee and MaxFee are stored as given and no check ties them, so a MinFee of 5 with a
        /// MaxFee of 2 can be stored.
        /// </summary>
        public Nullable<decimal> MinFee { get; set; }
        public Nullable<decimal> MaxFee { get; set; }
    }
}
