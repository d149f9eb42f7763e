/*
 * Validates, serialises and parses the DF60 national use data block of an authorization message.
 * ValidateNationalUseData1 checks each request field, adds an error code to the response and a
 * line to the shared trace log for each failure, and builds a bitmap of the optional fields that
 * are present in the static BitmapId counter. It then writes that bitmap back into the request's
 * BitmapIdentifier. GetNationalUseData1 turns the same object into encoded text through
 * SetPUDValues and prefixes a length, so validation has to run first for the bitmap field to be
 * emitted. ParseNationalUseData1 goes the other way, cutting a response string at fixed character
 * offsets into a new NationalUseData1.
 */
using Com.Prirevia.Ips.Gcag.Properties;
using System;
using System.Text;

namespace Com.Prirevia.Ips.Messageformatter
{
    /// <summary>
    /// Inherits Constants, so VALID_CHAR, EN_HEX and VariableLength10 are used below without
    /// qualification.
    /// </summary>
    internal class NationalUseData1MsgFormatter: Constants
    {
        //Bit map counter
        static int BitmapId = 0;
        /// <summary>
        /// Instance helper used by GetNationalUseData1 and SetPUDValues for length prefixes,
        /// justification and hex conversion; the static methods never use it, so those two methods
        /// need an instance of this class, which KeyManagementDataMsgFormatter also creates just to
        /// reach SetPUDValues.
        /// </summary>
        AuthorizationMessageFormatter objMessageFormatter = new AuthorizationMessageFormatter();
        /// <summary>
        /// Runs every check without returning early, so one call collects all errors at once and
        /// returns false if any check failed. It also changes the request by setting
        /// BitmapIdentifier. BitmapId is static, so its value is shared by all callers and is valid
        /// only between the reset below and the final write.
        /// </summary>
        internal static bool ValidateNationalUseData1(RequestISOMessage requestISOMessage,ResponseISOMessage responseISOMessage)
        {
            bool success = true;
            //Setting bit map counter zero while Validating all the input request parameters for national use data 1
            BitmapId = 0;

            #region "DF60"
            #region "DF60 PrimaryId"
            //Getting PrimaryId from NationalUseData objec and Validating if it is not null before comparison.
            if(!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.PrimaryId))
            {
                //Comparing value of PrimaryId with the expected value stored in the "Constants" class.
                if(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.PrimaryId != Constants.DF60_Primary_ID)
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseData1PrimaryId);

                    // Each trace entry is the local time, a tab, the ERR type, a tab, then the
                    // message and error code, added to the shared Utility.SBTraceInfo builder; the
                    // response error list and this log always receive the same code.
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in NationalUseData1MsgFormatter  class  :: ValidateNationalUseData1() method Error is : APIERR060_1 - "+AuthErrorCodes.ErrorCodeNationalUseData1PrimaryId + Environment.NewLine);

                    success = false;
                }
            }
            else
            {
                // A null or empty PrimaryId gets the same error code as a wrong one, so the field
                // is mandatory.
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseData1PrimaryId);

                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in NationalUseData1MsgFormatter  class  :: ValidateNationalUseData1() method Error is : APIERR060_1 - "+AuthErrorCodes.ErrorCodeNationalUseData1PrimaryId + Environment.NewLine);

                success = false;
            }
            #endregion

            #region "DF60 SecondaryId"
            //Getting NationalUseDataSecondaryId from NationalUseData1 objec and Validating if it is not null before comparison.
            if(!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SecondaryId))
            {
                //Comparing value of SecondaryId with the expected value stored in the "Constants" class.
                if(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SecondaryId != Constants.DF60_Secondary_ID)
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseData1SecondaryId);

                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in NationalUseDataMsg1Formatter  class  :: ValidateNationalUseData1() method Error is : APIERR060_2 - "+AuthErrorCodes.ErrorCodeNationalUseData1SecondaryId + Environment.NewLine);

                    success = false;
                }
            }
            else
            {
                // SecondaryId is mandatory in the same way; every field after this one is optional
                // and is checked only when present.
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseData1SecondaryId);

                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in NationalUseDataMsg1Formatter  class  :: ValidateNationalUseData1() method Error is : APIERR060_2 - "+AuthErrorCodes.ErrorCodeNationalUseData1SecondaryId + Environment.NewLine);

                success = false;
            }
            #endregion

            #region "DF60 SellerId"
            //Calling the method to validate the national use data 1 SellerId field
            if(!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SellerId))
            {
                //Setting the bit map counter for optional field SellerId
                GetBitmapValue(30);
                // The bit is set before this check, so an invalid SellerId still marks bit 30
                // while also adding its error code.
                if(!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SellerId,4,20,1,true,true,VALID_CHAR[4]))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseData1SellerId);

                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in NationalUseData1MsgFormatter  class  :: ValidateNationalUseData1() method Error is :  APIERR060_5 - "+AuthErrorCodes.ErrorCodeNationalUseData1SellerId + Environment.NewLine);

                    success = false;
                }
            }
            #endregion

            #region "DF60 SellerEmailAddress"
            //Calling the method to validate the national use data 1 SellerEmailAddress field
            if(!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SellerEmailAddress))
            {
                //Setting the bit map counter for optional field SellerEmailAddress
                GetBitmapValue(29);
                // The email address uses a larger length argument, 40, and a different character
                // set, VALID_CHAR[5], from SellerId and SellerTelephone.
                if(!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SellerEmailAddress,4,40,1,true,true,VALID_CHAR[5]))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseData1SellerEmailAddress);

                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in NationalUseData1MsgFormatter  class  :: ValidateNationalUseData1() method Error is : APIERR060_6 - "+AuthErrorCodes.ErrorCodeNationalUseData1SellerEmailAddress + Environment.NewLine);

                    success = false;
                }
            }
            #endregion

            #region "DF60 SellerTelephone"
            //Calling the method to validate the national use data 1 SellerTelephone field
            if(!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SellerTelephone))
            {
                //Setting the bit map counter for optional field SellerTelephone
                GetBitmapValue(28);
                if(!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SellerTelephone,4,20,1,true,true,VALID_CHAR[4]))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseData1SellerTelephone);

                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in NationalUseData1MsgFormatter  class  :: ValidateNationalUseData1() method Error is : APIERR060_7 - "+AuthErrorCodes.ErrorCodeNationalUseData1SellerTelephone + Environment.NewLine);

                    success = false;
                }
            }
            #endregion
            #region "DF60 TokenRequestorId"
            //Calling the method to validate the national use data 1 TokenRequestorId field
            if(!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.TokenRequestorId))
            {
                //Setting the bit map counter for optional field TokenRequestorId
                GetBitmapValue(27);
                // Unlike the other optional fields, TokenRequestorId passes 11 for both length
                // arguments.
                if(!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.TokenRequestorId,4,11,11,true,true,VALID_CHAR[4]))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseData1TokenRequestorId);

                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in NationalUseData1MsgFormatter  class  :: ValidateNationalUseData1() method Error is : APIERR060_8 - "+AuthErrorCodes.ErrorCodeNationalUseData1TokenRequestorId + Environment.NewLine);

                    success = false;
                }
            }
            #endregion
            #region "DF60 LastFourDigitPanReturnIndicator"
            //Calling the method to validate the national use data 1 LastFourDigitPanReturnIndicator field
            if(!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.LastFourDigitPanReturnIndicator))
            {
                //Setting the bit map counter for optional field LastFourDigitPanReturnIndicator
                GetBitmapValue(26);
                // The indicator is not checked against a character set; it must equal the constant
                // exactly.
                if (requestISOMessage.AuthorizationRequestProperties.NationalUseData1.LastFourDigitPanReturnIndicator != Constants.DF60_LastFourPanReturnIndicator) 
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseData1LastFourPanReturnIndicator);

                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in NationalUseData1MsgFormatter  class  :: ValidateNationalUseData1() method Error is : APIERR060_9 - "+AuthErrorCodes.ErrorCodeNationalUseData1LastFourPanReturnIndicator + Environment.NewLine);

                    success = false;
                }
            }
            #endregion
            // Writes the bitmap as eight upper-case hex digits. For example, with SellerId (bit
            // 30) and TokenRequestorId (bit 27) present, BitmapId is 0x40000000 | 0x08000000 and
            // the field becomes "48000000"; with no optional fields it is "00000000".
            requestISOMessage.AuthorizationRequestProperties.NationalUseData1.BitmapIdentifier = BitmapId.ToString("X").PadLeft(8,'0');
            #endregion

            return success;
        }

        /// <summary>
        /// This method will set the bit map position of optional dataFields using pDatafield 
        /// variable pDatafield (current position)
        /// </summary>
        /// <param name="pDatafield">Bit position of the optional field</param>
        internal static void GetBitmapValue(int pDatafield)
        {
            int varBit=1;
            // ORs in one bit without clearing any, so repeated calls for the same position have no
            // extra effect. Only the reset in ValidateNationalUseData1 clears the counter. For
            // example, pDatafield 26 adds 0x04000000.
            BitmapId=BitmapId | (varBit << pDatafield);
        }

        /// <summary>
        /// This Methos returns NationalUseData1
        /// </summary>
        internal string GetNationalUseData1(NationalUseData1 requestNationalUseData1)
        {
            // Fields are appended in a fixed order: PrimaryId, SecondaryId, bitmap, then the
            // optional fields from bit 30 down to bit 26. Absent fields are skipped entirely, so
            // nothing marks their place apart from the bitmap.
            StringBuilder SBProcessedData = new StringBuilder();

            #region "DF60"
            #region "DF60 PrimaryId"
            if(!string.IsNullOrEmpty(requestNationalUseData1.PrimaryId))
            {
                // Left-justified to 2 and hex-encoded, with no length prefix; SecondaryId below is
                // handled the same way with width 3.
                SBProcessedData.Append(SetPUDValues(requestNationalUseData1.PrimaryId,"L",false,4,2,false,true,false,true));
            }
            #endregion
            #region "DF60 SecondaryId"
            if(!string.IsNullOrEmpty(requestNationalUseData1.SecondaryId))
            {
                SBProcessedData.Append(SetPUDValues(requestNationalUseData1.SecondaryId,"L",false,4,3,false,true,false,true));
            }
            #endregion
            #region "DF60 BitmapId"
            if(!string.IsNullOrEmpty(requestNationalUseData1.BitmapIdentifier))
            {
                // encodeValue is false here because BitmapIdentifier is already hex text, so it is
                // left-justified to 8 and appended as written.
                SBProcessedData.Append(SetPUDValues(requestNationalUseData1.BitmapIdentifier,"L",false,4,8,false,true,false,false));
            }
            #endregion

            #region "DF60 SellerId"
            if(!string.IsNullOrEmpty(requestNationalUseData1.SellerId))
            {
                //Optional parameters
                SBProcessedData.Append(SetPUDValues(requestNationalUseData1.SellerId.PadRight(20,' '),"L",false,4,20,false,true,false,true));
            }
            #endregion

            #region "DF60 SellerEmailAddress"
            if(!string.IsNullOrEmpty(requestNationalUseData1.SellerEmailAddress))
            {
                //Optional parameters
                SBProcessedData.Append(SetPUDValues(requestNationalUseData1.SellerEmailAddress,VariableLength10,true,4,40,false,false,true,true));
            }
            #endregion

            #region "DF60 SellerTelephone"
            if(!string.IsNullOrEmpty(requestNationalUseData1.SellerTelephone))
            {
                //Optional parameters
                SBProcessedData.Append(SetPUDValues(requestNationalUseData1.SellerTelephone.PadRight(20,' '),"L",false,4,20,false,true,false,true));
            }
            #endregion
            #region "DF60 TokenRequestorId"
            if(!string.IsNullOrEmpty(requestNationalUseData1.TokenRequestorId))
            {
                SBProcessedData.Append(SetPUDValues(requestNationalUseData1.TokenRequestorId,"L",false,4,11,false,true,false,true));
            }
            #endregion
            #region "DF60 LastFourDigitPanReturnIndicator"
            if(!string.IsNullOrEmpty(requestNationalUseData1.LastFourDigitPanReturnIndicator))
            {
                SBProcessedData.Append(SetPUDValues(requestNationalUseData1.LastFourDigitPanReturnIndicator,"L",false,4,1,false,true,false,true));
            }
            #endregion

            string response = Convert.ToString(SBProcessedData);
            // If no field was present, the method returns an empty string with no length prefix.
            if(SBProcessedData.Length > 0 ) 
            {
                string strDataLength = "";
                // Halving the character count gives the length in bytes, on the basis that the
                // built text holds two characters per byte.
                int intDataLength=SBProcessedData.Length/2;
                strDataLength=objMessageFormatter.CalculateLength("LLL",intDataLength);
                strDataLength = objMessageFormatter.ConvertTo(strDataLength,EN_HEX);
                
                // The "LLL" length, converted to hex, is placed before the data.
                response = strDataLength + response;
            }
            #endregion
            return response;
        }
    
        /// <summary>
        /// This Methos to parse Response NationalUseData1
        /// </summary>
        /// <param name="strNUD">Input to the method</param>
        /// <returns>This method will return NationalUseData1 object with values parsed from input string</returns>
        internal static NationalUseData1 ParseNationalUseData1(string strNUD)
        {
            var respNationalUseData1 = new NationalUseData1();
            int sellerEmailLength = 0;
            if(strNUD.Length >= 2)
            {
                respNationalUseData1.PrimaryId = strNUD.Substring(0,2);
            }

            if(strNUD.Length >= 5)
            {
                respNationalUseData1.SecondaryId = strNUD.Substring(2,3);
            }

            if(strNUD.Length >= 9)
            {
                respNationalUseData1.BitmapIdentifier = strNUD.Substring(5,4);
            }

            if (strNUD.Length>= 29)
            {
                respNationalUseData1.SellerId = strNUD.Substring(9,20).Trim();
            }

            if(strNUD.Length >= 29+2)
            {
                try
                {
                    respNationalUseData1.VliSellerEmail = strNUD.Substring(29,2);
                    // A blank length indicator counts as 0, and a non-numeric one throws inside
                    // the try and is swallowed, leaving sellerEmailLength at 0.
                    sellerEmailLength = Convert.ToInt32(respNationalUseData1.VliSellerEmail == string.Empty ? "0" : respNationalUseData1.VliSellerEmail);
                }
                catch (Exception ) { ; }
            }

            if (strNUD.Length >= 31+sellerEmailLength)
            {
                // With a length of 0 the email becomes an empty string. With a length of 12, for
                // example, it covers offsets 31–42.
                respNationalUseData1.SellerEmailAddress = strNUD.Substring(31,sellerEmailLength);
            }

            if (strNUD.Length >= 31+sellerEmailLength+20)
            {
                // The telephone starts right after the email, so with a length of 12 it covers
                // offsets 43–62 and is trimmed of padding.
                respNationalUseData1.SellerTelephone =  strNUD.Substring(31+sellerEmailLength,20).Trim();
            }
            return respNationalUseData1;
        }

        /// <summary>
        /// This method will return the valid string formatted to hex and with specified length / width
        /// </summary>
        public string SetPUDValues(string temp, string varType, bool calculateLength, int bitNumber, int maxLength, bool isRightJustify, bool isLeftJustify, bool encodeLength, bool encodeValue)
        {
            if (temp == null)
                temp = "";

            string prefix = "";
            if(calculateLength)
            {
                // The prefix is computed from the unpadded length of the value, using the caller's
                // length type such as "L" or VariableLength10.
                prefix = objMessageFormatter.CalculateLength(varType, temp.Length);

                if(encodeLength)
                {
                    prefix = objMessageFormatter.ConvertTo(prefix, Constants.EN_HEX);
                }
            }

            // Both justification flags are checked independently; when both are true, right
            // justification runs first and left justification then reworks its result.
            if(isRightJustify)
            {
                temp = objMessageFormatter.RightJustifyFormatting(temp, maxLength);
            }
            
            if(isLeftJustify)
            {
                temp = objMessageFormatter.LeftJustifyFormatting(temp, maxLength);
            }           

            // Hex encoding is the last step, so it applies to any padding added by justification.
            if(encodeValue)
            {
                temp = objMessageFormatter.ConvertTo(temp, Constants.EN_HEX);
            }

            return (prefix  + temp);
        }
    }
}
