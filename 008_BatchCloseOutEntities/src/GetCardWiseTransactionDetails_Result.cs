/*
 * Pairs a card type label with its nullable amount, one row per card type.
 */
namespace BatchCloseOut.Entities
{
    public class GetCardWiseTransactionDetails_Result
    {
        public string CardType { get; set; }
        public decimal? Amount { get; set; }
    }
}
