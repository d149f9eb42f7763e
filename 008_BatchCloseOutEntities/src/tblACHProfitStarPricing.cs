/*
 * Holds one ACH pricing schedule for a boarding reference and user: a discount type, a transaction
 * fee and a discount rate, then per-event fees for returns, representments and corrections. Every
 * fee is a non-nullable decimal, so an unset fee reads as 0 rather than null, while the two
 * timestamps are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BatchCloseOut.Entities
{
    [Table("tblACHProfitStarPricing")]
    public class tblACHProfitStarPricing
    {
        
        public int ID { get; set; }
        public string BoardingRefID { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// ACHDiscountType is a free string beside DiscountRate, and nothing here ties their values
        /// together.
        /// </summary>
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
        public DateTime? CreateDateTime { get; set; }
        public DateTime? UpdateDateTime { get; set; }
        public string ApplicationName { get; set; }
        public decimal ReturnedCheckFeeAmount { get; set; }

    }
}
