/*
 * Flat row of one transaction in a listing: identifiers, merchant and terminal, card or bank
 * details, amount, status and refund or void flags. It holds data only and runs no logic.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FViewAllOpenBatch_Result
    {
        public Nullable<int> BTDID { get; set; }
        /// <summary>
        /// TransactionID is a non-nullable long, unlike BTDID and UserId, so an unset instance
        /// reads 0 rather than null.
        /// </summary>
        public long TransactionID { get; set; }
        public Nullable<int> UserId { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string TransactionType { get; set; }
        public string PaymentType { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Amounts are double, a binary floating type, so a value such as 0.1 is not held exactly;
        /// RefundAmount shares this type.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public string AuthCode { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionStatus { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public string CountryCode { get; set; }
        public string SystemTrace { get; set; }
        public string EMailId { get; set; }
        /// <summary>
        /// IsRefund and IsVoid are plain bools that default to false, and nothing here stops both
        /// from being true at once.
        /// </summary>
        public bool IsRefund { get; set; }
        public bool IsVoid { get; set; }
        public Nullable<double> RefundAmount { get; set; }
        public string TableName { get; set; }
        public string TenderType { get; set; }
    }
}
