/*
 * Row of fee configuration keyed by a fee sequence code, with fee, amount and rate bounds, product
 * details and flags, all as plain properties that are never checked.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FeeSequenceCodesMaster
    {
        public int Id { get; set; }
        public string FeeSequenceCode { get; set; }
        public string FeeDescription { get; set; }
        public string SubFeeDescription { get; set; }
        public string ProductId { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? UpdatedDate { get; set; }
        /// <summary>
        /// The fee, amount and rate groups each have five nullable decimals, named absolute
        /// minimum, minimum, default, maximum and absolute maximum. Nothing here keeps them in
        /// order, so FeeMin may exceed FeeMax.
        /// </summary>
        public decimal? FeeMinAbsolute { get; set; }
        public decimal? FeeMin { get; set; }
        public decimal? FeeDefault { get; set; }
        public decimal? FeeMax { get; set; }
        public decimal? FeeMaxAbsolute { get; set; }
        public decimal? MinAmountAbsolute { get; set; }
        public decimal? MinAmt { get; set; }
        public decimal? DefaultAmt { get; set; }
        public decimal? MaxAmt { get; set; }
        public decimal? MaxAmountAbsolute { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? RateMinAbsolute { get; set; }
        public decimal? RateMin { get; set; }
        public decimal? RateDefault { get; set; }
        public decimal? RateMax { get; set; }
        public decimal? RateMaxAbsolute { get; set; }
        public string ProductName { get; set; }
        public string ProductType { get; set; }
        /// <summary>
        /// IsExpire and IsUS are nullable bools, so null is a third state apart from false.
        /// </summary>
        public bool? IsExpire { get; set; }
        public bool? IsUS { get; set; }
    }
}
