/*
 * Pairs an account number with a routing number under an integer Id. Both numbers are kept as
 * strings.
 */
namespace BatchCloseOut.Entities
{
    public class Payout_ACHDetailsMaster
    {
        public int Id { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
    }
}
