/*
 * Holds one total report row per card issuer and transaction type, with sales, taxes, cash back
 * and a subtotal.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class Usp_AdvanceTotalReportTalriVik_Result
{
    public string CardIssuerName { get; set; }
    public string TransactionType { get; set; }
    public double SalesAmount { get; set; }
    /// <summary>
    /// The taxes and SubTotal are nullable doubles, while SalesAmount, CashBack and the five
    /// NonTaxable fields are not, so any sum must handle null.
    /// </summary>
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
