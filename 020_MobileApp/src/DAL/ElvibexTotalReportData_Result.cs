/*
 * Holds one result row of totals by payment mode, card issuer and transaction type.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class ElvibexTotalReportData_Result
    {
        public string PaymentMode { get; set; }
        public string CardIssuer { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> AmountOfTransaction { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        /// <summary>
        /// Non-nullable double, so it reads 0 when unset, while the other amounts are nullable and
        /// can be null.
        /// </summary>
        public double AdditionalAmount { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> ServiceTax { get; set; }
    }
}
