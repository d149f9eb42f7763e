/*
 * Holds one transaction's totals row with the same members, types and order as
 * Usp_GetTotalReportDataAdvanceReportingOld_Result. CashBack is the only amount here that cannot
 * be null.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class Usp_GetTotalReportDataAdvanceReportingTest_Result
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
