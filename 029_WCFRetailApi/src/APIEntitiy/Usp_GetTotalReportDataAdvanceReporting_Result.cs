/*
 * Plain record of report totals keyed by transaction id, card issuer and transaction type, with
 * nullable double sales, tax and subtotal amounts.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
    public class Usp_GetTotalReportDataAdvanceReporting_Result
    {
        public int TransactionID { get; set; }
        public string CardIssuerName { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> SalesAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        /// <summary>
        /// CashBack alone is non-nullable, so it reads 0 where the other amounts would read null.
        /// </summary>
        public double CashBack { get; set; }
        public Nullable<double> SubTotal { get; set; }
        public Nullable<double> ServiceTax { get; set; }
    }
}
