using ParadigmGateway.Utility;

namespace ParadigmGateway.Entities
{
    /// <summary>
    /// Describes one field of the ISO 8583 message layout: its bit number, data type, allowed
    /// length, format and length indicator.
    /// </summary>
    public class Element
    {
        /// <summary>
        /// Bit number of the element in the message bitmap (1-based).
        /// </summary>
        public int ElementID { get; set; }

        public DataType Type { get; set; }

        /// <summary>
        /// Represent Minimum allowed length of any value.
        /// </summary>
        public int LengthMin { get; set; }

        /// <summary>
        /// Represent Maximum allowed length of any value.
        /// </summary>
        public int LengthMax { get; set; }

        /// <summary>
        /// Represent Format of any element like BCD or ASCII.
        /// </summary>
        public FormatType Format { get; set; }

        /// <summary>
        /// Represent length types fixed or variable.
        /// </summary>
        public LengthType LengthType { get; set; }

        /// <summary>
        /// Represent whether the element is required or not.
        /// </summary>
        public bool IsRequired { get; set; }

        /// <summary>
        /// Number of bytes of the length prefix of a variable element (0 when there is none).
        /// </summary>
        public int LentghIndicator { get; set; }
    }
}
