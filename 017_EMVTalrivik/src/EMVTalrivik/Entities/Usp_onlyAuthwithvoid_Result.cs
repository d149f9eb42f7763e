/*
 * Holds one row of amounts by card issuer and transaction type; SalesTax, MuncipalTax, SubTotal
 * and ServiceTax are nullable doubles, and the other amounts are plain doubles starting at 0.
 */
using System;
namespace EMVTalrivik.Entities
{
    public class Usp_onlyAuthwithvoid_Result
    {
        public string CardIssuerName { get; set; }
        public string TransactionType { get; set; }
        public double SalesAmount { get; set; }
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
