/*
 * Logs a payout event for a merchant and batch, with status, description, amount, payment mode and
 * card details. Every date, amount and flag is nullable, so a new instance holds no values at all.
 * HappyMoneyAmount and IsHappyMoney sit beside BatchAmount as a separate amount and flag.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class PayoutHistory
    {
        public int Id { get; set; }
        public DateTime? CreateDate { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiyBy { get; set; }
        public DateTime? ModifiyDate { get; set; }
        public string Status { get; set; }
        public string Description { get; set; }
        public string MerchantID { get; set; }
        public string TransactionId { get; set; }
        public string BatchNo { get; set; }
        public string LocMerchantId { get; set; }
        public decimal? BatchAmount { get; set; }
        public string PaymentMode { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public decimal? HappyMoneyAmount { get; set; }
        public bool? IsHappyMoney { get; set; }
    }
}
