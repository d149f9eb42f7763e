/*
 * A shorter summary row without TotalAmount, ServiceTax or NonTaxableTransAmount. Every number is
 * nullable, so null and 0 differ.
 */
namespace ECommerce.Entities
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
