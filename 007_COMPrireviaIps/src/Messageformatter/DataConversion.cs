using System;
using System.Text;

namespace Com.Prirevia.Ips.Messageformatter
{
    /// <summary>
    /// Conversions between field text and the hex text the GCAG ISO message is carried in.
    /// Character fields travel in EBCDIC (code page 037), so 'X' is "E7" (HEX_MASKING_CHARACTER)
    /// and "1100" is "F1F1F0F0". Bitmaps are binary, and ICC response codes are ASCII.
    /// </summary>
    internal static class DataConversion
    {
        private static readonly Encoding Ebcdic = Encoding.GetEncoding(37);

        /// <summary>
        /// Encodes the text in EBCDIC and writes each byte as two upper-case hex digits.
        /// </summary>
        internal static string ConvertStringToHex(string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;
            return BytesToHex(Ebcdic.GetBytes(value));
        }

        /// <summary>
        /// Reads pairs of hex digits as EBCDIC bytes and returns the text they stand for.
        /// </summary>
        internal static string ConvertHexToString(string hexValue)
        {
            if (string.IsNullOrEmpty(hexValue)) return string.Empty;
            return Ebcdic.GetString(HexToBytes(hexValue));
        }

        /// <summary>
        /// Reads pairs of hex digits as ASCII bytes, as EMV data such as the authorization
        /// response code is held.
        /// </summary>
        internal static string convertHexToASCII(string hexValue)
        {
            if (string.IsNullOrEmpty(hexValue)) return string.Empty;
            return Encoding.ASCII.GetString(HexToBytes(hexValue));
        }

        /// <summary>
        /// Writes a bitmap as upper-case hex, without padding.
        /// </summary>
        internal static string ConvertLongToHex(long value)
        {
            return value.ToString("X");
        }

        /// <summary>
        /// Reads a hex number, e.g. "0A" gives 10.
        /// </summary>
        internal static int convertHEXToDecimal(string hexValue)
        {
            return Convert.ToInt32(hexValue, 16);
        }

        /// <summary>
        /// Packs decimal digits two to a byte (packed BCD) and returns the bytes as hex text.
        /// An odd number of digits gets a leading zero, so "123" gives "0123".
        /// </summary>
        internal static string ConvertNumericsToBCD(string digits)
        {
            if (string.IsNullOrEmpty(digits)) return string.Empty;
            foreach (char c in digits)
            {
                if (c < '0' || c > '9')
                    throw new FormatException("Non numeric value for packed decimal: " + digits);
            }
            return digits.Length % 2 == 0 ? digits : "0" + digits;
        }

        private static string BytesToHex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        private static byte[] HexToBytes(string hexValue)
        {
            byte[] bytes = new byte[hexValue.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hexValue.Substring(i * 2, 2), 16);
            return bytes;
        }
    }
}
