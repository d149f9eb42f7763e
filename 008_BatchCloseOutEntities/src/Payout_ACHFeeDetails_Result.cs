/*
 * Carries a set of fee amounts in one row, each a nullable decimal, so any of them can be null
 * independently of the others. The row has no key, merchant or batch field, so the code that
 * fetched it must keep track of which merchant or batch the figures belong to.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Payout_ACHFeeDetails_Result
    {
        public Nullable<decimal> AuthReviewFee { get; set; }
        public Nullable<decimal> FailureNotify { get; set; }
        public Nullable<decimal> ReturnAgainst { get; set; }
        public Nullable<decimal> DebitBlock { get; set; }
        public Nullable<decimal> Check21Adjust { get; set; }
        public Nullable<decimal> AchReturn { get; set; }
        public Nullable<decimal> RePresentment { get; set; }
        public Nullable<decimal> RePresentmentWithCollectedStateFee { get; set; }
        public Nullable<decimal> correctionOfDublication { get; set; }
        public Nullable<decimal> ManualUnderWriting { get; set; }
        public Nullable<decimal> TransFee { get; set; }
        public Nullable<decimal> DiscountFee { get; set; }
    }
}
