/*
 * Summarises transactions per card label on a date, with nullable count and decimal amount for
 * missing totals.
 */
using System;

namespace MobileApp.DAL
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
