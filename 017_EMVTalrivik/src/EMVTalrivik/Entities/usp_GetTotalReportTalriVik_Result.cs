/*
 * One total-report line with a card issuer name and transaction type, the sales amount, the sales,
 * municipal and service taxes, cash back and a subtotal.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class usp_GetTotalReportTalriVik_Result
    {
        public string CardIssuerName { get; set; }
        public string TransactionType { get; set; }
        public double SalesAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public double CashBack { get; set; }
        public Nullable<double> SubTotal { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        /// <summary>
        /// ReducedStateTax and FoodTransactionAmount are decimal as on TransactionInfo, while the
        /// other sums are double. NonTaxable1 to NonTaxable5 match TicketDetail's five amounts.
        /// </summary>
        public Nullable<decimal> ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
        public double NonTaxable1 { get; set; }
        public double NonTaxable2 { get; set; }
        public double NonTaxable3 { get; set; }
        public double NonTaxable4 { get; set; }
        public double NonTaxable5 { get; set; }
    }
}
