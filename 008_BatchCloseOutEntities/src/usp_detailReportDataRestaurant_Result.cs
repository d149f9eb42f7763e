/*
 * Holds one line of a restaurant detail report: trace number, time, type, payment and card fields,
 * taxes, amounts and tip.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class usp_detailReportDataRestaurant_Result
    {
        public int SystemTrace { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// ReducedStateTax is a decimal while the other amounts are doubles, so adding it to Total
        /// needs a cast such as (double)ReducedStateTax. None of these members is nullable, so each
        /// reads 0 when unset.
        /// </summary>
        public decimal ReducedStateTax { get; set; }
        public double MuncipalTax { get; set; }
        public double ServiceTax { get; set; }
        public double AmountOfTransaction { get; set; }
        public double Total { get; set; }
        public double TransactionAmount { get; set; }
        public double TipAmount { get; set; }
    }
}
