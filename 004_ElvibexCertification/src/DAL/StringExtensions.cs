using System;
using System.Text;

namespace ElvibexCertification.DAL
{
    /// <summary>
    /// Provides common string functionality
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Converts byte array into Hex string code
        /// </summary>
        /// <param name="Bytes">
        /// Input byte array that needs to be converted
        /// </param>
        /// <returns>return
        /// the converted input ByteArray to Hex string
        /// </returns>
        public static string ByteArrayToHexString(this byte[] Bytes)
        {
            var Result = new StringBuilder(Bytes.Length * 2);
            const string HexAlphabet = "0123456789ABCDEF";

            foreach (byte B in Bytes)
            {
                Result.Append(HexAlphabet[B >> 4]);
                Result.Append(HexAlphabet[B & 0xF]);
            }

            return Result.ToString();
        }

        /// <summary>
        /// Converts a given string into a ByteArray
        /// </summary>
        /// <param name="hex">Input hex string which needs to be converted into Byte array</param>
        /// <returns>returns the converted input hexstring into Bytearray</returns>
        public static byte[] HexStringToByteArray(this string hex)
        {
            int NumberChars = hex.Length;
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }
    }
}
