/*
 * Records one rejected ACH batch transaction. It holds the user, merchant, terminal, batch,
 * transaction type and time, routing and account numbers, amount, event and settlement status,
 * return code and raw event data.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_ACHRejectBatchTransactionDetail
    {
        public int ID { get; set; }
        public string TransactionID { get; set; }
        public int? UserId { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public long? BatchID { get; set; }
        public DateTime? BatchDateTime { get; set; }
        public string TransactionType { get; set; }
        public DateTime? TransactionDatetime { get; set; }
        public string PaymentType { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        /// <summary>
        /// Amount is a nullable decimal, so once null is handled it can be summed directly, without
        /// parsing.
        /// </summary>
        public decimal? Amount { get; set; }
        public string TransEventCurrentStatus { get; set; }
        public string TransSettlementStatus { get; set; }
        public DateTime? EventDateTime { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ReturnCode { get; set; }
        /// <summary>
        /// Event data is kept as one string, and nothing here parses it.
        /// </summary>
        public string EventDatastring { get; set; }
    }
}
