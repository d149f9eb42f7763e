using WCFRetailApi.Utility;

namespace AdditionalAPI.Model
{
    /// <summary>
    /// Card numbers and expiry dates on file are kept in the same encrypted form as the other
    /// card data of the gateway (EncryptionManager), so other parts read what this one writes.
    /// </summary>
    public static class Encryption
    {
        public static string EncryptCard(string plainText)
        {
            return EncryptionManager.Encrypt(plainText);
        }

        /// <summary>
        /// Null when the value is not one EncryptCard made.
        /// </summary>
        public static string DecryptCard(string cipherText)
        {
            return EncryptionManager.Decrypt(cipherText);
        }
    }
}
