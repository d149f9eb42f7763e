/*
 * Records one declined transaction for a batch with its amount, rate and charges, plus plan, entry
 * mode, network, card and payment type. The three money values are separate nullable decimals, so
 * each can be null on its own. CreatedDate is non-nullable and defaults to DateTime.MinValue.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Payout_DeclinedTransactionDtail
    {
        public int Id { get; set; }
        public string MerchantEXT { get; set; }
        public string BatchId { get; set; }
        public string PlanCode { get; set; }
        public Nullable<int> EntryModeId { get; set; }
        public string NetworkId { get; set; }
        public string CardName { get; set; }
        public string PaymetType { get; set; }
        public Nullable<decimal> TransactionAmount { get; set; }
        public Nullable<decimal> DeclinedRate { get; set; }
        public Nullable<decimal> DeclinedCharges { get; set; }
        public DateTime CreatedDate { get; set; }
    }
}
