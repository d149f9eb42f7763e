/*
 * Row shape for an open-batch detail result. Each row carries one transaction's card or bank
 * fields, its amount, refund and void markers, and RowNum plus TotalCount repeated on every row.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class sp_OpenBatchDetail_Result
    {
        public Nullable<long> RowNum { get; set; }
        public Nullable<int> TotalCount { get; set; }
        public Nullable<int> BTDID { get; set; }
        /// <summary>
        /// TransactionID is the only non-nullable number, so every row has one, while BTDID and
        /// UserId may be null.
        /// </summary>
        public long TransactionID { get; set; }
        public Nullable<int> UserId { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string TransactionType { get; set; }
        public string PaymentType { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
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
        /// IsRefund and IsVoid are plain bools that default to false when unset, whereas
        /// RefundAmount stays nullable.
        /// </summary>
        public bool IsRefund { get; set; }
        public bool IsVoid { get; set; }
        public Nullable<double> RefundAmount { get; set; }
        public string TableName { get; set; }
        public string TenderType { get; set; }
    }
}
