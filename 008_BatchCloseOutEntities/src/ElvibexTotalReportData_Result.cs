/*
 * Holds one report row: payment mode, card issuer and transaction type, with amount and tax
 * columns as nullable doubles.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class ElvibexTotalReportData_Result
    {
        public string PaymentMode { get; set; }
        public string CardIssuer { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> AmountOfTransaction { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        /// <summary>
        /// AdditionalAmount is a plain double, not nullable, like AdditionalAmount on
        /// ElvibexTransactionInfo.
        /// </summary>
        public double AdditionalAmount { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> ServiceTax { get; set; }
    }
}
