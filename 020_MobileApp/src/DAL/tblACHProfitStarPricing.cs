/*
 * Holds an ACH fee schedule for one boarding reference and user. It has a discount type plus a
 * decimal transaction fee, discount rate and fees for returns, representments, corrections, blocks
 * and underwriting.
 */
using System;

namespace MobileApp.DAL
{
    public class tblACHProfitStarPricing
    {
        public int ID { get; set; }
        public string BoardingRefID { get; set; }
        public string UserId { get; set; }
        public string ACHDiscountType { get; set; }
        /// <summary>
        /// Every fee member is a non-nullable decimal, so a fee that was never set reads as 0; only
        /// the two timestamps are nullable value types.
        /// </summary>
        public decimal TransFee { get; set; }
        public decimal DiscountRate { get; set; }
        public decimal Check21Adjust { get; set; }
        public decimal AuthReviewFee { get; set; }
        public decimal FalureToNotify { get; set; }
        public decimal CorrectionOfDuplicate { get; set; }
        public decimal ReturnAgainst { get; set; }
        public decimal DebitBlock { get; set; }
        public decimal ManualUnderwriting { get; set; }
        public decimal ACHReturn { get; set; }
        public decimal Representment { get; set; }
        public decimal RepresentmentCollectedStateFee { get; set; }
        public decimal UnauthorizedReturns { get; set; }
        public DateTime? CreateDateTime { get; set; }
        public DateTime? UpdateDateTime { get; set; }
        public string ApplicationName { get; set; }
        public decimal ReturnedCheckFeeAmount { get; set; }
    }
}
