/*
 * Validates, serialises and parses the DF96 key management data block of an authorization message.
 * ValidateKeyManagementData treats all five request fields as mandatory and, for each failure,
 * adds an error code to the response and a line to the shared trace log. GetKeyManagementData
 * joins the present fields using NationalUseData1MsgFormatter.SetPUDValues and prefixes a
 * hex-encoded length. ParseKeyManagementData reads a response string of hex text at fixed offsets
 * into a ResponseKeyManagementData.
 */
using Com.Prirevia.Ips.Gcag.Properties;
using System;
using System.Text;

namespace Com.Prirevia.Ips.Messageformatter
{
    /// <summary>
    /// Inherits Constants for VALID_CHAR and EN_HEX; unlike NationalUseData1MsgFormatter, it keeps
    /// no fields and no shared bitmap.
    /// </summary>
    internal class KeyManagementDataMsgFormatter: Constants
    {
        /// <summary>
        /// Runs every check without returning early, so all errors are collected in one pass and
        /// the result is false if any check failed. Unlike DF60 it has no optional fields, so a
        /// missing value is always an error.
        /// </summary>
        internal static bool ValidateKeyManagementData(RequestISOMessage requestISOMessage,ResponseISOMessage responseISOMessage)
        {
            bool success = true;

            //Getting PrimaryId from KeyManagementData object and Validating if it is not null before comparison.
            if(!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.KeyManagementData.PrimaryId))
            {
                //Comparing value of PrimaryId with the expected value stored in the "Constants" class.
                if(requestISOMessage.AuthorizationRequestProperties.KeyManagementData.PrimaryId != Constants.DF96_Primary_ID)
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeKeyManagementDataPrimaryId);

                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in KeyManagementData  class  :: ValidateKeyManagementData() method Error is : APIERR096_1 - " +AuthErrorCodes.ErrorCodeKeyManagementDataPrimaryId + Environment.NewLine);

                    success = false;
                }
            }
            else
            {
                // A null or empty PrimaryId gets the same error code as one that does not match
                // DF96_Primary_ID.
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeKeyManagementDataPrimaryId);

                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in KeyManagementData  class  :: ValidateKeyManagementData() method Error is : APIERR096_1 - " +AuthErrorCodes.ErrorCodeKeyManagementDataPrimaryId + Environment.NewLine);

                success = false;
            }

            //Getting SecondaryId from KeyManagementData object and Validating if it is not null before comparison.
            if(!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.KeyManagementData.SecondaryId))
            {
                //Comparing value of SecondaryId with the expected value stored in the "Constants" class.
                if(requestISOMessage.AuthorizationRequestProperties.KeyManagementData.SecondaryId != Constants.DF96_Secondary_ID)
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeKeyManagementDataSecondaryId);

                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in KeyManagementData  class  :: ValidateKeyManagementData() method Error is : APIERR096_2 - "+AuthErrorCodes.ErrorCodeKeyManagementDataSecondaryId + Environment.NewLine);

                    success = false;
                }
            }
            else
            {
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeKeyManagementDataSecondaryId);

                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in KeyManagementData  class  :: ValidateKeyManagementData() method Error is : APIERR096_2 - "+AuthErrorCodes.ErrorCodeKeyManagementDataSecondaryId + Environment.NewLine);

                success = false;
            }

            //validating the SessionPINKeyCheckValue
            if(!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue))
            {
                //Calling the method to validate the SessionPINKeyCheckValue field
                if(!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue,96,6,6,true,true,VALID_CHAR[16]))
                {
                    // Reached when the PIN key check value fails Validator.ValidateValue with the
                    // arguments 96, 6, 6 and character set VALID_CHAR[16]; when it is absent, the
                    // same code is added in the branch below.
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeKeyManagementDataSessionPinKeyCheckValue);

                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in KeyManagementData  class  :: ValidateKeyManagementData() method Error is : APIERR096_3 - "+AuthErrorCodes.ErrorCodeKeyManagementDataSessionPinKeyCheckValue + Environment.NewLine);

                    success = false;
                }
            }
            else
            {
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeKeyManagementDataSessionPinKeyCheckValue);

                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in KeyManagementData  class  :: ValidateKeyManagementData() method Error is : APIERR096_3 - "+AuthErrorCodes.ErrorCodeKeyManagementDataSessionPinKeyCheckValue + Environment.NewLine);

                success = false;
            }

            //validating the SessionMACKeyCheckValue
            if(!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue))
            {
                //Comparing the value with the expected value
                if(requestISOMessage.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue != "000000")
                {
                    // The MAC check value is not checked against a character set; it is accepted
                    // only as the literal "000000". The DATA check value below follows the same
                    // rule.
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeKeyManagementDataSessionMacKeyCheckValue);

                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in KeyManagementData  class  :: ValidateKeyManagementData() method Error is : APIERR096_4 - "+AuthErrorCodes.ErrorCodeKeyManagementDataSessionMacKeyCheckValue + Environment.NewLine);

                    success = false;
                }
            }
            else
            {
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeKeyManagementDataSessionMacKeyCheckValue);

                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in KeyManagementData  class  :: ValidateKeyManagementData() method Error is : APIERR096_4 - "+AuthErrorCodes.ErrorCodeKeyManagementDataSessionMacKeyCheckValue + Environment.NewLine);

                success = false;
            }

            //validating the SessionKeyDataCheckValue
            if(!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue))
            {
                //Comparing the value with the expected value
                if(requestISOMessage.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue != "000000")
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeKeyManagementDataSessionDataKeyCheckValue);

                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in KeyManagementData  class  :: ValidateKeyManagementData() method Error is : APIERR096_5 - "+AuthErrorCodes.ErrorCodeKeyManagementDataSessionDataKeyCheckValue + Environment.NewLine);

                    success = false;
                }
            }
            else
            {
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeKeyManagementDataSessionDataKeyCheckValue);

                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t"+ ""+Utility.ErrorType.ERR+ ""+"\t"+"Error  in KeyManagementData  class  :: ValidateKeyManagementData() method Error is : APIERR096_5 - "+AuthErrorCodes.ErrorCodeKeyManagementDataSessionDataKeyCheckValue + Environment.NewLine);

                success = false;
            }

            return success;
        }

        /// <summary>
        /// Fields are appended in order: PrimaryId, SecondaryId, then the PIN, MAC and DATA check
        /// values, each only when non-empty. New formatter instances are created on every call.
        /// </summary>
        internal string GetKeyManagementData(KeyManagementData KeyManagementDataObj)
        {
            StringBuilder SBProcessedData = new StringBuilder();
            NationalUseData1MsgFormatter nationalUseData1MsgFormatter = new NationalUseData1MsgFormatter();
            AuthorizationMessageFormatter authorizationformatter = new AuthorizationMessageFormatter();
            string response=string.Empty;
    
            #region KeyManagementData
            if(!string.IsNullOrEmpty(KeyManagementDataObj.PrimaryId))
            {
                // Left-justified to 2 and hex-encoded, like the DF60 PrimaryId; SecondaryId uses
                // width 3.
                SBProcessedData.Append(nationalUseData1MsgFormatter.SetPUDValues(KeyManagementDataObj.PrimaryId,"L",false,96,2,false,true,false,true)); 
            }

            if(!string.IsNullOrEmpty(KeyManagementDataObj.SecondaryId))
            {
                SBProcessedData.Append(nationalUseData1MsgFormatter.SetPUDValues(KeyManagementDataObj.SecondaryId,"L",false,96,3,false,true,false,true)); 
            }

            if(!string.IsNullOrEmpty(KeyManagementDataObj.SessionPINKeyCheckValue))
            {
                // All flags are false, so SetPUDValues returns the check value unchanged: it is
                // not padded, trimmed or encoded, and its length is whatever the caller supplied.
                SBProcessedData.Append(nationalUseData1MsgFormatter.SetPUDValues(KeyManagementDataObj.SessionPINKeyCheckValue,"L",false,96,6,false,false,false,false));           
            }

            if(!string.IsNullOrEmpty(KeyManagementDataObj.SessionMACKeyCheckValue))
            {
                SBProcessedData.Append(nationalUseData1MsgFormatter.SetPUDValues(KeyManagementDataObj.SessionMACKeyCheckValue,"L",false,96,6,false,false,false,false));                     
            }

            if(!string.IsNullOrEmpty(KeyManagementDataObj.SessionDATAKeyCheckValue))
            {
                SBProcessedData.Append(nationalUseData1MsgFormatter.SetPUDValues(KeyManagementDataObj.SessionDATAKeyCheckValue,"L",false,96,6,false,false,false,false));          
            }

            response = Convert.ToString(SBProcessedData);
            if(SBProcessedData.Length > 0 ) 
            {
                string strDataLength = "";
                // Half the built length is passed as the byte count, formatted with
                // VariableLength100 and converted to hex before being prepended.
                int intDataLength=SBProcessedData.Length/2;
                strDataLength=authorizationformatter.CalculateLength(Constants.VariableLength100,intDataLength);
                strDataLength = authorizationformatter.ConvertTo(strDataLength,EN_HEX);
                
                response = strDataLength + response;
            }
            #endregion
            // If no field was present, an empty string is returned with no length prefix.
            return response;
        }
    
        /// <summary>
        /// Reads hex text at fixed offsets: identifiers at 0–3 and 4–9, three 32-character session
        /// keys at 10, 42 and 74, then three 6-character check values at 106, 112 and 118. Each
        /// field is filled only when the string reaches its end. For example, a 74-character input
        /// fills the identifiers, the PIN key and the MAC key, and leaves the rest unset.
        /// </summary>
        internal static ResponseKeyManagementData ParseKeyManagementData(string pKeyManagementData)
        {
            var respKeyManagementData = new ResponseKeyManagementData();

            if(pKeyManagementData.Length >= 4)
            {
                // Only the two identifiers go through DataConversion.ConvertHexToString; every
                // later field is stored as the raw hex substring.
                respKeyManagementData.PrimaryId = DataConversion.ConvertHexToString(pKeyManagementData.Substring(0,4));
            }

            if(pKeyManagementData.Length >= 10)
            {
                respKeyManagementData.SecondaryId = DataConversion.ConvertHexToString(pKeyManagementData.Substring(4,6));
            }

            if(pKeyManagementData.Length >= 42)
            {
                // The session keys are copied as 32 characters of text without conversion.
                respKeyManagementData.SessionKeyPin = pKeyManagementData.Substring(10,32);
            }

            if(pKeyManagementData.Length >= 74)
            {
                respKeyManagementData.SessionKeyMAC = pKeyManagementData.Substring(42,32);
            }

            if (pKeyManagementData.Length>= 106)
            {
                respKeyManagementData.SessionKeyData = pKeyManagementData.Substring(74,32);
            }
            if (pKeyManagementData.Length>= 112)
            {
                // The check values are read from the response itself, not from the values sent in
                // the request.
                respKeyManagementData.SessionKeyPinCheckValue = pKeyManagementData.Substring(106,6);
            }
            if (pKeyManagementData.Length>= 118)
            {
                respKeyManagementData.SessionKeyMACCheckValue = pKeyManagementData.Substring(112,6);
            }
            if (pKeyManagementData.Length>= 124)
            {
                respKeyManagementData.SessionKeyDataCheckValue = pKeyManagementData.Substring(118,6);
            }
            // A null input fails on the first Length check; a shorter input returns a partly
            // filled object rather than an error.
            return respKeyManagementData;
        }
	}
}
