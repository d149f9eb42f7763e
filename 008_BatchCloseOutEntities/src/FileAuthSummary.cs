/*
 * Authorization summary per currency, card type and BIN within a hierarchy. It is split into
 * approved, declined, referral, reversal, retry and other buckets, each with a count, a sign
 * string and an amount.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FileAuthSummary
    {
        public int FileAuthId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string CurrencyCode { get; set; }
        public string CardType { get; set; }
        public string BINNumber { get; set; }
        /// <summary>
        /// The amounts are unsigned nullable decimals, and the matching AmountSign string carries
        /// the sign, so reading an amount alone loses its direction.
        /// </summary>
        public decimal? ApprovedCount { get; set; }
        public string ApprovedAmountSign { get; set; }
        public decimal? ApprovedAmount { get; set; }
        public decimal? DeclinedCount { get; set; }
        public string DeclinedAmountSign { get; set; }
        public decimal? DeclinedAmount { get; set; }
        public decimal? ReferralCount { get; set; }
        public string ReferralAmountSign { get; set; }
        public decimal? ReferralAmount { get; set; }
        public decimal? ReversalsCount { get; set; }
        public string ReversalsAmountSign { get; set; }
        public decimal? ReversalsAmount { get; set; }
        public decimal? RetriesCount { get; set; }
        public string RetriesAmountSign { get; set; }
        public decimal? RetriesAmount { get; set; }
        public decimal? OtherCount { get; set; }
        public string OtherAmountSign { get; set; }
        public decimal? OtherAmount { get; set; }
        /// <summary>
        /// TotalCount has no amount or sign beside it, and nothing here checks that it equals the
        /// sum of the bucket counts.
        /// </summary>
        public decimal? TotalCount { get; set; }
        public string Filler { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
