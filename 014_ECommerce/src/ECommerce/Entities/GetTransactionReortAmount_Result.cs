/*
 * One summary row for a TransactionType, with the same nine nullable amount and count properties
 * as the other amount rows. Because every number is nullable, a sum across rows returns null as
 * soon as one value is null unless the reader substitutes 0.
 */
namespace ECommerce.Entities
{
    using System;

    public class GetTransactionReortAmount_Result
    {
        /// <summary>
        /// TransactionCount and SalesCount are independent counts, and nothing ties them together.
        /// </summary>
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
