using System;
using System.Collections;
using Com.Prirevia.Ips.Gcag.Properties;

namespace Com.Prirevia.Ips.Messageformatter
{
    internal partial class AuthorizationMessageFormatter : Constants
    {
        #region Request Log String
        /// <summary>
        /// Builds the request table written to the debug trace, laid out like ResponseLogString:
        /// one row per hex-encoded field from CollectionRequestHEXValues, in bit order. Card
        /// data (PAN, tracks, PIN, card identifier, key management) is masked, and national
        /// use data 2 is listed with its sub fields.
        /// </summary>
        private string RequestLogString(RequestISOMessage requestISOMessage)
        {
            AuthorizationRequestProperties authProperties = requestISOMessage.AuthorizationRequestProperties;
            SbPrintRequestVal.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tRequest Values : " + Environment.NewLine);
            SbPrintRequestVal.Append("----------------------------------------------------------------------------------".PadRight(146, '-') + Environment.NewLine);
            SbPrintRequestVal.Append("Bit No".PadRight(7, ' ') + "Field Name".PadRight(50, ' ') + "Value                                   " + Environment.NewLine);
            SbPrintRequestVal.Append("----------------------------------------------------------------------------------".PadRight(146, '-') + Environment.NewLine);
            SbPrintRequestVal.Append("--".PadRight(7, ' ') + "MESSAGE TYPE IDENTIFIER".PadRight(50, ' ') + Convert.ToInt32(authProperties.MessageTypeIdentifier) + Environment.NewLine);

            // Primary fields are keyed by their bitmap shift (64 - bit), secondary fields by the
            // bit number itself (65 - 128).
            SortedList fields = new SortedList();
            foreach (DictionaryEntry entry in CollectionRequestHEXValues)
            {
                int key = (int)entry.Key;
                fields[key < 64 ? 64 - key : key] = (string)entry.Value;
            }
            foreach (DictionaryEntry entry in fields)
            {
                int bitNo = (int)entry.Key;
                string hexValue = (string)entry.Value;
                string name = bitNo - 1 < FIELD_NAME.Length ? FIELD_NAME[bitNo - 1] : "";
                string row;
                try
                {
                    switch (bitNo)
                    {
                        case 2:
                            row = Utility.PerformHexMasking(hexValue, false, true, 10, 12) + " ( " + Utility.PerformMasking(Convert.ToString(authProperties.PrimaryAccountNumber), false, true, 5, 4) + " ) ";
                            break;
                        case 35:
                        case 45:
                        case 52:
                        case 53:
                        case 96:
                            row = MaskValue(hexValue);
                            break;
                        default:
                            row = hexValue + " ( " + DataConversion.ConvertHexToString(hexValue) + " ) ";
                            break;
                    }
                }
                catch (Exception)
                {
                    // A value that is not whole hex is listed as held.
                    row = MaskValue(hexValue);
                }
                SbPrintRequestVal.Append(bitNo.ToString().PadLeft(2).PadRight(7, ' ') + name.PadRight(50, ' ') + row + Environment.NewLine);
            }

            if (!Validator.IsNullOrEmpty(authProperties.NationalUseData2))
            {
                SbPrintRequestVal.Append("61".PadRight(7, ' ') + "NATIONAL USE DATA 2".PadRight(50, ' ') + MaskValue(authProperties.NationalUseData2) + Environment.NewLine);
                SbPrintRequestVal.Append(RequestNUDLogString(authProperties.NationalUseData));
            }
            return SbPrintRequestVal.ToString();
        }
        #endregion
    }
}
