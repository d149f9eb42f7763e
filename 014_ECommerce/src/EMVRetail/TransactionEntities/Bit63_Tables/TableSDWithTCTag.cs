/*
 * Builds tagged values for an SD table. The TC and LN getters pad their stored text to a fixed
 * width and put ParadigmStaticValue.PI3 before every character. They then prefix the result with a
 * length field built the same way, and recompute the whole output on each read.
 */
using System;
using System.Linq;
using ParadigmGateway.Utility;

namespace EMVRetail.TransactionEntities.Bit63_Tables
{
    public class TableSDWithTCTag
    {
        private const string tblId = "SD";
        private const string tagLN = "LN";
        private const string tagTC = "TC";
        private const string tagOCDataLength = "030";

        public string SDTableID { get { return tblId; } }

        private string strTCData = "";
        public string TC
        {
            // TC pads to 15 characters and LN to 8. PadLeft never truncates, so a longer value
            // keeps all its characters, and a null value makes PadLeft throw.
            get { return tagTC + SetNumericToHexWithSize(strTCData, 15); }
            set { strTCData = value; }
        }

        private string strLNData = "00000001";
        public string LN
        {
            get { return tagLN + SetNumericToHexWithSize(strLNData, 8); }
            set { strLNData = value; }
        }

        private string SetNumericToHexWithSize(string dataValue, int totalSize)
        {
            string hexTagData = string.Empty;
            hexTagData = ParadigmStaticValue.PI3 + string.Join(ParadigmStaticValue.PI3, dataValue.PadLeft(totalSize, ParadigmStaticValue.Zero).ToArray());
            hexTagData = SetTagLength(hexTagData) + hexTagData;

            return hexTagData;
        }

        private string SetTagLength(string data)
        {
            string tagLength = string.Empty;

            // The length is the count of non-pipe characters minus the count of pipes. For
            // example, 15 pipes and 45 other characters give 30, padded to three characters; a
            // count above 999 keeps more than three digits.
            int pipeCount = data.Count(p => p.Equals(ParadigmStaticValue.pipe));
            int dataLength = data.Replace(ParadigmStaticValue.pipe.ToString(), string.Empty).Length;

            tagLength = ParadigmStaticValue.PI3 + string.Join(ParadigmStaticValue.PI3, Convert.ToString((dataLength - pipeCount)).PadLeft(3, ParadigmStaticValue.Zero).ToArray());

            return tagLength;
        }
    }
}
