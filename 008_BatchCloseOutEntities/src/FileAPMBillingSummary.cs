/*
 * One fee summary record per payment scheme and fee type within a hierarchy level, made up mostly
 * of raw string fields plus a creation time.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FileAPMBillingSummary
    {
        public int FileAPMBillingSummaryId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string PaymentScheme { get; set; }
        public string FeeType { get; set; }
        /// <summary>
        /// FeeCount and TotalFeeAmount stay strings and the sign sits in TotalFeeSign, so only
        /// PerOccurrenceRate is already numeric.
        /// </summary>
        public string FeeCount { get; set; }
        public decimal? PerOccurrenceRate { get; set; }
        public string TotalFeeSign { get; set; }
        public string TotalFeeAmount { get; set; }
        public string FeeCurrency { get; set; }
        public string Filler { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
