/*
 * One transaction's row inside a batch. BatchID and the BatchDetail navigation both tie it to its
 * parent, and CreateBatchDetail sets both. Amount is the transaction amount even for refunds, and
 * BatchStatus starts as "Open".
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class BatchTransactionDetail
    {
        public int ID { get; set; }
        public string TransactionID { get; set; }
        public Nullable<int> UserId { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public long BatchID { get; set; }
        public string TransactionType { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        public decimal Amount { get; set; }
        public string AuthCode { get; set; }
        public System.DateTime TransactionDateTime { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string BatchStatus { get; set; }
        public bool IsPayOut { get; set; }
        public string PaymentType { get; set; }
        public string SystemTrace { get; set; }
        public System.DateTime CreatedOn { get; set; }
    
        /// <summary>
        /// Because this is virtual, Entity Framework can load the parent batch lazily through a
        /// proxy.
        /// </summary>
        public virtual BatchDetail BatchDetail { get; set; }
    }
}
