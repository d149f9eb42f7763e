/*
 * Carries one aggregate row per transaction type with counts, totals and tax sums, each nullable
 * rather than zero; it adds TotalAmount, ServiceTax and NonTaxableTransAmount to the six fields of
 * the Test result types.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
    public class GetTransactionReortAmount_Result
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
