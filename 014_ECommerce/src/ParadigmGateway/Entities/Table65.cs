/*
 * Stores protocol version, CAVV and TAVV values as raw strings behind a fixed table identifier,
 * and no getter formats its value. ProtocolVersionData and CAVVData return exactly what was set,
 * null included. TAVVData turns null into string.Empty.
 */
using ParadigmGateway.Utility;
using System;
using System.Linq;

namespace ParadigmGateway.Entities
{
    public class Table65
    {
        /// <summary>
        /// All three start as empty strings, so a getter read before any set returns string.Empty.
        /// </summary>
        string CAVV = "", TAVV = "", ProtocolVersion = "";

        #region identifier
        const string tblId = "|36|35";

        public string TableID
        {
            get { return tblId; }
        }
        #endregion

        #region For Table 65

        public string ProtocolVersionData
        {
            get
            {
               // There is no null check here, unlike TAVVData, so assigning null makes this getter
               // return null.
               return ProtocolVersion;           
            }
            set
            {
                ProtocolVersion = value;
            }
        }

        public string CAVVData
        {
            get
            {
               // Returned exactly as stored; assigning null yields null here as well.
               return CAVV;                
            }
            set
            {
                CAVV = value;                
            }
        }

        public string TAVVData
        {
            get
            {
                // IsNullOrEmpty maps a null assignment back to string.Empty, so readers of
                // TAVVData never get null.
                if (!string.IsNullOrEmpty(TAVV))
                {
                    return TAVV;
                }
                else
                    return string.Empty;
            }
            set
            {                
                TAVV = value;
            }
        }

        #endregion

        #region private Method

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

        string SetCAVVFormat(string dataValue, int totalSize)
        {
            int largeTotalSize = (totalSize * 2);

            int difference;
            string result = string.Empty;
            difference = (largeTotalSize - dataValue.Length) / 2;
            largeTotalSize = largeTotalSize - difference;

            result = dataValue.PadRight(largeTotalSize, Convert.ToChar(ParadigmStaticValue.Hash));
            result = result.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.SaceForCavv);
            return result;
        }
        #endregion
    }
}
