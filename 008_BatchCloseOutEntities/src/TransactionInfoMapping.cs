/*
 * Maps a transaction to a batch through BatchId, with a nullable IsSettled; SystemTrace is a
 * string here but an int in TransactionInfo, so matching them needs conversion, for example
 * "000123" parses to 123.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class TransactionInfoMapping
    {
        public int Id { get; set; }
        public string AuthCode { get; set; }
        public string SystemTrace { get; set; }
        public string CardNumber { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public Nullable<bool> IsSettled { get; set; }
        public Nullable<long> BatchId { get; set; }
        public Nullable<int> TransactionID { get; set; }
        public string RFU1 { get; set; }
        public string RFU2 { get; set; }
        public string RFU3 { get; set; }
        public string RFU4 { get; set; }
    }
}
