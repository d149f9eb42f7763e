/*
 * Groups the inputs for one Apple Pay decryption: the encrypted data, its header, and the merchant
 * key material as a P12 file path and as raw private-key bytes.
 */
namespace ECommerce.Business
{
    public class ApplePayRequest
    {
        public string Data { get; set; }
        public ApplePayHeader ApplePayHeader { get; set; }
        public string ApplePayP12Path {  get; set; }
        public byte[] PrivateKeyBytes { get; set; }
    }

    public class ApplePayHeader
    {
        public string EphemeralPublicKey { get; set; }
        public string PublicKeyHash { get; set; }
        public string TransactionId { get; set; }
    }
}
