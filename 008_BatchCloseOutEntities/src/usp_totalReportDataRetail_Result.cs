/*
 * Plain data holder for one report row by payment mode, card issuer and transaction type. Amounts
 * mix types: most are nullable doubles, AdditionalAmount is a plain double, and ReducedStateTax
 * and FoodTransactionAmount are decimals, so sums across them need explicit conversion.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class usp_totalReportDataRetail_Result
    {
        public string PaymentMode { get; set; }
        public string CardIssuer { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> AmountOfTransaction { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public double AdditionalAmount { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
    }
}
