/*
 * One history entry: Id is required, while the transaction id, trace, user and amount may each be
 * null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionHistoryByID_Result
    {
        public int Id { get; set; }
        public Nullable<int> TransactionID { get; set; }
        public Nullable<int> systemtrace { get; set; }
        public Nullable<int> userid { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string TransactionType { get; set; }
    }
}
