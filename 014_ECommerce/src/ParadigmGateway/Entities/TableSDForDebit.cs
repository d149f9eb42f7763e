/*
 * Builds the tagged items of an SD data block for a debit request. Each property stores a raw
 * value and, on read, returns its two-letter tag plus an encoded value, or string.Empty when
 * nothing was set. OC, VC and LN go through SetNumericToHexWithSize, which left-pads with Zero,
 * prefixes each character with PI3 (PI4 for the value "6") and puts a SetTagLength header in
 * front. Every other tag goes through SetDataWithSize, which writes a three-digit character count
 * and swaps spaces for PI20. The properties are independent, so they can be set and read in any
 * order.
 */
using ParadigmGateway.Utility;
using System;
using System.Linq;


namespace ParadigmGateway.Entities
{
    public class TableSDForDebit
    {
        #region identifier
        const string tblId = "SD";
        const string tagLN = "LN";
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
        const string tagAP = "AP";
        const string tagNL = "NL";
        const string tagDR = "DR";
        const string tagRI = "RI"; //get this value from previous RTN response
        const string tagOCDataLength = "030";//for Fleet Only
        /// <summary>
        /// All backing values start empty, which is why each getter returns string.Empty until a
        /// value is assigned.
        /// </summary>
        string strLNData = "";
        string strOCData = "";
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
        string strVCData = "";
        string strAPData = "";
        string strNLData = "";
        string strDRData = "";
        string strRIData = "";

        public string SDTableID
        {
            get { return tblId; }
        }

        public string OC
        {
            get
            {
                // The 15 here is a minimum width: a shorter value gets leading Zero characters,
                // and a longer one is kept whole.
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
                // With width 1 no non-empty value is padded. "6" becomes PI4 + "6" and "1" becomes
                // PI3 + "1", each preceded by the SetTagLength header.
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
                // Unlike in TableSD, LN has no default here and is omitted until set.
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
                // The 10 here, like every size passed to SetDataWithSize, does not change the
                // output; the length header comes from the value itself.
                if (!string.IsNullOrEmpty(strMVData))
                    return tagMV + SetDataWithSize(strMVData, 10);
                else
                    return string.Empty;
            }
            set { strMVData = value;}
        }

        public string A1
        {
            get
            {
                // A 12-character value such as "MAIN STREET1" yields "A1" + "012" + "MAIN" + PI20
                // + "STREET1".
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
            set { strA2Data = value;}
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
            set { strA3Data = value;}
        }

        public string A4
        {
            get
            {
                if (!string.IsNullOrEmpty(strA4Data))
                    return tagA4 + SetDataWithSize(strA4Data, 2);
                else
                    return string.Empty;                
            }
            set { strA4Data = value;}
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
            set { strA5Data = value;}
        }

        public string A6
        {
            get
            {
                if (!string.IsNullOrEmpty(strA6Data))
                    return tagA6 + SetDataWithSize(strA6Data, 9);
                else
                    return string.Empty;
            }
            set { strA6Data = value;}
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
            set { strA7Data = value;}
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
            set { strA8Data = value;}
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
            set { strABData = value;}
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
            set { strACData = value;}
        }

        public string AP
        {
            get
            {
                // Null and empty values both produce string.Empty, so joining every tag in turn
                // simply skips this one.
                if (!string.IsNullOrEmpty(strAPData))                    
                        return tagAP + SetDataWithSize(strAPData, 11);               
                else
                    return string.Empty;                
            }
            set { strAPData = value; }
        }

        public string NL
        {
            get
            {
                if (!string.IsNullOrEmpty(strNLData))                    
                        return tagNL + SetDataWithSize(strNLData, 10);                
                else
                    return string.Empty;
            }
            set { strNLData = value;}
        }

        public string DR
        {
            get
            {
                if (!string.IsNullOrEmpty(strDRData))                    
                        return tagDR + SetDataWithSize(strDRData, 6);                
                else
                    return string.Empty;
            }
            set { strDRData = value; }
        }

        public string RI
        {
            get
            {
                // Encoded like the other text tags: a length header, plus PI20 in place of each
                // space.
                if (!string.IsNullOrEmpty(strRIData))
                    return tagRI + SetDataWithSize(strRIData, 15);
                else
                    return string.Empty;
            }
            set { strRIData = value; }
        }

        #endregion

        #region private Method

        /// <summary>
        /// Pads dataValue on the left to totalSize with Zero and joins its characters with a
        /// separator that also leads the string, so n characters give n separator-character pairs.
        /// The separator is PI4 only when the whole value equals "6"; "06" and "16" use PI3. The
        /// SetTagLength header is computed from the encoded string and placed in front. For
        /// example, "25" at width 8 becomes six Zero characters, then 2 and 5, each preceded by
        /// PI3.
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
        /// Writes the value's character count as three zero-padded digits, counted before spaces
        /// are replaced, followed by the value with every space replaced by PI20. For example, "AB
        /// C" gives "004AB" + PI20 + "C". PadLeft does not truncate, so a value of 1000 or more
        /// characters gets a four-digit count.
        /// </summary>
        string SetDataWithSize(string dataValue, int size)
        {
            string result = string.Empty;

            string dataLength = dataValue.Length.ToString().PadLeft(3, ParadigmStaticValue.Zero);
            result = dataLength + dataValue.Replace(" ", ParadigmStaticValue.PI20);
            return result;
        }

        /// <summary>
        /// Counts the pipe characters, removes them, and subtracts that count from the remaining
        /// length; for "|AB|CD" that is 4 - 2 = 2. The number is zero-padded to three digits and
        /// each digit is prefixed with PI3, so 2 becomes PI3 0 PI3 0 PI3 2. PI3 is used here even
        /// when the data used PI4.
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
