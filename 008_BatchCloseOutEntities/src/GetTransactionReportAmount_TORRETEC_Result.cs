/*
 * Holds the amounts for one report row, each beside a nullable int count: tips, totals, municipal,
 * sales and service tax, plus TransactionCount, SalesCount, TransactionType and
 * ApprovedOrDeclinedMessage. Every numeric member is nullable, so an unset sum or count reads
 * null, not 0.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionReportAmount_TORRETEC_Result
    {
        public Nullable<int> TransactionCount { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public Nullable<int> TipCount { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<int> TotalCount { get; set; }
        public Nullable<double> MunicipalTax { get; set; }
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
