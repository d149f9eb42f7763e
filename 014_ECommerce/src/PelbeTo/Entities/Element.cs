/*
 * Settable properties describing one message element: id, data type, minimum and maximum length,
 * format, length type, required flag and length indicator; nothing checks them.
 */
using System;
using PelbeTo.Utility;

namespace PelbeTo.Entities
{
    public class Element
    {
        public int ElementID { get; set; }
        public DataType Type { get; set; }
        public int LengthMin { get; set; }
        public int LengthMax { get; set; }
        public FormatType Format { get; set; }
        public LengthType LengthType { get; set; }
        public bool IsRequired { get; set; }
        public int LentghIndicator { get; set; }
    }
}
