/*
 * Holds one transaction's totals row for advance reporting. Its double amounts are nullable except
 * CashBack.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class Usp_GetTotalReportDataAdvanceReporting_Result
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
        /// <summary>
        /// ReducedStateTax and FoodTransactionAmount are decimal, unlike the double amounts above,
        /// so combining them needs a cast.
        /// </summary>
        public Nullable<decimal> ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
    }
}
