/*
 * Asks for a new key, sending credentials and the key's lifetime in minutes.
 */
namespace SolbeLix
{
    public class CreateKeyRequest
    {
        public Credentials Credentials { get; set; }
        public int TTLInMinutes { get; set; }
    }
}
