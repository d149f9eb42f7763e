/*
 * Has every field of GetTransactionReportAmount_TORRETEC_Result plus ReducedStateTax and its
 * count, CountReducedStateTax.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionReportAmount_Result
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
        /// <summary>
        /// ReducedStateTax is a nullable decimal while every other amount is a nullable double. A
        /// combined tax sum therefore needs a cast, since adding it to SalesTax requires converting
        /// one side.
        /// </summary>
        public Nullable<decimal> ReducedStateTax { get; set; }
        public Nullable<int> CountReducedStateTax { get; set; }
    }
}
