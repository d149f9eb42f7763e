/*
 * Holds dispute totals for one merchant location in a single currency. Nine categories follow the
 * same pattern: retrieval requests, chargebacks, reversals, pre-notes, pre-arbitration,
 * pre-compliance, filed arbitration, filed compliance and collection. Each has a nullable decimal
 * count, a sign string and a nullable decimal amount.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class LocationDisputesSummary
    {
        public int LocationDisputesSummaryId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string StoreNumber { get; set; }
        public string ExternalID { get; set; }
        /// <summary>
        /// One CurrencyCode covers every amount in the row, unlike the classes that split processed
        /// and submitted currencies.
        /// </summary>
        public string CurrencyCode { get; set; }
        /// <summary>
        /// Counts are decimals rather than integers, so whole numbers are not enforced here.
        /// </summary>
        public Nullable<decimal> TotalRetrievalRequests { get; set; }
        /// <summary>
        /// Each amount is unsigned on its own, so the matching sign field must be applied before
        /// categories are added together.
        /// </summary>
        public string TotalRetrievalRequestAmountSign { get; set; }
        public Nullable<decimal> TotalRetrievalRequestAmount { get; set; }
        public Nullable<decimal> TotalChargebackRequests { get; set; }
        public string TotalChargebackAmountSign { get; set; }
        public Nullable<decimal> TotalChargebackAmount { get; set; }
        public Nullable<decimal> TotalReversals { get; set; }
        public string TotalReversalsAmountSign { get; set; }
        public Nullable<decimal> TotalReversalsAmount { get; set; }
        public Nullable<decimal> TotalPreNotes { get; set; }
        public string TotalPreNoteAmountSign { get; set; }
        public Nullable<decimal> TotalPreNoteAmount { get; set; }
        public Nullable<decimal> TotalPreArbitration { get; set; }
        public string TotalPreArbitrationAmountSign { get; set; }
        public Nullable<decimal> TotalPreArbitrationAmount { get; set; }
        public Nullable<decimal> TotalPreCompliance { get; set; }
        public string TotalPreComplianceAmountSign { get; set; }
        public Nullable<decimal> TotalPreComplianceAmount { get; set; }
        public Nullable<decimal> TotalFiledArbitration { get; set; }
        public string TotalFiledArbitrationAmountSign { get; set; }
        public Nullable<decimal> TotalFiledArbitrationAmount { get; set; }
        public Nullable<decimal> TotalFiledCompliance { get; set; }
        public string TotalFiledComplianceAmountSign { get; set; }
        public Nullable<decimal> TotalFiledComplianceAmount { get; set; }
        /// <summary>
        /// Collection is the last group and follows the same count, sign and amount pattern.
        /// </summary>
        public Nullable<decimal> TotalCollection { get; set; }
        public string TotalCollectionAmountSign { get; set; }
        public Nullable<decimal> TotalCollectionAmount { get; set; }
        public string Filler { get; set; }
        /// <summary>
        /// CreatedOn is nullable, so a row can lack a creation time.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
