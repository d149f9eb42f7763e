/*
 * Plain settable property bag for one ACH transaction history entry, with no logic or validation.
 * Only TransactionDateTime and UserID are typed, and both may be null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetACHTransactionHistory_Result
    {
        public string ResponseCode { get; set; }
        public string TransactionID { get; set; }
        /// <summary>
        /// This is text, not a number, so it must be parsed before summing or comparing.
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
