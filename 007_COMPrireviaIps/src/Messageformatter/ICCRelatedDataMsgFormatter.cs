/*
 * Builds the hex text for the chip-card related data element from an
 * IntegratedCircuitCardSystemRelatedData object. GetICCRelatedData sends the header version name
 * and number, then each optional value that is neither null nor empty, through SetICCRelatedValues
 * into one StringBuilder in a fixed order. It then puts a hex-encoded LLL length in front. Length
 * formatting, justification and hex conversion are handed to an AuthorizationMessageFormatter
 * instance. CalculateReqICCRelatedDataLength lets a caller check first whether any optional value
 * is set.
 */
#region using directives
using System;
using System.Text;
using Com.Prirevia.Ips.Gcag.Properties;
#endregion

namespace Com.Prirevia.Ips.Messageformatter
{
    /// <summary>
    /// Each instance owns one builder that is never cleared, so a second GetICCRelatedData call on
    /// the same instance appends to what the first call left. Use a fresh instance for each
    /// message.
    /// </summary>
    class ICCRelatedDataMsgFormatter
    {
        /// <summary>
        /// Provides CalculateLength, ConvertTo and the justify helpers used while encoding.
        /// </summary>
        AuthorizationMessageFormatter objMessageFormatter = new AuthorizationMessageFormatter();
        StringBuilder SbRequestICCRelatedData = new StringBuilder();
        /// <summary>
        /// Returns the length-prefixed element, or an empty string when nothing was appended. Only
        /// the header version name is hex-encoded here; every other value, including the header
        /// version number, is appended as given. The byte count below is right only if those values
        /// already arrive as hex text.
        /// </summary>
        internal string GetICCRelatedData(IntegratedCircuitCardSystemRelatedData integratedCircuitCardSystemRelatedData)
        {

            //ICC Data is always the first sub element so not calculating the length
            SetICCRelatedValues(integratedCircuitCardSystemRelatedData.ICCHeaderVersionName, "L", false, 9, 4, false, false, false, true);

            // This call has no presence check: a null header version number is turned into an
            // empty string by SetICCRelatedValues and adds nothing.
            SetICCRelatedValues(integratedCircuitCardSystemRelatedData.ICCHeaderVersionNumber, "L", false, 9, 2, false, false, false, false);

            // The optional values follow in this fixed order, and each is skipped when null or
            // empty. Their maxLength arguments change nothing, because no call here asks for
            // justification.
            if (integratedCircuitCardSystemRelatedData.AppCryptogram != "" && integratedCircuitCardSystemRelatedData.AppCryptogram != null)
            {
                SetICCRelatedValues(integratedCircuitCardSystemRelatedData.AppCryptogram, "L", false, 9, 8, false, false, false, false);
            }
            if (integratedCircuitCardSystemRelatedData.IssuerAppData != "" && integratedCircuitCardSystemRelatedData.IssuerAppData != null)
            {
                SetICCRelatedValues(integratedCircuitCardSystemRelatedData.IssuerAppData, "L", false, 9, 33, false, false, false, false);
            }
            if (integratedCircuitCardSystemRelatedData.UnpredictableNumber != "" && integratedCircuitCardSystemRelatedData.UnpredictableNumber != null)
            {
                SetICCRelatedValues(integratedCircuitCardSystemRelatedData.UnpredictableNumber, "L", false, 9, 4, false, false, false, false);
            }
            if (integratedCircuitCardSystemRelatedData.AppTransactionCounter != "" && integratedCircuitCardSystemRelatedData.AppTransactionCounter != null)
            {
                SetICCRelatedValues(integratedCircuitCardSystemRelatedData.AppTransactionCounter, "L", false, 9, 2, false, false, false, false);
            }
            if (integratedCircuitCardSystemRelatedData.TerminalVerificationResults != "" && integratedCircuitCardSystemRelatedData.TerminalVerificationResults != null)
            {
                SetICCRelatedValues(integratedCircuitCardSystemRelatedData.TerminalVerificationResults, "L", false, 9, 5, false, false, false, false);
            }
            if (integratedCircuitCardSystemRelatedData.TransactionDate != "" && integratedCircuitCardSystemRelatedData.TransactionDate != null)
            {
                SetICCRelatedValues(integratedCircuitCardSystemRelatedData.TransactionDate, "L", false, 9, 3, false, false, false, false);
            }
            if (integratedCircuitCardSystemRelatedData.TransactionType != "" && integratedCircuitCardSystemRelatedData.TransactionType != null)
            {
                SetICCRelatedValues(integratedCircuitCardSystemRelatedData.TransactionType, "L", false, 9, 1, false, false, false, false);
            }
            if (integratedCircuitCardSystemRelatedData.AmountAuthorized != "" && integratedCircuitCardSystemRelatedData.AmountAuthorized != null)
            {
                SetICCRelatedValues(integratedCircuitCardSystemRelatedData.AmountAuthorized, "L", false, 9, 6, false, false, false, false);
            }
            if (integratedCircuitCardSystemRelatedData.TransactionCurrencyCode != "" && integratedCircuitCardSystemRelatedData.TransactionCurrencyCode != null)
            {
                SetICCRelatedValues(integratedCircuitCardSystemRelatedData.TransactionCurrencyCode, "L", false, 9, 2, false, false, false, false);
            }
            if (integratedCircuitCardSystemRelatedData.TerminalCountryCode != "" && integratedCircuitCardSystemRelatedData.TerminalCountryCode != null)
            {
                SetICCRelatedValues(integratedCircuitCardSystemRelatedData.TerminalCountryCode, "L", false, 9, 2, false, false, false, false);
            }
            if (integratedCircuitCardSystemRelatedData.AppInterchangeProfile != "" && integratedCircuitCardSystemRelatedData.AppInterchangeProfile != null)
            {
                SetICCRelatedValues(integratedCircuitCardSystemRelatedData.AppInterchangeProfile, "L", false, 9, 2, false, false, false, false);
            }
            if (integratedCircuitCardSystemRelatedData.AmountOther != "" && integratedCircuitCardSystemRelatedData.AmountOther != null)
            {
                SetICCRelatedValues(integratedCircuitCardSystemRelatedData.AmountOther, "L", false, 9, 6, false, false, false, false);
            }
            if (integratedCircuitCardSystemRelatedData.AppPanSequenceNumber != "" && integratedCircuitCardSystemRelatedData.AppPanSequenceNumber != null)
            {
                SetICCRelatedValues(integratedCircuitCardSystemRelatedData.AppPanSequenceNumber, "L", false, 9, 1, false, false, false, false);
            }
            if (integratedCircuitCardSystemRelatedData.CryptogramInformationData != "" && integratedCircuitCardSystemRelatedData.CryptogramInformationData != null)
            {
                SetICCRelatedValues(integratedCircuitCardSystemRelatedData.CryptogramInformationData, "L", false, 9, 1, false, false, false, false);
            }
            string strTemp = Convert.ToString(SbRequestICCRelatedData);
            // For example, if the builder holds 60 characters, fieldLength is 30. CalculateLength
            // formats 30 as an LLL length, and ConvertTo turns it to hex before it is placed ahead
            // of the data. An empty builder is returned as an empty string with no length prefix.
            if (SbRequestICCRelatedData.Length != 0)
            {
                string strLength = "";
                int fieldLength = SbRequestICCRelatedData.Length / 2;
                strLength = objMessageFormatter.CalculateLength("LLL", fieldLength);
                strLength = objMessageFormatter.ConvertTo(strLength, Constants.EN_HEX);
                strTemp = strLength + strTemp;
            }
            return strTemp;
        }

        /// <summary>
        /// This method prepares the string builder for ICC related data
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="varType"></param>
        /// <param name="calculateLength"></param>
        /// <param name="bitNumber"></param>
        /// <param name="maxLength"></param>
        /// <param name="isRightJustify"></param>
        /// <param name="isLeftJustify"></param>
        /// <param name="encodeLength"></param>
        /// <param name="encodeValue"></param>
        private void SetICCRelatedValues(String temp, string varType, Boolean calculateLength, int bitNumber, int maxLength, Boolean isRightJustify, Boolean isLeftJustify, Boolean encodeLength, Boolean encodeValue)
        {
            // Null becomes empty so that Length and Append do not throw. Such a value then
            // contributes nothing unless a length prefix is requested.
            if (temp == null) temp = "";
            int length = temp.Length;
            string strLength = "";
            // With calculateLength set, the length of the raw value goes in front, measured before
            // any justification or encoding. encodeLength hex-encodes that prefix.
            if (calculateLength)
            {
                strLength = objMessageFormatter.CalculateLength(varType, length);
                if (encodeLength)
                {
                    strLength = objMessageFormatter.ConvertTo(strLength, Constants.EN_HEX);
                }
                SbRequestICCRelatedData.Append(strLength);
            }
            // The justify helpers work against maxLength. If both flags are set, right
            // justification runs first and left justification then works on its result.
            if (isRightJustify)
            {
                temp = objMessageFormatter.RightJustifyFormatting(temp, maxLength);
            }
            if (isLeftJustify)
            {
                temp = objMessageFormatter.LeftJustifyFormatting(temp, maxLength);
            }
            // Hex conversion runs last, on the possibly justified value. So any length prefix
            // written above still states the unencoded length.
            if (encodeValue)
            {
                temp = objMessageFormatter.ConvertTo(temp, Constants.EN_HEX);
            }
            SbRequestICCRelatedData.Append(temp);
        }
        /// <summary>
        /// Returns true when at least one of the fourteen optional values is neither null nor
        /// empty. The two header version fields are not checked, so a record holding only header
        /// values gives false.
        /// </summary>
        internal static bool CalculateReqICCRelatedDataLength(IntegratedCircuitCardSystemRelatedData integratedCircuitCardSystemRelatedData)
        {
            if (
            (integratedCircuitCardSystemRelatedData.AppCryptogram != "" && integratedCircuitCardSystemRelatedData.AppCryptogram != null) ||
            (integratedCircuitCardSystemRelatedData.IssuerAppData != "" && integratedCircuitCardSystemRelatedData.IssuerAppData != null) ||
            (integratedCircuitCardSystemRelatedData.UnpredictableNumber != "" && integratedCircuitCardSystemRelatedData.UnpredictableNumber != null) ||
            (integratedCircuitCardSystemRelatedData.AppTransactionCounter != "" && integratedCircuitCardSystemRelatedData.AppTransactionCounter != null) ||
            (integratedCircuitCardSystemRelatedData.TerminalVerificationResults != "" && integratedCircuitCardSystemRelatedData.TerminalVerificationResults != null) ||
            (integratedCircuitCardSystemRelatedData.TransactionDate != "" && integratedCircuitCardSystemRelatedData.TransactionDate != null) ||
            (integratedCircuitCardSystemRelatedData.TransactionType != "" && integratedCircuitCardSystemRelatedData.TransactionType != null) ||
            (integratedCircuitCardSystemRelatedData.AmountAuthorized != "" && integratedCircuitCardSystemRelatedData.AmountAuthorized != null) ||
            (integratedCircuitCardSystemRelatedData.TransactionCurrencyCode != "" && integratedCircuitCardSystemRelatedData.TransactionCurrencyCode != null) ||
            (integratedCircuitCardSystemRelatedData.TerminalCountryCode != "" && integratedCircuitCardSystemRelatedData.TerminalCountryCode != null) ||
            (integratedCircuitCardSystemRelatedData.AppInterchangeProfile != "" && integratedCircuitCardSystemRelatedData.AppInterchangeProfile != null) ||
            (integratedCircuitCardSystemRelatedData.AmountOther != "" && integratedCircuitCardSystemRelatedData.AmountOther != null) ||
            (integratedCircuitCardSystemRelatedData.AppPanSequenceNumber != "" && integratedCircuitCardSystemRelatedData.AppPanSequenceNumber != null) ||
            (integratedCircuitCardSystemRelatedData.CryptogramInformationData != "" && integratedCircuitCardSystemRelatedData.CryptogramInformationData != null))
            {
                return true;
            }
            return false;
        }
    }
}
