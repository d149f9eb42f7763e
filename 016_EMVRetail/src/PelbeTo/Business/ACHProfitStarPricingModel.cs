/*
 * Holds one user's ACH fee schedule and debit limits in flat properties. ACHProcessing copies the
 * fee fields to and from pricing rows. When saving, it also takes the re-presentment setting and
 * the merchant debit limits from here, writing them to detail rows.
 */
namespace PelbeTo.Business
{
    using System;

    public class ACHProfitStarPricingModel
    {
        public string BoardingRefID { get; set; }
        public string UserId { get; set; }
        public string ACHDiscountType { get; set; }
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
        public string FaceAmountRePresentment { get; set; }
        public decimal ReturnedCheckFeeAmount { get; set; }
        public decimal MerchDebitSingleTransAmount { get; set; }
        /// <summary>
        /// This count is stored as text and parsed to Int16 on save. Null becomes 0, and text that
        /// is not a number makes the save fail.
        /// </summary>
        public string MerchDebitSingleDayCount { get; set; }
        public decimal MerchDebitSingleDayAmount { get; set; }
        /// <summary>
        /// This count is a decimal and is rounded half to even to Int16 on save.
        /// </summary>
        public decimal MerchDebitPeriodCount { get; set; }
        public decimal MerchDebitPeriodAmount { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
