/*
 * Wraps a payment with a PaymentMethod string, ACHTransaction and CardTransaction members, and
 * environment and country text.
 */
using System;

namespace ACHProfitStar.ModelAch
{
    public class TransactionReqACHCard
    {
        public string PaymentMethod { get; set; }
        public ACHTransaction ACHTransaction { get; set; }
        public CardTransaction CardTransaction { get; set; }
        public string Environment { get; set; }
        public string Country { get; set; }
    }
}
