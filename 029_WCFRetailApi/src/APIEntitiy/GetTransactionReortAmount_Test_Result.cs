/*
 * Carries one aggregate row per transaction type with nullable count, total, municipal and state
 * tax and sales count; GetTransactionReortAmounttest_Result has the identical shape.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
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
