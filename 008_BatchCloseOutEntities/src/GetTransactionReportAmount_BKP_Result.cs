/*
 * Pairs each amount with a count: tips with TipCount, totals with TotalCount, municipal and sales
 * tax with their counts, and service tax with CountServiceTax, all nullable. TransactionType and
 * ApprovedOrDeclinedMessage label the row.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Same fields as the TORRETEC report amount shape.
    /// </summary>
    public class GetTransactionReportAmount_BKP_Result
    {
        public Nullable<int> TransactionCount { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public Nullable<int> TipCount { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<int> TotalCount { get; set; }
        public Nullable<double> MunicipalTax { get; set; }
        /// <summary>
        /// Count names do not follow one pattern (MuncipalTaxCount versus CountServiceTax), so
        /// match them by exact name when mapping.
        /// </summary>
        public Nullable<int> MuncipalTaxCount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<int> SalesTaxCount { get; set; }
        public string TransactionType { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public Nullable<int> SalesCount { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<int> CountServiceTax { get; set; }
    }
}
