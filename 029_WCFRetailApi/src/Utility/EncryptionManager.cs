using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WCFRetailApi.Utility
{
    /// <summary>
    /// Encrypts API tokens, card data and ACH account/routing numbers. Output is Base64 of a 4-byte
    /// IV length, the IV, then the Rijndael ciphertext (key derived from a fixed key and salt), the
    /// same layout as ParadigmGateway.Business.EncryptManager, so values one writes the other reads.
    /// </summary>
    public static class EncryptionManager
    {
        private static byte[] m_salt = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");
        private static string m_encrypt_key = "ENCRYPTION_KEY_PLACEHOLDER";

        public static string Encrypt(string plan_test)
        {
            string encryptedText = null;
            RijndaelManaged rijndael = null;
            MemoryStream encryptedStream = null;
            CryptoStream cryptoStream = null;
            try
            {
                Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(m_encrypt_key, m_salt);
                rijndael = new RijndaelManaged();
                rijndael.Key = key.GetBytes(rijndael.KeySize / 8);
                ICryptoTransform encryptor = rijndael.CreateEncryptor(rijndael.Key, rijndael.IV);

                encryptedStream = new MemoryStream();
                encryptedStream.Write(BitConverter.GetBytes(rijndael.IV.Length), 0, 4);
                encryptedStream.Write(rijndael.IV, 0, rijndael.IV.Length);

                cryptoStream = new CryptoStream(encryptedStream, encryptor, CryptoStreamMode.Write);
                using (StreamWriter writer = new StreamWriter(cryptoStream))
                {
                    writer.Write(plan_test);
                }
                encryptedText = Convert.ToBase64String(encryptedStream.ToArray());
            }
            catch (Exception ex)
            {
                APIErrorLogging.LogError(ex);
            }
            finally
            {
                if (rijndael != null)
                    rijndael.Clear();
                if (!object.Equals(cryptoStream, null))
                    cryptoStream.Clear();
            }
            return encryptedText;
        }

        /// <summary>
        /// ACH account and routing numbers are stored in the same form as Encrypt gives, so Decrypt
        /// reads them back.
        /// </summary>
        public static string EncryptACH(string plan_test)
        {
            return Encrypt(plan_test);
        }

        /// <summary>
        /// Returns null when the text is not a value Encrypt made (plain numbers included), which
        /// callers use to tell encrypted values from plain ones.
        /// </summary>
        public static string Decrypt(string cipher_text)
        {
            string plainText = null;
            RijndaelManaged rijndael = null;
            MemoryStream encryptedStream = null;
            CryptoStream cryptoStream = null;
            try
            {
                Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(m_encrypt_key, m_salt);
                byte[] cipherBytes = Convert.FromBase64String(cipher_text);
                encryptedStream = new MemoryStream(cipherBytes);

                rijndael = new RijndaelManaged();
                rijndael.Key = key.GetBytes(rijndael.KeySize / 8);
                rijndael.IV = ReadByteArray(encryptedStream);
                ICryptoTransform decryptor = rijndael.CreateDecryptor(rijndael.Key, rijndael.IV);

                cryptoStream = new CryptoStream(encryptedStream, decryptor, CryptoStreamMode.Read);
                using (StreamReader reader = new StreamReader(cryptoStream))
                {
                    plainText = reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                // Not an error: callers pass plain numbers on purpose to learn whether a value is
                // already encrypted, so the answer is null and nothing is logged.
                plainText = null;
            }
            finally
            {
                if (rijndael != null)
                    rijndael.Clear();
                if (!object.Equals(cryptoStream, null))
                    cryptoStream.Clear();
            }
            return plainText;
        }

        private static byte[] ReadByteArray(Stream stream)
        {
            byte[] rawLength = new byte[sizeof(int)];
            if (stream.Read(rawLength, 0, rawLength.Length) != rawLength.Length)
            {
                throw new FormatException("Encrypted text does not hold a properly formatted byte array.");
            }
            int length = BitConverter.ToInt32(rawLength, 0);
            if (length < 0 || length > stream.Length - stream.Position)
            {
                throw new FormatException("Encrypted text does not hold a properly formatted byte array.");
            }
            byte[] buffer = new byte[length];
            if (stream.Read(buffer, 0, buffer.Length) != buffer.Length)
            {
                throw new FormatException("Did not read the encrypted text properly.");
            }
            return buffer;
        }
    }
}
