/*
 * Holds processed and submitted totals for one card type at a merchant location. Sales, refunds,
 * rejects and net each have a nullable count, a sign string and a nullable amount. Average ticket
 * values are strings with their own sign. The submitted figures repeat the processed amounts
 * without separate counts.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class LocationCardTypeSummary
    {
        public int LocationCardTypeSummaryId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string StoreNumber { get; set; }
        public string ExternalID { get; set; }
        public string FundedDateLoadDate { get; set; }
        public string ProcessedCurrencyCode { get; set; }
        public string CardType { get; set; }
        public string CardTypeDescription { get; set; }
        public Nullable<decimal> SalesCount { get; set; }
        public string ProcessedSalesAmountSign { get; set; }
        public Nullable<decimal> ProcessedSalesAmount { get; set; }
        public Nullable<decimal> RefundCount { get; set; }
        public string ProcessedRefundAmountSign { get; set; }
        public Nullable<decimal> ProcessedRefundAmount { get; set; }
        public Nullable<decimal> RejectCount { get; set; }
        public string ProcessedRejectAmountSign { get; set; }
        public Nullable<decimal> ProcessedRejectAmount { get; set; }
        /// <summary>
        /// NetProcessedCount and NetProcessedAmount are stored values; this class does not compute
        /// them from the sales, refund and reject fields.
        /// </summary>
        public Nullable<decimal> NetProcessedCount { get; set; }
        public string NetProcessedAmountSign { get; set; }
        public Nullable<decimal> NetProcessedAmount { get; set; }
        /// <summary>
        /// Average ticket amounts are strings, unlike the decimal totals, so they need parsing
        /// before any arithmetic.
        /// </summary>
        public string ProcessedAverageTicketAmountSign { get; set; }
        public string ProcessedAverageTicket { get; set; }
        public string TotalConvenienceFeeAmountSign { get; set; }
        public Nullable<decimal> TotalConvenienceFeeAmount { get; set; }
        /// <summary>
        /// SubmittedCurrencyCode is a nullable decimal while ProcessedCurrencyCode is a string, so
        /// the two codes cannot be compared without a conversion.
        /// </summary>
        public Nullable<decimal> SubmittedCurrencyCode { get; set; }
        public string SubmittedSalesAmountSign { get; set; }
        public Nullable<decimal> SubmittedSalesAmount { get; set; }
        public string SubmittedRefundAmountSign { get; set; }
        public Nullable<decimal> SubmittedRefundAmount { get; set; }
        public string SubmittedRejectAmountSign { get; set; }
        public Nullable<decimal> SubmittedRejectAmount { get; set; }
        /// <summary>
        /// The submitted average ticket is also a string beside its own sign.
        /// </summary>
        public string SubmittedAverageTicketSign { get; set; }
        public string SubmittedAverageTicket { get; set; }
        public string NetSubmittedAmountSign { get; set; }
        public Nullable<decimal> NetSubmittedAmount { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
