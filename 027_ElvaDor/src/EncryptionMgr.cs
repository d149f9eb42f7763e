/*
 * Turns strings into Base64 text encrypted with a Rijndael key derived by PBKDF2 from a fixed
 * password and salt, and turns that text back into the original string. Encrypt writes a 4-byte IV
 * length, then the IV, then the ciphertext into one buffer. Decrypt reverses this: ReadByteArray
 * pulls the IV off the front so that only the remaining bytes reach the decrypting stream. Both
 * methods derive the key the same way, so they only work together while the two fields stay the
 * same. Exceptions are logged instead of being thrown. IsBase64 is a standalone format check.
 */
using ParadigmGateway.Utility;
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Reflection;

namespace ElvaDor
{
    public static class EncryptionMgr
    {
        /// <summary>
        /// Encrypt and Decrypt share this salt and password. Changing either one makes all earlier
        /// output undecryptable, because the derived key would differ.
        /// </summary>
        private static byte[] m_salt = ASCIIEncoding.ASCII.GetBytes("SALT_PLACEHOLDER_VALUE");
        private static string m_encrypt_key = "ENCRYPTION_KEY_PLACEHOLDER";

        public static string Encrypt(string plan_test)
        {
            string m_methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder m_logParamList = new StringBuilder();
            GenericHandler.CreateFunctionStartTrace(m_methodName, m_logParamList.ToString());

            string string_encrypted = null;
            RijndaelManaged symmetric = null;
            MemoryStream encryptedStream = null;
            CryptoStream cryptoStream = null;
            try
            {
                Rfc2898DeriveBytes key_bytes = new Rfc2898DeriveBytes(m_encrypt_key, m_salt);

                symmetric = new RijndaelManaged();
                // KeySize defaults to 256 bits, so 256 / 8 = 32 key bytes are taken from the
                // derivation.
                symmetric.Key = key_bytes.GetBytes(symmetric.KeySize / 8);

                // A new RijndaelManaged has a random IV, so encrypting the same text twice gives
                // different output. That is why the IV is stored along with the ciphertext.
                ICryptoTransform encryptor = symmetric.CreateEncryptor(symmetric.Key, symmetric.IV);

                encryptedStream = new MemoryStream();

                // The layout is a 4-byte IV length in the machine's byte order, then the IV, then
                // the ciphertext. With the default 16-byte IV, "abc" (3 UTF-8 bytes padded to one
                // 16-byte block) gives 4 + 16 + 16 = 36 bytes, or 48 Base64 characters.
                encryptedStream.Write(BitConverter.GetBytes(symmetric.IV.Length), 0, 4);
                encryptedStream.Write(symmetric.IV, 0, symmetric.IV.Length);

                cryptoStream = new CryptoStream(encryptedStream, encryptor, CryptoStreamMode.Write);

                // Disposing the writer closes the CryptoStream, which writes the final padded
                // block. Reading the buffer before this point would miss that block.
                using (StreamWriter sw = new StreamWriter(cryptoStream))
                {
                    sw.Write(plan_test);
                }

                // ToArray still works after the writer chain has closed the MemoryStream.
                string_encrypted = Convert.ToBase64String(encryptedStream.ToArray());
                GenericHandler.CreateFunctionEndTrace(m_methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            finally
            {
                if (symmetric != null)
                {
                    symmetric.Clear();
                }

                if (!object.Equals(cryptoStream, null))
                {
                    cryptoStream.Clear();
                }
            }

            return string_encrypted;
        }

        public static string Decrypt(string cipher_text)
        {
            string m_methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder m_logParamList = new StringBuilder();
            m_logParamList.Append("cipher_text : ");
            m_logParamList.Append(cipher_text);
            m_logParamList.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(m_methodName, m_logParamList.ToString());

            RijndaelManaged symmetric = null;
            string plaintext = null;
            MemoryStream encryptedStream = null;
            CryptoStream cryptoStream = null;

            try
            {
                Rfc2898DeriveBytes key_bytes = new Rfc2898DeriveBytes(m_encrypt_key, m_salt);

                // The input must be Base64 produced by Encrypt. Invalid input throws here, the
                // exception is logged, and plaintext stays null.
                byte[] encrypted_bytes = Convert.FromBase64String(cipher_text);

                encryptedStream = new MemoryStream(encrypted_bytes);

                symmetric = new RijndaelManaged();
                symmetric.Key = key_bytes.GetBytes(symmetric.KeySize / 8);

                // Reading the IV also moves the stream past the header, so the CryptoStream below
                // starts at the first ciphertext byte.
                symmetric.IV = ReadByteArray(encryptedStream);

                ICryptoTransform decryptor = symmetric.CreateDecryptor(symmetric.Key, symmetric.IV);

                cryptoStream = new CryptoStream(encryptedStream, decryptor, CryptoStreamMode.Read);
                using (StreamReader sr = new StreamReader(cryptoStream))
                {
                    plaintext = sr.ReadToEnd();
                }

                GenericHandler.CreateFunctionEndTrace(m_methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            finally
            {
                if (symmetric != null)
                    symmetric.Clear();

                if (!object.Equals(cryptoStream, null))
                {
                    cryptoStream.Clear();
                }
            }

            return plaintext;
        }

        /// <summary>
        /// Reads a 4-byte length prefix, then exactly that many bytes. A short read at either step
        /// is treated as malformed input, and the exception is logged rather than thrown.
        /// </summary>
        private static byte[] ReadByteArray(Stream stream)
        {
            string m_methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder m_logParamList = new StringBuilder();
            m_logParamList.Append("stream : ");
            m_logParamList.Append(stream);
            m_logParamList.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(m_methodName, m_logParamList.ToString());

            byte[] buffer = null;
            byte[] rawLength = new byte[sizeof(int)];
            try
            {
                if (!(stream.Read(rawLength, 0, rawLength.Length) == rawLength.Length))
                {
                    throw new SystemException(GenericHandler.GetResourceValue("EncryptedStringNotContainProperlyFormattedByteArray"));
                }

                int len = BitConverter.ToInt32(rawLength, 0);
                buffer = new byte[len];
                if (!(stream.Read(buffer, 0, buffer.Length) == buffer.Length))
                {
                    throw new SystemException(GenericHandler.GetResourceValue("DidNotReadEncryptedStringProperly"));
                }
                GenericHandler.CreateFunctionEndTrace(m_methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }


            return buffer;
        }

        /// <summary>
        /// The cheap checks run first. A null or empty string, a length that is not a multiple of 4
        /// (for example "abc"), or any space, tab, CR or LF returns false without decoding. A
        /// string that passes them is decoded, and a decode failure comes out as an exception
        /// instead of returning false.
        /// </summary>
        public static bool IsBase64(this string base64String)
        {
            bool retVal = false;

            if (!string.IsNullOrEmpty(base64String) && base64String.Length % 4 == 0 && !base64String.Contains(" ")
                       && !base64String.Contains("\t") && !base64String.Contains("\r")
                       && !base64String.Contains("\n"))
            {
                try
                {
                    Convert.FromBase64String(base64String);
                    retVal = true;
                }
                catch (Exception ex)
                {

                    throw ex;
                }
            }

            return retVal;
        }
    }
}
