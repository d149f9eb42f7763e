/*
 * One transaction history row as returned. TransactionAmount is held as a string, so it must be
 * parsed before any arithmetic. A NULL TransactionDateTime or UserID comes back as null.
 */
using System;

namespace ECommerce.Entities
{
    public partial class GetACHTransactionHistory_Result
    {
        public string ResponseCode { get; set; }
        public string TransactionID { get; set; }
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
