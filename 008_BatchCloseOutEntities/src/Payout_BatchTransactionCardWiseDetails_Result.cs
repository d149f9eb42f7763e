/*
 * Pairs a card type label with a nullable item count and a nullable decimal amount.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Payout_BatchTransactionCardWiseDetails_Result
    {
        public string Card_Type { get; set; }
        public Nullable<int> Item { get; set; }
        public Nullable<decimal> Amount { get; set; }
    }
}
