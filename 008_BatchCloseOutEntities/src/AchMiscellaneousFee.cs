/*
 * Two types share the same list of optional per-event ACH charges. AchMiscellaneousFee ties a set
 * of charges to a merchant id and a location number. AchMiscellaneousFeeTemplate has no merchant
 * id and adds a pricing type id and an average transaction text.
 */
namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold ACH miscellaneous fee.
    /// </summary>
    public class AchMiscellaneousFee
    {
        public int AchMiscellaneousFeeID { get; set; }

        public long merchantId { get; set; }

        /// <summary>
        /// Each fee is nullable, so null means no amount is set, which stays distinct from a fee of
        /// zero.
        /// </summary>
        public decimal? AuthReviewFee { get; set; }

        public decimal? FailureNotify { get; set; }

        public decimal? ReturnAgainst { get; set; }

        public decimal? DebitBlock { get; set; }

        public decimal? Check21Adjust { get; set; }

        public decimal? AchReturn { get; set; }

        public decimal? RePresentment { get; set; }

        public decimal? RePresentmentWithCollectedStateFee { get; set; }

        public decimal? UnAuthorizedReturns { get; set; }

        public decimal? correctionOfDublication { get; set; }

        public decimal? ManualUnderWriting { get; set; }

        /// <summary>
        /// The only fee field kept as text, so it may hold a non-numeric value and must be parsed
        /// before use.
        /// </summary>
        public string FaceAmountRePresentment { get; set; }

        /// <summary>
        /// Non-nullable, unlike the other fees, so it reads 0 when unset.
        /// </summary>
        public decimal ReturnedCheckFeeAmount { get; set; }

        public int LocationNumber { get; set; }
    }

    /// <summary>
    /// Description: Class to hold ACH miscellaneous fee template configurationn details.
    /// </summary>
    public class AchMiscellaneousFeeTemplate
    {
        public int AchMiscellaneousFeeID { get; set; }

        public decimal? AuthReviewFee { get; set; }

        public decimal? FailureNotify { get; set; }

        public decimal? ReturnAgainst { get; set; }

        public decimal? DebitBlock { get; set; }

        public decimal? Check21Adjust { get; set; }

        public decimal? AchReturn { get; set; }

        public decimal? RePresentment { get; set; }

        public decimal? RePresentmentWithCollectedStateFee { get; set; }

        public decimal? UnAuthorizedReturns { get; set; }

        public decimal? correctionOfDublication { get; set; }

        public decimal? ManualUnderWriting { get; set; }

        public string FaceAmountRePresentment { get; set; }

        public decimal ReturnedCheckFeeAmount { get; set; }

        public int LocationNumber { get; set; }

        public long? PricingTypeID { get; set; }

        public string AverageTransaction { get; set; }
    }
}
