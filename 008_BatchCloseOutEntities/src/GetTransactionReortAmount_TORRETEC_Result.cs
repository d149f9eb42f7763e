/*
 * Has exactly the fields of GetTransactionReortAmountNew_Result: counts per transaction type plus
 * nullable double amounts for total, taxes and non-taxable sales. Unlike
 * GetTransactionReortAmount_Result, it has no ReducedStateTax.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionReortAmount_TORRETEC_Result
    {
        public Nullable<int> TransactionCount { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> MunicipalTax { get; set; }
        public Nullable<double> StateTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> NonTaxableTransAmount { get; set; }
        public Nullable<int> SalesCount { get; set; }
        public string TransactionType { get; set; }
    }
}
