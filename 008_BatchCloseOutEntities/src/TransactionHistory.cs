/*
 * History row recording a transaction's trace, user, amount and type; every field but Id may be
 * null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class TransactionHistory
    {
        public int Id { get; set; }
        public Nullable<int> TransactionID { get; set; }
        public Nullable<int> SystemTrace { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string TransactionType { get; set; }
    }
}
