/*
 * Dispute totals for a hierarchy level, covering retrieval requests, chargebacks, reversals,
 * pre-notes, pre-arbitration, pre-compliance, filed arbitration, filed compliance and collections.
 * Each is a count, a sign string and an amount.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FileDisputesSummary
    {
        public int FileDisputesId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        /// <summary>
        /// TotalRetrievalRequests is a string while every other count here is a nullable decimal,
        /// so it needs parsing before it can be summed.
        /// </summary>
        public string TotalRetrievalRequests { get; set; }
        /// <summary>
        /// Amounts come after their sign strings and carry no sign themselves; combine each pair to
        /// get a signed value.
        /// </summary>
        public string TotalRetrievalRequestAmountSign { get; set; }
        public decimal? TotalRetrievalRequestAmount { get; set; }
        public decimal? TotalChargebackRequests { get; set; }
        public string TotalChargebackAmountSign { get; set; }
        public decimal? TotalChargebackAmount { get; set; }
        public decimal? TotalReversals { get; set; }
        public string TotalReversalsAmountSign { get; set; }
        public decimal? TotalReversalsAmount { get; set; }
        public decimal? TotalPreNotes { get; set; }
        public string TotalPreNoteAmountSign { get; set; }
        public decimal? TotalPreNoteAmount { get; set; }
        public decimal? TotalPreArbitration { get; set; }
        public string TotalPreArbitrationAmountSign { get; set; }
        public decimal? TotalPreArbitrationAmount { get; set; }
        public decimal? TotalPreCompliance { get; set; }
        public string TotalPreComplianceAmountSign { get; set; }
        public decimal? TotalPreComplianceAmount { get; set; }
        public decimal? TotalFiledArbitration { get; set; }
        public string TotalFiledArbitrationAmountSign { get; set; }
        public decimal? TotalFiledArbitrationAmount { get; set; }
        public decimal? TotalFiledCompliance { get; set; }
        public string TotalFiledComplianceAmountSign { get; set; }
        public decimal? TotalFiledComplianceAmount { get; set; }
        /// <summary>
        /// Collection totals close the list, and like the rest they are stored as read, with no
        /// totals computed here.
        /// </summary>
        public decimal? TotalCollection { get; set; }
        public string TotalCollectionAmountSign { get; set; }
        public decimal? TotalCollectionAmount { get; set; }
        public string Filler { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
