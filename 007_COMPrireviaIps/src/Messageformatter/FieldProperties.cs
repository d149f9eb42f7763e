using System;

namespace Com.Prirevia.Ips.Messageformatter
{
    /// <summary>
    /// One field read from a GCAG response: its zero-based bit number, name, limits, the raw
    /// length prefix (empty for fixed fields) and its data as hex text.
    /// </summary>
    internal class FieldProperties
    {
        // Same value as Constants.FORMAT_EBCDIC.
        private const int FormatEbcdic = 2;

        public FieldProperties(int bitNo, string name, int maxLength, int lengthType, int format, string length, string values)
        {
            BitNo = bitNo;
            Name = name;
            MaxLength = maxLength;
            LengthType = lengthType;
            Format = format;
            Length = length;
            Values = values;
        }

        public int BitNo { get; set; }
        public string Name { get; set; }
        public int MaxLength { get; set; }
        public int LengthType { get; set; }
        public int Format { get; set; }
        public string Length { get; set; }
        public string Values { get; set; }

        /// <summary>
        /// The field data as text: EBCDIC fields are decoded from their hex, anything else
        /// (a field marked not received) is returned as held.
        /// </summary>
        public string GetAsciiValue()
        {
            if (Format == FormatEbcdic)
                return DataConversion.ConvertHexToString(Values);
            return Values ?? string.Empty;
        }
    }
}
