/*
 * Holds reduced report totals per transaction type: counts, Total and two tax sums, without
 * TotalAmount, service tax or non-taxable amounts.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionReortAmount_Test_Result
    {
        public Nullable<int> TransactionCount { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> MunicipalTax { get; set; }
        public Nullable<double> StateTax { get; set; }
        public Nullable<int> SalesCount { get; set; }
        public string TransactionType { get; set; }
    }
}
