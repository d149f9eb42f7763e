/*
 * Carries a total amount as a string, so callers parse it before doing arithmetic.
 */
namespace EMVRestaurant.Business
{
    public class TotalAmountResponse
    {
        public string TotalAmount { get; set; }
    }
}
