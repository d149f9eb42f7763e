/*
 * Carries one manager report row: transaction id, card issuer and digits, system trace, type,
 * amount, taxes, tip, server id, acquirer data, order and time, with every value-type member
 * nullable.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class ManagerReportDataNew_Result
    {
        public int? TransactionID { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumberDigits { get; set; }
        public int? SystemTrace { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// Amount, taxes and tip are nullable doubles, so any total must decide how to treat
        /// missing values.
        /// </summary>
        public double? Amount { get; set; }
        public double? SalesTax { get; set; }
        public double? MuncipalTax { get; set; }
        public double? TipAmount { get; set; }
        public string ServerId { get; set; }
        public string AcquirerRefData { get; set; }
        public string Order { get; set; }
        public DateTime? TransactionDateTime { get; set; }
    }
}
