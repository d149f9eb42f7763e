/*
 * Builds fixed-width, readable log text for an authorization response message and for the national
 * use data sub fields of requests and responses. Each response row puts a bit number in 7 columns
 * and a field name in 50 columns, then the field's hex form looked up in
 * CollectionResponseHexValue, then its decoded value in parentheses. A row is written only when
 * its field holds data. Secret values are turned into asterisks by MaskValue, and the card number
 * goes through the Utility masking calls. ResponseLogString appends to the shared
 * SbPrintResponseVal field, while both NUD builders replace the shared SbRequestNUD field before
 * writing.
 */
using Com.Prirevia.Ips.Gcag.Properties;
using System;
using System.Data.SqlClient;
using System.Text;
using System.Security.Cryptography;

namespace Com.Prirevia.Ips.Messageformatter
{
    internal partial class AuthorizationMessageFormatter : Constants
    {
        #region Request NUD Log String
        ///=================================================================================
        /// <summary>
        /// This method construct string for National use data
        /// using all avalibles by response object.
        /// </summary>
        /// <param name="requestNationalUseData">
        /// National use data sub fileds constructed by Response ISO message,
        /// with all properties and corrosonding database information.
        /// 
        /// </param>
        /// <returns>
        /// String containing coresonding National use data values.
        /// </returns>
        /// <remarks>
        /// This method takes all avalibles by response object, and construct
        /// one complete data string which later on use to log into log file.
        /// </remarks>
        //============================================================================
        private string RequestNUDLogString(RequestNationalUseData requestNationalUseData)
        {
            // The builder field is replaced rather than cleared, so text from any earlier NUD call
            // is dropped and the result holds only this request's sub fields. ResponseNUDLogString
            // reuses the same field in the same way.
            SbRequestNUD = new StringBuilder();
            // The header is padded to 50 columns like every label beneath it, so all values in
            // this block start in the same column.
            SbRequestNUD.Append("NATIONAL USE DATA2 SUB FIELDS".PadRight(50, ' ') + Environment.NewLine);
            // Each sub field gets a row only when it holds text, so an absent id leaves no empty
            // labelled line. Rows keep a fixed order: primary id, secondary id, commerce
            // indicator, verification value id, verification value, then the two transaction id
            // fields.
            if (!Validator.IsNullOrEmpty(requestNationalUseData.PrimaryId))
            {
                SbRequestNUD.Append("PRIMARY ID".PadRight(50, ' ') + requestNationalUseData.PrimaryId + Environment.NewLine);
            }
            if (!Validator.IsNullOrEmpty(requestNationalUseData.SecondaryId))
            {
                SbRequestNUD.Append("SECONDARY ID".PadRight(50, ' ') + requestNationalUseData.SecondaryId + Environment.NewLine);
            }
            // The indicator is tested through its ToString form, and string concatenation converts
            // it the same way when the row is appended.
            if (!Validator.IsNullOrEmpty(requestNationalUseData.ElectronicCommerceIndicator.ToString()))
            {
                SbRequestNUD.Append("ELECTRONIC COMMERCE INDICATOR VALUE".PadRight(50, ' ') + requestNationalUseData.ElectronicCommerceIndicator + Environment.NewLine);
            }
            if (!Validator.IsNullOrEmpty(requestNationalUseData.ElvibexVerificationValueId))
            {
                SbRequestNUD.Append("PRIREVIA VERIFICATION VALUE ID".PadRight(50, ' ') + requestNationalUseData.ElvibexVerificationValueId + Environment.NewLine);
            }
            if (!Validator.IsNullOrEmpty(requestNationalUseData.ElvibexVerificationValue))
            {
                // The verification value is never written in clear. MaskValue swaps every
                // character for an asterisk, so "AB12CD" is logged as "******" and only its length
                // shows.
                SbRequestNUD.Append("PRIREVIA VERIFICATION VALUE".PadRight(50, ' ') + MaskValue(requestNationalUseData.ElvibexVerificationValue) + Environment.NewLine);
            }
            if (!Validator.IsNullOrEmpty(requestNationalUseData.SafekeyTransactionIdValue))
            {
                SbRequestNUD.Append("XID ID".PadRight(50, ' ') + requestNationalUseData.SafekeyTransactionIdValue + Environment.NewLine);
            }
            if (!Validator.IsNullOrEmpty(requestNationalUseData.SafekeyTransactionId))
            {
                SbRequestNUD.Append("TRANSACTION ID (XID)".PadRight(50, ' ') + requestNationalUseData.SafekeyTransactionId + Environment.NewLine);
            }
            return SbRequestNUD.ToString();
        }
        #endregion Reqeust NUD Log String

        #region Response Log String
        ///=================================================================================
        /// <summary>
        /// This method construct string to log all values from response object.
        /// </summary>
        /// <param name="responseISOMessage">
        /// Object with all properties which are avalibles by database.
        /// </param>
        /// <returns>
        /// It returns a string after constructing a whole message with all properties.
        /// </returns>
        /// <remarks>
        /// This method handle each and every bit of response object and make a string 
        /// which will be shown later on log file.
        /// </remarks>
        //============================================================================
        private string ResponseLogString(ResponseISOMessage responseISOMessage)
        {
            // Holds the masked card number only while the bit 2 row is built, and is set back to
            // empty right after, so it cannot carry into a later row.
            string strMaskedPAN = "";
            // Appends to SbPrintResponseVal without clearing it first, so anything already in that
            // field stays at the head of the returned text. The heading line starts with the local
            // time and the INF log type, separated by tabs.
            SbPrintResponseVal.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tResponse Values : " + Environment.NewLine);
            // PadRight(146, '-') stretches the dash literal to 146 characters, so this rule has
            // the same width as the other padded rules in the block.
            SbPrintResponseVal.Append("----------------------------------------------------------------------------------".PadRight(146, '-') + Environment.NewLine);
            // Column header for the table. The 7 and 50 column widths match the widths used by
            // every field row below, so labels and values line up under it.
            SbPrintResponseVal.Append("Bit No".PadRight(7, ' ') + "Field Name".PadRight(50, ' ') + "Value                                   " + Environment.NewLine);
            SbPrintResponseVal.Append("----------------------------------------------------------------------------------".PadRight(146, '-') + Environment.NewLine);
            #region MTI

            // The MTI hex lookup and its ToString call run inside try. If that entry cannot be
            // read or converted, only the MTI row is left out and the rest of the log is still
            // built.
            try
            {
                SbPrintResponseVal.Append("--".PadRight(7, ' ') + "MESSAGE TYPE IDENTIFIER".PadRight(50, ' ') + CollectionResponseHexValue["MESSAGE TYPE IDENTIFIER"].ToString() + " ( " + responseISOMessage.AuthorizationResponseProperties.MessageTypeIdentifier + " ) " + Environment.NewLine);
            }
            catch (Exception)
            {
                //Suppress error
            }
            #endregion MTI

            #region Primary bitmap
            // The secondary bitmap text comes from the _secondaryBitmapStr field, set outside this
            // method. It is logged as row 1 only when that text is not empty.
            if (!Validator.IsNullOrEmpty(Convert.ToString(_secondaryBitmapStr)))
            {
                SbPrintResponseVal.Append(" 1".PadRight(7, ' ') + "SECONDARY BITMAP".PadRight(50, ' ') + _secondaryBitmapStr + Environment.NewLine);
            }
            #endregion Primary bitmap

            #region Bit 2 - Primary Account Number (PAN)
            if (!Validator.IsNullOrEmpty(Convert.ToString(responseISOMessage.AuthorizationResponseProperties.PrimaryAccountNumber)))
            {
                // The plain number goes through PerformMasking with counts 5 and 4, and its hex
                // form goes through PerformHexMasking with counts 10 and 12. Neither form of the
                // card number is appended unmasked.
                strMaskedPAN = Utility.PerformMasking(Convert.ToString(responseISOMessage.AuthorizationResponseProperties.PrimaryAccountNumber), false, true, 5, 4);
                SbPrintResponseVal.Append(" 2".PadRight(7, ' ') + "PRIMARY ACCOUNT NUMBER (PAN)".PadRight(50, ' ') + Utility.PerformHexMasking((string)CollectionResponseHexValue["PRIMARY ACCOUNT NUMBER (PAN)"], false, true, 10, 12) + " ( " + strMaskedPAN + " ) " + Environment.NewLine);
                // Reset so the masked number lives only for the bit 2 row.
                strMaskedPAN = "";
            }
            #endregion Bit 2 - Primary Account Number (PAN)

            #region Bit 3 - Processing Code
            // The code is matched as an exact string against a fixed list of literals, and the
            // first match names it. For example, "004800" gives "( CARD_AUTH_AAV )( 004800 )". A
            // code not in the list leaves the name empty, so "999999" gives "(  )( 999999 )".
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.ProcessingCode.ToString()))
            {
                // Any exception while naming or appending drops only the bit 3 row; the rows after
                // it are still written.
                try
                {
                    string strPC = string.Empty;

                    if (responseISOMessage.AuthorizationResponseProperties.ProcessingCode == "004000")
                    {
                        strPC = "CARD_AUTH";
                    }
                    else if (responseISOMessage.AuthorizationResponseProperties.ProcessingCode == "004800")
                    {
                        strPC = "CARD_AUTH_AAV";
                    }
                    else if (responseISOMessage.AuthorizationResponseProperties.ProcessingCode == "034000")
                    {
                        strPC = "ELVIBEX_CASH_CHECK";
                    }
                    else if (responseISOMessage.AuthorizationResponseProperties.ProcessingCode == "064000")
                    {
                        strPC = "ELVIBEX_TRAVL_ENCASH";
                    }
                    else if (responseISOMessage.AuthorizationResponseProperties.ProcessingCode == "174800")
                    {
                        strPC = "CARD_AAV";
                    }
                    else if (responseISOMessage.AuthorizationResponseProperties.ProcessingCode == "220000")
                    {
                        strPC = "AUTHORIZATION_ADJUSTMENT";
                    }
                    else if (responseISOMessage.AuthorizationResponseProperties.ProcessingCode == "000000")
                    {
                        strPC = "SYSTEM_AUDIT_CONTROL";
                    }
                    else if (responseISOMessage.AuthorizationResponseProperties.ProcessingCode == "004000")
                    {
                        strPC = "CARD_REVERSAL_ADVICE_SYSTEM_GENERATED_REVERSAL";
                    }
                    else if (responseISOMessage.AuthorizationResponseProperties.ProcessingCode == "024000")
                    {
                        strPC = "MERCHANT_INITIATED_REVERSAL";
                    }
                    // The row shows the hex form, then the name, then the raw code, each in its
                    // own parentheses. It ends with a literal "\r\n" where the other rows use
                    // Environment.NewLine.
                    SbPrintResponseVal.Append(" 3".PadRight(7, ' ') + "PROCESSING CODE".PadRight(50, ' ') + (string)CollectionResponseHexValue["PROCESSING CODE"] + " ( " + strPC + " )" +"( " + responseISOMessage.AuthorizationResponseProperties.ProcessingCode + " ) " +"\r\n");
                }
                catch (Exception)
                {
                    //Suppress if not parsable
                }
            }
            #endregion Bit 3 - Processing Code

            #region Bit 4 - Amount Transaction
            // Bits 4 to 42 share one pattern. A row is added only when the decoded property is not
            // empty, and it shows the hex entry stored under the field-name key, followed by the
            // decoded value in parentheses.
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.AmountTransaction))
            {
                // The (string) cast requires the hex entry to be a string or null. A null entry
                // concatenates as empty text, which leaves only the parenthesised decoded value
                // after the label.
                SbPrintResponseVal.Append(" 4".PadRight(7, ' ') + "AMOUNT, TRANSACTION".PadRight(50, ' ') + (string)CollectionResponseHexValue["AMOUNT, TRANSACTION"] + " ( " + responseISOMessage.AuthorizationResponseProperties.AmountTransaction + " ) " + Environment.NewLine);
            }
            #endregion Bit 4 - Amount Transaction

            #region Bit 11 - System Trace Audit Number
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.SystemTraceAuditNumber))
            {
                // For example, a trace number "000123" is written as "11" plus five spaces, the
                // padded name, the hex form, then " ( 000123 ) ".
                SbPrintResponseVal.Append("11".PadRight(7, ' ') + "SYSTEMS TRACE AUDIT NUMBER".PadRight(50, ' ') + (string)CollectionResponseHexValue["SYSTEMS TRACE AUDIT NUMBER"] + " ( " + responseISOMessage.AuthorizationResponseProperties.SystemTraceAuditNumber + " ) " + Environment.NewLine);
            }
            #endregion Bit 11 - System Trace Audit Number

            #region Bit 12 - Date and Time, Local Transaction
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.LocalTransactionDateAndTime))
            {
                SbPrintResponseVal.Append("12".PadRight(7, ' ') + "DATE AND TIME, LOCAL TRANSACTION".PadRight(50, ' ') + (string)CollectionResponseHexValue["DATE AND TIME, LOCAL TRANSACTION"] + " ( " + responseISOMessage.AuthorizationResponseProperties.LocalTransactionDateAndTime + " ) " + Environment.NewLine);
            }
            #endregion Bit 12 - Date and Time, Local Transaction

            #region Bit 15 - Date, Settlement
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.CardSettlementDate))
            {
                SbPrintResponseVal.Append("15".PadRight(7, ' ') + "DATE, SETTLEMENT".PadRight(50, ' ') + (string)CollectionResponseHexValue["DATE, SETTLEMENT"] + " ( " + responseISOMessage.AuthorizationResponseProperties.CardSettlementDate + " ) " + Environment.NewLine);
            }
            #endregion Bit 15 - Date, Settlement

            #region Bit 30 - Amounts, Original
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.AmountOriginal))
            {
                SbPrintResponseVal.Append("30".PadRight(7, ' ') + "AMOUNTS, ORIGINAL".PadRight(50, ' ') + (string)CollectionResponseHexValue["AMOUNTS, ORIGINAL"] + " ( " + responseISOMessage.AuthorizationResponseProperties.AmountOriginal + " ) " + Environment.NewLine);
            }
            #endregion Bit 30 - Amounts, Original

            #region Bit 31 - Acquirer Reference Data
            // Bit 31 is labelled and looked up as acquirer reference data, but its decoded value
            // comes from the TransactionId property.
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.TransactionId))
            {
                SbPrintResponseVal.Append("31".PadRight(7, ' ') + "ACQUIRER REFERENCE DATA".PadRight(50, ' ') + (string)CollectionResponseHexValue["ACQUIRER REFERENCE DATA"] + " ( " + responseISOMessage.AuthorizationResponseProperties.TransactionId + " ) " + Environment.NewLine);
            }
            #endregion Bit 31 - Acquirer Reference Data

            #region Bit 32 - Acquiring Institution Identification Code
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.AcquiringInstitutionIdCode))
            {
                SbPrintResponseVal.Append("32".PadRight(7, ' ') + "ACQUIRING INSTITUTION IDENTIFICATION CODE".PadRight(50, ' ') + (string)CollectionResponseHexValue["ACQUIRING INSTITUTION IDENTIFICATION CODE"] + " ( " + responseISOMessage.AuthorizationResponseProperties.AcquiringInstitutionIdCode + " ) " + Environment.NewLine);
            }
            #endregion Bit 32 - Acquiring Institution Identification Code

            #region Bit 34 - PAN, Extended
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.PrimaryAccountNumberExtended))
            {
                SbPrintResponseVal.Append("34".PadRight(7, ' ') + "PRIMARY ACCOUNT NUMBER, EXTENDED".PadRight(50, ' ') + (string)CollectionResponseHexValue["PRIMARY ACCOUNT NUMBER, EXTENDED"] + " ( " + responseISOMessage.AuthorizationResponseProperties.PrimaryAccountNumberExtended + " ) " + Environment.NewLine);
            }
            #endregion Bit 34 - PAN, Extended

            #region Bit 37 - Retrieval Reference Number
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.RetrievalReferenceNumber))
            {
                SbPrintResponseVal.Append("37".PadRight(7, ' ') + "RETRIEVAL REFERENCE NUMBER".PadRight(50, ' ') + (string)CollectionResponseHexValue["RETRIEVAL REFERENCE NUMBER"] + " ( " + responseISOMessage.AuthorizationResponseProperties.RetrievalReferenceNumber + " ) " + Environment.NewLine);
            }
            #endregion Bit 37 - Retrieval Reference Number

            #region Bit 38 - Approval Code
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.ApprovalCode))
            {
                SbPrintResponseVal.Append("38".PadRight(7, ' ') + "APPROVAL CODE".PadRight(50, ' ') + (string)CollectionResponseHexValue["APPROVAL CODE"] + " ( " + responseISOMessage.AuthorizationResponseProperties.ApprovalCode + " ) " + Environment.NewLine);
            }
            #endregion Bit 38 - Approval Code

            #region Bit 39 - Action Code
            // The action code goes through ToString before the emptiness test, so it is checked by
            // its text form.
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.ActionCode.ToString()))
            {
                SbPrintResponseVal.Append("39".PadRight(7, ' ') + "ACTION CODE".PadRight(50, ' ') + (string)CollectionResponseHexValue["ACTION CODE"] + " ( " + responseISOMessage.AuthorizationResponseProperties.ActionCode + " ) " + Environment.NewLine);
            }
            #endregion Bit 39 - Action Code

            #region Bit 41 - Card Acceptor Terminal Identification
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.CardAcceptorTerminalId))
            {
                SbPrintResponseVal.Append("41".PadRight(7, ' ') + "CARD ACCEPTOR TERMINAL IDENTIFICATION".PadRight(50, ' ') + (string)CollectionResponseHexValue["CARD ACCEPTOR TERMINAL IDENTIFICATION"] + " ( " + responseISOMessage.AuthorizationResponseProperties.CardAcceptorTerminalId + " ) " + Environment.NewLine);
            }
            #endregion Bit 41 - Card Acceptor Terminal Identification

            #region Bit 42 - Card Acceptor Identification Code
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.CardAcceptorIdCode))
            {
                SbPrintResponseVal.Append("42".PadRight(7, ' ') + "CARD ACCEPTOR IDENTIFICATION CODE".PadRight(50, ' ') + (string)CollectionResponseHexValue["CARD ACCEPTOR IDENTIFICATION CODE"] + " ( " + responseISOMessage.AuthorizationResponseProperties.CardAcceptorIdCode + " ) " + Environment.NewLine);
            }
            #endregion Bit 42 - Card Acceptor Identification Code

            #region Bit 44 - Additional Response Data
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.AdditionalResponseData))
            {
                // After the raw value comes the text from AdditionalDataDescription. For example,
                // "Z" gives "( Z -  Billing Postal Code only correct.) ". A code with no mapping
                // leaves nothing between the dash and the closing parenthesis.
                SbPrintResponseVal.Append("44".PadRight(7, ' ') + "ADDITIONAL RESPONSE DATA".PadRight(50, ' ') + (string)CollectionResponseHexValue["ADDITIONAL RESPONSE DATA"] + " ( " + responseISOMessage.AuthorizationResponseProperties.AdditionalResponseData + " -  " + AdditionalDataDescription(responseISOMessage.AuthorizationResponseProperties.AdditionalResponseData) + ") " + Environment.NewLine);
            }
            #endregion Bit 44 - Additional Response Data

            #region Bit 49 - Currency Code, Transaction
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.TransactionCurrencyCode))
            {
                // Enum.Parse turns the code text into a CurrencyCodes value, which prints by its
                // member name. Convert.ToInt16 with the {0:000} format pads the number to three
                // digits, so "36" shows as "( 036 )". If either step throws, only the bit 49 row
                // is dropped.
                try
                {
                    SbPrintResponseVal.Append("49".PadRight(7, ' ') + "CURRENCY CODE, TRANSACTION".PadRight(50, ' ') + (string)CollectionResponseHexValue["CURRENCY CODE, TRANSACTION"] + " ( " + (CurrencyCodes)Enum.Parse(typeof(CurrencyCodes), responseISOMessage.AuthorizationResponseProperties.TransactionCurrencyCode.ToString()) + " ) ( " + string.Format("{0:000}", Convert.ToInt16(responseISOMessage.AuthorizationResponseProperties.TransactionCurrencyCode)) + " ) " + Environment.NewLine);
                }
                catch(Exception)
                {
                    //Suppress error if not parsable
                }
            }
            #endregion Bit 49 - Currency Code, Transaction

            #region Bit 54 - Amounts, Additional
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.AdditionalAmount))
            {
                // Bit 54 is shown with the hex entry from its own lookup key and the decoded
                // amount in parentheses.
                SbPrintResponseVal.Append("54".PadRight(7, ' ') + "AMOUNTS, ADDITIONAL".PadRight(50, ' ') + (string)CollectionResponseHexValue["AMOUNT, ADDITIONAL"] + " ( " + responseISOMessage.AuthorizationResponseProperties.AdditionalAmount + " ) " + Environment.NewLine);
            }
            #endregion Bit 54 - Amounts, Additional

            #region Bit 55 - Integrated Circuit Card System Related Data
            // The whole ICC block is written only when the header version name is present. It
            // holds a summary row, then one indented row for each ICC element.
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.IccRelatedData.IccHeaderVersionName))
            {
                // When both the cryptogram and the response code are present, the summary row
                // joins the version name, version number, cryptogram and the first two characters
                // of the response code. This path takes Substring(0, 2) on that code, so it needs
                // the code to be at least two characters long.
                if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCryptogram) && !Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode))
                {
                    SbPrintResponseVal.Append("--------------------------------------------------------------------------------------------------------------------------------------------------" + Environment.NewLine);
                    SbPrintResponseVal.Append("55".PadRight(7, ' ') + "INTEGRATED CIRCUIT CARD SYSTEM RELATED DATA".PadRight(50, ' ') + (string)CollectionResponseHexValue["INTEGRATED CIRCUIT CARD SYSTEM RELATED DATA"] + " (" + responseISOMessage.AuthorizationResponseProperties.IccRelatedData.IccHeaderVersionName + responseISOMessage.AuthorizationResponseProperties.IccRelatedData.IccHeaderVersionNumber + responseISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCryptogram + responseISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode.Substring(0, 2) + ") " + Environment.NewLine);
                
                }
                else
                {
                    // When either value is missing, the summary shows only the version name and
                    // number, so a half-filled cryptogram and code pair never appears in the
                    // summary line.
                    SbPrintResponseVal.Append("--------------------------------------------------------------------------------------------------------------------------------------------------" + Environment.NewLine);
                    SbPrintResponseVal.Append("55".PadRight(7, ' ') + "INTEGRATED CIRCUIT CARD SYSTEM RELATED DATA".PadRight(50, ' ') + (string)CollectionResponseHexValue["INTEGRATED CIRCUIT CARD SYSTEM RELATED DATA"] + " (" + responseISOMessage.AuthorizationResponseProperties.IccRelatedData.IccHeaderVersionName + responseISOMessage.AuthorizationResponseProperties.IccRelatedData.IccHeaderVersionNumber + ") " + Environment.NewLine);
                
                }
                // The detail rows use a blank 7-column bit number, which indents them under the
                // bit 55 row. The name and version number rows are written with no emptiness
                // check.
                SbPrintResponseVal.Append("--------------------------------------------------------------------------------------------------------------------------------------------------" + Environment.NewLine);
                SbPrintResponseVal.Append(" ".PadRight(7, ' ') + "ICC HEADER VERSION NAME".PadRight(50, ' ') + responseISOMessage.AuthorizationResponseProperties.IccRelatedData.IccHeaderVersionName + "" + Environment.NewLine);
                
                SbPrintResponseVal.Append(" ".PadRight(7, ' ') + "ICC HEADER VERSION NUMBER".PadRight(50,' ') + responseISOMessage.AuthorizationResponseProperties.IccRelatedData.IccHeaderVersionNumber + "" + Environment.NewLine);
                
                // A missing cryptogram is written as "N/A" instead of leaving its row out, so the
                // detail block keeps the same rows from one message to the next.
                if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCryptogram))
                {
                    SbPrintResponseVal.Append(" ".PadRight(7, ' ') + "ICC AUTHORIZATION RESPONSE CRYPTOGRAM".PadRight(50, ' ') + responseISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCryptogram + "" + Environment.NewLine);
                }
                else
                {
                    SbPrintResponseVal.Append(" ".PadRight(7, ' ') + "ICC AUTHORIZATION RESPONSE CRYPTOGRAM".PadRight(50, ' ') + "N/A" + Environment.NewLine);
                }
                

                // The response code row follows the same rule: the full code when present,
                // otherwise "N/A".
                if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode))
                {
                    SbPrintResponseVal.Append(" ".PadRight(7, ' ') + "ICC AUTHORIZATION RESPONSE CODE".PadRight(50, ' ') + responseISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode + "" + Environment.NewLine);
                }

                else
                {
                    SbPrintResponseVal.Append(" ".PadRight(7, ' ') + "ICC AUTHORIZATION RESPONSE CODE".PadRight(50, ' ') + "N/A" + Environment.NewLine);
                }

                

                if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode))
                {
                    SbPrintResponseVal.Append(" ".PadRight(7, ' ') + "ISSUER SCRIPT DATA".PadRight(50, ' ') + responseISOMessage.AuthorizationResponseProperties.IccRelatedData.IssuerScriptData + "" + Environment.NewLine);
                }

               else
                {
                    SbPrintResponseVal.Append(" ".PadRight(7, ' ') + "ISSUER SCRIPT DATA".PadRight(50, ' ') +"N/A" + Environment.NewLine);
                }
            }
            #endregion Bit 55 - Integrated Circuit Card System Related Data

            #region Bit 60 - National Use Data1
            // Bit 60 checks the property with string.IsNullOrEmpty directly, unlike most rows,
            // which use Validator.
            if (!string.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.NationalUseData1))
            {
                SbPrintResponseVal.Append("60".PadRight(7, ' ') + "NATIONAL USE DATA1".PadRight(50, ' ') + (string)CollectionResponseHexValue["NATIONAL USE DATA1"] + " ( " + responseISOMessage.AuthorizationResponseProperties.NationalUseData1 + " ) " + Environment.NewLine);
            }
            #endregion Bit 60 - National Use Data1

            string strDataForBit61 = string.Empty;

            // Built before the bit 61 test so that test can check the joined text. String
            // concatenation treats null parts as empty, so primary id "AB", secondary id "CD" and
            // verification value "1234" join to "ABCD****".
            strDataForBit61 = responseISOMessage.AuthorizationResponseProperties.NationalUseData.PrimaryId + responseISOMessage.AuthorizationResponseProperties.NationalUseData.SecondaryId + MaskValue(responseISOMessage.AuthorizationResponseProperties.NationalUseData.ElvibexVerificationValue);

            #region Bit 61 - National Use Data 2
            // The row appears when any of the three parts gave text. The hex entry is masked as a
            // whole, so only its length is visible, while the ids in the decoded part stay
            // readable.
            if (!string.IsNullOrEmpty(strDataForBit61))
            {
                SbPrintResponseVal.Append("61".PadRight(7, ' ') + "NATIONAL USE DATA 2".PadRight(50, ' ') + MaskValue((string)CollectionResponseHexValue["NATIONAL USE DATA2"]) + " ( " + strDataForBit61 + " ) " + Environment.NewLine);
            }
            #endregion Bit 61 - National Use Data 2

            #region Bit 62 - Private Use Data 1
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.ValidationInformation))
            {
                // Two separate checks decide the bit 62 row: the boolFlag field and the
                // Digital_GateWay_Request setting from PropertyReader. Each check that is true
                // appends its own row with the same content.
                if (boolFlag)
                {
                    SbPrintResponseVal.Append("62".PadRight(7, ' ') + "PRIVATE USE DATA1".PadRight(50, ' ') + (string)CollectionResponseHexValue["PRIVATE USE DATA1"] + " ( " + responseISOMessage.AuthorizationResponseProperties.ValidationInformation + " )" + Environment.NewLine);
                }
                    if (Com.Prirevia.Ips.Gcag.Properties.PropertyReader.Digital_GateWay_Request)
                    {
                        SbPrintResponseVal.Append("62".PadRight(7, ' ') + "PRIVATE USE DATA1".PadRight(50, ' ') + (string)CollectionResponseHexValue["PRIVATE USE DATA1"] + " ( " + responseISOMessage.AuthorizationResponseProperties.ValidationInformation + " )" + Environment.NewLine);
                }
             }
            #endregion Bit 62 - Private Use Data 1

            #region Bit 63 - Private Use Data 2
            // The row is gated on RequestTypeIdentifier being present, but it prints the whole
            // VerificationInformation object through string concatenation, so that object's
            // ToString decides the text shown.
            if (!Validator.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.VerificationInformation.RequestTypeIdentifier))
            {
                SbPrintResponseVal.Append("63".PadRight(7, ' ') + "PRIVATE USE DATA2".PadRight(50, ' ') + (string)CollectionResponseHexValue["PRIVATE USE DATA2"] + " ( " + responseISOMessage.AuthorizationResponseProperties.VerificationInformation + " ) " + Environment.NewLine);
            }
            #endregion Bit 63 - Private Use Data 2

            #region Bit 96 - Key Management Data

            // Bit 96 is logged only when the key management object exists and at least one of its
            // eight sub fields is not empty. A null object or all-empty sub fields leave the
            // section out entirely.
            if (responseISOMessage.AuthorizationResponseProperties.KeyManagementData != null)
            {
                if (!string.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.KeyManagementData.PrimaryId) || !string.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SecondaryId) ||
                    !string.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyData) || !string.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyMAC) ||
                    !string.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyPin) || !string.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyDataCheckValue) ||
                    !string.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyMACCheckValue) || !string.IsNullOrEmpty(responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyPinCheckValue))
                {
                    // The summary joins the two ids, then the three session keys in PIN, MAC, data
                    // order, each masked. The three check values follow in the same PIN, MAC, data
                    // order without masking.
                    string strBit96 = responseISOMessage.AuthorizationResponseProperties.KeyManagementData.PrimaryId + responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SecondaryId + MaskValue(responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyPin) + MaskValue(responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyMAC) + MaskValue(responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyData) + responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyPinCheckValue + responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyMACCheckValue + responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyDataCheckValue;
                    SbPrintResponseVal.Append("--------------------------------------------------------------------------------------------------------------------------------".PadRight(146, '-') + Environment.NewLine);
                    // The hex form of the whole field is masked as well, so the keys cannot be
                    // read back from their hex encoding in the log.
                    SbPrintResponseVal.Append("96".PadRight(7, ' ') + "KEY MANAGEMENT DATA".PadRight(50, ' ') + MaskValue((string)CollectionResponseHexValue["KEY MANAGEMENT DATA"]) + " ( " + strBit96 + " )" + Environment.NewLine);
                    SbPrintResponseVal.Append("--------------------------------------------------------------------------------------------------------------------------------".PadRight(146, '-') + Environment.NewLine);
                    // One detail row follows for each sub field, with the same masking as the
                    // summary, so no session key appears in clear anywhere in the section. Labels
                    // carry their own trailing spaces, and PadRight still pads each one to 50
                    // columns.
                    SbPrintResponseVal.Append("  ".PadRight(7, ' ') + "PRIMARY ID   ".PadRight(50, ' ') + responseISOMessage.AuthorizationResponseProperties.KeyManagementData.PrimaryId + Environment.NewLine);
                    SbPrintResponseVal.Append("  ".PadRight(7, ' ') + "SECONDARY ID ".PadRight(50, ' ') + responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SecondaryId + Environment.NewLine);
                    SbPrintResponseVal.Append("  ".PadRight(7, ' ') + "SESSION KEY PIN  ".PadRight(50, ' ') + MaskValue(responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyPin) + Environment.NewLine);
                    SbPrintResponseVal.Append("  ".PadRight(7, ' ') + "SESSION KEY MAC  ".PadRight(50, ' ') + MaskValue(responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyMAC) + Environment.NewLine);
                    SbPrintResponseVal.Append("  ".PadRight(7, ' ') + "SESSION KEY DATA".PadRight(50, ' ') + MaskValue(responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyData) + Environment.NewLine);
                    SbPrintResponseVal.Append("  ".PadRight(7, ' ') + "SESSION KEY PIN CHECK VALUE  ".PadRight(50, ' ') + responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyPinCheckValue + Environment.NewLine);
                    SbPrintResponseVal.Append("  ".PadRight(7, ' ') + "SESSION KEY MAC CHECK VALUE  ".PadRight(50, ' ') + responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyMACCheckValue + Environment.NewLine);
                    SbPrintResponseVal.Append("  ".PadRight(7, ' ') + "SESSION KEY DATA CHECK VALUE".PadRight(50, ' ') + responseISOMessage.AuthorizationResponseProperties.KeyManagementData.SessionKeyDataCheckValue + Environment.NewLine);
                    SbPrintResponseVal.Append("--------------------------------------------------------------------------------------------------------------------------------".PadRight(146, '-') + Environment.NewLine);
                }
            }
            #endregion Bit 96 - Key Management Data

            // Returns everything in the shared builder, including any text that was in it before
            // this call.
            return SbPrintResponseVal.ToString();
        }
        #endregion Response Log String

        #region Additional Data Description
        ///=================================================================================
        /// <summary>
        /// This method description for different type of errors from response mesage.
        /// </summary>
        /// <param name="code">
        /// Value of code in string format.
        /// </param>
        /// <returns>
        /// Description in string format .
        /// </returns>
        /// <remarks>
        /// This method takes one code value and returns its corrosponding description.
        /// </remarks>
        //============================================================================
        private string AdditionalDataDescription(string code)
        {
            string description = String.Empty;

            // The code is upper-cased first, so "y" and "Y" get the same text. Only the single
            // letters listed below match, so a longer code or an unlisted letter returns the empty
            // string. The code must not be null, because ToUpper is called on it.
            switch (code.ToUpper())
            {
                case "Y":
                    description = "Yes, Billing Address and Postal Code are both correct.";
                    break;
                case "N":
                    description = "No, Billing Address and Postal Code are both incorrect.";
                    break;
                case "A":
                    description = "Billing Address only correct.";
                    break;
                case "Z":
                    description = "Billing Postal Code only correct.";
                    break;
                case "U":
                    description = "Information unavailable.";
                    break;
                case "S":
                    description = "SE not allowed AAV function.";
                    break;
                case "R":
                    description = "System unavailable; retry.";
                    break;
                case "L":
                    description = "CM Name and Billing Postal Code match.";
                    break;
                case "M":
                    description = "CM Name, Billing Address and Postal Code match.";
                    break;
                case "O":
                    description = "CM Name and Billing Address match.";
                    break;
                case "K":
                    description = "CM Name matches.";
                    break;
                case "D":
                    description = "CM Name incorrect, Billing Postal Code matches.";
                    break;
                case "E":
                    description = "CM Name incorrect, Billing Address and Postal Code match.";
                    break;
                case "F":
                    description = "CM Name incorrect, Billing Address matches.";
                    break;
                case "W":
                    description = "No, CM Name, Billing Address and Postal Code are all incorrect.";
                    break;
                // An unknown code leaves the description empty, and that empty text is what the
                // caller appends after its dash.
                default:
                    break;
            }
            return description;
        }

        private static string MaskValue(string value)
        {
            // Null and empty input are returned unchanged, so a caller concatenating the result of
            // a null value gets no text. Any other value becomes asterisks of the same length, so
            // "1234567890" becomes "**********".
            return string.IsNullOrEmpty(value) ? value : new string('*', value.Length);
        }

        #endregion Additional Data Description

        #region Response NUD Log String
        ///=================================================================================
        /// <summary>
        /// This method construct string for National use data
        /// using all avalibles by response object.
        /// </summary>
        /// <param name="responseNationalUseData">
        /// National use data sub fileds constructed by Request ISO message,
        /// with all properties and corrosonding database information.
        /// </param>
        /// <returns>
        /// String containing coresonding National use data values.
        /// </returns>
        /// <remarks>
        /// This method takes all avalibles by response object, and construct
        /// one complete data string which later on use to log into log file.
        /// </remarks>
        //============================================================================
        private string ResponseNUDLogString(ResponseNationalUseData responseNationalUseData)
        {
            // Replaces the shared SbRequestNUD builder, which also drops any request NUD text held
            // in that field. Unlike the request version, all three rows are written
            // unconditionally, so an empty id still gets its labelled row with nothing after the
            // label.
            SbRequestNUD = new StringBuilder();
            SbRequestNUD.Append("NATIONAL USE DATA SUB FIELDS " + Environment.NewLine);
            SbRequestNUD.Append("PRIMARY ID                         ".PadRight(50, ' ') + responseNationalUseData.PrimaryId + Environment.NewLine);
            SbRequestNUD.Append("SECONDARY ID                       ".PadRight(50, ' ') + responseNationalUseData.SecondaryId + Environment.NewLine);
            // Like every other verification value in this class, this one is masked, so only its
            // length reaches the log.
            SbRequestNUD.Append("PRIREVIA VERIFICATION VALUE".PadRight(50, ' ') + MaskValue(responseNationalUseData.ElvibexVerificationValue) + Environment.NewLine);

            // Returns only this call's text, because the builder was replaced at the start of the
            // method.
            return SbRequestNUD.ToString();
        }
        #endregion Response NUD Log String
    }
}
