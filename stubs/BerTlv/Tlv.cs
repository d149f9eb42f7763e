// Stand-in for the BerTlv library (not on NuGet): BER-TLV parsing of EMV data, written from the callers in 020_MobileApp.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace BerTlv
{
    public class Tlv
    {
        public string HexTag { get; private set; }
        public string HexValue { get; private set; }
        /// <summary>Length of the value in bytes.</summary>
        public int Length { get; private set; }
        /// <summary>Length of the value in bytes, written in hex.</summary>
        public string HexLength { get { return Length.ToString("X"); } }
        public ICollection<Tlv> Children { get; private set; }

        private Tlv(string hexTag, byte[] value, ICollection<Tlv> children)
        {
            HexTag = hexTag;
            HexValue = ToHex(value, 0, value.Length);
            Length = value.Length;
            Children = children;
        }

        public static ICollection<Tlv> ParseTlv(string hex)
        {
            if (string.IsNullOrEmpty(hex)) throw new ArgumentException("tlv is empty", "hex");
            hex = hex.Trim();
            if (hex.Length % 2 != 0) throw new FormatException("hex string has an odd length");
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
            return Parse(bytes, 0, bytes.Length);
        }

        private static List<Tlv> Parse(byte[] data, int offset, int end)
        {
            var result = new List<Tlv>();
            int pos = offset;
            while (pos < end)
            {
                // padding bytes between objects
                if (data[pos] == 0x00 || data[pos] == 0xFF) { pos++; continue; }
                int tagStart = pos;
                bool constructed = (data[pos] & 0x20) != 0;
                if ((data[pos++] & 0x1F) == 0x1F)
                {
                    while (pos < end && (data[pos] & 0x80) != 0) pos++;
                    pos++;
                }
                if (pos > end) throw new FormatException("truncated tag");
                string tag = ToHex(data, tagStart, pos - tagStart);
                if (pos >= end) throw new FormatException("missing length for tag " + tag);
                int len = data[pos++];
                if ((len & 0x80) != 0)
                {
                    int n = len & 0x7F;
                    if (n == 0 || n > 4 || pos + n > end) throw new FormatException("bad length for tag " + tag);
                    len = 0;
                    for (int i = 0; i < n; i++) len = (len << 8) | data[pos++];
                }
                if (pos + len > end) throw new FormatException("value of tag " + tag + " runs past the end");
                byte[] value = new byte[len];
                Array.Copy(data, pos, value, 0, len);
                ICollection<Tlv> children = constructed ? (ICollection<Tlv>)Parse(data, pos, pos + len) : new List<Tlv>();
                result.Add(new Tlv(tag, value, children));
                pos += len;
            }
            return result;
        }

        private static string ToHex(byte[] data, int offset, int count)
        {
            var sb = new System.Text.StringBuilder(count * 2);
            for (int i = 0; i < count; i++) sb.Append(data[offset + i].ToString("X2"));
            return sb.ToString();
        }
    }
}
