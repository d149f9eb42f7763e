/*
 * Builds the fields of an outgoing ISO-style authorization request and starts reading the
 * response. SetValue and SetValueSeondaryBitmap each take one field value. They mark its bit in a
 * primary or secondary header mask, may add a computed length prefix, pad and encode the value,
 * and append it to two shared builders: printRequest holds a printable copy and SbRequestGCAGISO
 * holds the request itself. Encoded values are also kept in CollectionRequestHEXValues, keyed by
 * field number. ConvertTo, CalculateLength and the two justify helpers do the per-field
 * transforms. On the response side, ConvertHexToResponseProperties passes hex text to a parser,
 * and CreateBitmaps turns hex bitmap characters into the primary bitmap and, when flagged, the
 * secondary bitmap.
 */
using System;
using System.IO;
using System.Text;

using Com.Prirevia.Ips.Gcag.Properties;


using Microsoft.Win32;

namespace Com.Prirevia.Ips.Messageformatter
{
    /// <summary>		
    /// Summary description for AuthorizationMessageFormatter.
    /// </summary>
    partial class AuthorizationMessageFormatter : Constants
    {
        /// <summary>
        /// SetValue
        /// </summary>
        /// <returns>Void</returns>
        internal void SetValue(string temp, string varType, bool calculateLength, int bitNumber, int maxLength, bool isRightJustify, bool isLeftJustify, bool encodeLength, bool encodeValue, bool toUpper = false)
        {
            // Uppercasing happens first, so the length prefix, padding and encoding all work on
            // the uppercased text.
            if (toUpper)
            {
                temp = temp.ToUpper();
            }
            // The entry trace is written only while SetValueTrace is false; setting it right after
            // means later calls skip the line.
            if (PropertyReader.DEBUGGER_FLAG_PROP == "ON" && SetValueTrace == false)
            {
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationMsgFormatter" + "  class " + " :: SetValue() method" + Environment.NewLine);
            }
            SetValueTrace = true;
            int length = temp.Length;
            string strLength = "";
            long x = 1;
            string value = "";
            // Marks the field in the primary header mask by setting bit bitNumber, counted from
            // the least significant end; for example, bitNumber 3 ORs in the value 8.
            _primaryHeader |= (long)((long)x << bitNumber);


            // The prefix counts the characters of the value before padding or encoding; for
            // example, a 7-character LLL value gets "007". The prefix goes to both builders and is
            // hex-encoded when encodeLength is set.
            if (calculateLength)
            {
                strLength = CalculateLength(varType, length);

                if (encodeLength)
                {
                    strLength = ConvertTo(strLength, Constants.EN_HEX);
                }

                printRequest.Append(strLength);
                SbRequestGCAGISO.Append(strLength);
            }

            // When calculateIccLength is set, temp is read as hex text and its byte count (half
            // its character count, rounded down) is written as a three-digit, hex-encoded prefix.
            // It goes only to the request, not the printed copy; for example, 20 hex characters
            // give "010".
            if (this.calculateIccLength == true)
            {
                length = temp.Length;
                length = length / 2;
                strLength = RightJustifyFormatting(Convert.ToString(length), 3);
                strLength = ConvertTo(strLength, Constants.EN_HEX);
                SbRequestGCAGISO.Append(strLength);
            }

            // Right justification pads with leading zeros and left justification with trailing
            // spaces, up to maxLength. Neither one shortens a longer value, and if both flags are
            // set the right padding already reaches maxLength, so the left step adds nothing.
            if (isRightJustify)
                temp = RightJustifyFormatting(temp, maxLength);

            if (isLeftJustify)
                temp = LeftJustifyFormatting(temp, maxLength);

            // Fields 55 and 11 are excluded here: with this method, field 55 is never hex-encoded
            // or recorded, and field 11 is handled in the next block.
            if (encodeValue == true && bitNumber != 55 && bitNumber != 11)
            {
                temp = ConvertTo(temp, Constants.EN_HEX);

                try
                {
                    // The hex form is stored under the field number; any exception from Add
                    // reaches the caller unchanged.
                    CollectionRequestHEXValues.Add(bitNumber, temp);
                }
                catch (Exception)
                {
                    throw;
                }

            }

            // When encodeValue is set, field 11 is always recorded, but it is hex-converted only
            // when iSCardIdentifier is true; otherwise its plain text is stored.
            if (encodeValue == true && bitNumber == 11)
            {
                if (iSCardIdentifier)
                {
                    temp = ConvertTo(temp, Constants.EN_HEX);
                }

                try
                {
                    CollectionRequestHEXValues.Add(bitNumber, temp);
                }
                catch (Exception)
                {
                    throw;
                }

            }

            // Only the printed copy is masked: field 62 and fields 29, 19 and 12 go through
            // PerformHexMasking with different arguments, while SbRequestGCAGISO always receives
            // the unmasked value.
            if (bitNumber == 62)
            {
                value = Utility.PerformHexMasking(temp, false, true, 10, 12);
                printRequest.Append(value);
            }

            else if (bitNumber == 29 || bitNumber == 19 || bitNumber == 12)
            {
                value = Utility.PerformHexMasking(temp, true, false, 0, 0);
              printRequest.Append(value);
            }

            else
              printRequest.Append(temp);

            
            // Each call appends its prefix and then its data, so the order of SetValue calls sets
            // the order of fields in the request.
            SbRequestGCAGISO.Append(temp); 
        }

        /// <summary>
        /// Setvalue for Seconday Bitmap
        /// </summary>
        /// <returns>Void</returns>
        internal void SetValueSeondaryBitmap(string temp, string varType, bool calculateLength, int bitNumber, int maxLength, bool isRightJustify, bool isLeftJustify, bool encodeLength, bool encodeValue, bool toUpper = false)
        {
            if (toUpper)
            {
                temp = temp.ToUpper();
            }
            // Unlike SetValue, this path writes no trace line, adds no ICC length prefix and masks
            // nothing in the printed copy.
            int length = temp.Length;
            string strLength = "";
            long x = 1;
            // Secondary fields are placed mirrored: the shift is 128 minus bitNumber, so field 128
            // sets bit 0, field 100 sets bit 28 and field 65 sets the top bit.
            _SecondaryHeader |= (long)((long)x << (128 - bitNumber));

            if (calculateLength)
            {
                strLength = CalculateLength(varType, length);

                if (encodeLength)
                {
                    strLength = ConvertTo(strLength, Constants.EN_HEX);
                }

                printRequest.Append(strLength);
                SbRequestGCAGISO.Append(strLength);
            }

            if (isRightJustify)
                temp = RightJustifyFormatting(temp, maxLength);

            if (isLeftJustify)
                temp = LeftJustifyFormatting(temp, maxLength);

            // Every call records the field: it is hex-encoded when encodeValue is set and the
            // field isn't 55; otherwise it is stored as given.
            if (encodeValue == true && bitNumber != 55)
            {
                temp = ConvertTo(temp, Constants.EN_HEX);

                try
                {
                    CollectionRequestHEXValues.Add(bitNumber, temp);
                }
                catch (Exception)
                {
                    throw;
                }
            }

            else
            {
                try
                {
                    CollectionRequestHEXValues.Add(bitNumber, temp);
                }
                catch (Exception)
                {
                    throw;
                }
            }


            printRequest.Append(temp);
            SbRequestGCAGISO.Append(temp);
        }


        /// <summary>
        /// Convert values to Hex o BCD
        /// </summary>
        /// <returns>string</returns>
        internal string ConvertTo(string values, string type)
        {
            // Same once-only trace pattern as SetValue, but here the flag is compared after
            // uppercasing.
            if (PropertyReader.DEBUGGER_FLAG_PROP.ToUpper() == "ON")
                if (!ConvertToTrace)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationMsgFormatter" + "  class " + " :: ConvertTo() method" + "\r\n");
                }
            ConvertToTrace = true;
            string outValue = "";

            // The type is matched after uppercasing. The binary type and any unrecognized type
            // both return the input unchanged, so only packed (BCD) and hex change the data.
            if (type.ToUpper().Equals(Constants.EN_BINRY))
            {
                outValue = values;
            }

            else if (type.ToUpper().Equals(Constants.EN_PACKD))
            {
                outValue = DataConversion.ConvertNumericsToBCD(values);
            }

            else if (type.ToUpper().Equals(Constants.EN_HEX))
            {
                outValue = DataConversion.ConvertStringToHex(values);
            }

            else return values;

            return outValue;
        }


        /// <summary>
        /// Calculate Length based on Vartype
        /// </summary>
        /// <returns>string</returns>
        internal string CalculateLength(string varType, int length)
        {
            if (PropertyReader.DEBUGGER_FLAG_PROP.ToUpper() == "ON")
                if (!CalculateLengthTrace)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationMsgFormatter" + "  class " + " :: CalculateLength() method" + "\r\n");
                }
            CalculateLengthTrace = true;
            string outLength = "";

            // LL gives at least two digits: 5 becomes "05" and 12 stays "12".
            if (varType.ToUpper().Equals("LL"))
            {
                if (length <= 9)
                {
                    outLength = "0" + length;
                    outLength = outLength.Trim();
                }
                else
                {
                    outLength = Convert.ToString(length);
                }
            }

            // LLL pads to three digits: 7 becomes "007", 45 becomes "045" and 123 stays "123".
            if (varType.ToUpper().Equals("LLL"))
            {
                if (length >= 10 && length <= 99)
                {
                    outLength = "0" + length;
                    outLength = outLength.Trim();
                }
                else if (length <= 9)
                {
                    outLength = "00" + length;
                    outLength = outLength.Trim();
                }
                else
                {
                    outLength = Convert.ToString(length);
                }
            }

            // Any other varType leaves the result empty, so callers append an empty prefix.
            return outLength;
        }


        /// <summary>
        /// Right Justify Formatting
        /// </summary>
        /// <returns>string</returns>
        internal string RightJustifyFormatting(string temp, int length)
        {
            // Prepends one zero per missing character: "45" with length 4 becomes "0045". A value
            // already at or past length is returned as it is.
            for (int i = temp.Length; i < length; i++)
            {
                temp = "0" + temp;
            }

            return temp;
        }

        /// <summary>
        /// Left Justify Formatting
        /// </summary>
        /// <returns>string</returns>
        internal string LeftJustifyFormatting(string temp, int length)
        {
            // Appends one space per missing character: "AB" with length 4 becomes "AB  ".
            for (int i = temp.Length; i < length; i++)
            {
                temp = temp + " ";
            }

            return temp;
        }

        #region Response Handling

        /// <summary>
        /// @This method converts a SC response formatted in Hex an assigns Values to Response Properties.
        /// </summary>
        /// <param name="strHexResponseString">A response returned by the SC, which is formatted in hexadecimal.</param>
        /// <returns>A constants of the type ResponseISOMessage </returns>
        private ResponseISOMessage ConvertHexToResponseProperties(string strHexResponseString)
        {
            // Null or empty input returns this fresh, empty ResponseISOMessage, so callers get an
            // object rather than null.
            ResponseISOMessage respIsoMessage = new ResponseISOMessage();

            try
            {

                // This entry trace is written on every call, without the debugger-flag check the
                // other methods use.
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationMsgFormatter" + "  class " + " :: ConvertHexToResponseProperties() method" + Environment.NewLine);

                if (strHexResponseString != null && strHexResponseString.Length > 0)
                {
                    respIsoMessage = ParseISOGCAGResponse(true, strHexResponseString);
                }

            }
            catch (Exception excepISOPercentScanner)
            {

                // Failures are logged with their message and then thrown on to the caller.
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError" + "  in AuthorizationMsgFormatter" + "  class " + " :: ConvertHexToResponseProperties() method" + " Error is : " + excepISOPercentScanner.Message + Environment.NewLine);
                throw excepISOPercentScanner;
            }
            return respIsoMessage;

        }
        #endregion
        /// <summary>
        /// Returns the Header together with its converted text
        /// </summary>
        /// <returns>string</returns>
        private String GetHeader()
        {
            // Shows the raw header text, followed on a new line, in parentheses, by the same text
            // decoded from hex.
            return this._header.ToString() + "\n( " + DataConversion.ConvertHexToString(this._header.ToString()) + " )";
        }

        /// <summary>
        /// Creates the bitmaps from the string read
        /// </summary>
        /// <param name="str">String read</param>
        /// <param name="bitMap">Bitmap string read</param>
        /// <param name="bitMapLen">Bitmap length </param>
        /// <returns>1 for a primary bitmap only, 2 with a secondary bitmap, -1 on error</returns>
        private int CreateBitmaps( StringReader str, char[] bitMap, int bitMapLen )
        {
            // Each hex character adds four bits, shifted in from the right, so 16 characters fill
            // the 64-bit long; for example, a leading "8" ends up as the top bit.
            long primaryBitMap = 0;
            int i;
            int tempHex;

            try
            {
                for( i = 0; i < bitMapLen; i++ )
                {
                    // A non-hex character makes Convert.ToInt32 throw a FormatException, which the
                    // catch below turns into a -1 return with _errorMessage set.
                    tempHex = Convert.ToInt32(bitMap[i].ToString(),16);
                    if( tempHex == -1 )
                    {
                        _errorMessage = "Invalid char found in the bitmap while creating long representation";
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError" + "  in AuthorizationMsgFormatter" + "  class " + " :: CreateBitmaps() method:" + _errorMessage + Environment.NewLine);
                        throw new Exception("Invalid char found in the bitmap while creating long representation");
                    }

                    primaryBitMap <<= 4;
                    primaryBitMap |= tempHex;
                }
            }
            catch( Exception ex )
            {
                _errorMessage = "Invalid char found in the bitmap" + ex.Message;
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError" + "  in AuthorizationMsgFormatter" + "  class " + " ::  CreateBitmaps():" + _errorMessage + Environment.NewLine);
                return -1;
            }

            // The primary value is stored before the secondary check, so it is kept even if
            // reading the secondary bitmap fails.
            this._primaryBitMap = primaryBitMap;

            // A set top bit in the primary bitmap means a secondary bitmap follows. It is read as
            // BMP_LEN * 2 characters from the reader's current position, which moves the reader
            // past them.
            long x = unchecked((long)0x8000000000000000);
            if(( primaryBitMap & x ) != 0)
            {
                int readLen = BMP_LEN * 2, readLen3;
                char[] tempBuff = new char[readLen];

                try
                {
                    readLen3 = str.Read( tempBuff, 0, readLen );
                }
                catch( Exception ex )
                {
                    // _invalidTrace is set only when reading fails, not when parsing fails.
                    _errorMessage = "Error occured when reading the Secondary Bitmap string" + ex.Message;
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError" + "  in AuthorizationMsgFormatter" + "  class " + " ::  CreateBitmaps():" + _errorMessage + Environment.NewLine);
                    _invalidTrace = true;
                    return -1;
                }

                if( readLen3 == -1 )
                {
                    _errorMessage = "Error occured when reading the Secondary Bitmap string ( EOF reached )";
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError" + "  in AuthorizationMsgFormatter" + "  class " + " ::  CreateBitmaps():" + _errorMessage + Environment.NewLine);
                    _invalidTrace = true;
                    return -1;
                }

                // The raw secondary characters are also kept as text.
                _secondaryBitmapStr = new StringBuilder();
                _secondaryBitmapStr.Append( tempBuff );

                try
                {
                    // Only the first bitMapLen characters of the buffer are parsed, into the same
                    // accumulator. With bitMapLen 16, the 16 new digits shift all the primary bits
                    // out, so the stored secondary value holds only the secondary digits.
                    for( i = 0; i < bitMapLen; i++ )
                    {
                        tempHex = Convert.ToInt32(tempBuff[i].ToString(),16);
                        if( tempHex == -1 )
                        {
                            _errorMessage = "Invalid char found in the bitmap while creating long representation";
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError" + "  in AuthorizationMsgFormatter" + "  class " + " ::  CreateBitmaps():" + _errorMessage + Environment.NewLine);
                            throw new Exception( _errorMessage );
                        }
                        primaryBitMap <<= 4;
                        primaryBitMap |= tempHex;
                    }
                }
                catch( Exception ex )
                {
                    _errorMessage = "Invalid char found in the bitmap :" + ex.Message;
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError" + "  in AuthorizationMsgFormatter" + "  class " + " ::  CreateBitmaps():" + _errorMessage + Environment.NewLine);
                    return -1;
                }
                FieldProperties fieldProperties = new FieldProperties( 0, FIELD_NAME[ 0 ], MAX_FIELD_LEN[ 0 ],FIELD_LEN_TYPE[ 0 ],FORMAT_EBCDIC,"", _secondaryBitmapStr.ToString() );

                this._secondaryBitMap = primaryBitMap;

                // 2 tells the caller a secondary bitmap was read; the 1 below means there is only
                // a primary bitmap.
                return 2;

            }
            return 1;
        }
    }

}
