/*
 * Holds one terminal batch row for a merchant location, with submitted, processed and net figures.
 * Each amount is a nullable decimal with a separate sign string. Counts are nullable decimals, and
 * the batch number and batch date are text.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class LocationBatchSummary
    {
        public int LocationBatchSummaryId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string StoreNumber { get; set; }
        public string ExternalID { get; set; }
        public string ProcessedCurrencyCode { get; set; }
        public string TerminalID { get; set; }
        public string BatchNumber { get; set; }
        public string BatchDate { get; set; }
        public string SubmittedAmountSign { get; set; }
        public Nullable<decimal> SubmittedAmount { get; set; }
        public Nullable<decimal> SubmittedCount { get; set; }
        public string ProcessedSalesAmountSign { get; set; }
        public Nullable<decimal> ProcessedSalesAmount { get; set; }
        public Nullable<decimal> ProcessedCount { get; set; }
        /// <summary>
        /// Submitted and processed figures carry their own currency codes, so a row can record
        /// different currencies for the two groups.
        /// </summary>
        public string SubmittedCurrencyCode { get; set; }
        public string NetSubmittedAmountSign { get; set; }
        public Nullable<decimal> NetSubmittedAmount { get; set; }
        public string NetProcessedAmountSign { get; set; }
        public Nullable<decimal> NetProcessedAmount { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        /// <summary>
        /// A date kept as text; the class does no parsing and does not mark which kind of date a
        /// row holds.
        /// </summary>
        public string FundedDateOrFundingCalendarDate { get; set; }
    }
}
