/*
 * Holds the card, merchant, user and Tid identifiers plus tip and tax amounts for a gift card
 * transaction.
 */
namespace MobileApp.Model
{
    public class GiftCardTransactionRequest
    {
        public string CardNumber { get; set; }
        public string MerchantId { get; set; }
        public int UserId { get; set; }
        public string Tid { get; set; }
        public double TipAmount { get; set; }
        public double TaxAmount { get; set; }
    }
}
