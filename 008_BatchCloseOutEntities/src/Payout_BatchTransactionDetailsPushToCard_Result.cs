/*
 * Holds one payout history row with status, description, merchant ids, amount, payment mode, card
 * number and expiry. Its fifteen properties match the first fifteen of PayoutHistory in name and
 * type, without the HappyMoneyAmount and IsHappyMoney fields. Every date and the amount are
 * nullable.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Payout_BatchTransactionDetailsPushToCard_Result
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiyBy { get; set; }
        public Nullable<System.DateTime> ModifiyDate { get; set; }
        public string Status { get; set; }
        public string Description { get; set; }
        public string MerchantID { get; set; }
        public string TransactionId { get; set; }
        public string BatchNo { get; set; }
        public string LocMerchantId { get; set; }
        public Nullable<decimal> BatchAmount { get; set; }
        public string PaymentMode { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
    }
}
