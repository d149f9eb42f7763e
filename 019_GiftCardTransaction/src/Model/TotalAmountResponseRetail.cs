/*
 * Returns a total amount as a string, so callers must parse it before computing with it.
 */
namespace GiftCardTransaction.Model
{
    public class TotalAmountResponseRetail
    {
        public string TotalAmount { get; set; }
    }
}
