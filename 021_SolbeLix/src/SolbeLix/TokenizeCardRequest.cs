/*
 * Asks to tokenize a card, sending an encrypted card number and CVN, a key id, expiry, AVS data
 * and a verify-card flag.
 */
namespace SolbeLix
{
    public class TokenizeCardRequest
    {
        public Credentials Credentials { get; set; }
        public string KeyId { get; set; }
        public string EncryptedCardNumber { get; set; }
        public string Expiration { get; set; }
        public string EncryptedCVN { get; set; } //	20, O
        public AVS AVS { get; set; }
        public bool VerifyCard { get; set; }

    }
}
