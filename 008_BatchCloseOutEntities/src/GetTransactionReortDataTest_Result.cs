/*
 * Holds one transaction report line: row number, ids, amount and time, type, trace, approval
 * message, auth code, IVU id, card and issuer data, payment mode, total, sales and municipal tax,
 * and device serial. It has no service tax or non-taxable fields.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionReortDataTest_Result
    {
        public Nullable<long> RowNumber { get; set; }
        public Nullable<int> TransactionID { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// SystemTrace is the only non-nullable number and reads 0 when unset.
        /// </summary>
        public int SystemTrace { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string AuthCode { get; set; }
        public Nullable<int> IVULotoID { get; set; }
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
