/*
 * One transaction report row without the ServiceTax, NonTaxableTransAmount and trailing type
 * values that the other report rows carry. Amounts are nullable doubles and card details are text.
 */
namespace ECommerce.Entities
{
    using System;

    public class GetTransactionReortDataTest_Result
    {
        public Nullable<long> RowNumber { get; set; }
        public Nullable<int> TransactionID { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// SystemTrace is the only non-nullable number, so it reads 0 when unset, while every other
        /// number here may be null.
        /// </summary>
        public int SystemTrace { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string AuthCode { get; set; }
        public Nullable<int> IVULotoID { get; set; }
        /// <summary>
        /// CardNumber is kept as text, so leading zeros survive.
        /// </summary>
        public string CardNumber { get; set; }
        public string CardIssuer { get; set; }
        public string ActualCardIssuer { get; set; }
        public string PaymentMode { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public string DeviceSerialNo { get; set; }
    }
}
