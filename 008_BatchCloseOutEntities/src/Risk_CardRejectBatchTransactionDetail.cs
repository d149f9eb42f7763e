/*
 * Records one rejected card batch transaction. It holds the user, merchant, terminal, batch, type
 * and time, card number, amount, reject reason, entry mode, debit and plan codes, and the
 * authorization response code.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_CardRejectBatchTransactionDetail
    {
        public int ID { get; set; }
        public string TransactionID { get; set; }
        public int? UserId { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public long? BatchID { get; set; }
        public DateTime? BatchDateTime { get; set; }
        public string Transactiontype { get; set; }
        public DateTime? TransactionDatetime { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Nullable decimal, so null means no amount was recorded, not zero.
        /// </summary>
        public decimal? Amount { get; set; }
        public string RejectReason { get; set; }
        public string EntryMode { get; set; }
        public string PinlessDebit { get; set; }
        public string PlanCode { get; set; }
        public string AuthorizationResponseCode { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
