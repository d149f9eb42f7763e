using System;
using System.Security.Cryptography;
using System.Text;
using WCFRetailApi.Utility;

namespace MobileApp.Utility
{
    /// <summary>
    /// Encrypts tokens, passwords and ACH account/routing numbers. Encrypt, EncryptACH, EncryptData and
    /// the decrypting calls hand on to WCFRetailApi.Utility.EncryptionManager, so the values stored here
    /// carry the same key and layout (Base64 of IV length, IV, Rijndael ciphertext) the other parts read.
    /// </summary>
    public static class EncryptManager
    {
        public static string Encrypt(string plan_test)
        {
            return EncryptionManager.Encrypt(plan_test);
        }

        public static string EncryptACH(string plan_test)
        {
            return EncryptionManager.EncryptACH(plan_test);
        }

        /// <summary>Returns null when the text is not a value Encrypt made.</summary>
        public static string Decrypt(string cipher_text)
        {
            return EncryptionManager.Decrypt(cipher_text);
        }

        /// <summary>Reversible copy of a password (kept beside its one-way hash).</summary>
        public static string EncryptData(string plan_test)
        {
            return EncryptionManager.Encrypt(plan_test);
        }

        public static string DecryptPassword(string cipher_text)
        {
            return EncryptionManager.Decrypt(cipher_text);
        }

        /// <summary>One-way password hash, the same one GenericHandler gives.</summary>
        public static string GetEncryptedPassword(string password)
        {
            return GenericHandler.GetEncryptedPassword(password);
        }

        public static bool IsBase64(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Length % 4 != 0)
                return false;
            try
            {
                Convert.FromBase64String(text);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        public static string Base64Decode(string base64EncodedData)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64EncodedData));
        }

        /// <summary>New merchant application number: UTC time stamp followed by four random digits.</summary>
        public static string ApplicationID()
        {
            byte[] random = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(random);
            }
            return DateTime.UtcNow.ToString("yyMMddHHmmss") + (BitConverter.ToUInt32(random, 0) % 10000).ToString("D4");
        }
    }
}
