/*
 * Builds the LN and TC tag strings for the SD table. Each getter left-pads its stored value with
 * ParadigmStaticValue.Zero to a fixed width, 8 for LN and 15 for TC. It prefixes
 * ParadigmStaticValue.PI3, puts a length part from SetTagLength in front, and then adds the
 * two-letter tag.
 */
using System;
using System.Linq;
using ParadigmGateway.Utility;

namespace EMVRetail.TransactionEntities.Bit63_Tables
{
    public class TableSDWithTCTag
    {
        const string tblId = "SD";
        const string tagLN = "LN";
        const string tagTC = "TC";
        const string tagOCDataLength = "030";
        private string strLNData = "00000001";
        public String SDTableID { get { return tblId; } }

        private string strTCData = "";
        /// <summary>
        /// An empty TC still gains 15 padding characters. PadLeft never truncates, so a value
        /// longer than 15 keeps its full length.
        /// </summary>
        public String TC { get { return tagTC + SetNumericToHexWithSize(strTCData, 15); } set { strTCData = value; } }

        public String LN { get { return tagLN + SetNumericToHexWithSize(strLNData, 8); } set { strLNData = value; } }

        private string SetNumericToHexWithSize(string dataValue, int totalSize)
        {
            string strHexValue = string.Empty;
            strHexValue = ParadigmStaticValue.PI3 + string.Join("" + ParadigmStaticValue.PI3, dataValue.PadLeft(totalSize, ParadigmStaticValue.Zero));

            strHexValue = SetTagLength(strHexValue) + strHexValue;

            return strHexValue;
        }

        private string SetTagLength(string data)
        {
            string str = string.Empty;
            int NoOfDelimit = data.Count(p => p.Equals(ParadigmStaticValue.pipe));
            int actlValueLength = data.Replace(ParadigmStaticValue.pipe.ToString(), string.Empty).Length;
            // The length is the count of non-pipe characters minus the pipe count, padded to three
            // characters; a value over 999 comes out longer than three.
            str = ParadigmStaticValue.PI3 + string.Join("" + ParadigmStaticValue.PI3, Convert.ToString(actlValueLength - NoOfDelimit).PadLeft(3, ParadigmStaticValue.Zero));
            return str;
        }
    }
}
