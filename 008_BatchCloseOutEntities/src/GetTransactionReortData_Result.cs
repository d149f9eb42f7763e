/*
 * One transaction report line whose other fields match GetTransactionReortData_TORRETEC_Result
 * name for name. Every amount is a nullable double except ReducedStateTax, which is a nullable
 * decimal.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Fullest report row, adding reduced state tax and Elvibex transaction type.
    /// </summary>
    public class GetTransactionReortData_Result
    {
        public Nullable<long> RowNumber { get; set; }
        public Nullable<int> TransactionID { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// SystemTrace is the only non-nullable number in the row, so it reads 0 when unset.
        /// </summary>
        public int SystemTrace { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string AuthCode { get; set; }
        public Nullable<int> IVULotoID { get; set; }
        /// <summary>
        /// CardIssuer and ActualCardIssuer are separate strings, and nothing here keeps them equal.
        /// </summary>
        public string CardNumber { get; set; }
        public string CardIssuer { get; set; }
        public string ActualCardIssuer { get; set; }
        public string PaymentMode { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> NonTaxableTransAmount { get; set; }
        /// <summary>
        /// ReducedStateTax is a decimal while the other amounts are doubles, so summing it with
        /// SalesTax, for example, needs an explicit cast.
        /// </summary>
        public Nullable<decimal> ReducedStateTax { get; set; }
        public string DeviceSerialNo { get; set; }
        public string ElvibexTransType { get; set; }
    }
}
