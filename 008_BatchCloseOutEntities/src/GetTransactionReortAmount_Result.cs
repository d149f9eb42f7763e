/*
 * Matches GetTransactionReortAmountNew_Result field for field and adds ReducedStateTax. That field
 * is a nullable decimal among otherwise double amounts, so adding it to them needs a cast.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionReortAmount_Result
    {
        public Nullable<int> TransactionCount { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> MunicipalTax { get; set; }
        public Nullable<double> StateTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> NonTaxableTransAmount { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public Nullable<int> SalesCount { get; set; }
        public string TransactionType { get; set; }
    }
}
