/*
 * Row type filled by Usp_GetTotalReportDataAdvanceReporting, one per issuer and transaction type,
 * with cash back, tax and amount sums. CashBack and FoodTransactionAmount are non-nullable and
 * need a value in every row, while the other sums may be NULL.
 */
namespace EMVRetail.Entities
{
    using System;
    
    public partial class Usp_GetTotalReportDataAdvanceReporting_Result
    {
        public string CardIssuerName { get; set; }
        public string TransactionType { get; set; }
        public double CashBack { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> SalesAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> SubTotal { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
    }
}
