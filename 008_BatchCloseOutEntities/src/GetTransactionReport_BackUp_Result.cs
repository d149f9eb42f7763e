/*
 * Holds one transaction report line: ids, amount, time, type, trace, approval message, auth code,
 * card, payment mode and issuer, total and three taxes, acquirer reference, server ids, tip and
 * device serial.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionReport_BackUp_Result
    {
        public Nullable<long> RowNumber { get; set; }
        /// <summary>
        /// TransactionID and SystemTrace are non-nullable ints and read 0 when unset.
        /// </summary>
        public int TransactionID { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public int SystemTrace { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string AuthCode { get; set; }
        public string CardNumber { get; set; }
        public string PaymentMode { get; set; }
        public string CardIssuer { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public string AcquirerRefData { get; set; }
        public string ServerId { get; set; }
        /// <summary>
        /// ServerId and UnadjustedServerId are separate strings, and nothing here relates one to
        /// the other.
        /// </summary>
        public Nullable<double> TipAmount { get; set; }
        public string UnadjustedServerId { get; set; }
        public string DeviceSerialNo { get; set; }
    }
}
