/*
 * Row recording the id of a QuickBooks payment created by SyncTransaction, with its merchant.
 */
#nullable disable

namespace QuickBooksOnline.Entity
{
    public class QuickBookTransaction
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public int QuickBookTxnId { get; set; }
        public int TransactionId { get; set; }
    }
}
