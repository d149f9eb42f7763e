/*
 * Asks for the capability flags of a card BIN, sending credentials and a retry count.
 */
namespace SolbeLix
{
    public class PSBINCheckRequest
    {
        public Credentials Credentials { get; set; }
        public string BIN { get; set; } // 11n, M
       public int RetryAttemptCount { get; set; } //	int	1, O
    }
}
