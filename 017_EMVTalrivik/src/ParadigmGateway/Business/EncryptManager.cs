/*
 * Encrypts and decrypts strings with Rijndael, using a key derived by Rfc2898DeriveBytes from the
 * fixed passphrase and salt below. Each Encrypt call uses a new IV. Encrypt writes a 4-byte IV
 * length, then the IV, then the encrypted text into one buffer and returns it as Base64. Decrypt
 * decodes that Base64, calls ReadByteArray to take the length-prefixed IV off the front, and
 * decrypts the rest. Because both public methods derive the key from the same shared static
 * fields, Decrypt can only read what Encrypt produced with the same values. Both methods log any
 * exception and return null rather than throw.
 */
using System;
using ParadigmGateway.Utility;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Encrypt and decrypt manager using a fixed key and salt; the IV is generated per encryption.
    /// </summary>
    public static class EncryptManager
    {
        /// <summary>
        /// For salt used by encrypt and decrypt methods
        /// </summary>
        static byte[] m_salt = System.Text.Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");

        /// <summary>
        /// Key used by encrypt and decrypt methods
        /// </summary>
        static string m_encrypt_key = "ENCRYPTION_KEY_PLACEHOLDER";

        /// <summary>
        /// For encrypt the plain text string
        /// </summary>
        /// <param name="plan_test"></param>
        /// <returns>string</returns>
        public static string Encrypt(string plan_test)
        {
            StringBuilder sb_param = new StringBuilder();
            GenericHandler.CreateFunctionStartTrace(
                System.Reflection.MethodBase.GetCurrentMethod().Name, sb_param.ToString());

            string s_return = null;
            RijndaelManaged myRijndael = null;
            MemoryStream stream = null;
            CryptoStream CryptoStream = null;

            try
            {
                // Rfc2898DeriveBytes gives the same bytes for the same passphrase and salt, which
                // is what lets Decrypt rebuild this exact key.
                Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(m_encrypt_key, m_salt);
                myRijndael = new RijndaelManaged();
                // KeySize is in bits, so the default 256-bit key asks for 256 / 8 = 32 derived
                // bytes. The IV is left to RijndaelManaged, which generates a random one on first
                // access.
                myRijndael.Key = key.GetBytes(myRijndael.KeySize / 8);
                ICryptoTransform objCrytoTransform =
                    myRijndael.CreateEncryptor(myRijndael.Key, myRijndael.IV);

                stream = new System.IO.MemoryStream();
                // BitConverter.GetBytes of an int always yields 4 bytes in machine byte order;
                // ReadByteArray reads the prefix back the same way.
                stream.Write(BitConverter.GetBytes(myRijndael.IV.Length), 0, 4);
                stream.Write(myRijndael.IV, 0, myRijndael.IV.Length);

                CryptoStream = new CryptoStream(stream, objCrytoTransform, CryptoStreamMode.Write);
                // Disposing the writer also disposes the CryptoStream, which writes the final
                // padded block. So ToArray must be called only after this block ends, or the last
                // block would be missing.
                using (StreamWriter stmwry = new StreamWriter(CryptoStream))
                {
                    stmwry.Write(plan_test);
                }
                // For example, a 16-byte IV with a 4-byte prefix plus one 16-byte padded block
                // gives 36 bytes, which encode to 48 Base64 characters.
                s_return = System.Convert.ToBase64String(stream.ToArray());

                GenericHandler.CreateFunctionEndTrace(MethodBase.GetCurrentMethod().Name);
            }
            catch (System.Exception excp)
            {
                ErrorLogging.LogError(excp);
            }
            finally
            {
                if (null != myRijndael)
                    myRijndael.Clear();
                if (!object.Equals(CryptoStream, null))
                    CryptoStream.Clear();

            }
            // Stays null if any step above threw.
            return s_return;
        }

        /// <summary>
        /// For decrypt the encyrpted string
        /// </summary>
        /// <param name="cipher_text"></param>
        /// <returns>string</returns>
        public static string Decrypt(string cipher_text)
        {
            StringBuilder sb_param = new StringBuilder();
            sb_param.Append("cipher_text : ");
            sb_param.Append(cipher_text);
            sb_param.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(
                System.Reflection.MethodBase.GetCurrentMethod().Name, sb_param.ToString());

            RijndaelManaged RijndaelManaged = null;
            string plan_text = null;
            MemoryStream stream = null;
            CryptoStream CryptoStream = null;
            try
            {
                Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(m_encrypt_key, m_salt);
                // Invalid Base64 throws here, so Decrypt returns null after logging.
                byte[] cipher_bytes = System.Convert.FromBase64String(cipher_text);
                stream = new MemoryStream(cipher_bytes);

                RijndaelManaged = new RijndaelManaged();

                RijndaelManaged.Key = key.GetBytes(RijndaelManaged.KeySize / 8);
                // Reading the IV moves the stream past the prefix and the IV, so the CryptoStream
                // starts at the first cipher byte. If ReadByteArray returns null, this setter
                // throws and Decrypt returns null.
                RijndaelManaged.IV = ReadByteArray(stream);
                ICryptoTransform objCrytoTransform = RijndaelManaged.CreateDecryptor(
                    RijndaelManaged.Key, RijndaelManaged.IV);

                CryptoStream = new CryptoStream(stream, objCrytoTransform, CryptoStreamMode.Read);

                using (StreamReader stmrdr = new StreamReader(CryptoStream))
                {
                    // A wrong key or altered data usually fails the padding check while reading,
                    // which is caught and gives null.
                    plan_text = stmrdr.ReadToEnd();
                }
                GenericHandler.CreateFunctionEndTrace(MethodBase.GetCurrentMethod().Name);
            }
            catch (System.Exception excp)
            {
                ErrorLogging.LogError(excp);
            }
            finally
            {
                if (null != RijndaelManaged)
                    RijndaelManaged.Clear();
                if (!object.Equals(CryptoStream, null))
                    CryptoStream.Clear();
            }
            return plan_text;
        }

        /// <summary>
        /// Read byte array
        /// </summary>
        /// <param name="stream"></param>
        /// <returns>byte[]</returns>
        private static byte[] ReadByteArray(System.IO.Stream stream)
        {
            StringBuilder sb_param = new StringBuilder();
            sb_param.Append("stream : ");
            sb_param.Append(stream);
            sb_param.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(
                System.Reflection.MethodBase.GetCurrentMethod().Name, sb_param.ToString());
            byte[] s_rval = null;
            // Four bytes, matching the int length prefix that Encrypt writes.
            byte[] rawLength = new byte[sizeof(int)];
            try
            {
                if (stream.Read(rawLength, 0, rawLength.Length) != rawLength.Length)
                {
                    throw new System.SystemException(
                        GenericHandler.GetResourceValue("EncryptedStringNotContainProperlyFormattedByteArray"));
                }
                int length = System.BitConverter.ToInt32(rawLength, 0);
                // Rejects negative lengths, and lengths beyond the bytes left in a seekable
                // stream. For example, with 36 bytes and the position at 4, a length of 16 passes
                // but 40 fails.
                if (length < 0 || (stream.CanSeek && length > stream.Length - stream.Position))
                {
                    throw new System.SystemException(
                        GenericHandler.GetResourceValue("EncryptedStringNotContainProperlyFormattedByteArray"));
                }

                s_rval = new byte[length];
                // Relies on a single Read filling the whole buffer; a short read is treated as
                // malformed input.
                if (stream.Read(s_rval, 0, s_rval.Length) != s_rval.Length)
                {
                    throw new System.SystemException(
                        GenericHandler.GetResourceValue("DidNotReadEncryptedStringProperly"));
                }
                GenericHandler.CreateFunctionEndTrace(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception excp)
            {
                // Errors are logged here rather than rethrown, so the caller sees only a null IV.
                ErrorLogging.LogError(excp);
            }
            return s_rval;
        }
    }
}
