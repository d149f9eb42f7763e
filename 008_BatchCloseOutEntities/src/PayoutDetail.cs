/*
 * Describes one batch payout for a merchant terminal: the amount, the destination account or card,
 * the payment mode and audit fields. BatchDateTime and ModifiedDate are nullable, but
 * TransactionDate and CreateDate are not, so when unset they hold DateTime.MinValue rather than
 * null. TotalBatchAmount likewise defaults to zero and IsPayout to false.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class PayoutDetail
    {
        public int ID { get; set; }
        public string Batch_ID { get; set; }
        public DateTime? BatchDateTime { get; set; }
        public string IndustryType { get; set; }
        public string MerchantID { get; set; }
        public string TerminalId { get; set; }
        public bool IsPayout { get; set; }
        public decimal TotalBatchAmount { get; set; }
        public string TransReferenceNo { get; set; }
        public DateTime TransactionDate { get; set; }
        public DateTime CreateDate { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string ModifiedBy { get; set; }
        public string AccountNo { get; set; }
        public string RoutingNumber { get; set; }
        public string PaymentMode { get; set; }
        public string CardNumber { get; set; }
    }
}
