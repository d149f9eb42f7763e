/*
 * Reports a connection test as one bool, which reads false when unset.
 */
namespace ACHProfitStar.ModelAch
{
    public class TestConnectionResponse
    {
        public bool ConnectionResponse { get; set; }
    }
}
