/*
 * Plain data holder for one transaction's amount breakdown by card issuer and type. Sales, taxes,
 * SubTotal and ServiceTax are nullable doubles, while CashBack and the five NonTaxable amounts are
 * plain doubles that read 0 when unset.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Usp_onlyAuthwithvoid_Result
    {
        public string CardIssuerName { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> SalesAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public double CashBack { get; set; }
        public Nullable<double> SubTotal { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public double NonTaxable1 { get; set; }
        public double NonTaxable2 { get; set; }
        public double NonTaxable3 { get; set; }
        public double NonTaxable4 { get; set; }
        public double NonTaxable5 { get; set; }
    }
}
