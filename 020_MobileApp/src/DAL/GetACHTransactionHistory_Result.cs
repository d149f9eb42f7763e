/*
 * Holds one row of ACH transaction history, with its identifiers, amount and card number all kept
 * as text.
 */
using System;

namespace MobileApp.DAL
{
    public class GetACHTransactionHistory_Result
    {
        public string ResponseCode { get; set; }
        public string TransactionID { get; set; }
        /// <summary>
        /// The amount is a string, so it must be parsed before any arithmetic or numeric sort.
        /// </summary>
        public string TransactionAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string AuthCode { get; set; }
        public string CardNumber { get; set; }
        public string PaymentMode { get; set; }
        public Nullable<int> UserID { get; set; }
    }
}
