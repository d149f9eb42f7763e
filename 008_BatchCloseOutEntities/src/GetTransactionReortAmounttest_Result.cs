/*
 * Matches GetTransactionReortAmount_Test_Result field for field. The two are still distinct types,
 * so neither can be assigned to the other.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionReortAmounttest_Result
    {
        public Nullable<int> TransactionCount { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> MunicipalTax { get; set; }
        public Nullable<double> StateTax { get; set; }
        public Nullable<int> SalesCount { get; set; }
        public string TransactionType { get; set; }
    }
}
