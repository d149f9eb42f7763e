/*
 * Per-date, per-card-label row holding a transaction count and an amount, both nullable; the date
 * itself is required.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class TotalsTransactionInfo
    {
        public int ID { get; set; }
        public System.DateTime TransactionDate { get; set; }
        public string CardLabel { get; set; }
        public Nullable<int> TransactionCount { get; set; }
        public Nullable<decimal> TransactionAmount { get; set; }
    }
}
