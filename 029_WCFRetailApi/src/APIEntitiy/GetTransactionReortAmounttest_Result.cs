/*
 * Carries the same six nullable aggregate fields as GetTransactionReortAmount_Test_Result, a
 * subset of GetTransactionReortAmount_Result without TotalAmount, ServiceTax or
 * NonTaxableTransAmount.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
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
