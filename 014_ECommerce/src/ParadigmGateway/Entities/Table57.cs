/*
 * Holds a fixed table ID and two free-form data strings, and builds length-tagged digit fields:
 * SetNumericToHexWithSize pads the value and prepends the tag that SetTagLength computes.
 */
using ParadigmGateway.Utility;
using System;
using System.Linq;

namespace ParadigmGateway.Entities
{
    public class Table57
    {
        private const string tblId = "|35|37";

        public string TableID { get { return tblId; } }

        public string CAVVData { get; set; }

        public string XIDData { get; set; }

        /// <summary>
        /// A null dataValue throws, and a value longer than totalSize is not cut, since PadLeft
        /// only adds zeros on the left.
        /// </summary>
        private string SetNumericToHexWithSize(string dataValue, int totalSize)
        {
            string data = string.Empty;
            data = ParadigmStaticValue.PI3 + string.Join(ParadigmStaticValue.PI3, dataValue.PadLeft(totalSize, ParadigmStaticValue.Zero));
            data = SetTagLength(data) + data;
            return data;
        }

        private string SetTagLength(string data)
        {
            string len = string.Empty;

            int count = data.Count(p => p.Equals(ParadigmStaticValue.pipe));
            // Example: "|31|32" has 2 pipes and 4 other characters, giving 4 - 2 = 2, which is
            // padded to "002".
            int actualLength = data.Replace(ParadigmStaticValue.pipe.ToString(), string.Empty).Length;

            len = ParadigmStaticValue.PI3 + string.Join(ParadigmStaticValue.PI3, Convert.ToString((actualLength - count)).PadLeft(3, ParadigmStaticValue.Zero));
            return len;
        }
    }
}
