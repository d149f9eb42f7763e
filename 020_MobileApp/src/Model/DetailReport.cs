/*
 * One report row: card, account, integer trace number, transaction type and a nullable decimal
 * amount.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class DetailReport
    {
        public string Card { get; set; }
        public string Acct { get; set; }
        public int Trace { get; set; }
        public string TransactionType { get; set; }
        public decimal? Amount { get; set; }
    }
}
