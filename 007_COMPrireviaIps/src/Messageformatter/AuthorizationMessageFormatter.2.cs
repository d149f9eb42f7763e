/*
 * Checks the fields of an authorization request in one pass and returns whether the request may
 * proceed. Each problem adds an error code to the response's ValidationErrors list and a line to
 * the shared Utility.SBTraceInfo trace. ValidateTransaction first checks the PropertyReader
 * connection settings, then each request property in a fixed order, with rules that change by
 * MessageTypeIdentifier and ProcessingCode. Along the way it rewrites parts of the request: it
 * splits PosData into the PosDataCode members, truncates three over-long AdditionalDataNational
 * strings, and sets the instance fields iSCardIdentifier and _NUDLength. Some sub-structures go to
 * the SecurityRelatedControlInformation, NationalUseData1, NationalUseData and KeyManagementData
 * formatters, which share the same response, and most exceptions are rethrown as AuthAPIException.
 */
using System;
using System.Linq;
using Com.Prirevia.Ips.Gcag.Properties;
using Com.Prirevia.Ips.Gcag.Exceptions;
namespace Com.Prirevia.Ips.Messageformatter
{
    internal partial class AuthorizationMessageFormatter : Constants
    {
        /// <summary>
        /// ValidateTransaction() method
        /// Checks the validity of all the values in authorization Request properties
        /// Extracts the POS DATA CODE.
        /// </summary>
        /// <param name="requestISOMessage">Request Properties</param>
        /// <returns>True/False</returns>
        internal bool ValidateTransaction(RequestISOMessage requestISOMessage, ResponseISOMessage responseISOMessage)
        {
            // flag records that at least one check passed. The processing code check further down
            // always runs and sets either this or flag1 (or throws), so by the final test flag is
            // false only when that check itself failed.
            bool flag = false;
            // flag1 records that some check failed. Nothing ever resets it, so one failure
            // anywhere makes the method return false, however many checks passed. A few paths set
            // it without adding an error here and rely on a delegated formatter to report its own
            // code.
            bool flag1 = false;
            // Marks the start of this call in the shared trace text. Every later failure appends
            // an ERR line in the same layout: local time, tab, error type, tab, message.
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\t" + "Entered into AuthorizationMsgFormatter class :: ValidateTransaction() method" + Environment.NewLine);
            #region Type of Connection
            // The connection checks read static configuration from PropertyReader, not the
            // request. A bad setting therefore fails every request the same way until the
            // configuration changes. An empty CONNECTION_TYPE_PROP skips both known types and
            // takes the final else, which adds 'Connection Type Invalid'.
            if (!Validator.IsNullOrEmpty(PropertyReader.CONNECTION_TYPE_PROP))
            {
                // The payment SDK test lowercases the setting first, so 'PaymentSDK', 'paymentsdk'
                // and 'PAYMENTSDK' all match. The DC test below compares exactly, so 'dc' or 'Dc'
                // falls through to the invalid-type branch.
                if (PropertyReader.CONNECTION_TYPE_PROP.ToLower() == "paymentsdk")
                {
                    // Proxy settings are examined only when HTTPS_PROXY_PROP is exactly 'YES'.
                    // With 'yes' or 'Yes' both proxy checks are skipped, and an empty address or
                    // port then adds no error.
                    if (PropertyReader.HTTPS_PROXY_PROP == "YES")
                    {
                        // Address and port are tested independently rather than as an else chain.
                        // With both missing, two messages are added, in the order address then
                        // port.
                        if (Validator.IsNullOrEmpty(PropertyReader.PROXY_ADDRESS_PROP))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("Proxy Address Invalid");
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in AuthorizationMsgFormatter class :: ValidateTransaction() method, Error is: Invalid Proxy Address " + "\r\n");
                            flag1 = true;
                        }
                        // Checked even after the address has failed, so every missing proxy
                        // setting gets its own message.
                        if (Validator.IsNullOrEmpty(PropertyReader.PROXY_PORT_PROP))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("Proxy Port Invalid");
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in AuthorizationMsgFormatter class :: ValidateTransaction() method, Error is: Invalid Proxy Port " + "\r\n");
                            flag1 = true;
                        }
                    }
                    // The HTTPS URL, the port below and the routing indicator are required for the
                    // SDK connection whether or not a proxy is used.
                    if (Validator.IsNullOrEmpty(PropertyReader.HTTPS_URL_Prop))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("HTTPS URL Invalid");
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in AuthorizationMsgFormatter class :: ValidateTransaction() method, Error is: HTTPS URL Invalid ID " + "\r\n");
                        flag1 = true;
                    }
                    // PORT_PROP is required by both connection types. This check and the one in
                    // the DC branch add the same 'Invalid HTTP Port' text.
                    if (Validator.IsNullOrEmpty(PropertyReader.PORT_PROP))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("Invalid HTTP Port");
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in AuthorizationMsgFormatter class :: ValidateTransaction() method, Error is: Invalid HTTP Port " + "\r\n");
                        flag1 = true;
                    }
                    // The routing indicator is required only for the SDK connection; the DC branch
                    // never reads it.
                    if (Validator.IsNullOrEmpty(PropertyReader.ROUTING_INDICATOR_PROP))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("Invalid Routing Indicator");
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in AuthorizationMsgFormatter class :: ValidateTransaction() method, Error is: Invalid Routing Indicator " + "\r\n");
                        flag1 = true;
                    }
                }
                else if (PropertyReader.CONNECTION_TYPE_PROP == "DC")
                {
                    // For DC only the IP and the port are required. The URL, proxy and routing
                    // settings are not examined, so they may be empty.
                    if (Validator.IsNullOrEmpty(PropertyReader.HTTPS_IP_PROP))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("HTTP IP Invalid");
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in AuthorizationMsgFormatter class :: ValidateTransaction() method, Error is: HTTP URL Invalid " + "\r\n");
                        flag1 = true;
                    }
                    if (Validator.IsNullOrEmpty(PropertyReader.PORT_PROP))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("Invalid HTTP Port");
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in AuthorizationMsgFormatter class :: ValidateTransaction() method, Error is: Invalid HTTP Port " + "\r\n");
                        flag1 = true;
                    }
                }
                else
                {
                    // Any other non-empty connection type ends up here. Like all the connection
                    // errors above, it adds literal text rather than an AuthErrorCodes constant,
                    // so callers matching on constants will not see it among them.
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("Invalid Connection Type: It should be either PaymentSDK or DC");
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in AuthorizationMsgFormatter class :: ValidateTransaction() method, Invalid Connection Type: It should be either PaymenetSDK or DC" + "\r\n");
                    flag1 = true;
                }
            }
            else
            {
                // An empty setting adds different text from an unknown one, so the two cases can
                // be told apart in ValidationErrors.
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("Connection Type Invalid");
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in AuthorizationMsgFormatter class :: ValidateTransaction() method, Error is: Connection Type Invalid " + "\r\n");
                flag1 = true;
            }
            #endregion
            #region Message Type Indicator
            // The message type is turned into text only to test for emptiness. The real check is
            // ValidateEnum on its integer value with the selector string 'ValidateMessageType'.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier.ToString()))
            {
                try
                {
                    // Convert.ToInt32 takes the member's numeric value. If ValidateEnum rejects
                    // it, the 'other value' code is added; the empty case below adds the 'null'
                    // code instead, so the two constants separate an unknown type from a missing
                    // one.
                    if (Validator.ValidateEnum(Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier), "ValidateMessageType"))
                    {
                        flag = true;
                    }
                    else
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeMessageTypeIdentifierOtherValue);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in AuthorizationMsgFormatter class ::  ValidateTransaction() method Error is :   APIERR001- " + AuthErrorCodes.ErrorCodeMessageTypeIdentifierOtherValue + Environment.NewLine);
                        flag1 = true;
                    }

                }
                catch (Exception ex)
                {
                    // A conversion or lookup failure does not become a validation error. It is
                    // traced and rethrown as AuthAPIException, which ends validation with no
                    // result. Errors already added to the response remain there.
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in AuthorizationMsgFormatter class ::  ValidateMessageType() method Error is :  " + ex.Message + Environment.NewLine);
                    throw new AuthAPIException("Error in AuthorizationMsgFormatter class ::  ValidateMessageType() method Error is :  " + ex.Message + Environment.NewLine);
                }
            }
            else
            {
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeMessageTypeIdentifierNull);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in AuthorizationMsgFormatter  class  ::  ValidateMessageType() method Error is :   APIERR001- " + AuthErrorCodes.ErrorCodeMessageTypeIdentifierNull + Environment.NewLine);
                flag1 = true;
            }
            #endregion Message Type Indicator
            #region Primary Acount Number
            // For the ELVIBEX_TRAVL_ENCASH processing code the rule is reversed: the card number
            // must be absent, and a supplied one is rejected in the else-if at the end of this
            // region.
            if (requestISOMessage.AuthorizationRequestProperties.ProcessingCode != Constants.ProcessingCodes.ELVIBEX_TRAVL_ENCASH)
            {
                // Outside the ELVIBEX_TRAVL_ENCASH case a supplied card number goes through three
                // tests in an else-if chain. The first failure stops the chain, so a request
                // reports at most one of the length, format and MOD10 codes.
                if (!Validator.IsNullOrEmpty(Convert.ToString(requestISOMessage.AuthorizationRequestProperties.PrimaryAccountNumber)))
                {
                    try
                    {
                        // The first two calls differ only in their pair of flags. A failure of
                        // this first call adds ErrorCodePrimaryAccountNumberLength. The second
                        // call runs only after this one passes, so a number that would fail both
                        // is reported only under the length code.
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.PrimaryAccountNumber.ToString(), 62, 19, 13, true, false, Constants.VALID_CHAR[2]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePrimaryAccountNumberLength);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in AuthorizationMsgFormatter  class  ::  ValidateTransaction() method Error is :   APIERR002 - " + AuthErrorCodes.ErrorCodePrimaryAccountNumberLength + Environment.NewLine);
                            flag1 = true;
                        }
                        else if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.PrimaryAccountNumber.ToString(), 62, 19, 13, false, true, Constants.VALID_CHAR[2]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorsCodePrimaryAcountNumber);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in AuthorizationMsgFormatter  class  ::  ValidateTransaction() method Error is :   APIERR002 - " + AuthErrorCodes.ErrorsCodePrimaryAcountNumber + Environment.NewLine);
                            flag1 = true;
                        }
                        else if (!Validator.ValidateCardNoMOD10(requestISOMessage.AuthorizationRequestProperties.PrimaryAccountNumber.ToString()))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePrimaryAccountNumberMod10);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in AuthorizationMsgFormatter  class  ::  ValidateTransaction() method Error is :   APIERR002 - " + AuthErrorCodes.ErrorCodePrimaryAccountNumberMod10 + Environment.NewLine);
                            flag1 = true;
                        }
                        else
                        {
                            // Only a number that passed all three tests counts as a passed check
                            // here.
                            flag = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The catch covers all three tests, including any exception thrown by
                        // ValidateCardNoMOD10, and rethrows it as AuthAPIException.
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter class ::  ValidateMessageType() method Error is :  " + ex.Message + Environment.NewLine);
                        throw new AuthAPIException("Error in  AuthorizationMsgFormatter class ::  ValidateMessageType() method Error is :  " + ex.Message + Environment.NewLine);
                    }
                }
                else if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier != Constants.MessageTypes.NETWORK_MANAGEMENT_REQUEST && requestISOMessage.AuthorizationRequestProperties.ProcessingCode != Constants.ProcessingCodes.ELVIBEX_TRAVL_ENCASH)
                {
                    // An empty card number is an error for every message type except
                    // NETWORK_MANAGEMENT_REQUEST, which may omit it.
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePrimaryAccountNumber);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter class ::  ValidateTransaction() method Error is :   APIERR002 - " + AuthErrorCodes.ErrorCodePrimaryAccountNumber + Environment.NewLine);
                    flag1 = true;
                }
            }
            else if (!Validator.IsNullOrEmpty(Convert.ToString(requestISOMessage.AuthorizationRequestProperties.PrimaryAccountNumber)))
            {
                // A card number supplied with ELVIBEX_TRAVL_ENCASH adds its own code, separate
                // from the ordinary card-number errors. When the number is empty in that case,
                // nothing is added and neither flag changes.
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePrimaryAccountNumberElvibexTc);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter class ::  ValidateTransaction() method Error is :   APIERR002 - " + AuthErrorCodes.ErrorCodePrimaryAccountNumberElvibexTc + Environment.NewLine);
                flag1 = true;
            }
            #endregion
            #region Processing Code
            try
            {
                // This check has no emptiness guard and always runs: it sets flag, sets flag1, or
                // throws. The request's ValidateFlag is passed to ValidateProcessingCode along
                // with the integer value of the processing code.
                if (Validator.ValidateProcessingCode(Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.ProcessingCode), requestISOMessage.AuthorizationRequestProperties.ValidateFlag))
                {
                    flag = true;
                }
                else
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeProcessingCode);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter class :: ValidateProcessingCode() method Error is :    APIERR003 - " + AuthErrorCodes.ErrorCodeProcessingCode + Environment.NewLine);
                    flag1 = true;
                }
            }
            catch (Exception ex)
            {
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in AuthorizationMsgFormatter class :: ValidateProcessingCode() method Error is :  " + ex.Message + Environment.NewLine);
                // Because this check always runs, a processing code that cannot be converted
                // aborts every request through this rethrow.
                throw new AuthAPIException("Error in  AuthorizationMsgFormatter class ::  ValidateProcessingCode() method Error is :  " + ex.Message + Environment.NewLine);
            }
            #endregion
            #region Amount, Transcation            
            // The amount is held as a string. It is required for every message type except
            // NETWORK_MANAGEMENT_REQUEST. The else-if below reports a missing amount under the
            // same code as a malformed one.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AmountTransaction))
            {
                try
                {
                    // Both flags are passed true in a single call here, unlike the card number,
                    // which uses two calls. A failure of either kind therefore maps to the one
                    // ErrorcodeAmountTransaction code.
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AmountTransaction, 60, 12, 1, true, true, Constants.VALID_CHAR[2]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorcodeAmountTransaction);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :    APIERR004 - " + AuthErrorCodes.ErrorcodeAmountTransaction + Environment.NewLine);
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }


                }
                catch (Exception ex)
                {
                    // An exception from ValidateValue while checking the amount ends validation as
                    // AuthAPIException instead of adding an amount error.
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter class :: ValidateTransaction() method Error is :  " + ex.Message + Environment.NewLine);
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :   " + ex.Message + Environment.NewLine);
                }

            }
            else if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier != Constants.MessageTypes.NETWORK_MANAGEMENT_REQUEST)
            {
                
                // Missing and malformed amounts share ErrorcodeAmountTransaction, so
                // ValidationErrors alone cannot tell them apart.
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorcodeAmountTransaction);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :     APIERR004 - " + AuthErrorCodes.ErrorcodeAmountTransaction + Environment.NewLine);
                flag1 = true;
            }
            #endregion
            #region Date,Time, Transmission
            // The transmission date and time is optional for every message type. When it is empty,
            // no error is added and neither flag changes.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.TransmissionDateAndTime))
            {
                try
                {
                    // The value must first pass ValidateValue with both bounds 10 and the
                    // VALID_CHAR[1] set. Only then does the content check on the next branch run,
                    // so IsValidtransmissionDateAndTime never sees a value that failed this test.
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.TransmissionDateAndTime, 57, 10, 10, true, true, Constants.VALID_CHAR[1]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeDateTimeTransmission);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :     APIERR007 - " + AuthErrorCodes.ErrorCodeDateTimeTransmission + Environment.NewLine);
                        flag1 = true;
                    }
                    else
                    {
                        // flag is set before the content check. A value of the right shape but
                        // invalid content therefore sets both flags, and the final test still
                        // returns false because flag1 decides.
                        flag = true;
                        // Utility.IsValidtransmissionDateAndTime checks the content. Its failure
                        // adds the same constant as the shape failure; only the trace label
                        // differs, APIERR012 here against APIERR007 above.
                        if (!Utility.IsValidtransmissionDateAndTime(requestISOMessage.AuthorizationRequestProperties.TransmissionDateAndTime))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeDateTimeTransmission);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :    APIERR012 - " + AuthErrorCodes.ErrorCodeDateTimeTransmission + Environment.NewLine);
                            flag1 = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception from either helper ends validation as AuthAPIException.
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :  " + ex.Message + Environment.NewLine);
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : " + ex.Message + Environment.NewLine);
                }
            }
            #endregion
            #region System Trace Audit Number
            // The audit number is required for every message type, including both network
            // management types. It uses both bounds 6 and the VALID_CHAR[14] set.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.SystemTraceAuditNumber))
            {
                try
                {
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.SystemTraceAuditNumber, 53, 6, 6, true, true, Constants.VALID_CHAR[14]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeSystemTraceAuditNumber);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :   APIERR011 - " + AuthErrorCodes.ErrorCodeSystemTraceAuditNumber + Environment.NewLine);
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                catch (Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :  " + ex.Message + Environment.NewLine);
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :   " + ex.Message + Environment.NewLine);
                }
            }
            else
            {
                // Missing and malformed audit numbers add the same
                // ErrorCodeSystemTraceAuditNumber.
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeSystemTraceAuditNumber);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :    APIERR011 - " + AuthErrorCodes.ErrorCodeSystemTraceAuditNumber + Environment.NewLine);
                flag1 = true;
            }
            #endregion
            #region Date and Time of Local Transaction
            // The local date and time follows the same two-step pattern as the transmission time:
            // both bounds 12, then the content check IsValidDateTimeLocalTrasaction.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.LocalTransactionDateAndTime))
            {
                try
                {
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.LocalTransactionDateAndTime, 52, 12, 12, true, true, Constants.VALID_CHAR[1]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeDateTimeLocalTransaction);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR012 - " + AuthErrorCodes.ErrorCodeDateTimeLocalTransaction + Environment.NewLine);
                        flag1 = true;
                    }
                    else
                    {
                        // As with the transmission time, flag is set before the content check, so
                        // a content failure leaves both flags set.
                        flag = true;
                        // The same helper later checks the local date and time inside
                        // OriginalDataElements, so a change to it affects both.
                        if (!Utility.IsValidDateTimeLocalTrasaction(requestISOMessage.AuthorizationRequestProperties.LocalTransactionDateAndTime))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeDateTimeLocalTransaction);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR012 - " + AuthErrorCodes.ErrorCodeDateTimeLocalTransaction + Environment.NewLine);
                            flag1 = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : " + ex.Message + Environment.NewLine);
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : " + ex.Message + Environment.NewLine);
                }
            }
            else if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.AUTH_MESSAGE_REQUEST || requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.NETWORK_MANAGEMENT_REQUEST)
            {
                 // A missing local date and time is an error only for AUTH_MESSAGE_REQUEST and
                 // NETWORK_MANAGEMENT_REQUEST, and it uses ErrorCodeTimeLocalTransaction, a
                 // different constant from the malformed case. Other message types may omit it.
                 responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeTimeLocalTransaction);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR012 - " + AuthErrorCodes.ErrorCodeTimeLocalTransaction + Environment.NewLine);
                flag1 = true;
            }
            #endregion
            #region Card Effective Date
            // The card effective date is optional. When present it must pass the four-character
            // test, after which its two halves are read as numbers.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardEffectiveDate))
            {
                try
                {
                    // Both bounds 4 with the VALID_CHAR[2] set. A failure here adds
                    // ErrorCodeDateTimeEffective and skips the two range tests.
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardEffectiveDate, 51, 4, 4, true, true, Constants.VALID_CHAR[2]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeDateTimeEffective);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :     APIERR013 - " + AuthErrorCodes.ErrorCodeDateTimeEffective + Environment.NewLine);
                        flag1 = true;
                    }
                    else
                    {
                        // The first two characters are converted and tested against 0 and 100. If
                        // either half is not numeric, Convert.ToInt32 throws, and the catch below
                        // turns that into AuthAPIException rather than a validation error.
                        if ((Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.CardEffectiveDate.Substring(0, 2)) < 0) || (Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.CardEffectiveDate.Substring(0, 2)) > 100))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeDateTimeEffective);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :      APIERR013 - " + AuthErrorCodes.ErrorCodeDateTimeEffective + Environment.NewLine);
                            flag1 = true;
                        }
                        // The last two characters must lie from 1 to 12: '2513' gives 13 and
                        // fails, while '2512' passes. The two range tests are separate ifs, so
                        // each failing half adds its own copy of the code.
                        if ((Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.CardEffectiveDate.Substring(2, 2)) < 1) || (Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.CardEffectiveDate.Substring(2, 2)) > 12))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeDateTimeEffective);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :      APIERR013 - " + AuthErrorCodes.ErrorCodeDateTimeEffective + Environment.NewLine);
                            flag1 = true;
                        }
                    }
                    // flag is set whenever no exception occurred, even when a range test above
                    // failed. flag1 still decides the result.
                    flag = true;
                }
                catch (Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :   " + ex.Message + Environment.NewLine);
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :    " + ex.Message + Environment.NewLine);
                }
            }
            #endregion
            #region Card Expiration Date


            // An empty expiration date is an error only when CardPresent is Digital_Wallet.
            // CardPresent is read here before the POS data block below parses PosData into it, so
            // this test sees the value the request held on entry.
            if (Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardExpirationDate))
            {
                if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardPresent.Equals(Constants.CardPresent.Digital_Wallet))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeDateExpiration);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :     APIERR014 - " + AuthErrorCodes.ErrorCodeDateExpiration + Environment.NewLine);
                    flag1 = true;
                }
            }
            else
            {
                try
                {
                            // When present, the expiration date gets the same tests as the
                            // effective date: both bounds 4, then the two halves as numbers, every
                            // failure adding ErrorCodeDateExpiration.
                            if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardExpirationDate, 50, 4, 4, true, true, Constants.VALID_CHAR[2]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeDateExpiration);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :     APIERR014 - " + AuthErrorCodes.ErrorCodeDateExpiration + Environment.NewLine);
                                flag1 = true;
                            }
                            else
                            {
                                // Same range tests as the effective date: first pair 0 to 100,
                                // second pair 1 to 12. '2600' fails on its second pair, which
                                // converts to 0.
                                if ((Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.CardExpirationDate.Substring(0, 2)) < 0) || (Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.CardExpirationDate.Substring(0, 2)) > 100))
                                {
                                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeDateExpiration);
                                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :      APIERR013 - " + AuthErrorCodes.ErrorCodeDateExpiration + Environment.NewLine);

                                    flag1 = true;
                                }
                                if ((Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.CardExpirationDate.Substring(2, 2)) < 1) || (Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.CardExpirationDate.Substring(2, 2)) > 12))
                                {
                                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeDateExpiration);
                                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :      APIERR013 - " + AuthErrorCodes.ErrorCodeDateExpiration + Environment.NewLine);

                                    flag1 = true;
                                }
                            }
                        // Set once no exception occurred, whether or not a range test failed.
                        flag = true;
                }
                catch(Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : " + ex.Message + Environment.NewLine);
                // A non-numeric half makes Convert.ToInt32 throw, and validation ends here as
                // AuthAPIException.
                throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : " + ex.Message + "\r\n");
                }
            }

            #endregion
            #region Card Settlement Date
            // The settlement date is optional, with both bounds 6 and the VALID_CHAR[15] set.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardSettlementDate))
            {
                try
                {
                if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardSettlementDate, 49, 6, 6, true, true, Constants.VALID_CHAR[15]))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeDateSettlment);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :      APIERR015 - " + AuthErrorCodes.ErrorCodeDateSettlment + Environment.NewLine);
                    flag1 = true;
                }
                else
                {
                    flag = true;
                }
                }
                catch(Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :   " + ex.Message + Environment.NewLine);
                throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :   " + ex.Message + Environment.NewLine);
                }
            }
            #endregion
            #region Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.MerchantLocationCountryCode)
            // A country code whose text is '0' counts as absent and goes to the else-if. Any other
            // value is checked with ValidateEnum under 'ValidateCountryCode'.
            if (requestISOMessage.AuthorizationRequestProperties.MerchantLocationCountryCode.ToString() != "0" && requestISOMessage.AuthorizationRequestProperties.MerchantLocationCountryCode.ToString() != null)
            {
                try
                {
                    // Convert.ToInt32 takes the numeric value; a conversion failure becomes
                    // AuthAPIException through the catch.
                    if (Validator.ValidateEnum(Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.MerchantLocationCountryCode), "ValidateCountryCode"))
                    {
                        flag = true;
                    }
                    else
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCountryAcquiringInstitution);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateCountryCode() method Error is :     APIERR021 - " + AuthErrorCodes.ErrorCodeCountryAcquiringInstitution + Environment.NewLine);
                        flag1 = true;
                    }
                }
                catch (Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateCountryCode() method Error is :   " + ex.Message + Environment.NewLine);
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateCountryCode() method Error is :   " + ex.Message + Environment.NewLine);

                }
            }
            else if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier != Constants.MessageTypes.NETWORK_MANAGEMENT_REQUEST)
            {
                // An absent country code is an error except for NETWORK_MANAGEMENT_REQUEST. It
                // reuses ErrorCodeCountryAcquiringInstitution, the same constant as an unknown
                // code; only the trace label differs.
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCountryAcquiringInstitution);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateCountryCode() method Error is : APIERR012 - " + AuthErrorCodes.ErrorCodeCountryAcquiringInstitution + Environment.NewLine);
                flag1 = true;
            }
            #endregion
            #region Point Of Service Data Code
            // This try differs from all the others: any exception while splitting PosData is
            // caught and reported as a POS input capability error instead of ending validation.
            try
            {
                // An empty PosData skips the split and leaves the PosDataCode members as they were
                // on entry. A null PosData passes this test, throws on Length, and is then turned
                // into the same error by the catch below.
                if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData != string.Empty)
                {
                    // Exactly twelve characters are required, one per PosDataCode member. Any
                    // other length adds ErrorCodePosDataInputCapability and leaves the members
                    // untouched.
                    if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.Length == 12)
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData != string.Empty)
                        {
                            // Assignment is by position: 0 card data input, 1 cardholder
                            // authentication, 2 card capture, 3 operating environment, 4
                            // cardholder present, 5 card present, 6 input mode, 7 identity method,
                            // 8 identity entity, 9 data output, 10 terminal output, 11 PIN
                            // capture. Five members go through Enum.Parse and seven through
                            // Constants helper methods.
                            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[0].ToString());
                            // Enum.Parse accepts a digit as a numeric value even when no member
                            // has that value. A letter that names no member throws
                            // ArgumentException, which the catch below reports.
                            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Constants.CardholderAuthenticationCapability), requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[1].ToString());
                            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardCapture = (Constants.CardCaptureCapability)Enum.Parse(typeof(Constants.CardCaptureCapability), requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[2].ToString());
                            requestISOMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[3].ToString());
                            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[4].ToString());
                            // The CardPresent value set here is what the Digital_Wallet,
                            // Card_present and ICC rules further down read. The expiration rule
                            // above ran before this assignment.
                            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[5].ToString());
                            // The input mode from position 6 later decides the card identifier,
                            // security block and ICC rules.
                            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[6].ToString());
                            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[7].ToString());
                            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (Constants.CardmemberAuthenticationEntity)Enum.Parse(typeof(Constants.CardmemberAuthenticationEntity), requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[8].ToString());
                            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (Constants.CardDataOutputCapability)Enum.Parse(typeof(Constants.CardDataOutputCapability), requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[9].ToString());
                            requestISOMessage.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Constants.Terminal_Output_Capability)Enum.Parse(typeof(Constants.Terminal_Output_Capability), requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[10].ToString());
                            // The PIN capture member comes from the last of the twelve characters,
                            // at position 11.
                            requestISOMessage.AuthorizationRequestProperties.PosDataCode.PinCapture = Constants.GetPINCaptureCapability(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[11].ToString());

                        }

                    }
                    else
                    {
                        // A wrong length is reported with the same code as a parse failure, so
                        // ValidationErrors cannot tell the two apart.
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePosDataInputCapability);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR022_1 - " + AuthErrorCodes.ErrorCodePosDataInputCapability + Environment.NewLine);
                        flag1 = true;
                    }
                }

            }
            catch (Exception)
            {
                // If a position throws, the members assigned before it keep their new values and
                // the later ones keep their values from entry. The error code is the input
                // capability code whichever position failed.
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePosDataInputCapability);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR022_1 - " + AuthErrorCodes.ErrorCodePosDataInputCapability + Environment.NewLine);
                flag1 = true;
            }
            // Each PosDataCode member is checked here, whether it came from the split above or was
            // supplied directly. A member equal to its Error member skips its single-character
            // check and is instead caught by the combined test at the end of this block.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.PosDataCode.ToString()))
            {
                try
                {
                    // Members filled by Enum.Parse are turned back into text with
                    // Convert.ToInt32(...).ToString(). For example, a card capture parsed from '1'
                    // gives the value 1 and then the text '1' again.
                    if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardCapture != Constants.CardCaptureCapability.Error)
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardCapture.ToString() != null)
                        {
                            // Every member in this block is checked against bounds 1 and 1 with
                            // the VALID_CHAR[6] set, and a failure adds a member-specific code.
                            if (!Validator.ValidateValue(Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardCapture).ToString(), 42, 1, 1, true, true, Constants.VALID_CHAR[6]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePosDataCodeCardCaptureCapability);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR022_3 - " + AuthErrorCodes.ErrorCodePosDataCodeCardCaptureCapability + Environment.NewLine);
                                flag1 = true;

                            }
                            else
                            {
                                flag = true;
                            }
                        }
                    }


                    // Members filled by a Constants helper are turned back into text through the
                    // overload of the same helper that takes the enum. Here it is
                    // GetCardDataInputCapability, the reverse of the string overload used in the
                    // split.
                    if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput != Constants.CardDataInputCapability.Error)
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput.ToString() != null)
                        {
                            if (!Validator.ValidateValue(Constants.GetCardDataInputCapability(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput), 42, 1, 1, true, true, Constants.VALID_CHAR[6]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePosDataInputCapability);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR022_1 - " + AuthErrorCodes.ErrorCodePosDataInputCapability + Environment.NewLine);
                                flag1 = true;
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                    }
                    // The input mode is checked on its own here. Its required value for digital
                    // wallets is checked a few steps further down.
                    if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode != Constants.CardDataInputMode.Error)
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode.ToString() != null)
                        {
                            if (!Validator.ValidateValue(Constants.GetCardDataInputMode(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode), 42, 1, 1, true, true, Constants.VALID_CHAR[6]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePosDataCodeCardDataInputMode);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR022_7 - " + AuthErrorCodes.ErrorCodePosDataCodeCardDataInputMode + Environment.NewLine);
                                flag1 = true;
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                    }


                    // The card data output member follows the Enum.Parse pattern: its integer
                    // value is printed and checked.
                    if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataOutput != Constants.CardDataOutputCapability.Error)
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataOutput.ToString() != null)
                        {
                            if (!Validator.ValidateValue(Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataOutput).ToString(), 42, 1, 1, true, true, Constants.VALID_CHAR[6]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePosDataCodeCardDataOutputCapability);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR022_10 - " + AuthErrorCodes.ErrorCodePosDataCodeCardDataOutputCapability + Environment.NewLine);
                                flag1 = true;
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                    }

                    // The card present member is checked in form here. Its Digital_Wallet and
                    // Card_present values then trigger the two cross-field rules below.
                    if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardPresent != Constants.CardPresent.Error)
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardPresent.ToString() != null)
                        {
                            if (!Validator.ValidateValue(Constants.GetCardPresent(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardPresent), 42, 1, 1, true, true, Constants.VALID_CHAR[6]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePosDataCodeCardPresent);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR022_6 - " + AuthErrorCodes.ErrorCodePosDataCodeCardPresent + Environment.NewLine);
                                flag1 = true;
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                    }

                    // A digital wallet transaction must use the Integrated_Circuit_Card_ICC input
                    // mode. Any other mode, including Error, adds
                    // ErrorCodePosDataCodeCardPresentDigitalWallet.
                    if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardPresent == Constants.CardPresent.Digital_Wallet)
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode != Constants.CardDataInputMode.Integrated_Circuit_Card_ICC)
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePosDataCodeCardPresentDigitalWallet);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR022_7 - " + AuthErrorCodes.ErrorCodePosDataCodeCardPresentDigitalWallet + Environment.NewLine);
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // Cardholder authentication follows the Enum.Parse pattern, as do card
                    // capture, data output, identity entity and terminal output.
                    if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication != Constants.CardholderAuthenticationCapability.Error)
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication.ToString() != null)
                        {
                            if (!Validator.ValidateValue(Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication).ToString(), 42, 1, 1, true, true, Constants.VALID_CHAR[6]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePosDataCodeCardHolderCapability);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR022_2 - " + AuthErrorCodes.ErrorCodePosDataCodeCardHolderCapability + Environment.NewLine);
                                flag1 = true;
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                    }

                    // Cardholder present follows the helper pattern through GetCardholderPresent.
                    if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent != Constants.CardholderPresent.Error)
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent.ToString() != null)
                        {
                            if (!Validator.ValidateValue(Constants.GetCardholderPresent(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent), 42, 1, 1, true, true, Constants.VALID_CHAR[6]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePosDataCodeCardholderPresent);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR022_5 - " + AuthErrorCodes.ErrorCodePosDataCodeCardholderPresent + Environment.NewLine);
                                flag1 = true;
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                    }

                    // The identity method is printed back through
                    // GetCardmemberAuthenticationMethod before its check.
                    if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod != Constants.CardmemberAuthenticationMethod.Error)
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod.ToString() != null)
                        {
                            if (!Validator.ValidateValue(Constants.GetCardmemberAuthenticationMethod(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod), 42, 1, 1, true, true, Constants.VALID_CHAR[6]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePosDataCodeCardmemberAuthenticationMethod);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR022_8 - " + AuthErrorCodes.ErrorCodePosDataCodeCardmemberAuthenticationMethod + Environment.NewLine);
                                flag1 = true;

                            }
                            else
                            {
                                flag = true;
                            }
                        }
                    }

                    if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity != Constants.CardmemberAuthenticationEntity.Error)
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity.ToString() != null)
                        {
                            if (!Validator.ValidateValue(Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity).ToString(), 42, 1, 1, true, true, Constants.VALID_CHAR[6]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePosDataCodeCardmemberAuthenticationEntity);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR022_9 - " + AuthErrorCodes.ErrorCodePosDataCodeCardmemberAuthenticationEntity + Environment.NewLine);
                                flag1 = true;
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                    }

                    // The PIN capture text comes from GetPINCaptureCapability with the enum,
                    // followed by ToString.
                    if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.PinCapture != Constants.PINCaptureCapability.Error)
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.PinCapture.ToString() != null)
                        {
                            if (!Validator.ValidateValue(Constants.GetPINCaptureCapability(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PinCapture).ToString(), 42, 1, 1, true, true, Constants.VALID_CHAR[6]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePosDataCodePinCaptureCapability);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR022_12 - " + AuthErrorCodes.ErrorCodePosDataCodePinCaptureCapability + Environment.NewLine);
                                flag1 = true;
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                    }

                    if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.TerminalOutput != Constants.Terminal_Output_Capability.Error)
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.TerminalOutput.ToString() != null)
                        {
                            if (!Validator.ValidateValue(Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.PosDataCode.TerminalOutput).ToString(), 42, 1, 1, true, true, Constants.VALID_CHAR[6]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePosDataCodeTerminalOutputCapability);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR022_11 - " + AuthErrorCodes.ErrorCodePosDataCodeTerminalOutputCapability + Environment.NewLine);
                                flag1 = true;

                            }
                            else
                            {
                                flag = true;
                            }
                        }
                    }

                    // Operating environment is the last single-member check before the two
                    // cross-field rules.
                    if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment != Constants.OperatingEnvironment.Error)
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment.ToString() != null)
                        {
                            if (!Validator.ValidateValue(Constants.GetOperatingEnvironment(requestISOMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment), 42, 1, 1, true, true, Constants.VALID_CHAR[6]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePosDataCodeOperatingEnvironment);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR022_4 - " + AuthErrorCodes.ErrorCodePosDataCodeOperatingEnvironment + Environment.NewLine);
                                flag1 = true;
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                    }
                    // A card-present auth request must not carry an AdditionalDataNational block.
                    // The object merely being non-null triggers ErrorCodeCardMustNotBePresent,
                    // even when all its fields are empty.
                    if(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardPresent == Constants.CardPresent.Card_present && requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.AUTH_MESSAGE_REQUEST && requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational != null)
                    {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardMustNotBePresent);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR067 - " + AuthErrorCodes.ErrorCodeCardMustNotBePresent + Environment.NewLine);
                                flag1 = true;
                    }
                    // The combined test adds ErrorCodePOSDataCode once when any of the twelve
                    // members still equals its Error member, whether supplied that way or left so
                    // because PosData was empty. NETWORK_MANAGEMENT_REQUEST is exempt.
                    if (requestISOMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment == Constants.OperatingEnvironment.Error || requestISOMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment.ToString() == null || requestISOMessage.AuthorizationRequestProperties.PosDataCode.TerminalOutput == Constants.Terminal_Output_Capability.Error || requestISOMessage.AuthorizationRequestProperties.PosDataCode.TerminalOutput.ToString() == null || requestISOMessage.AuthorizationRequestProperties.PosDataCode.PinCapture == Constants.PINCaptureCapability.Error || requestISOMessage.AuthorizationRequestProperties.PosDataCode.PinCapture.ToString() == null || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity == Constants.CardmemberAuthenticationEntity.Error || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity.ToString() == null || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent == Constants.CardholderPresent.Error || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent.ToString() == null || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod == Constants.CardmemberAuthenticationMethod.Error || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod.ToString() == null || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication == Constants.CardholderAuthenticationCapability.Error || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication.ToString() == null || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardPresent == Constants.CardPresent.Error || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardPresent.ToString() == null || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataOutput == Constants.CardDataOutputCapability.Error || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataOutput.ToString() == null || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode == Constants.CardDataInputMode.Error || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode.ToString() == null || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput == Constants.CardDataInputCapability.Error || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput.ToString() == null || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardCapture == Constants.CardCaptureCapability.Error || requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardCapture.ToString() == null)
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier != Constants.MessageTypes.NETWORK_MANAGEMENT_REQUEST)
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePOSDataCode);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR022 - " + AuthErrorCodes.ErrorCodePOSDataCode + Environment.NewLine);
                            flag1 = true;
                         }
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the split above, an exception in these member checks ends validation
                    // as AuthAPIException.
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : " + ex.Message + Environment.NewLine);
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : " + ex.Message + Environment.NewLine);
                }
            }
            #endregion
            #region Function Code
            // The function code is checked only when its text is neither empty nor '-1'. A value
            // that ValidateEnum rejects adds no error and leaves flag1 alone, so the function code
            // can mark a passed check but never a failure.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.FunctionCode.ToString()))
            {
                if (requestISOMessage.AuthorizationRequestProperties.FunctionCode.ToString() != "-1")
                {
                    try
                    {
                        // A conversion failure still aborts through the catch below, even though a
                        // rejected value does not.
                        if (Validator.ValidateEnum(Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.FunctionCode), "ValidateFunctionCode"))
                            flag = true;

                    }
                    catch (Exception ex)
                    {
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :   " + ex.Message + "\r\n");
                        throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :    " + ex.Message + "\r\n");
                    }
                }

            }
            #endregion
            #region Message Reason Code
            // The message reason code is required for every message type, including both network
            // management types. Missing and unknown values add the same
            // ErrorCodeMessageReasonCode.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.MessageReasonCode.ToString()))
            {
                try
                {
                    // ValidateEnum uses the selector 'ValidateMessageReasonCode'; a conversion
                    // failure becomes AuthAPIException.
                    if (!Validator.ValidateEnum(Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.MessageReasonCode), "ValidateMessageReasonCode"))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeMessageReasonCode);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :      APIERR025 - " + AuthErrorCodes.ErrorCodeMessageReasonCode + "\r\n");
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                catch (Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :  " + ex.Message + "\r\n");
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :   " + ex.Message + "\r\n");
                }
            }
            else
            {
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeMessageReasonCode);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :      APIERR025 - " + AuthErrorCodes.ErrorCodeMessageReasonCode + "\r\n");
                flag1 = true;
            }

            #endregion
            #region Card Acceptor Business Code
            // As with the country code, the text '0' counts as absent. Here, though, an absent
            // value adds ErrorCodeCardAcceptorBusinessCodeNull, separate from the ValidCode
            // constant used for an unknown value.
            if (requestISOMessage.AuthorizationRequestProperties.CardAcceptorBusinessCode.ToString() != "0" && requestISOMessage.AuthorizationRequestProperties.CardAcceptorBusinessCode.ToString() != null)
            {
                try
                {
                    // ValidateEnum uses the selector 'ValidateBusinessCode'.
                    if (!Validator.ValidateEnum(Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.CardAcceptorBusinessCode), "ValidateBusinessCode"))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorBusinessCodeValidCode);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR026 - " + AuthErrorCodes.ErrorCodeCardAcceptorBusinessCodeValidCode + "\r\n");
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                catch (Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :   " + ex.Message + "\r\n");
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :    " + ex.Message + "\r\n");

                }
            }
            else if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier != Constants.MessageTypes.NETWORK_MANAGEMENT_REQUEST)
            {
                // Only NETWORK_MANAGEMENT_REQUEST may omit the business code.
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorBusinessCodeNull);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR026 - " + AuthErrorCodes.ErrorCodeCardAcceptorBusinessCodeNull + "\r\n");
                flag1 = true;
            }
            #endregion
            #region Approval Code Length
            // The approval code length is optional, with both bounds 1 and the VALID_CHAR[1] set.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AprovalCodeLength))
            {
                try
                {
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AprovalCodeLength, 37, 1, 1, true, true, Constants.VALID_CHAR[1]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeApprovalCodeLength);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR027 - " + AuthErrorCodes.ErrorCodeApprovalCodeLength + "\r\n");
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                catch (Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :  " + ex.Message + "\r\n");
                }
            }
            #endregion
            #region Amount Original
            // The original amount is examined only for NETWORK_MANAGEMENT_NOTIFICATION, where it
            // is required; other message types ignore the field. This block has no try, so an
            // exception from ValidateValue leaves the method as it is, not as AuthAPIException.
            if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.NETWORK_MANAGEMENT_NOTIFICATION)
            {
                if (requestISOMessage.AuthorizationRequestProperties.AmountOriginal != "" && requestISOMessage.AuthorizationRequestProperties.AmountOriginal != null)
                {
                    // Bounds 24 and 0 with the VALID_CHAR[1] set. An empty or null value is caught
                    // by the else branch before this call.
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AmountOriginal, 34, 24, 0, true, true, Constants.VALID_CHAR[1]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAmountOriginal);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :      APIERR027 - " + AuthErrorCodes.ErrorCodeAmountOriginal + "\r\n");
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                else
                {
                    // Missing and malformed original amounts share ErrorCodeAmountOriginal.
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAmountOriginal);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :      APIERR027 - " + AuthErrorCodes.ErrorCodeAmountOriginal + "\r\n");
                    flag1 = true;
                }
            }


            #endregion
            #region Transaction ID - Acquier Reference

            // The transaction ID is optional. When present it is passed with only the first flag
            // set, the same pattern as the first card-number call, with bounds 50 and 1.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.TransactionId))
            {
                try
                {
                if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.TransactionId, 33, 50, 1, true, false, Constants.VALID_CHAR[5]))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAcquirerReferenceData);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :      APIERR031 - " + AuthErrorCodes.ErrorCodeAcquirerReferenceData + "\r\n");
                    flag1 = true;
                }
                else
                {
                    flag = true;
                }

                }
                catch(Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :   " + ex.Message + "\r\n");
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :    " + ex.Message + "\r\n");
                }

            }


            #endregion
            #region Acquiring Institution
            // The acquiring and forwarding institution codes are optional and checked only when
            // present: bounds 11 and 1 here, 13 and 1 below, both with the VALID_CHAR[1] set.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AcquiringInstitutionIdCode))
            {
                try
                {
                if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AcquiringInstitutionIdCode, 32, 11, 1, true, true, Constants.VALID_CHAR[1]))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAcquiringInstitutionCode);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :      APIERR032 - " + AuthErrorCodes.ErrorCodeAcquiringInstitutionCode + "\r\n");
                    flag1 = true;
                }
                else
                {
                    flag = true;
                }
                }
                catch(Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :   " + ex.Message + "\r\n");
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :   " + ex.Message + "\r\n");
                }
            }
            #endregion
            #region Forwarding Institution 
            // A failure adds ErrorCodeForwardInstitutionIdentificationCode, though the trace line
            // carries the same APIERR032 label as the acquiring code above.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.ForwardingInstitutionIdCode))
            {
                try
                {
                if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.ForwardingInstitutionIdCode, 31, 13, 1, true, true, Constants.VALID_CHAR[1]))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeForwardInstitutionIdentificationCode);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :      APIERR032 - " + AuthErrorCodes.ErrorCodeForwardInstitutionIdentificationCode + "\r\n");
                    flag1 = true;
                }
                else
                {
                    flag = true;
                }
                }
                catch(Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :    " + ex.Message + "\r\n");
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :    " + ex.Message + "\r\n");
                }
            }
            #endregion
            #region Retrieval Reference Number
            // The retrieval reference number is optional, with both bounds 12 and the
            // VALID_CHAR[5] set.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.RetrievalReferenceNumber))
            {
                try
                {
                if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.RetrievalReferenceNumber, 27, 12, 12, true, true, Constants.VALID_CHAR[5]))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeRetrivealReferenceNumber);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :       APIERR037 - " + AuthErrorCodes.ErrorCodeRetrivealReferenceNumber + "\r\n");
                    flag1 = true;
                }
                else
                {
                    flag = true;
                }
                }
                catch(Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :   " + ex.Message + "\r\n");
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :    " + ex.Message + "\r\n");
                }
            }
            #endregion
            #region ApprovalCode
            // Empty string and null are tested directly here instead of through
            // Validator.IsNullOrEmpty. A present approval code has bounds 6 and 1 with the
            // VALID_CHAR[6] set.
            if (requestISOMessage.AuthorizationRequestProperties.ApprovalCode != "" && requestISOMessage.AuthorizationRequestProperties.ApprovalCode != null)
            {
                try
                {
                if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.ApprovalCode, 26, 6, 1, true, true, Constants.VALID_CHAR[6]))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeApprovalCode);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :      APIERR038 - " + AuthErrorCodes.ErrorCodeApprovalCode + Environment.NewLine);
                    flag1 = true;
                }
                else
                {
                    flag = true;
                }
                }
                catch(Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :    " + ex.Message + Environment.NewLine);
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :    " + ex.Message + Environment.NewLine);
                }
            }
            #endregion
            #region Card AcceptorTerminal Identification
            // The terminal ID, when present, has both bounds 8 and the VALID_CHAR[5] set.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorTerminalId))
            {
                try
                {
                if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorTerminalId, 23, 8, 8, true, true, Constants.VALID_CHAR[5]))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardacceptorTerminalIdentification);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :     APIERR041 - " + AuthErrorCodes.ErrorCodeCardacceptorTerminalIdentification + "\r\n");
                    flag1 = true;
                }
                else
                {
                    flag = true;
                }
                }
                catch(Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :    " + ex.Message + "\r\n");
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is :    " + ex.Message + "\r\n");
                }
            }
            else if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.AUTH_MESSAGE_REQUEST || requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.NETWORK_MANAGEMENT_NOTIFICATION || requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.REVERSAL_ADVICE_REQUEST)
            {
                // A missing terminal ID is an error for AUTH_MESSAGE_REQUEST,
                // NETWORK_MANAGEMENT_NOTIFICATION and REVERSAL_ADVICE_REQUEST, unless the merchant
                // country's text is 'USA' or 'CAN'. The two nested ifs together mean 'neither of
                // these'. Any other message type may omit it.
                if (requestISOMessage.AuthorizationRequestProperties.MerchantLocationCountryCode.ToString() != "USA")
                {
                    if (requestISOMessage.AuthorizationRequestProperties.MerchantLocationCountryCode.ToString() != "CAN")
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardacceptorTerminalIdentification);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR041 - " + AuthErrorCodes.ErrorCodeCardacceptorTerminalIdentification + "\r\n");
                        flag1 = true;
                    }
                }
            }
            #endregion
            #region Card acceptor Id code
            // The card acceptor ID is required except for NETWORK_MANAGEMENT_REQUEST. When present
            // it has bounds 15 and 1.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorIdCode))
            {
                try
                {
                if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorIdCode, 22, 15, 1, true, true, Constants.VALID_CHAR[5]))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorIdentificationCode);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR042 - " + AuthErrorCodes.ErrorCodeCardAcceptorIdentificationCode + "\r\n");
                    flag1 = true;
                }
                else
                {
                    flag = true;
                }
                }
                catch(Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :    " + ex.Message + "\r\n");
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is :     " + ex.Message + "\r\n");
                }
            }
            else if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier != Constants.MessageTypes.NETWORK_MANAGEMENT_REQUEST)
            {
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorIdentificationCode);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR042 - " + AuthErrorCodes.ErrorCodeCardAcceptorIdentificationCode + "\r\n");
                flag1 = true;
            }
            #endregion
            #region Card Acceptor Name/Location
            // Name and location rules apply only to NETWORK_MANAGEMENT_NOTIFICATION and
            // AUTH_MESSAGE_REQUEST; all other message types skip this region.
            if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.NETWORK_MANAGEMENT_NOTIFICATION || requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.AUTH_MESSAGE_REQUEST)
            {
                // CardAcceptorNameLocation must be non-null here, because ToString is called on it
                // outside the try.
                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.ToString()))
                {
                    try
                    {
                        // Three layouts are chosen from the fields. A Name containing '=' selects
                        // the structured layout, with postal code, region and country required. A
                        // Name without '=' selects the joined layout. An empty Name with an oil
                        // company station code selects the third. With neither, nothing in this
                        // region is checked.
                        if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Name))
                        {
                            // In the structured layout each part is checked on its own, with its
                            // own bounds: name 38, street 30, city 15, postal code 10, region both
                            // 3, and a numeric country code.
                            if (requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Name.Contains("="))
                            {
                                if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Name, 21, 38, 1, true, true, Constants.VALID_CHAR[5]))
                                {
                                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationName);
                                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR043_11 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationName + Environment.NewLine);
                                    flag1 = true;
                                }
                                else
                                {
                                    flag = true;
                                }

                                // Street and city are optional in this layout. Postal code, region
                                // and country below are required and add their own codes when
                                // missing.
                                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Street))
                                {
                                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Street, 21, 30, 1, true, true, Constants.VALID_CHAR[5]))
                                    {
                                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationStreet);
                                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR043_12 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationStreet + Environment.NewLine);
                                        flag1 = true;

                                    }
                                    else
                                    {
                                        flag = true;
                                    }
                                }
                                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.City))
                                {
                                    // City is passed with only the second flag set, while name,
                                    // street and postal code pass both.
                                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.City, 21, 15, 1, false, true, Constants.VALID_CHAR[5]))
                                    {
                                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationCity);
                                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR043_12 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationCity + Environment.NewLine);
                                        flag1 = true;
                                    }
                                    else
                                    {
                                        flag = true;
                                    }
                                }
                                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode))
                                {
                                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode, 21, 10, 1, true, true, Constants.VALID_CHAR[5]))
                                    {
                                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationPostalCode);
                                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR0431 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationPostalCode + Environment.NewLine);
                                        flag1 = true;
                                    }
                                    else
                                    {
                                        flag = true;
                                    }
                                }
                                else
                                {
                                    // A missing postal code is an error only in the structured and
                                    // oil company layouts; the joined layout treats it as
                                    // optional.
                                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationPostalCode);
                                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR0431 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationPostalCode + Environment.NewLine);
                                    flag1 = true;
                                }

                                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Region))
                                {
                                    // Region needs both bounds 3 here, against bounds 3 and 1 in
                                    // the joined layout below.
                                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Region, 21, 3, 3, true, true, Constants.VALID_CHAR[5]))
                                    {
                                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationRegion);
                                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR043_2 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationRegion + Environment.NewLine);
                                        flag1 = true;
                                    }
                                    else
                                    {
                                        flag = true;
                                    }
                                }
                                else
                                {
                                    // Region is required in this layout; missing and malformed
                                    // regions share one code.
                                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationRegion);
                                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR043_2 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationRegion + Environment.NewLine);
                                    flag1 = true;
                                }

                                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.CountryCode))
                                {
                                    // The country code is converted with Convert.ToInt32, so
                                    // non-numeric text throws and the catch rethrows
                                    // AuthAPIException instead of adding
                                    // ErrorCodeCardAcceptorNameLocationCountryCode.
                                    if (!Validator.ValidateEnum(Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.CountryCode), "ValidateCountryCode"))
                                    {
                                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationCountryCode);
                                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR043_3 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationCountryCode + Environment.NewLine);
                                        flag1 = true;
                                    }
                                    else
                                    {
                                        flag = true;
                                    }
                                }
                                else
                                {
                                    // A missing country code is an error only in this structured
                                    // layout.
                                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationCountryCode);
                                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR043_3 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationCountryCode + Environment.NewLine);
                                    flag1 = true;

                                }

                            }
                            else
                            {
                                // The joined layout builds City, Name and Street, each followed by
                                // a backslash, and checks the whole string with bounds 83 and 1.
                                // City 'AB', Name 'CDE' and Street 'F' give 'AB\CDE\F\', nine
                                // characters. A null part contributes nothing but still leaves its
                                // backslash.
                                string naturalValue = requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.City + '\\' + requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Name + '\\' + requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Street + '\\';
                                // The joined string is first tested with only the first flag. A
                                // failure adds ErrorCodeCardAcceptorNameLocationLength and skips
                                // the per-part tests.
                                if (Validator.ValidateValue(naturalValue, 21, 83, 1, true, false, Constants.VALID_CHAR[5]))
                                {
                                    // If the second-flag test on the joined string passes, the
                                    // parts are accepted together. Only when it fails are name,
                                    // street and city tested one by one, so that the added code
                                    // names the failing part. If every part then passes, no error
                                    // is added for the joined string.
                                    if (Validator.ValidateValue(naturalValue, 21, 83, 1, false, true, Constants.VALID_CHAR[5]))
                                    {
                                        flag = true;
                                    }
                                    else
                                    {
                                        if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Name))
                                        {
                                            // Per-part bounds in this layout are name 30, street
                                            // 20 and city 20, each passed with only the second
                                            // flag.
                                            if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Name, 21, 30, 1, false, true, Constants.VALID_CHAR[5]))
                                            {
                                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationName);
                                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR043_11 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationName + Environment.NewLine);
                                                flag1 = true;
                                            }
                                            else
                                            {
                                                flag = true;
                                            }
                                        }
                                        if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Street))
                                        {
                                            if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Street, 21, 20, 1, false, true, Constants.VALID_CHAR[5]))
                                            {
                                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationStreet);
                                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR043_12 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationStreet + Environment.NewLine);
                                                flag1 = true;

                                            }
                                            else
                                            {
                                                flag = true;
                                            }
                                        }
                                        if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.City))
                                        {
                                            if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.City, 21, 20, 1, false, true, Constants.VALID_CHAR[5]))
                                            {
                                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationCity);
                                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR043_12 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationCity + Environment.NewLine);
                                                flag1 = true;

                                            }
                                            else
                                            {
                                                flag = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The length failure of the joined string uses its own code,
                                    // APIERR043_1 in the trace.
                                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationLength);
                                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR043_1 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationLength + Environment.NewLine);
                                    flag1 = true;
                                }
                                // After the joined checks, postal code, region and country are all
                                // optional in this layout.
                                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode))
                                {
                                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode, 21, 10, 1, true, true, Constants.VALID_CHAR[5]))
                                    {
                                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationPostalCode);
                                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR0431 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationPostalCode + Environment.NewLine);
                                        flag1 = true;

                                    }
                                    else
                                    {
                                        flag = true;
                                    }
                                }
                                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Region))
                                {
                                    // Region here allows bounds 3 and 1, so one or two characters
                                    // are accepted as well as three.
                                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Region, 21, 3, 1, true, true, Constants.VALID_CHAR[5]))
                                    {
                                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationRegion);
                                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR043_2 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationRegion + Environment.NewLine);
                                        flag1 = true;
                                    }
                                    else
                                    {
                                        flag = true;
                                    }
                                }


                                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.CountryCode))
                                {
                                    // Optional in this layout, but a non-numeric value still
                                    // throws through Convert.ToInt32 and aborts validation.
                                    if (!Validator.ValidateEnum(Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.CountryCode), "ValidateCountryCode"))
                                    {
                                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationCountryCode);
                                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR043_3 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationCountryCode + Environment.NewLine);
                                        flag1 = true;
                                    }
                                    else
                                    {
                                        flag = true;
                                    }
                                }

                            }

                        }
                        else if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.OilCompanyStationLocationCode))
                        {

                            // The oil company station code is used only when Name is empty. It has
                            // bounds 80 and 1, and the postal code below is then required.
                            if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.OilCompanyStationLocationCode, 21, 80, 1, true, true, Constants.VALID_CHAR[5]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationOilCompStationLocCd);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR043_11 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationOilCompStationLocCd + Environment.NewLine);
                                flag1 = true;
                            }
                            else
                            {
                                flag = true;
                            }

                            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode))
                            {
                                if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.PostalCode, 21, 10, 1, true, true, Constants.VALID_CHAR[5]))
                                {
                                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationPostalCode);
                                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR0431 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationPostalCode + Environment.NewLine);
                                    flag1 = true;
                                }
                                else
                                {
                                    flag = true;
                                }
                            }
                            else
                            {
                                // As in the structured layout, a missing postal code is an error
                                // here.
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardAcceptorNameLocationPostalCode);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR0431 - " + AuthErrorCodes.ErrorCodeCardAcceptorNameLocationPostalCode + Environment.NewLine);
                                flag1 = true;
                            }
                        }


                    }
                    catch (Exception ex)
                    {
                        // Any exception in the three layouts, such as a non-numeric country code,
                        // ends validation as AuthAPIException.
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : " + ex.Message + Environment.NewLine);
                        throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : " + ex.Message + Environment.NewLine);
                    }
                }
            }
            #endregion
            #region  Additional Data National
            // The block is entered whenever the object is non-null, the same condition the
            // card-present rule in the POS block tests. Each subfield is optional and checked only
            // when non-empty; only the CPD group at the end has required members.
            if (requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational != null)
            {
                try
                {
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerEmail))
                    {
                        // Email, host name and browser type share bounds 60 and 1 with the
                        // VALID_CHAR[5] set, each adding its own code on failure.
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerEmail, 17, 60, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomerEmail);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_1 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomerEmail + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostName))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerHostName, 17, 60, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomerHostName);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_2 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomerHostName + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserType))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.HttpBrowserType, 17, 60, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalHTTPBrowserType);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_3 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalHTTPBrowserType + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // The ship-to country has both bounds 3 with the VALID_CHAR[1] set.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountry))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ShipToCountry, 17, 3, 3, true, true, Constants.VALID_CHAR[1]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalShipToCountry);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_4 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalShipToCountry + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // The shipping method has both bounds 2 with the VALID_CHAR[4] set.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethod))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ShippingMethod, 17, 2, 2, true, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalShippingMethod);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_5 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalShippingMethod + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }

                    }

                    // The merchant product SKU has bounds 15 and 1 with the VALID_CHAR[5] set.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductSku))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.MerchantProductSku, 17, 15, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalMerchantProductSKU);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_6 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalMerchantProductSKU + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }

                    }

                    // The customer IP has bounds 15 and 1 with the VALID_CHAR[3] set.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerIp))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerIp, 17, 15, 1, true, true, Constants.VALID_CHAR[3]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomerIp);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_7 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomerIp + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // The customer ANI has both bounds 10.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerAni))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerAni, 17, 10, 10, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomerANI);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_8 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomerANI + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // The customer info identifier has both bounds 2.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerInfoIdentifier))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CustomerInfoIdentifier, 17, 2, 2, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomer2Digits);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_9 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalCustomer2Digits + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // The departure date has both bounds 8 with the VALID_CHAR[1] set; no calendar
                    // check is made on it.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdDepartureDate))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdDepartureDate, 17, 8, 8, true, true, Constants.VALID_CHAR[1]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalDepartureDate);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_10 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalDepartureDate + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // An over-long passenger name is cut to 40 characters in the request itself
                    // before it is checked. Length therefore never fails it, and later code sees
                    // the shortened value: a 45-character name loses its last 5 characters.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdPassengerName))
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdPassengerName.Length > 40)
                        {
                            requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdPassengerName = requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdPassengerName.Substring(0, 40);
                        }
                        // After truncation only the second flag is tested, with bounds 40 and 1
                        // and the VALID_CHAR[3] set.
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdPassengerName, 17, 40, 1, false, true, Constants.VALID_CHAR[3]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalPassengerName);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_11 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalPassengerName + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }

                    }

                    // Origin and destination below each have bounds 5 and 1 with the VALID_CHAR[5]
                    // set.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdOrigin))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdOrigin, 17, 5, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalOrigin);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_12 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalOrigin + "\r\n");
                            flag1 = true;

                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdDest))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdDest, 17, 5, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalDest);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_13 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalDest + "\r\n");
                            flag1 = true;

                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // The number of cities has both bounds 2 with the VALID_CHAR[1] set. It is not
                    // compared with the routing cities that follow.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdNumberOfCities))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdNumberOfCities, 17, 2, 2, true, true, Constants.VALID_CHAR[1]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalNumberOfCities);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_14 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalNumberOfCities + "\r\n");
                            flag1 = true;

                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // The routing cities have bounds 59 and 1 with the VALID_CHAR[6] set.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdRoutingCities))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdRoutingCities, 17, 59, 1, true, true, Constants.VALID_CHAR[6]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalRoutingCities);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_15 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalRoutingCities + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // The carriers ID has both bounds 3, the number of carriers below both bounds
                    // 2, and the carriers list bounds 53 and 1.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdCarriersId))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdCarriersId, 17, 3, 3, true, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalAirlineCariersId);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_16 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalAirlineCariersId + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdNumberOfCarriers))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdNumberOfCarriers, 17, 2, 2, true, true, Constants.VALID_CHAR[1]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalNumberOfAirlineCarriers);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_17 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalNumberOfAirlineCarriers + "\r\n");
                            flag1 = true;

                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdCarriers))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdCarriers, 17, 53, 1, true, true, Constants.VALID_CHAR[6]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalAirlineCarriers);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_18 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalAirlineCarriers + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // The fare basis is truncated in place to 24 characters, the same figure
                    // passed to ValidateValue, and then tested with only the second flag.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdFareBasis))
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdFareBasis.Length > 24)
                        {
                            requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdFareBasis = requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdFareBasis.Substring(0, 24);
                        }

                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdFareBasis, 17, 24, 1, false, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalFareBasis);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_19 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalFareBasis + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // The number of passengers has both bounds 3 with the VALID_CHAR[1] set.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdNumberOfPassengers))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.IacApdNumberOfPassengers, 17, 3, 3, true, true, Constants.VALID_CHAR[1]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalNumberOfPassenger);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_20 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalNumberOfPassenger + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // The card member name is also cut to 40 in place. Unlike the passenger name,
                    // it is then tested with both flags and the VALID_CHAR[5] set.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ApdCardMemberName))
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ApdCardMemberName.Length > 40)
                        {
                            requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ApdCardMemberName = requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ApdCardMemberName.Substring(0, 40);
                        }
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ApdCardMemberName, 17, 40, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalCardMemberName);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_21 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalCardMemberName + "\r\n");
                            flag1 = true;

                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // The e-ticket indicator has both bounds 1 with the VALID_CHAR[6] set.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ApdeTicketIndicator))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ApdeTicketIndicator, 17, 1, 1, true, true, Constants.VALID_CHAR[6]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalTicketIndicator);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_22 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalTicketIndicator + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }


                    // The reservation code has bounds 15 and 1 with the VALID_CHAR[4] set.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ApdReservationCode))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.ApdReservationCode, 17, 15, 1, true, true, Constants.VALID_CHAR[4]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalReservationCode);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_23 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalReservationCode + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // The CPD group is triggered by any one of its three values, or by SecondaryId
                    // equal to 'CPD'. Once triggered, all three are required: SecondaryId 'CPD'
                    // with all three empty adds three errors, for version, product code and item
                    // ID.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdVersionNumber) || !Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdGoodSoldProductCode) || !Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdGoodSoldId) || requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.SecondaryId == "CPD")
                    {
                        if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdVersionNumber))
                        {
                            // The version number has bounds 2 and 1 with the VALID_CHAR[0] set.
                            if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdVersionNumber, 16, 2, 1, true, true, Constants.VALID_CHAR[0]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalVersionNumber);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateAdditionalDataNational() method Error is : APIERR047_37 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalVersionNumber + "\r\n");
                                flag1 = true;
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                        else
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalVersionNumber);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateAdditionalDataNational() method Error is : APIERR047_37 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalVersionNumber + "\r\n");
                            flag1 = true;
                        }
                        if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdGoodSoldProductCode))
                        {
                            // The goods sold product code has both bounds 4 with the VALID_CHAR[4]
                            // set.
                            if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdGoodSoldProductCode, 16, 4, 4, true, true, Constants.VALID_CHAR[4]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalGoodSoldCode);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateAdditionalDataNational() method Error is : APIERR047_38 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalGoodSoldCode + "\r\n");
                                flag1 = true;

                            }
                            else
                            {
                                flag = true;
                            }
                        }
                        else
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalGoodSoldCode);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateAdditionalDataNational() method Error is : APIERR047_38 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalGoodSoldCode + "\r\n");
                            flag1 = true;
                        }
                        if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdGoodSoldId))
                        {
                            // The goods sold ID has bounds 3 and 1 with the VALID_CHAR[13] set.
                            if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational.CpdGoodSoldId, 16, 3, 1, true, true, Constants.VALID_CHAR[13]))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalGoodSoldId);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateAdditionalDataNational() method Error is : APIERR047_39 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalGoodSoldId + "\r\n");
                                flag1 = true;

                            }
                            else
                            {
                                flag = true;
                            }
                        }
                        else
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalGoodSoldId);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateAdditionalDataNational() method Error is : APIERR047_39 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalGoodSoldId + "\r\n");
                            flag1 = true;
                        }
                    }

                }
                catch (Exception ex)
                {
                    // An exception anywhere among the AdditionalDataNational subfields ends
                    // validation; truncations already made stay in the request.
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateAdditionalDataNational() method Error is : " + ex.Message + "\r\n");
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateAdditionalDataNational() method Error is : " + ex.Message + "\r\n");
                }
            }
            #endregion

            #region Additional Data National Str
            // The string form of additional data national is checked separately from the object
            // above, and both may be present. It has bounds 304 and 19 with the VALID_CHAR[3] set.
            // There is no try here, so an exception from ValidateValue propagates as it is.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNationalStr))
            {
                if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataNationalStr, 17, 304, 19, true, true, Constants.VALID_CHAR[3]))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditionalDataNational);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR047_23 - " + AuthErrorCodes.ErrorCodeAdditionalDataNational + "\r\n");
                    flag1 = true;
                }
                else
                {
                    flag = true;
                }
            }
            #endregion

            #region Additional Data Private
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.AdditionalDataPrivate))
            {
                try
                {
                    // Three tests run in order: ValidateValue with only the first flag and bounds
                    // 4 and 1, then a length of at least 2, then a prefix of '03' or '05'. The
                    // length test keeps Substring(0, 2) from throwing on a one-character value.
                    // '03' and '05AB' pass, '0' fails the length test and '07' fails the prefix
                    // test.
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.AdditionalDataPrivate, 16, 4, 1, true, false, Constants.VALID_CHAR[5]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalDataPrivate);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR048 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalDataPrivate + "\r\n");
                        flag1 = true;
                    }
                    else if (requestISOMessage.AuthorizationRequestProperties.AdditionalDataPrivate.Length < 2)
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalDataPrivate);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR048 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalDataPrivate + "\r\n");
                        flag1 = true;
                    }
                    else if ((requestISOMessage.AuthorizationRequestProperties.AdditionalDataPrivate.Substring(0, 2) != "03") && (requestISOMessage.AuthorizationRequestProperties.AdditionalDataPrivate.Substring(0, 2) != "05"))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalDataPrivate);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR048 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalDataPrivate + "\r\n");
                        flag1 = true;
                    }

                    else
                    {
                        flag = true;
                    }
                }
                catch (Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                }
            }
            #endregion

            #region Transaction Currency
            // The transaction currency follows the country code pattern: the text '0' is absent,
            // and it is required except for NETWORK_MANAGEMENT_REQUEST. Unknown and missing values
            // both add ErrorCodeAdditinalDataNationalCurrencyCodeTransaction.
            if (requestISOMessage.AuthorizationRequestProperties.TransactionCurrencyCode.ToString() != "0" && requestISOMessage.AuthorizationRequestProperties.TransactionCurrencyCode.ToString() != null)
            {
                try
                {
                    // ValidateEnum uses the selector 'ValidateCurrencyCode'.
                    if (!Validator.ValidateEnum(Convert.ToInt32(requestISOMessage.AuthorizationRequestProperties.TransactionCurrencyCode), "ValidateCurrencyCode"))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalCurrencyCodeTransaction);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR049 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalCurrencyCodeTransaction + "\r\n");
                        flag1 = true;

                    }
                    else
                    {
                        flag = true;
                    }
                }
                catch (Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + Environment.NewLine);
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                }
            }
            else if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier != Constants.MessageTypes.NETWORK_MANAGEMENT_REQUEST)
            {
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditinalDataNationalCurrencyCodeTransaction);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR049 - " + AuthErrorCodes.ErrorCodeAdditinalDataNationalCurrencyCodeTransaction + System.Environment.NewLine);
                flag1 = true;
            }
            #endregion
            #region  PinData
            // The PIN data is optional, with bounds 16 and 1 and the VALID_CHAR[16] set.
            if (!(Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.PinData)))
            {
                try
                {
                if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.PinData, 12, 16, 1, true, true, Constants.VALID_CHAR[16]))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePersonalIdentificationNumber);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR052 - " + AuthErrorCodes.ErrorCodePersonalIdentificationNumber + System.Environment.NewLine);
                    flag1 = true;
                }
                else
                {
                    flag = true;
                }
                }

                catch (Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + System.Environment.NewLine);
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + System.Environment.NewLine);
                }
            }

            #endregion
            #region Card Identifier Code and SecurityRelatedControlInformation
            // A card identifier code and a security related control information block are
            // alternatives. The code is examined first, and the block only when the code is empty.
            // Both require the input mode to be Technical_fallback, keyed with a keyed CID, or
            // swiped with a keyed CID.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardIdentifierCode))
            {
                try
                {
                    // The input mode tested here is the one from the POS split above when PosData
                    // had twelve characters, otherwise the value supplied on the request.
                    if ((requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode == Constants.CardDataInputMode.Technical_fallback ||
                    requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode == Constants.CardDataInputMode.Manually_entered_or_keyed_transaction_with_keyed_CID_4DBC_4CSC ||
                    requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode == Constants.CardDataInputMode.Swiped_transaction_with_keyed_CID_4DBC_4CSC_Data_Field_53))
                    {
                        // iSCardIdentifier is an instance field: true records that the identifier
                        // came from CardIdentifierCode, and false, set below, that it came from
                        // the security block. It is set only when the input mode is allowed, so
                        // after a mode failure it keeps its previous value.
                        iSCardIdentifier = true;
                        flag = true;
                    }
                    else
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeSecurityRelatedControlInformationPOSDataCode);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR053 - " + AuthErrorCodes.ErrorCodeSecurityRelatedControlInformationPOSDataCode + "\r\n");
                        flag1 = true;
                    }

                    // The code's own format, bounds 8 and 1 with the VALID_CHAR[4] set, is checked
                    // whether or not the input mode passed. One request can therefore get both
                    // APIERR053 errors.
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.CardIdentifierCode, 11, 8, 1, true, true, Constants.VALID_CHAR[4]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeSecurityrelatedDataInformation);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR053 - " + AuthErrorCodes.ErrorCodeSecurityrelatedDataInformation + "\r\n");
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                catch (Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                }
            }
            else
            {
                // Reached only when no card identifier code was given. The block counts as present
                // when any of PrimaryId, SecondaryId or KeySerialNumber is non-empty; a non-null
                // block with all three empty is ignored.
                if (requestISOMessage.AuthorizationRequestProperties.SecurityRelatedControlInformation != null)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.SecurityRelatedControlInformation.PrimaryId) ||
                            !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.SecurityRelatedControlInformation.SecondaryId) ||
                            !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.SecurityRelatedControlInformation.KeySerialNumber))
                        {
                            // SecurityRelatedControlInformationMsgFormatter receives the same
                            // response object. The input-mode rule is applied only after it
                            // returns true.
                            if (SecurityRelatedControlInformationMsgFormatter.ValidateSecurityRelatedControlInformation(requestISOMessage, responseISOMessage))
                            {
                                if ((requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode == Constants.CardDataInputMode.Technical_fallback ||
                                    requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode == Constants.CardDataInputMode.Manually_entered_or_keyed_transaction_with_keyed_CID_4DBC_4CSC ||
                                    requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode == Constants.CardDataInputMode.Swiped_transaction_with_keyed_CID_4DBC_4CSC_Data_Field_53))
                                {
                                    iSCardIdentifier = false;
                                    flag = true;
                                }
                                else
                                {
                                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeSecurityRelatedControlInformationPOSDataCode);
                                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR053 - " + AuthErrorCodes.ErrorCodeSecurityRelatedControlInformationPOSDataCode + "\r\n");
                                    flag1 = true;
                                }

                            }
                            else
                            {
                                // A false result from the delegated check sets flag1 without
                                // adding an error here.
                                flag1 = true;

                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                        throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                    }
                }
            }           
            #endregion
            #region  Icc related Data           
            // IccRelatedData must be non-null, as ToString is called outside any try. With
            // non-empty text, each subfield is checked only if present, and then two whole-block
            // rules apply to auth requests. With empty text, only the completeness rule in the
            // else-if applies.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.ToString()))
            {
                try
                {
                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppCryptogram))
                {
                    // The application cryptogram has both bounds 16 with the VALID_CHAR[4] set.
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppCryptogram, 9, 16, 16, true, true, Constants.VALID_CHAR[4]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIccCryptogram);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR055_1 - " + AuthErrorCodes.ErrorCodeIccCryptogram + "\r\n");
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }

                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.IssuerAppData))
                {
                    // The issuer application data has bounds 66 and 1, the only variable-length
                    // ICC subfield checked here.
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.IssuerAppData, 9, 66, 1, true, true, Constants.VALID_CHAR[4]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIccIssuerApplicationData);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR055_2 - " + AuthErrorCodes.ErrorCodeIccIssuerApplicationData + "\r\n");
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }

                // The unpredictable number has both bounds 8 and the transaction counter below
                // both bounds 4.
                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber))
                {
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber, 9, 8, 8, true, true, Constants.VALID_CHAR[4]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIccUnpredictableNumber);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR055_3 - " + AuthErrorCodes.ErrorCodeIccUnpredictableNumber + "\r\n");
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }

                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter))
                {
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter, 9, 4, 4, true, true, Constants.VALID_CHAR[4]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIccTransactionCounter);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR055_4 - " + AuthErrorCodes.ErrorCodeIccTransactionCounter + "\r\n");
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                // The terminal verification results have both bounds 10 with the VALID_CHAR[4]
                // set.
                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults))
                {
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults, 9, 10, 10, true, true, Constants.VALID_CHAR[4]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIccTerminalVerificationCounter);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR055_5 - " + AuthErrorCodes.ErrorCodeIccTerminalVerificationCounter + "\r\n");
                        flag1 = true;

                    }
                    else
                    {
                        flag = true;

                    }
                }
                // The transaction date (both bounds 6), transaction type (both 2) and amount
                // authorized (both 12) use the VALID_CHAR[0] set.
                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionDate))
                {
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionDate, 9, 6, 6, true, true, Constants.VALID_CHAR[0]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIccTransactionDate);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR055_6 - " + AuthErrorCodes.ErrorCodeIccTransactionDate + "\r\n");
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionType))
                {
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionType, 9, 2, 2, true, true, Constants.VALID_CHAR[0]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIccTransactionType);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error : is APIERR055_7 - " + AuthErrorCodes.ErrorCodeIccTransactionType + "\r\n");
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;

                    }
                }
                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized))
                {
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized, 9, 12, 12, true, true, Constants.VALID_CHAR[0]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIccAmountAuthorized);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR055_8 - " + AuthErrorCodes.ErrorCodeIccAmountAuthorized + "\r\n");
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                // The currency and terminal country codes each have both bounds 4 with the
                // VALID_CHAR[0] set.
                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode))
                {
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode, 9, 4, 4, true, true, Constants.VALID_CHAR[0]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIccTransactionCurrencyCode);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR055_9 - " + AuthErrorCodes.ErrorCodeIccTransactionCurrencyCode + "\r\n");
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode))
                {
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode, 9, 4, 4, true, true, Constants.VALID_CHAR[0]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIccCountryCode);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR055_10 - " + AuthErrorCodes.ErrorCodeIccCountryCode + "\r\n");
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                // The interchange profile has both bounds 4, the other amount both bounds 12, the
                // PAN sequence number both 2, and the cryptogram information data both 2.
                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile))
                {
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile, 9, 4, 4, true, true, Constants.VALID_CHAR[4]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIccApplicationInterchangeProfile);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR055_11 - " + AuthErrorCodes.ErrorCodeIccApplicationInterchangeProfile + "\r\n");
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AmountOther))
                {
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AmountOther, 9, 12, 12, true, true, Constants.VALID_CHAR[0]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIccAmountOther);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR055_12 - " + AuthErrorCodes.ErrorCodeIccAmountOther + "\r\n");
                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }

                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber))
                {
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber, 9, 2, 2, true, true, Constants.VALID_CHAR[1]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIccPanSequanceNumber);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR055_13 - " + AuthErrorCodes.ErrorCodeIccPanSequanceNumber + "\r\n");

                        flag1 = true;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData))
                {
                    if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData, 9, 2, 2, true, true, Constants.VALID_CHAR[4]))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIccCryptogramInformationData);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR055_14 - " + AuthErrorCodes.ErrorCodeIccCryptogramInformationData + "\r\n");

                        flag1 = true;

                    }
                    else
                    {
                        flag = true;
                    }
                }
                }
                catch(Exception ex)
                {
                    // An exception during the subfield checks ends validation before the two
                    // whole-block rules below run.
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                    throw new AuthAPIException("Error in  AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                }
                // For an auth request whose input mode code is '5' and whose card present code is
                // not 'Z', all sixteen ICC subfields must be present. This includes
                // ICCHeaderVersionName and ICCHeaderVersionNumber, which are not format-checked
                // above. Any number of missing subfields adds ErrorCodeIcc only once.
                if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.AUTH_MESSAGE_REQUEST && Constants.GetCardDataInputMode(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode) == "5" && Constants.GetCardPresent(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardPresent) != "Z")
                {
                    if (requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized == "" ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized == null ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AmountOther == "" ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AmountOther == null ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppCryptogram == "" ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppCryptogram == null ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile == "" ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile == null ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber == "" ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber == null ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter == "" ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter == null ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData == "" ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData == null ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.ICCHeaderVersionName == "" ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.ICCHeaderVersionName == null ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.ICCHeaderVersionNumber == "" ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.ICCHeaderVersionNumber == null ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.IssuerAppData == "" ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.IssuerAppData == null ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode == "" ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode == null ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults == "" ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults == null ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode == "" ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode == null ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionDate == "" ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionDate == null ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionType == "" ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionType == null ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber == "" ||
                        requestISOMessage.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber == null)
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIcc);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR055 - " + AuthErrorCodes.ErrorCodeIcc + "\r\n");
                        flag1 = true;
                    }
                }

                // For every auth request with a non-empty ICC block, the sixteen subfields joined
                // together, with null parts counting as empty, must total 4 to 259 characters. If
                // the thirteen fixed-size parts have the single lengths checked above (16, 8, 4,
                // 10, 6, 2, 12, 4, 4, 4, 12, 2, 2 = 86) and the issuer data has 66, the total is
                // 152, leaving 107 for the two header fields.
                if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.AUTH_MESSAGE_REQUEST)
                {
                    string iccDataString = requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized +
                     requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AmountOther +
                     requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppCryptogram +
                     requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile +
                     requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber +
                     requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter +
                     requestISOMessage.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData +
                     requestISOMessage.AuthorizationRequestProperties.IccRelatedData.ICCHeaderVersionName +
                     requestISOMessage.AuthorizationRequestProperties.IccRelatedData.ICCHeaderVersionNumber +
                     requestISOMessage.AuthorizationRequestProperties.IccRelatedData.IssuerAppData +
                     requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode +
                     requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults +
                     requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode +
                     requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionDate +
                     requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionType +
                     requestISOMessage.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber;

                    // This length rule does not depend on the input mode, and it can add a second
                    // ErrorCodeIcc after the completeness rule above.
                    if (iccDataString.Length < 4 || iccDataString.Length > 259)
                    {     
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIcc);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR055 - " + AuthErrorCodes.ErrorCodeIcc + "\r\n");
                        flag1 = true;
                    }
                }

            }
            else if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.AUTH_MESSAGE_REQUEST && Constants.GetCardDataInputMode(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode) == "5" && Constants.GetCardPresent(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardPresent) != "Z")
            {
                // With an empty ICC block the completeness rule alone decides. For an auth request
                // with input mode code '5' and card present code other than 'Z', ErrorCodeIcc is
                // added; other requests may omit ICC data.
                if (requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized == "" ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AmountAuthorized == null ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AmountOther == "" ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AmountOther == null ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppCryptogram == "" ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppCryptogram == null ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile == "" ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppInterchangeProfile == null ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber == "" ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppPanSequenceNumber == null ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter == "" ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.AppTransactionCounter == null ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData == "" ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.CryptogramInformationData == null ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.ICCHeaderVersionName == "" ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.ICCHeaderVersionName == null ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.ICCHeaderVersionNumber == "" ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.ICCHeaderVersionNumber == null ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.IssuerAppData == "" ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.IssuerAppData == null ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode == "" ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TerminalCountryCode == null ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults == "" ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TerminalVerificationResults == null ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode == "" ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionCurrencyCode == null ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionDate == "" ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionDate == null ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionType == "" ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.TransactionType == null ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber == "" ||
                    requestISOMessage.AuthorizationRequestProperties.IccRelatedData.UnpredictableNumber == null)
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeIcc);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR055 - " + AuthErrorCodes.ErrorCodeIcc + "\r\n");
                    flag1 = true;
                }

            }


            #endregion
            #region OriginalDataElement
            // Original data elements are examined only for REVERSAL_ADVICE_REQUEST and
            // NETWORK_MANAGEMENT_NOTIFICATION. MessageTypes appears unqualified because the class
            // derives from Constants. A null OriginalDataElements adds no error, even for these
            // types.
            if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == MessageTypes.REVERSAL_ADVICE_REQUEST ||
                requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == MessageTypes.NETWORK_MANAGEMENT_NOTIFICATION)
            {
                if (requestISOMessage.AuthorizationRequestProperties.OriginalDataElements != null)
                {
                    try
                    {
                    // The message type, audit number and local date and time are all required once
                    // the block exists; each missing one adds its own code.
                    if (requestISOMessage.AuthorizationRequestProperties.OriginalDataElements.MessageTypeIdentifier != "" && requestISOMessage.AuthorizationRequestProperties.OriginalDataElements.MessageTypeIdentifier != null)
                    {
                        // The original message type has both bounds 4 with the VALID_CHAR[1] set.
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.OriginalDataElements.MessageTypeIdentifier, 8, 4, 4, true, true, Constants.VALID_CHAR[1]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeOriginalDataElementMessageType);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR056_1 - " + AuthErrorCodes.ErrorCodeOriginalDataElementMessageType + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    else
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeOriginalDataElementMessageType);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR056_1 - " + AuthErrorCodes.ErrorCodeOriginalDataElementMessageType + "\r\n");
                        flag1 = true;

                    }
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.OriginalDataElements.SystemTraceAauditNumber))
                    {
                        // The original audit number has both bounds 6 but uses the VALID_CHAR[3]
                        // set, where the request's own audit number uses VALID_CHAR[14].
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.OriginalDataElements.SystemTraceAauditNumber, 8, 6, 6, true, true, Constants.VALID_CHAR[3]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeOriginalDataElementSystemTraceAuditNumber);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR056_2 - " + AuthErrorCodes.ErrorCodeOriginalDataElementSystemTraceAuditNumber + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    else
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeOriginalDataElementSystemTraceAuditNumber);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR056_2 - " + AuthErrorCodes.ErrorCodeOriginalDataElementSystemTraceAuditNumber + "\r\n");
                        flag1 = true;

                    }
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.OriginalDataElements.DateAndTimeLocalTransaction))
                    {
                        // The shape is checked first, then the content through
                        // IsValidDateTimeLocalTrasaction, the same helper used for the request's
                        // own local time. Here, unlike that check, flag is set only when both
                        // pass.
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.OriginalDataElements.DateAndTimeLocalTransaction, 8, 12, 12, true, true, Constants.VALID_CHAR[1]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeOriginalDataElementDateTimeLocalTransaction);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR056_3 - " + AuthErrorCodes.ErrorCodeOriginalDataElementDateTimeLocalTransaction + "\r\n");
                            flag1 = true;
                        }
                        else if (!Utility.IsValidDateTimeLocalTrasaction(requestISOMessage.AuthorizationRequestProperties.OriginalDataElements.DateAndTimeLocalTransaction))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeOriginalDataElementDateTimeLocalTransaction);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR056_3 - " + AuthErrorCodes.ErrorCodeOriginalDataElementDateTimeLocalTransaction + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    else
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeOriginalDataElementDateTimeLocalTransaction);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR056_3 - " + AuthErrorCodes.ErrorCodeOriginalDataElementDateTimeLocalTransaction + "\r\n");
                        flag1 = true;

                    }
                    // The original acquiring institution code is optional. A single backslash
                    // counts as absent, like empty and null. When present it needs both bounds 13.
                    if (requestISOMessage.AuthorizationRequestProperties.OriginalDataElements.AcquiringInstitutionIdCode != "" && requestISOMessage.AuthorizationRequestProperties.OriginalDataElements.AcquiringInstitutionIdCode != null && requestISOMessage.AuthorizationRequestProperties.OriginalDataElements.AcquiringInstitutionIdCode != "\\")
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.OriginalDataElements.AcquiringInstitutionIdCode, 8, 13, 13, true, true, Constants.VALID_CHAR[3]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeOriginalDataElementAcquiringInstitutionIdentificationCode);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR056_4 - " + AuthErrorCodes.ErrorCodeOriginalDataElementAcquiringInstitutionIdentificationCode + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    }
                    catch(Exception ex)
                    {
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                        // An exception in any original-data check ends validation as
                        // AuthAPIException.
                        throw new AuthAPIException("Error in AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                    }
                }
            }
            #endregion
            #region NationalUseData1
            // The NationalUseData1 rules depend on the card acceptor name layout.
            // CardAcceptorNameLocation must therefore be non-null here for every message type, not
            // only for those checked in the name and location region.
            if (requestISOMessage.AuthorizationRequestProperties.NationalUseData1 != null)
            {
                try
                {
                    // nationalUseData1Present stops the general check further down from calling
                    // ValidateNationalUseData1 a second time, which would repeat its errors.
                    bool nationalUseData1Present = false;
                    if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Name) || !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.OilCompanyStationLocationCode))
                    {
                        // With a Name containing '=', at least one of the six listed fields must
                        // be present, and the whole block is then validated by
                        // NationalUseData1MsgFormatter.
                        if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Name) && requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Name.Contains("="))
                        {
                            if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.PrimaryId) ||
                            !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SecondaryId) ||
                            !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.BitmapIdentifier) ||
                            !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SellerId) ||
                            !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SellerEmailAddress) ||
                            !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SellerTelephone))
                            {
                                // The delegated formatter gets the same response and adds its own
                                // errors; this method only records pass or fail.
                                if (NationalUseData1MsgFormatter.ValidateNationalUseData1(requestISOMessage, responseISOMessage))
                                {
                                    flag = true;
                                }
                                else
                                {
                                    flag1 = true;
                                }

                                nationalUseData1Present = true;
                            }
                            else
                            {
                                // All six fields empty in the structured layout adds
                                // ErrorCodeNationalUseData1MustBePresent, and the general check
                                // below may still validate the block.
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseData1MustBePresent);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR060_10 - " + AuthErrorCodes.ErrorCodeNationalUseData1MustBePresent + Environment.NewLine);
                                flag1 = true;

                            }
                        }
                        else if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Name))
                        {
                            // With a plain Name, the seller ID, email and telephone fields are not
                            // allowed; any one of them adds
                            // ErrorCodeNationalUseData1OnlyBePresent.
                            if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SellerId) ||
                            !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SellerEmailAddress) ||
                            !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SellerTelephone))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseData1OnlyBePresent);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR060_11 - " + AuthErrorCodes.ErrorCodeNationalUseData1OnlyBePresent + Environment.NewLine);
                                flag1 = true;
                            }
                        }
                        else if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.OilCompanyStationLocationCode))
                        {
                            // The same seller restriction applies when only an oil company station
                            // code is given.
                            if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SellerId) ||
                            !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SellerEmailAddress) ||
                            !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SellerTelephone))
                            {
                                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseData1OnlyBePresent);
                                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in  AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR060_11 - " + AuthErrorCodes.ErrorCodeNationalUseData1OnlyBePresent + Environment.NewLine);
                                flag1 = true;
                            }
                        }
                    }
                    // Outside the structured case, the block is validated when any of PrimaryId,
                    // SecondaryId, TokenRequestorId or LastFourDigitPanReturnIndicator is present.
                    // A structured Name with PrimaryId and TokenRequestorId is validated once,
                    // above, and skipped here.
                    if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.PrimaryId) ||
                            !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.SecondaryId) ||
                            !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.TokenRequestorId) ||
                            !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData1.LastFourDigitPanReturnIndicator))
                    {
                        if (!nationalUseData1Present)
                        {
                            if (NationalUseData1MsgFormatter.ValidateNationalUseData1(requestISOMessage, responseISOMessage))
                            {

                                flag = true;
                            }
                            else
                            {

                                flag1 = true;
                            }
                        }


                    }                                  

                }
                catch (Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + Environment.NewLine);
                    throw new AuthAPIException("Error in AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + Environment.NewLine);
                }
            }
            #endregion
            #region NationalUseData2

            // NationalUseData, checked here, is a different property from NationalUseData1 above,
            // with its own formatter.
            if (requestISOMessage.AuthorizationRequestProperties.NationalUseData != null)
            {
                try
                {
                    // A digital wallet auth request must carry at least one of the six
                    // NationalUseData fields; with all six empty, ErrorCodeNationalUseDataTwo is
                    // added. The length test below runs either way.
                    if ((requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardPresent == Constants.CardPresent.Digital_Wallet) && (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.AUTH_MESSAGE_REQUEST))
                    {
                        if (string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData.PrimaryId) &&
                            string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData.SecondaryId) &&
                            string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData.TokenDataBlockA) &&
                            string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData.TokenDataBlockAID) &&
                            string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData.TokenDataBlockB) &&
                            string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.NationalUseData.TokenDataBlockBID))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeNationalUseDataTwo);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : - " + AuthErrorCodes.ErrorCodeNationalUseDataTwo + System.Environment.NewLine);
                            flag1 = true;
                        }


                    }
                    // _NUDLength is an instance field, set from CalculateReqNationlUseDataLength
                    // on every call that reaches here. Only when it is true is the block passed to
                    // ValidateNationalUseData. When it is false, no error is added here and
                    // neither flag changes.
                    _NUDLength = NationalUseDataMsgFormatter.CalculateReqNationlUseDataLength(requestISOMessage.AuthorizationRequestProperties.NationalUseData);

                    if (_NUDLength)
                    {
                        if (!NationalUseDataMsgFormatter.ValidateNationalUseData(requestISOMessage, responseISOMessage))
                        {

                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }

                    }
                }
                catch (Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + System.Environment.NewLine);
                    throw new AuthAPIException("Error in AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + System.Environment.NewLine);
                }
            }

            #endregion

            #region Validation Information

            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.ValidationInformation))
            {
                try
                {
                // ValidationInformation is checked only for length (1 to 205). Failing that check
                // is an error only on an auth request with ELVIBEX_TRAVL_ENCASH, and is silently
                // ignored for every other message.
                if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.ValidationInformation, 2, 205, 1, true, false, Constants.VALID_CHAR[3]))
                {
                    if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.AUTH_MESSAGE_REQUEST && requestISOMessage.AuthorizationRequestProperties.ProcessingCode == Constants.ProcessingCodes.ELVIBEX_TRAVL_ENCASH)
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePrivateUseDataOne);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR062 - " + AuthErrorCodes.ErrorCodePrivateUseDataOne + "\r\n");
                        flag1 = true;
                    }
                }
                else
                {
                    // A ValidationInformation that passes the length test counts as a passed check
                    // for any message type.
                    flag = true;
                }
                }
                catch(Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                    throw new AuthAPIException("Error in AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                }
            }
            else
            {
                // For an auth request with ELVIBEX_TRAVL_ENCASH, ValidationInformation is
                // required.
                if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.AUTH_MESSAGE_REQUEST && requestISOMessage.AuthorizationRequestProperties.ProcessingCode == Constants.ProcessingCodes.ELVIBEX_TRAVL_ENCASH)
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePrivateUseDataOne);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR062 - " + AuthErrorCodes.ErrorCodePrivateUseDataOne + "\r\n");
                    flag1 = true;
                }
            }

            #endregion

            #region VerificationInformation
            // VerificationInformation must be non-null, as RequestTypeIdentifier is read outside
            // any try. When that identifier is empty, only the AAV rule in the final else applies,
            // and the other subfields go unchecked even if present.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier))
            {
                try
                {
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier))
                    {
                        // The request type identifier is passed with only the first flag set, with
                        // bounds 2 and 1 and the VALID_CHAR[3] set.
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier, 2, 2, 1, true, false, Constants.VALID_CHAR[3]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeRequestTypeIdentifier);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063.2 - " + AuthErrorCodes.ErrorCodeRequestTypeIdentifier + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    else
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.AUTH_MESSAGE_REQUEST && requestISOMessage.AuthorizationRequestProperties.ProcessingCode == Constants.ProcessingCodes.ELVIBEX_TRAVL_ENCASH && requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational != null && (requestISOMessage.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier == "AD" || requestISOMessage.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier == "AE"))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeRequestTypeIdentifier);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063.2 - " + AuthErrorCodes.ErrorCodeRequestTypeIdentifier + "\r\n");
                            flag1 = true;
                        }
                    }

                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier))
                    {
                        // The service identifier uses the same bounds and flag with the
                        // VALID_CHAR[7] set.
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ServiceIdentifier, 2, 2, 1, true, false, Constants.VALID_CHAR[7]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeServiceIdentifier);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063.1 - " + AuthErrorCodes.ErrorCodeServiceIdentifier + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    // This is reached only when RequestTypeIdentifier is "AD". The inner test is
                    // then always false, so both branches add the same AdditionalDataNational
                    // error: "AD" with ELVIBEX_TRAVL_ENCASH requires that block.
                    if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.AUTH_MESSAGE_REQUEST && requestISOMessage.AuthorizationRequestProperties.ProcessingCode == Constants.ProcessingCodes.ELVIBEX_TRAVL_ENCASH && requestISOMessage.AuthorizationRequestProperties.AdditionalDataNational == null && requestISOMessage.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier == "AD")
                    {
                        if (requestISOMessage.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier != "AD" && requestISOMessage.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier != "AE")
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditionalDataNational);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063.1 - " + AuthErrorCodes.ErrorCodeAdditionalDataNational + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeAdditionalDataNational);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063.1 - " + AuthErrorCodes.ErrorCodeAdditionalDataNational + "\r\n");
                            flag1 = true;
                      }
                    }

                    // The remaining cardmember and ship-to subfields are optional, each checked
                    // with both flags. Bounds: billing address 20, billing phone 10, billing
                    // postal code 9, first name 15, last name 30.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingAddress, 2, 20, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeBillingAddress);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063.4 - " + AuthErrorCodes.ErrorCodeBillingAddress + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber, 2, 10, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardMemberBillingPhoneNumber);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063.7 - " + AuthErrorCodes.ErrorCodeCardMemberBillingPhoneNumber + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingPostalCode, 2, 9, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeBillingPostalCode);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063.3 - " + AuthErrorCodes.ErrorCodeBillingPostalCode + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmFirstName))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmFirstName, 2, 15, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardMemberFirstName);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063.5 - " + AuthErrorCodes.ErrorCodeCardMemberFirstName + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmLastName))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.CmLastName, 2, 30, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeCardMemberLastName);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063.6 - " + AuthErrorCodes.ErrorCodeCardMemberLastName + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // The ship-to address has bounds 50 and 1.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToAddress))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToAddress, 2, 50, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeShiptoPostalCode);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063.9 - " + AuthErrorCodes.ErrorCodeShiptoPostalCode + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // Besides the Validator test, a value made only of spaces is skipped by the
                    // Trim comparison. A present ship-to country has bounds 3 and 1 with the
                    // VALID_CHAR[1] set.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode) && requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode.Trim() != "" && requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode != null)
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToCountryCode, 2, 3, 1, true, true, Constants.VALID_CHAR[1]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeShiptoCountry);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063.13 - " + AuthErrorCodes.ErrorCodeShiptoCountry + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    // The ship-to first name has bounds 15, the last name 30, the phone 10 and the
                    // postal code 9, each with a lower bound of 1.
                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToFirstName, 2, 15, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeShiptoFirstName);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063.10 - " + AuthErrorCodes.ErrorCodeShiptoFirstName + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToLastName))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToLastName, 2, 30, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeShiptoLastName);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063.11 - " + AuthErrorCodes.ErrorCodeShiptoLastName + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToPhoneNumber, 2, 10, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeShiptoPhoneNumber);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063.12 - " + AuthErrorCodes.ErrorCodeShiptoPhoneNumber + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }

                    if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode))
                    {
                        if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.VerificationInformation.ShipToPostalCode, 2, 9, 1, true, true, Constants.VALID_CHAR[5]))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePostalCode);
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063.8 - " + AuthErrorCodes.ErrorCodePostalCode + "\r\n");
                            flag1 = true;
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    }
                    catch(Exception ex)
                    {
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                        // An exception in any verification subfield ends validation as
                        // AuthAPIException.
                        throw new AuthAPIException("Error in AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                    }
            }
            else
            {
                // With no request type identifier, an auth request whose processing code is
                // CARD_AUTH_AAV or CARD_AAV fails with ErrorCodePrivateUseDataTwo. Every other
                // request may omit the block.
                if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.AUTH_MESSAGE_REQUEST)
                {
                    if (requestISOMessage.AuthorizationRequestProperties.ProcessingCode == Constants.ProcessingCodes.CARD_AUTH_AAV || requestISOMessage.AuthorizationRequestProperties.ProcessingCode == Constants.ProcessingCodes.CARD_AAV)
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodePrivateUseDataTwo);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR063 - " + AuthErrorCodes.ErrorCodePrivateUseDataTwo + "\r\n");
                        flag1 = true;
                    }
                }
            }
            #endregion

            #region Message Authentication Code
            // The message authentication code is optional, with bounds 8 and 0 and the
            // VALID_CHAR[1] set.
            if (!Validator.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.MessageAuthenticationCode))
            {
                try
                {
                if (!Validator.ValidateValue(requestISOMessage.AuthorizationRequestProperties.MessageAuthenticationCode, 0, 8, 0, true, true, Constants.VALID_CHAR[1]))
                {
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeMessageAuthentication);
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateTransaction() method Error is : APIERR064 - " + AuthErrorCodes.ErrorCodeMessageAuthentication + "\r\n");
                    flag1 = true;
                }
                else
                {
                    flag = true;
                }
                }
                catch(Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                    throw new AuthAPIException("Error in AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                }

            }
            #endregion

            #region KeyManagementData
            // KeyManagementData is passed to KeyManagementDataMsgFormatter only when one of its
            // five values is non-empty. A false result sets flag1 and leaves any error text to
            // that formatter; an all-empty block is ignored.
            if (requestISOMessage.AuthorizationRequestProperties.KeyManagementData != null)
            {
                try
                {
                    if (!string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.KeyManagementData.PrimaryId) || !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.KeyManagementData.SecondaryId) || !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue) || !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue) || !string.IsNullOrEmpty(requestISOMessage.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue))
                    {
                        if (KeyManagementDataMsgFormatter.ValidateKeyManagementData(requestISOMessage, responseISOMessage))
                        {
                            flag = true;
                        }
                        else
                        {
                            flag1 = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error  in AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                    throw new AuthAPIException("Error in AuthorizationMsgFormatter  class  :: ValidateMessageType() method Error is : " + ex.Message + "\r\n");
                }
            }
            #endregion
            // The result is true only when at least one check passed and none failed. Because the
            // processing code check always sets one of the flags, this comes down to whether
            // anything set flag1. A false result caused only by a delegated formatter carries
            // whatever errors that formatter added.
            if (flag == true && flag1 == false)
            {
                return true;
            }
            // Any failure ends here with false, including one whose error text was added by a
            // delegated formatter. The caller reads ValidationErrors on the response to learn why.
            return false;
        }
    }
}
