/*
 * Holds bank account details and debit and credit limits for one merchant location. Limits come in
 * three tiers: single transaction, single day and period. Each tier has a count and an amount,
 * except single transaction, which has only an amount. Every limit is nullable.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class LocationInformation
    {
        public long ID { get; set; }
        public Nullable<long> MerchantId { get; set; }
        public string BankName { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public Nullable<int> AccountTypeId { get; set; }
        public Nullable<decimal> DebitSingleTransAmount { get; set; }
        public Nullable<long> DebitSingleDayCount { get; set; }
        public Nullable<decimal> DebitSingleDayAmount { get; set; }
        public Nullable<long> DebitPeriodCount { get; set; }
        public Nullable<decimal> DebitPeriodAmount { get; set; }
        public Nullable<decimal> CreditSingleTransAmount { get; set; }
        public Nullable<long> CreditSingleDayCount { get; set; }
        public Nullable<decimal> CreditSingleDayAmount { get; set; }
        public Nullable<long> CreditPeriodCount { get; set; }
        public Nullable<decimal> CreditPeriodAmount { get; set; }
        /// <summary>
        /// LocationNumber is nullable, like MerchantId, so a row may name neither.
        /// </summary>
        public Nullable<int> LocationNumber { get; set; }
        public Nullable<bool> IsMrdc { get; set; }
    }
}
