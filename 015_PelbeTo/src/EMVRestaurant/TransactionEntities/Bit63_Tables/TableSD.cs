/*
 * Builds bit-63 table SD for restaurant messages. The table has a fixed table ID, a numeric LN
 * entry and fifteen text entries. Each setter only stores the raw value, and each getter renders
 * tag + length + data, or nothing when the value is null or empty. Rendering happens on every
 * read, so changing a value and reading again gives the new encoding. LN goes through
 * SetNumericToHexWithSize, which pads to 8 digits and puts PI3 before each character, with a
 * PI3-spaced length from SetTagLength. The other entries go through SetDataWithSize, which writes
 * a plain three-digit length and turns spaces into PI20.
 */
using PelbeTo.Utility;
using System;
using System.Linq;

namespace EMVRestaurant.TransactionEntities.Bit63_Tables
{
    /// <summary>
    /// Table SD of bit 63 for restaurant transactions. Each getter returns its tag and the encoded
    /// value, or an empty string when unset, so an SD with nothing set renders as the table ID only.
    /// </summary>
    public class TableSD
    {
        #region identifier
        /// <summary>
        /// This is the table ID and the one part of SD that is always present.
        /// </summary>
        const string tblId = "SD";
        const string tagLN = "LN";
        const string tagDC = "DC";
        const string tagMV = "MV";
        const string tagA1 = "A1";
        const string tagA2 = "A2";
        const string tagA3 = "A3";
        const string tagA4 = "A4";
        const string tagA5 = "A5";
        const string tagA6 = "A6";
        const string tagA7 = "A7";
        const string tagA8 = "A8";
        const string tagA9 = "A9";
        const string tagAA = "AA";
        const string tagAB = "AB";
        const string tagAC = "AC";
        const string tagAP = "AP";
        /// <summary>
        /// Every data field starts as an empty string, so an entry that is never set renders as
        /// empty. Setting an entry to null or "" gives the same result.
        /// </summary>
        string strLNData = "";
        string strDCData = "";
        string strMVData = "";
        string strA1Data = "";
        string strA2Data = "";
        string strA3Data = "";
        string strA4Data = "";
        string strA5Data = "";
        string strA6Data = "";
        string strA7Data = "";
        string strA8Data = "";
        string strA9Data = "";
        string strAAData = "";
        string strABData = "";
        string strACData = "";
        string strAPData = "";

        public string SDTableID
        {
            get { return tblId; }
        }

        /// <summary>
        /// Example: LN = "123" is padded to "00000123", and each of the 8 characters gets a PI3 in
        /// front. SetTagLength then puts the PI3-spaced length of that text before it, and the tag
        /// LN comes first.
        /// </summary>
        public string LN
        {
            // The empty check runs before encoding, so a null value never reaches PadLeft.
            get { return string.IsNullOrEmpty(strLNData) ? string.Empty : tagLN + SetNumericToHexWithSize(strLNData, 8); }
            set { strLNData = value; }
        }

        public string DC
        {
            // Example: DC = "AB C" renders as DC + "004" + "AB" + PI20 + "C". The length counts
            // the original 4 characters, not the output after the space is replaced.
            get { return string.IsNullOrEmpty(strDCData) ? string.Empty : tagDC + SetDataWithSize(strDCData); }
            set { strDCData = value; }
        }

        public string MV
        {
            get { return string.IsNullOrEmpty(strMVData) ? string.Empty : tagMV + SetDataWithSize(strMVData); }
            set { strMVData = value; }
        }

        public string A1
        {
            get { return string.IsNullOrEmpty(strA1Data) ? string.Empty : tagA1 + SetDataWithSize(strA1Data); }
            set { strA1Data = value; }
        }

        public string A2
        {
            get { return string.IsNullOrEmpty(strA2Data) ? string.Empty : tagA2 + SetDataWithSize(strA2Data); }
            set { strA2Data = value; }
        }

        public string A3
        {
            get { return string.IsNullOrEmpty(strA3Data) ? string.Empty : tagA3 + SetDataWithSize(strA3Data); }
            set { strA3Data = value; }
        }

        public string A4
        {
            get { return string.IsNullOrEmpty(strA4Data) ? string.Empty : tagA4 + SetDataWithSize(strA4Data); }
            set { strA4Data = value; }
        }

        public string A5
        {
            get { return string.IsNullOrEmpty(strA5Data) ? string.Empty : tagA5 + SetDataWithSize(strA5Data); }
            set { strA5Data = value; }
        }

        public string A6
        {
            get { return string.IsNullOrEmpty(strA6Data) ? string.Empty : tagA6 + SetDataWithSize(strA6Data); }
            set { strA6Data = value; }
        }

        public string A7
        {
            get { return string.IsNullOrEmpty(strA7Data) ? string.Empty : tagA7 + SetDataWithSize(strA7Data); }
            set { strA7Data = value; }
        }

        public string A8
        {
            get { return string.IsNullOrEmpty(strA8Data) ? string.Empty : tagA8 + SetDataWithSize(strA8Data); }
            set { strA8Data = value; }
        }

        public string A9
        {
            get { return string.IsNullOrEmpty(strA9Data) ? string.Empty : tagA9 + SetDataWithSize(strA9Data); }
            set { strA9Data = value; }
        }

        public string AA
        {
            get { return string.IsNullOrEmpty(strAAData) ? string.Empty : tagAA + SetDataWithSize(strAAData); }
            set { strAAData = value; }
        }

        public string AB
        {
            get { return string.IsNullOrEmpty(strABData) ? string.Empty : tagAB + SetDataWithSize(strABData); }
            set { strABData = value; }
        }

        public string AC
        {
            get { return string.IsNullOrEmpty(strACData) ? string.Empty : tagAC + SetDataWithSize(strACData); }
            set { strACData = value; }
        }

        /// <summary>
        /// AP, like DC through AC, uses SetDataWithSize. Only LN uses the numeric encoding.
        /// </summary>
        public string AP
        {
            get { return string.IsNullOrEmpty(strAPData) ? string.Empty : tagAP + SetDataWithSize(strAPData); }
            set { strAPData = value; }
        }
        #endregion

        #region private Method
        /// <summary>
        /// Pads to totalSize with zeros, puts PI3 before each digit, then the encoded length in front.
        /// </summary>
        string SetNumericToHexWithSize(string dataValue, int totalSize)
        {
            // PadLeft never truncates, so a value longer than totalSize keeps all its characters,
            // and each still gets its own PI3.
            string result = ParadigmStaticValue.PI3 + String.Join(ParadigmStaticValue.PI3, dataValue.PadLeft(totalSize, ParadigmStaticValue.Zero).ToArray());
            // The length prefix is worked out from the finished result, including the PI3 text, so
            // it describes what follows it.
            return SetTagLength(result) + result;
        }

        /// <summary>
        /// Three-digit length followed by the value with spaces turned into PI20.
        /// </summary>
        string SetDataWithSize(string dataValue)
        {
            // The count is of characters before spaces are replaced. A value of 1000 or more
            // characters gives a four-digit count, because PadLeft(3) only pads and never cuts.
            return dataValue.Length.ToString().PadLeft(3, ParadigmStaticValue.Zero) + dataValue.Replace(" ", ParadigmStaticValue.PI20);
        }

        string SetTagLength(string data)
        {
            // Counts the pipe characters in the data.
            int specialChecker = data.Count(p => p.Equals(ParadigmStaticValue.pipe));
            // This is the length of the data with every pipe removed.
            int tagLength = data.Replace(ParadigmStaticValue.pipe.ToString(), string.Empty).Length;
            // Length is the non-pipe count minus the pipe count. Example: "|41|42" has 2 pipes and
            // 4 other characters, so 4 - 2 = 2, padded to "002", rendered as PI3 + "0" + PI3 + "0"
            // + PI3 + "2".
            return ParadigmStaticValue.PI3 + String.Join(ParadigmStaticValue.PI3, Convert.ToString(tagLength - specialChecker).PadLeft(3, ParadigmStaticValue.Zero).ToArray());
        }
        #endregion
    }
}
