/*
 * Produces the SD block items for this debit variant using the same encoding as TableSDForDebit.
 * Setters keep raw text, and each getter emits its tag plus the encoded value, or string.Empty
 * while unset. OC, VC, LN and TC use the digit encoding of SetNumericToHexWithSize with its
 * SetTagLength header. Every other tag gets a three-digit character count and PI20 in place of
 * spaces from SetDataWithSize. No property depends on another, so any subset can be set in any
 * order.
 */
using ParadigmGateway.Utility;
using System;
using System.Linq;


namespace ParadigmGateway.Entities
{
    /// <summary>
    /// This is the same pattern as TableSDForDebit, but without the NL/DR fields, and with the UC,
    /// WI, IC, OR, EI, U1, DC and TC fields.
    /// </summary>
    public class TableSDForMCDebit
    {
        #region identifier
        const string tblId = "SD";
        const string tagOC = "OC";
        const string tagVC = "VC";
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
        const string tagUC = "UC";
        const string tagWI = "WI";
        const string tagAP = "AP";
        const string tagIC = "IC";
        const string tagOR = "OR";
        const string tagEI = "EI";
        const string tagU1 = "U1";
        const string tagDC = "DC";
        const string tagLN = "LN";
        const string tagRI = "RI";
        const string tagTC = "TC";
        const string tagOCDataLength = "030";//for Fleet Only



        /// <summary>
        /// All backing values start empty, so on a new instance every tag getter returns
        /// string.Empty until its field is assigned.
        /// </summary>
        string strOCData = "";
        string strVCData = "";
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
        string strUCData = "";
        string strWIData = "";
        string strAPData = "";
        string strICData = "";
        string strORData = "";
        string strEIData = "";
        string strU1Data = "";
        string strDCData = "";
        string strLNData = "";
        string strRIData = "";
        string strTCData = "";

        public string SDTableID
        {
            get { return tblId; }
        }

        public string OC
        {
            get
            {
                // Numeric encoding at a minimum width of 15: shorter values are left-padded with
                // Zero, and longer ones are kept whole.
                if (!string.IsNullOrEmpty(strOCData))
                    return tagOC + SetNumericToHexWithSize(strOCData, 15);
                else
                    return string.Empty;
            }
            set
            {
                strOCData = value;
            }
        }

        public string VC
        {
            get
            {
                // At width 1 nothing is padded; only the value "6" switches the separator to PI4.
                if (!string.IsNullOrEmpty(strVCData))
                    return tagVC + SetNumericToHexWithSize(strVCData, 1);
                else
                    return string.Empty;
            }
            set { strVCData = value; }
        }

        public string LN
        {
            get
            {
                // Eight-digit minimum width: "42" becomes six Zero characters, then 4 and 2, each
                // preceded by PI3, behind the length header.
                if (!string.IsNullOrEmpty(strLNData))
                    return tagLN + SetNumericToHexWithSize(strLNData, 8);
                else
                    return string.Empty;
            }
            set { strLNData = value; }
        }

        public string MV
        {
            get
            {
                if (!string.IsNullOrEmpty(strMVData))
                    return tagMV + SetDataWithSize(strMVData, 10);
                else
                    return string.Empty;
            }
            set { strMVData = value; }
        }

        public string OR
        {
            get
            {
                // The 1 passed here has no effect on the output; a two-character value still gives
                // "002" plus both characters.
                if (!string.IsNullOrEmpty(strORData))
                    return tagOR + SetDataWithSize(strORData, 1);
                else
                    return string.Empty;
            }
            set { strORData = value; }
        }

        public string A1
        {
            get
            {
                // Each space inside the value is replaced by PI20 after the length is counted, so
                // the header reports the original character count.
                if (!string.IsNullOrEmpty(strA1Data))
                    return tagA1 + SetDataWithSize(strA1Data, 30);
                else
                    return string.Empty;
            }
            set { strA1Data = value; }
        }

        public string A2
        {
            get
            {
                if (!string.IsNullOrEmpty(strA2Data))
                    return tagA2 + SetDataWithSize(strA2Data, 25);
                else
                    return string.Empty;
            }
            set { strA2Data = value; }
        }

        public string A3
        {
            get
            {
                if (!string.IsNullOrEmpty(strA3Data))
                    return tagA3 + SetDataWithSize(strA3Data, 20);
                else
                    return string.Empty;
            }
            set { strA3Data = value; }
        }

        public string A4
        {
            get
            {
                // Values are not truncated or checked against the 2 passed here; "ABC" gives
                // "A4003ABC".
                if (!string.IsNullOrEmpty(strA4Data))
                    return tagA4 + SetDataWithSize(strA4Data, 2);
                else
                    return string.Empty;
            }
            set { strA4Data = value; }
        }

        public string A5
        {
            get
            {
                if (!string.IsNullOrEmpty(strA5Data))
                    return tagA5 + SetDataWithSize(strA5Data, 3);
                else
                    return string.Empty;
            }
            set { strA5Data = value; }
        }

        public string A6
        {
            get
            {
                // As with every text tag, setting an empty string removes the tag from the output
                // rather than emitting a zero length.
                if (!string.IsNullOrEmpty(strA6Data))
                    return tagA6 + SetDataWithSize(strA6Data, 9);
                else
                    return string.Empty;
            }
            set { strA6Data = value; }
        }

        public string A7
        {
            get
            {
                if (!string.IsNullOrEmpty(strA7Data))
                    return tagA7 + SetDataWithSize(strA7Data, 3);
                else
                    return string.Empty;
            }
            set { strA7Data = value; }
        }

        public string A8
        {
            get
            {
                if (!string.IsNullOrEmpty(strA8Data))
                    return tagA8 + SetDataWithSize(strA8Data, 15);
                else
                    return string.Empty;
            }
            set { strA8Data = value; }
        }

        public string A9
        {
            get
            {
                if (!string.IsNullOrEmpty(strA9Data))
                    return tagA9 + SetDataWithSize(strA9Data, 10);
                else
                    return string.Empty;
            }
            set { strA9Data = value; }
        }

        public string AA
        {
            get
            {
                // A 19-character value gives the header "019"; the number written always equals
                // the stored length.
                if (!string.IsNullOrEmpty(strAAData))
                    return tagAA + SetDataWithSize(strAAData, 19);
                else
                    return string.Empty;
            }
            set { strAAData = value; }
        }

        public string AB
        {
            get
            {
                if (!string.IsNullOrEmpty(strABData))
                    return tagAB + SetDataWithSize(strABData, 15);
                else
                    return string.Empty;
            }
            set { strABData = value; }
        }

        public string AC
        {
            get
            {
                if (!string.IsNullOrEmpty(strACData))
                    return tagAC + SetDataWithSize(strACData, 20);
                else
                    return string.Empty;
            }
            set { strACData = value; }
        }

        public string WI
        {
            get
            {
                // "W 1" would give "WI" + "003W" + PI20 + "1".
                if (!string.IsNullOrEmpty(strWIData))
                    return tagWI + SetDataWithSize(strWIData, 3);
                else
                    return string.Empty;
            }
            set { strWIData = value; }
        }

        public string AP
        {
            get
            {
                if (!string.IsNullOrEmpty(strAPData))
                    return tagAP + SetDataWithSize(strAPData, 11);
                else
                    return string.Empty;
            }
            set { strAPData = value; }
        }

        public string IC
        {
            get
            {
                // "12" becomes "IC00212": the tag, the count 002, then the two characters.
                if (!string.IsNullOrEmpty(strICData))
                    return tagIC + SetDataWithSize(strICData, 2);
                else
                    return string.Empty;
            }
            set { strICData = value; }
        }

        public string UC
        {
            get
            {
                // Encoded as text, not through the numeric path, so a value such as "5" becomes
                // "UC0015".
                if (!string.IsNullOrEmpty(strUCData))
                    return tagUC + SetDataWithSize(strUCData, 3);
                else
                    return string.Empty;
            }
            set { strUCData = value; }
        }

        public string EI
        {
            get
            {
                if (!string.IsNullOrEmpty(strEIData))
                    return tagEI + SetDataWithSize(strEIData, 2);
                else
                    return string.Empty;
            }
            set { strEIData = value; }
        }

        public string U1
        {
            get
            {
                // A null assignment is treated like an empty one, so this tag is omitted.
                if (!string.IsNullOrEmpty(strU1Data))
                    return tagU1 + SetDataWithSize(strU1Data, 1);
                else
                    return string.Empty;
            }
            set { strU1Data = value; }
        }

        public string DC
        {
            get
            {
                // Despite the 1 passed, the header still counts every character of the stored
                // value.
                if (!string.IsNullOrEmpty(strDCData))
                    return tagDC + SetDataWithSize(strDCData, 1);
                else
                    return string.Empty;
            }
            set { strDCData = value; }
        }

        public string RI
        {
            get
            {
                // Encoded like the other text tags; the value is sent as assigned apart from the
                // space swap.
                if (!string.IsNullOrEmpty(strRIData))
                    return tagRI + SetDataWithSize(strRIData, 15);
                else
                    return string.Empty;
            }
            set { strRIData = value; }
        }

        public string TC
        {
            get
            {
                // Of the tags this variant adds, TC is the only one that uses the numeric
                // encoding, padded to at least 15 characters with Zero. As with OC, the value "6"
                // alone switches the separator to PI4.
                if (!string.IsNullOrEmpty(strTCData))
                    return tagTC + SetNumericToHexWithSize(strTCData, 15);
                else
                    return string.Empty;
            }
            set { strTCData = value; }
        }

        #endregion

        #region private Method

        /// <summary>
        /// Left-pads to totalSize with Zero, puts the separator before every character, and
        /// prefixes the SetTagLength header of the result. The separator is PI4 only when the whole
        /// string equals "6", so "06" takes the PI3 path. For OC or TC, a bare "6" therefore yields
        /// fourteen Zero characters and the 6, each preceded by PI4.
        /// </summary>
        string SetNumericToHexWithSize(string dataValue, int totalSize)
        {
            string result = string.Empty;
            if (dataValue.Equals("6"))
            {
                result = ParadigmStaticValue.PI4 + String.Join(ParadigmStaticValue.PI4, dataValue.PadLeft(totalSize, ParadigmStaticValue.Zero).ToArray());
            }
            else
            {
                result = ParadigmStaticValue.PI3 + String.Join(ParadigmStaticValue.PI3, dataValue.PadLeft(totalSize, ParadigmStaticValue.Zero).ToArray());
            }
            result = SetTagLength(result) + result;
            return result;
        }

        /// <summary>
        /// Emits the character count as at least three zero-padded digits, then the value with
        /// spaces turned into PI20. The count is taken before the replacement, and PadLeft never
        /// truncates, so 1000 or more characters give a four-digit count.
        /// </summary>
        string SetDataWithSize(string dataValue, int size)
        {
            string result = string.Empty;

            string dataLength = dataValue.Length.ToString().PadLeft(3, ParadigmStaticValue.Zero);
            result = dataLength + dataValue.Replace(" ", ParadigmStaticValue.PI20);
            return result;
        }

        /// <summary>
        /// Removes the pipe characters, takes the remaining length, and subtracts the number of
        /// pipes removed; "|AB|CD" yields 4 - 2 = 2. The result is padded to three digits and each
        /// digit is preceded by PI3, for example PI3 0 PI3 0 PI3 2, whichever separator the data
        /// used.
        /// </summary>
        string SetTagLength(string data)
        {
            string result = string.Empty;
            int specialChecker = data.Count(p => p.Equals(ParadigmStaticValue.pipe));
            int tagLength = data.Replace(ParadigmStaticValue.pipe.ToString(), string.Empty).Length;
            result = ParadigmStaticValue.PI3 + String.Join(ParadigmStaticValue.PI3, Convert.ToString((tagLength - specialChecker)).PadLeft(3, ParadigmStaticValue.Zero).ToArray());
            return result;
        }
        #endregion
    }

}
