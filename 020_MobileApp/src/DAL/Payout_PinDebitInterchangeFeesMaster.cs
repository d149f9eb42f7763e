/*
 * One fee row per InterchangeLevel and NetworkId, with a nullable decimal for each fee and
 * nullable created and updated times.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public class Payout_PinDebitInterchangeFeesMaster
    {
        public int Id { get; set; }
        /// <summary>
        /// Same name and string type as InterchangeLevel in Payout_InterchangeLevelMCCMapping.
        /// </summary>
        public string InterchangeLevel { get; set; }
        public string NetworkId { get; set; }
        /// <summary>
        /// Fees come in three parallel sets, LessThanFifteen, GreaterThanFifteen and Single, each
        /// with an amount, an other fee and a matching CapsFee field below; code that picks one set
        /// must read all three of its fields.
        /// </summary>
        public decimal? AmountWhenLessThanFifteen { get; set; }
        public decimal? AmountWhenLessThanFifteenOtherFee { get; set; }
        public decimal? AmountWhenGreaterThanFifteen { get; set; }
        public decimal? AmountWhenGreaterThanFifteenOtherFee { get; set; }
        public decimal? AmountWhenSingle { get; set; }
        public decimal? AmountWhenSingleOtherFee { get; set; }
        public decimal? ExtraFees { get; set; }
        public decimal? CapsFeeWhenLessThanFifteen { get; set; }
        public decimal? CapsFeeWhenGreaterThanFifteen { get; set; }
        public decimal? CapsFeeWhenSingle { get; set; }
        public decimal? NetworkSecurityFees { get; set; }
        public decimal? SwitchFeeRate { get; set; }
        public decimal? SwitchFees { get; set; }
        public decimal? AnnualMerchantLocationFee { get; set; }
        /// <summary>
        /// Nullable, so a row without a timestamp reads back as null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
