/*
 * One summary row for a TransactionType, holding a count, total amounts and tax parts, all
 * nullable. Adding rows needs null handling, because C# lifted arithmetic turns 5.0 + null into
 * null.
 */
namespace ECommerce.Entities
{
    using System;

    public class GetTransactionReortAmountNew_Result
    {
        public Nullable<int> TransactionCount { get; set; }
        public Nullable<double> Total { get; set; }
        /// <summary>
        /// Total and TotalAmount are separate values, and nothing here derives one from the other.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> MunicipalTax { get; set; }
        public Nullable<double> StateTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> NonTaxableTransAmount { get; set; }
        public Nullable<int> SalesCount { get; set; }
        public string TransactionType { get; set; }
    }
}
