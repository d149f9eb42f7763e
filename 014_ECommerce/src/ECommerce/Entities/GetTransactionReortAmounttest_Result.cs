/*
 * Has the same six properties as GetTransactionReortAmount_Test_Result. Every number is nullable,
 * so a null must be replaced before it is summed.
 */
namespace ECommerce.Entities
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
