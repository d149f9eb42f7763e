/*
 * Plain property bag for one API transaction history entry, with amount, tax breakdown, card and
 * device details. It holds no logic, and each value is whatever the caller assigns.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetAPITransactionHistory_Result
    {
        public string ResponseCode { get; set; }
        /// <summary>
        /// Unlike the ACH history shape, the ID here is an int and the amount a nullable double, so
        /// the two shapes need conversion to share one mapping.
        /// </summary>
        public int TransactionID { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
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
        /// <summary>
        /// Non-nullable, so an unset UserID reads as 0 rather than null.
        /// </summary>
        public int UserID { get; set; }
    }
}
