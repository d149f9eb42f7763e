/*
 * Maps a local TransactionId to a QuickBookTxnId for a merchant.
 */
namespace BatchCloseOut.Entities
{
    public partial class QuickBookTransaction
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public int QuickBookTxnId { get; set; }
        public int TransactionId { get; set; }
    }
}
