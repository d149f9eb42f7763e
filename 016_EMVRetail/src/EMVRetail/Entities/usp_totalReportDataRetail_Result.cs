/*
 * Row type filled by usp_totalReportDataRetail, which the settlement report groups by an issuer
 * name built from PaymentMode and CardIssuer. AdditionalAmount and FoodTransactionAmount are
 * non-nullable; the report uses AmountOfTransaction, else Total, else zero as the amount.
 */
namespace EMVRetail.Entities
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
        public decimal FoodTransactionAmount { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
    }
}
