using PelbeTo.Utility;


namespace PelbeTo.Entities
{
    /// <summary>
    /// Describes one field of a message layout: its data type, allowed length range, format and
    /// whether it must be present.
    /// </summary>
    public class Element
    {
        /// <summary>
        /// Identifies the element within a message layout.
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
        /// Represent Format of any element like numeric.
        /// </summary>
        public FormatType Format { get; set; }

        /// <summary>
        /// Represent lentgh types fixed or variable.
        /// </summary>
        public LengthType LengthType { get; set; } // Fixed or Variable

        /// <summary>
        /// Represent weather the element is required or not.
        /// </summary>
        public bool IsRequired { get; set; }

        /// <summary>
        /// If required length is dynamic entity will help in storing that. 
        /// </summary>
        public int LentghIndicator { get; set; }
    }
}
