/*
 * Asks for a BIN capability check on a stored token, sending credentials.
 */
namespace SolbeLix
{
    public class PSBINCheckForTokenRequest
    {
        public Credentials Credentials { get; set; }
        public string Token { get; set; } 


    }
}
