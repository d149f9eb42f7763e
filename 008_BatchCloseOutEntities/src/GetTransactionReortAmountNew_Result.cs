/*
 * Holds one transaction type's counts and amounts, split into total, state, municipal and service
 * tax, and non-taxable parts. All of them are nullable, so a missing value reads null rather than
 * 0.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionReortAmountNew_Result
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
