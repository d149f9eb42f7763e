/*
 * Submission summary per load date and work status in a hierarchy, with sales, refund and cash
 * advance counts and amounts and a total.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FileStopWatchSummary
    {
        public int FileStopWatchId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string LoadDate { get; set; }
        public string WorkStatus { get; set; }
        public string SubmittedCurrencyCode { get; set; }
        /// <summary>
        /// The counts are nullable decimals but TotalCount is a string, and every amount is a
        /// string with its own sign string, so arithmetic needs parsing first.
        /// </summary>
        public decimal? SalesCount { get; set; }
        public string SubmittedSalesSign { get; set; }
        public string SubmittedSalesAmount { get; set; }
        public decimal? RefundCount { get; set; }
        public string SubmittedRefundSign { get; set; }
        public string SubmittedRefundAmount { get; set; }
        public decimal? CashAdvanceCount { get; set; }
        public string SubmittedCashAdvanceSign { get; set; }
        public string SubmittedCashAdvanceAmount { get; set; }
        public string TotalCount { get; set; }
        /// <summary>
        /// SubmittedTotalAmountsign keeps its lower-case s, and C# names are case-sensitive, so
        /// references must use that exact spelling.
        /// </summary>
        public string SubmittedTotalAmountsign { get; set; }
        public string SubmittedTotalAmount { get; set; }
        public string Filler { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
