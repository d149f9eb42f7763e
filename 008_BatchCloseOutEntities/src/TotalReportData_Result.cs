/*
 * Row shape for a totals report: card issuer, transaction type, and amount and tax columns.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class TotalReportData_Result
    {
        public string CardIssuerName { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> SalesAmount { get; set; }
        public string AuthCode { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        /// <summary>
        /// CashBack, TipAmount and FoodTransactionAmount read 0 when unset, while the other amounts
        /// may be null; the decimal fields need an explicit cast to combine with the doubles.
        /// </summary>
        public double CashBack { get; set; }
        public Nullable<double> SubTotal { get; set; }
        public double TipAmount { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
    }
}
