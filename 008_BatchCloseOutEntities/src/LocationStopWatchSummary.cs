/*
 * Holds submitted sales, refund, cash advance and total figures for one merchant and client on a
 * load date, with a work status. Sales and refunds use nullable decimal counts and amounts. The
 * cash advance amount, TotalCount and SubmittedTotalAmount are strings, each beside a sign string
 * or a count.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class LocationStopWatchSummary
    {
        public int LocationStopWatchSummaryId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string ClientNumber { get; set; }
        public string LoadDate { get; set; }
        public string WorkStatus { get; set; }
        public string SubmittedCurrencyCode { get; set; }
        public Nullable<decimal> SalesCount { get; set; }
        public string SubmittedSalesSign { get; set; }
        public Nullable<decimal> SubmittedSalesAmount { get; set; }
        public Nullable<decimal> RefundCount { get; set; }
        public string SubmittedRefundSign { get; set; }
        public Nullable<decimal> SubmittedRefundAmount { get; set; }
        public Nullable<decimal> CashAdvanceCount { get; set; }
        public string SubmittedCashAdvanceSign { get; set; }
        /// <summary>
        /// Typed as a string, unlike the sales and refund amounts, so any arithmetic mixing them
        /// needs parsing.
        /// </summary>
        public string SubmittedCashAdvanceamount { get; set; }
        public string TotalCount { get; set; }
        public string SubmittedTotalAmountsign { get; set; }
        public string SubmittedTotalAmount { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
