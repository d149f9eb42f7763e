/*
 * Holds one report total keyed by payment mode, card issuer and transaction type, with amount,
 * sales, municipal and service tax, additional amount and total.
 */
using System;

namespace ECommerce.Entities
{
    public partial class usp_totalReportDataRetail_Result
    {
        public string PaymentMode { get; set; }
        public string CardIssuer { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> AmountOfTransaction { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        /// <summary>
        /// The only non-nullable amount here, so it reads 0 when unset.
        /// </summary>
        public double AdditionalAmount { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> ServiceTax { get; set; }
    }
}
