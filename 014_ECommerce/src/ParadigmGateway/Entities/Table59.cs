/*
 * Holds the values of one table and formats some of them when read. Setters store raw text. Each
 * getter returns string.Empty when nothing was stored. The indicator and protocol values pass
 * through unchanged, the UCAF data is padded on the right by SetUCAFFormat, and the directory
 * server transaction ID is left-padded by SetDataWithSize. Nothing is formatted until a getter
 * runs, so setters may be called in any order.
 */
using ParadigmGateway.Utility;
using System;
using System.Linq;

namespace ParadigmGateway.Entities
{
    public class Table59
    {
        string UCAFIndicator = "";
        string UCAFData = "";
        string ProgramProtocol = "";
        string DirectoryServerTransactionID = "";

        #region identifier
        const string tblId = "|35|39";

        public string TableID
        {
            get { return tblId; }
        }

        #endregion

        #region For Table 59
        /// <summary>
        /// Plain auto-property with no formatting, so it stays null until assigned.
        /// </summary>
        public string UCAFDataForRecurring { get; set; }

        public string UCAFIndicatorData
        {
            get
            {
               // A null assignment comes back as string.Empty; any other value is returned
               // unchanged.
               if (!string.IsNullOrEmpty(UCAFIndicator))
                    return UCAFIndicator;
                else
                    return string.Empty;
            }
            set
            {
                UCAFIndicator = value;
            }
        }
		

        public string UCAFDatainfo
        {
            get
            {
                if (!string.IsNullOrEmpty(UCAFData))
                    return SetUCAFFormat(UCAFData, 64);
                else
                    return string.Empty;
            }
            set
            {
                UCAFData = value;
            }
        }

        public string ProgramProtocolData
        {
            get
            {
                if (!string.IsNullOrEmpty(ProgramProtocol))               
                        return ProgramProtocol;                
                else
                    return string.Empty;
            }
            set
            {
                ProgramProtocol = value;
            }
        }

        public string DirectoryServerTransactionIDData
        {
            get
            {
                if (!string.IsNullOrEmpty(DirectoryServerTransactionID))
                {
                    return SetDataWithSize(DirectoryServerTransactionID, 36);
                }
                else
                    return string.Empty;
            }
            set
            {
                DirectoryServerTransactionID =value;
            }
        }


        string SetNumericToHexWithSize(string dataValue, int totalSize)
        {
            string result = string.Empty;
            result = ParadigmStaticValue.PI3 + String.Join(ParadigmStaticValue.PI3, dataValue.PadLeft(totalSize, ParadigmStaticValue.Zero).ToArray());
            result = SetTagLength(result) + result;
            return result;
        }

        string SetTagLength(string data)
        {
            string result = string.Empty;
            int specialChecker = data.Count(p => p.Equals(ParadigmStaticValue.pipe));
            int tagLength = data.Replace(ParadigmStaticValue.pipe.ToString(), string.Empty).Length;
            result = ParadigmStaticValue.PI3 + String.Join(ParadigmStaticValue.PI3, Convert.ToString((tagLength - specialChecker)).PadLeft(3, ParadigmStaticValue.Zero).ToArray());
            return result;
        }

        /// <summary>
        /// Left-pads to size with spaces, then turns every space, including any inside the value,
        /// into PI20. A 30-character ID at size 36 gets six PI20 prefixes. A value at or beyond
        /// size gets no padding and is not truncated.
        /// </summary>
        string SetDataWithSize(string dataValue, int size)
        {
            string result = string.Empty;

            result = dataValue.PadLeft(size, Convert.ToChar(" "));
            result = result.Replace(" ", ParadigmStaticValue.PI20);
            return result;
        }

        /// <summary>
        /// Appends padding on the right. The target length is 2*totalSize minus half the shortfall,
        /// so roughly half the gap below 2*totalSize is filled. With totalSize 64 and a
        /// 28-character value, difference is (128-28)/2 = 50 and the target is 78, so 50 Hash
        /// characters are added. Each of these is then replaced by C30, as is any Hash character
        /// already in the value.
        /// </summary>
        string SetUCAFFormat(string dataValue, int totalSize)
        {
            int largeTotalSize = (totalSize * 2);

            int difference;
            string result = string.Empty;
            difference = (largeTotalSize - dataValue.Length) / 2;
            largeTotalSize = largeTotalSize - difference;

            result = dataValue.PadRight(largeTotalSize, Convert.ToChar(ParadigmStaticValue.Hash));
            result = result.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.C30);
            return result;
        }

        #endregion
    }
}
