/*
 * Holds one transaction's totals row for advance reporting. All amounts are double? except
 * CashBack, a plain double that reads 0 when absent, so any total has to handle nulls in every
 * other amount.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class Usp_GetTotalReportDataAdvanceReportingOld_Result
    {
        public int TransactionID { get; set; }
        public string CardIssuerName { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> SalesAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public double CashBack { get; set; }
        public Nullable<double> SubTotal { get; set; }
        public Nullable<double> ServiceTax { get; set; }
    }
}
