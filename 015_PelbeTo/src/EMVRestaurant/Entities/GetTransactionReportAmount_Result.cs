/*
 * Carries aggregate amounts and counts for one transaction type and approval message.
 */
namespace EMVRestaurant.Entities
{
    using System;
    
    public partial class GetTransactionReportAmount_Result
    {
        /// <summary>
        /// Every count and sum here is nullable, so a group can hold nulls rather than zeros;
        /// GetValueOrDefault() reads a null as 0.
        /// </summary>
        public Nullable<int> TransactionCount { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public Nullable<int> TipCount { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<int> TotalCount { get; set; }
        public Nullable<double> MunicipalTax { get; set; }
        public Nullable<int> MuncipalTaxCount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<int> SalesTaxCount { get; set; }
        public string TransactionType { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public Nullable<int> SalesCount { get; set; }
    }
}
