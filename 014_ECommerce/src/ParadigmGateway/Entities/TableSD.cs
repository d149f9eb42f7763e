/*
 * Produces a single LN tag under the SD table id. The numeric value is left-padded with Zero and
 * each character is prefixed with PI3 under a SetTagLength header, without the PI4 case of the
 * debit tables.
 */
using ParadigmGateway.Utility;
using System;
using System.Linq;


namespace ParadigmGateway.Entities
{
    public class TableSD
    {
        /// <summary>
        /// Defaults to eight digits, so LN has a value even if never set. An empty assignment pads
        /// to eight Zero characters.
        /// </summary>
        string strLNData = "00000001"; 
        #region identifier
        const string tblId = "SD";
        const string tagLN = "LN";
       
        public string SDTableID
        {
            get { return tblId; }
        }

        public string LN
        {
            // There is no empty check here, unlike the debit variants, so the tag is always
            // emitted.
            get { return tagLN + SetNumericToHexWithSize(strLNData, 8); }
            set { strLNData = value; }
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
        #endregion
    }
}
