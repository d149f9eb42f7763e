/*
 * Has the same fields, in the same order, as GetTransactionReport_BackUp_Result, with
 * ReducedStateTax added at the end as a nullable decimal.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionReport_Result
    {
        public Nullable<long> RowNumber { get; set; }
        /// <summary>
        /// TransactionID is a plain int here, unlike the nullable id in the Reort data rows, so an
        /// unset id reads 0.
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
        public Nullable<double> TipAmount { get; set; }
        public string UnadjustedServerId { get; set; }
        public string DeviceSerialNo { get; set; }
        /// <summary>
        /// ReducedStateTax is a decimal while the taxes above are doubles, so it needs an explicit
        /// cast before it is summed with them.
        /// </summary>
        public Nullable<decimal> ReducedStateTax { get; set; }
    }
}
