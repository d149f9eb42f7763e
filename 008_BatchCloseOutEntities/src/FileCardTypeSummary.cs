/*
 * Per-card-type summary for a funded or load date in a hierarchy. It holds processed sales, refund
 * and reject counts and amounts, their net, the average ticket and convenience fee totals, then
 * the same figures in the submitted currency.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FileCardTypeSummary
    {
        public int FileCardTypeSummaryId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string FundedDateLoadDate { get; set; }
        public string ProcessedCurrencyCode { get; set; }
        public string CardType { get; set; }
        public string CardTypeDescription { get; set; }
        /// <summary>
        /// Counts are nullable decimals, and each amount follows its own sign string, so direction
        /// is read from the sign and not the number.
        /// </summary>
        public decimal? SalesCount { get; set; }
        public string ProcessedSalesAmountSign { get; set; }
        public decimal? ProcessedSalesAmount { get; set; }
        public decimal? RefundCount { get; set; }
        public string ProcessedRefundAmountSign { get; set; }
        public decimal? ProcessedRefundAmount { get; set; }
        public decimal? RejectCount { get; set; }
        public string ProcessedRejectAmountSign { get; set; }
        public decimal? ProcessedRejectAmount { get; set; }
        /// <summary>
        /// NetProcessedCount and NetProcessedAmount are stored as given; nothing here derives them
        /// from sales, refunds and rejects.
        /// </summary>
        public decimal? NetProcessedCount { get; set; }
        public string NetProcessedAmountSign { get; set; }
        public decimal? NetProcessedAmount { get; set; }
        public string ProcessedAverageTicketAmountSign { get; set; }
        /// <summary>
        /// ProcessedAverageTicket is a string while SubmittedAverageTicket is a nullable decimal,
        /// so only the submitted one can go straight into arithmetic.
        /// </summary>
        public string ProcessedAverageTicket { get; set; }
        public string TotalConvenienceFeeAmountSign { get; set; }
        public decimal? TotalConvenienceFeeAmount { get; set; }
        /// <summary>
        /// Submitted figures carry SubmittedCurrencyCode and processed ones carry
        /// ProcessedCurrencyCode. These are separate fields, so the two halves are not assumed to
        /// share a currency.
        /// </summary>
        public string SubmittedCurrencyCode { get; set; }
        public string SubmittedSalesAmountSign { get; set; }
        public decimal? SubmittedSalesAmount { get; set; }
        public string SubmittedRefundAmountSign { get; set; }
        public decimal? SubmittedRefundAmount { get; set; }
        public string SubmittedRejectAmountSign { get; set; }
        public decimal? SubmittedRejectAmount { get; set; }
        public string SubmittedAverageTicketSign { get; set; }
        public decimal? SubmittedAverageTicket { get; set; }
        public string NetSubmittedAmountSign { get; set; }
        public decimal? NetSubmittedAmount { get; set; }
        public string Filler { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
