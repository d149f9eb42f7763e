/*
 * Per-batch summary in a hierarchy, keyed by batch number and date. It holds submitted and
 * processed batch counts and amounts, plus net submitted and net processed amounts.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FileBatchSummary
    {
        public int FileBatchId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string BatchNumber { get; set; }
        /// <summary>
        /// BatchNumber and BatchDate are strings held as given; no date parsing happens here.
        /// </summary>
        public string BatchDate { get; set; }
        public string ProcessedCurrencyCode { get; set; }
        public decimal? TotalSubmittedBatchCount { get; set; }
        /// <summary>
        /// Each amount has its own sign string beside it, and the decimal alone does not show
        /// direction.
        /// </summary>
        public string TotalSubmittedBatchAmountSign { get; set; }
        public decimal? TotalSubmittedBatchAmount { get; set; }
        public decimal? TotalProcessedBatchCount { get; set; }
        public string TotalProcessedBatchAmountSign { get; set; }
        public decimal? TotalProcessedBatchAmount { get; set; }
        public decimal? SubmittedCurrencyCode { get; set; }
        public string NetSubmittedAmountSign { get; set; }
        public decimal? NetSubmittedAmount { get; set; }
        public string NetProcessedAmountSign { get; set; }
        public decimal? NetProcessedAmount { get; set; }
        public string Filler { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
