/*
 * Logs the outcome of one recurring payment attempt through several nullable ids, a status text, a
 * reason message, an e-mail flag, where it ran from and the next transaction date.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class RecurringPaymentStatu
    {
        public int Id { get; set; }
        public int? RecurringID { get; set; }
        public int? AOFid { get; set; }
        public int? COFid { get; set; }
        public int? TransactionId { get; set; }
        public int? AchTransactionId { get; set; }
        public string Status { get; set; }
        public DateTime? PaymentDate { get; set; }
        public string ReasonMsg { get; set; }
        public bool? IsSendEmail { get; set; }
        public string RunFrom { get; set; }
        public DateTime? NextTransactionDate { get; set; }
        /// <summary>
        /// Nullable int, so to anything that reads it, null and 0 are different values.
        /// </summary>
        public int? checkCountDay { get; set; }
        public string ACHStatus { get; set; }
    }
}
