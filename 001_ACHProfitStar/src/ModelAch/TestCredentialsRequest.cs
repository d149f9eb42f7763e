/*
 * Carries store credentials to test. UserId is a string here, while the refund and void requests
 * type UserId as int.
 */
namespace ACHProfitStar.ModelAch
{
    public class TestCredentialsRequest
    {
        public long StoreId { get; set; }
        public string StoreKey { get; set; }
        public int EntityId { get; set; }
        public int LocationId { get; set; }
        public string UserId { get; set; }
        public string TerminalNumber { get; set; }
    }
}
