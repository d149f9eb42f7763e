using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace COFandRecurringShedule.Utility
{
    /// <summary>
    /// Encrypts the card number and expiry kept on file. Output is Base64 of a 4-byte IV length,
    /// the IV, then the Rijndael ciphertext (key derived from the same fixed key and salt as
    /// ParadigmGateway.Business.EncryptManager), so the other parts read what this writes.
    /// </summary>
    public static class EncryptManager
    {
        private static byte[] m_salt = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");
        private static string m_encrypt_key = "ENCRYPTION_KEY_PLACEHOLDER";

        public static string Encrypt(string plan_test)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            GenericHandler.CreateFunctionStartTrace(functionName, string.Empty);
            string encryptedText = null;
            RijndaelManaged rijndael = null;
            CryptoStream cryptoStream = null;
            try
            {
                Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(m_encrypt_key, m_salt);
                rijndael = new RijndaelManaged();
                rijndael.Key = key.GetBytes(rijndael.KeySize / 8);
                ICryptoTransform encryptor = rijndael.CreateEncryptor(rijndael.Key, rijndael.IV);

                MemoryStream encryptedStream = new MemoryStream();
                encryptedStream.Write(BitConverter.GetBytes(rijndael.IV.Length), 0, 4);
                encryptedStream.Write(rijndael.IV, 0, rijndael.IV.Length);

                cryptoStream = new CryptoStream(encryptedStream, encryptor, CryptoStreamMode.Write);
                using (StreamWriter writer = new StreamWriter(cryptoStream))
                {
                    writer.Write(plan_test);
                }
                encryptedText = Convert.ToBase64String(encryptedStream.ToArray());
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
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
        /// Returns null when the text is not a value Encrypt made (null, bad Base64, wrong layout).
        /// </summary>
        public static string Decrypt(string cipher_text)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            GenericHandler.CreateFunctionStartTrace(functionName, string.Empty);
            string plainText = null;
            RijndaelManaged rijndael = null;
            CryptoStream cryptoStream = null;
            try
            {
                Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(m_encrypt_key, m_salt);
                MemoryStream encryptedStream = new MemoryStream(Convert.FromBase64String(cipher_text));
                rijndael = new RijndaelManaged();
                rijndael.Key = key.GetBytes(rijndael.KeySize / 8);
                rijndael.IV = ReadByteArray(encryptedStream);
                ICryptoTransform decryptor = rijndael.CreateDecryptor(rijndael.Key, rijndael.IV);

                cryptoStream = new CryptoStream(encryptedStream, decryptor, CryptoStreamMode.Read);
                using (StreamReader reader = new StreamReader(cryptoStream))
                {
                    plainText = reader.ReadToEnd();
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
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

        /// <summary>
        /// Reads the length-prefixed IV written by Encrypt.
        /// </summary>
        private static byte[] ReadByteArray(Stream stream)
        {
            byte[] rawLength = new byte[sizeof(int)];
            if (stream.Read(rawLength, 0, rawLength.Length) != rawLength.Length)
            {
                throw new SystemException("Stream did not contain properly formatted byte array");
            }
            int length = BitConverter.ToInt32(rawLength, 0);
            if (length < 0 || length > stream.Length - stream.Position)
            {
                throw new SystemException("Stream did not contain properly formatted byte array");
            }
            byte[] buffer = new byte[length];
            if (stream.Read(buffer, 0, buffer.Length) != buffer.Length)
            {
                throw new SystemException("Did not read byte array properly");
            }
            return buffer;
        }
    }
}
