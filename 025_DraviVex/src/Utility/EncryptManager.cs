using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using DraviVex.Models;

namespace DraviVex.Utility
{
    public static class EncryptManager
    {
        //Salt Bytes
        private static byte[] m_salt = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");

        //Encryption key string
        private static string m_encrypt_key = "ENCRYPTION_KEY_PLACEHOLDER";

        //Encrypt BASE64 string
        public static string Encrypt(string plan_test)
        {
            //Get current method
            string calling_method = MethodBase.GetCurrentMethod().Name;
            StringBuilder calling_method_params = new StringBuilder();
            IxdaraGenericHandler.CreateFunctionStartTrace(calling_method, calling_method_params.ToString());

            string outStr = null;                       // Encrypted string to return
            RijndaelManaged aesAlg = null;              // RijndaelManaged object used to encrypt the data.
            MemoryStream msEncrypt = null;
            CryptoStream csEncrypt = null;

            try
            {
                // generate the key from the shared secret and the salt
                Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(m_encrypt_key, m_salt);

                // Create a RijndaelManaged object
                // with the specified key and IV.
                aesAlg = new RijndaelManaged();
                aesAlg.Key = key.GetBytes(aesAlg.KeySize / 8);

                // Create an encryptor to perform the stream transform.
                // Create the streams used for encryption.
                 ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);
                msEncrypt = new MemoryStream();

                // prepend IV to data
                msEncrypt.Write(BitConverter.GetBytes(aesAlg.IV.Length), 0, 4);
                msEncrypt.Write(aesAlg.IV, 0, aesAlg.IV.Length);

                csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);
                using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                {
                    //Write all data to the stream.
                    swEncrypt.Write(plan_test);
                }

                outStr = Convert.ToBase64String(msEncrypt.ToArray());

                //Create end function trace
                IxdaraGenericHandler.CreateFunctionEndTrace(calling_method);
            }
            catch (Exception ex)
            {
                //Log exception
                IxdaRaErrorLogging.LogError(ex);
            }
            finally
            {
                // Clear the RijndaelManaged object.
                if (aesAlg != null)
                    aesAlg.Clear();

                if (!object.Equals(csEncrypt, null))
                    csEncrypt.Clear();
            }


            // Return the encrypted bytes from the memory stream.
            return outStr;
        }

        //Read the incoming cipher string
        private static byte[] ReadByteArray(Stream stream)
        {
            //Get current method
            string calling_method = MethodBase.GetCurrentMethod().Name;
            StringBuilder calling_method_params = new StringBuilder();
            calling_method_params.Append("stream : ");
            calling_method_params.Append(stream);
            calling_method_params.Append(Environment.NewLine);
            IxdaraGenericHandler.CreateFunctionStartTrace(calling_method, calling_method_params.ToString());

            byte[] res = null;

            byte[] rawLength = new byte[sizeof(int)];     // INT size for byte size identifier

            try
            {
                //Read stream identifier
                if (stream.Read(rawLength, 0, rawLength.Length) != rawLength.Length)
                {
                }

                //Convert to BYTE
                int len = BitConverter.ToInt32(rawLength, 0);
                res = new byte[len];
                if (stream.Read(res, 0, res.Length) != res.Length)
                {
                }

                //Create end function trace
                IxdaraGenericHandler.CreateFunctionEndTrace(calling_method);
            }
            catch (Exception ex)
            {
                IxdaRaErrorLogging.LogError(ex);
            }

            return res;
        }

        //Decrypt BASE64 string
        public static string Decrypt(string cipher_text)
        {
            //Get current method
            string calling_method = MethodBase.GetCurrentMethod().Name;
            StringBuilder calling_method_params = new StringBuilder();
            calling_method_params.Append("cipher_text : ");
            calling_method_params.Append(cipher_text);
            calling_method_params.Append(Environment.NewLine);
            IxdaraGenericHandler.CreateFunctionStartTrace(calling_method, calling_method_params.ToString());

            RijndaelManaged aesAlg = null;                      // RijndaelManaged object used to decrypt the data
            string plaintext = null;                            // declare the string used to hold the decrypted text.
            MemoryStream msDecrypt = null;
            CryptoStream csDecrypt = null;

            try
            {
                // generate the key from the shared secret and the salt
                Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(m_encrypt_key, m_salt);

                // Convert BASE64 String to Byte Array 
                byte[] fullCipher = Convert.FromBase64String(cipher_text);

                //Store cipher text to memory stream
                msDecrypt = new MemoryStream(fullCipher);

                // Create a RijndaelManaged object
                // with the specified key and IV.
                aesAlg = new RijndaelManaged();
                aesAlg.Key = key.GetBytes(aesAlg.KeySize / 8);
                aesAlg.IV = ReadByteArray(msDecrypt);

                // Create a decryptor to perform the stream transform.
                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for decryption.
                csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
                using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                {
                    // Read the decrypted bytes from the decrypting stream
                    // and place them in a string.
                    plaintext = srDecrypt.ReadToEnd();
                }

                //Create end trace
                IxdaraGenericHandler.CreateFunctionEndTrace(calling_method);
            }
            catch (Exception ex)
            {
                IxdaRaErrorLogging.LogError(ex);
            }
            finally
            {
                // Clear the RijndaelManaged object.
                if (aesAlg != null)
                    aesAlg.Clear();

                if (!object.Equals(csDecrypt, null))
                    csDecrypt.Clear();
            }

            //Return decrypted string
            return plaintext;
        }

               
        //Get Encrypted Password for the given plain password string 
        public static string GetEncryptedPassword(string password)
        {
            MD5CryptoServiceProvider MD5provider = new MD5CryptoServiceProvider();
            byte[] bs;

            //Intialise a UTF8Encoding variable utf8Encoder
            UTF8Encoding utf8Encoder = new UTF8Encoding();

            //Convert Plain string to Byte array stream
            bs = MD5provider.ComputeHash(utf8Encoder.GetBytes(password));

            //Loop for Converting Byte's stream to MD5 encrypted string by Encoding each Byte's to Hexadecimal form
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < bs.Length; i++)
            {
                sBuilder.Append(bs[i].ToString("X2"));
            }

            //Dispose MD5 provider to avoid memory load
            MD5provider.Dispose();

            //return MD5 Encrypted string.
            return sBuilder.ToString();
        }
    }  
}
