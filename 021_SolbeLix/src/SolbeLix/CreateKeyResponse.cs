/*
 * Returns a key id with modulus and exponent strings, or fills the error message and code fields
 * instead.
 */
namespace SolbeLix
{
    public class CreateKeyResponse
    {
        public string KeyId { get; set; }
        public string Modulus { get; set; }
        public string Exponent { get; set; }

        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }

    }
}
