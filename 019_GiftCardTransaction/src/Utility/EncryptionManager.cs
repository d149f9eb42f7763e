using System;
using System.Text;

namespace GiftCardTransaction.Utility
{
    /// <summary>
    /// Token encryption and Base64 helpers for the gift card jobs. Encrypt gives the same Rijndael
    /// layout as WCFRetailApi.Utility.EncryptionManager, which does the work.
    /// </summary>
    public static class EncryptionManager
    {
        public static string Encrypt(string plainText)
        {
            return WCFRetailApi.Utility.EncryptionManager.Encrypt(plainText);
        }

        /// <summary>
        /// True when the text is non-empty Base64: a multiple of four characters with no white
        /// space, which Convert.FromBase64String accepts.
        /// </summary>
        public static bool IsBase64(string base64String)
        {
            if (string.IsNullOrEmpty(base64String) || base64String.Length % 4 != 0 || base64String.Contains(" ")
                || base64String.Contains("\t") || base64String.Contains("\r") || base64String.Contains("\n"))
            {
                return false;
            }
            try
            {
                Convert.FromBase64String(base64String);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Reverse of DLTransaction.Base64Encode: Base64 text back to its UTF-8 string.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64EncodedData));
        }
    }
}
