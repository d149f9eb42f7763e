/*
 * Builds the outgoing authorization request string from a RequestISOMessage. CreateISORequest
 * reads the request's AuthorizationRequestProperties one field at a time, and for each value that
 * is present it calls SetValue (or SetValueSeondaryBitmap for the key management block) with that
 * field's formatting arguments. Several composite values are first assembled here into one string
 * with fixed widths and default fillers: the POS data code, card acceptor name and location,
 * additional data national and verification information. The method works on class state it shares
 * with the rest of the partial class: it ORs bits into _primaryHeader, reads _SecondaryHeader,
 * SbRequestGCAGISO and printRequest, and caches two length checks in _ICCRelatedDataLength and
 * _NUDLength. At the end it puts the hex message type and headers in front of the accumulated
 * body, optionally logs a printable copy, and clears the print buffers before returning.
 */
using System;
using Com.Prirevia.Ips.Gcag.Properties;
namespace Com.Prirevia.Ips.Messageformatter
{
    /// <summary>
    /// This is the driver class that creates the request and response ISO strings by setting the values in their respective fields
    /// </summary>
    internal partial class AuthorizationMessageFormatter : Constants
    {
        /// <summary>
        ///  Method that sets the values of all required bitmap fields of the Authorization request ISO 
        /// </summary>
        /// <param RefFieldName="requestISOMessage">The object through which the values have to be set</param>
        /// <returns>This function returns the request ISO for an Authorization request  </returns>
        private string CreateISORequest(RequestISOMessage requestISOMessage)
        {
            // The start banner goes into Utility.SBTraceInfo on every call, whatever the debug
            // setting. The matching end banner near the bottom is written only when
            // DEBUGGER_FLAG_PROP is ON, so with debugging off the trace holds an opening banner
            // with no closing one.
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\t" + "Entered into AuthorizationMsgFormatter class :: CreateISORequest() method" + Environment.NewLine);
            Utility.SBTraceInfo.Append("---------------------------------".PadRight(146, '-') + Environment.NewLine);
            Utility.SBTraceInfo.Append("REQUEST CREATION START                              " + Environment.NewLine);
            Utility.SBTraceInfo.Append("---------------------------------".PadRight(146, '-') + Environment.NewLine);

            //Obtain the AuthorizationRequestProperty from the Request object
            AuthorizationRequestProperties authProperties = new AuthorizationRequestProperties();
            // Every field below is read from authProperties. The later writes to the *Vli members,
            // IccRelatedDataStr and NationalUseData2 are made on this same object, so they are
            // visible through it after the call.
            authProperties = requestISOMessage.AuthorizationRequestProperties;

            //Primary Account Number
            if (!Validator.IsNullOrEmpty(Convert.ToString(authProperties.PrimaryAccountNumber)))
            {
                // The account number is sent only when its string form is non-empty. The fourth
                // numeric argument starts at 62 here and never rises from one block to the next,
                // ending at 1 for the verification information. The order of the blocks in this
                // method therefore follows that number.
                SetValue(Convert.ToString(authProperties.PrimaryAccountNumber), VariableLength10, true, 62, 19, false,
                         false, true, true, false);
            }

            //Processing Code
            if (authProperties.ProcessingCode.ToString() != "0")
            {
                if (authProperties.ProcessingCode.ToString() != null)
                {
                    // A processing code whose string form is "0" is skipped. The custom format
                    // "00####" always yields at least six digits because its leftmost placeholder
                    // is a zero, which matches the width 6 passed. For example, 4000 becomes
                    // "004000".
                    SetValue(Convert.ToInt32(authProperties.ProcessingCode).ToString("00####"), null,
                             false, 61, 6, false, false, true, true, false);
                }
            }

            //  Amount Transactional
            if (!Validator.IsNullOrEmpty(authProperties.AmountTransaction))
            {
                // The amount is passed through unchanged. Unlike most fields, the sixth argument
                // is true here and for the transmission date and time. What that flag does is
                // decided inside SetValue.
                SetValue(authProperties.AmountTransaction, null, false, 60, 12, true, false,
                         true, true, false);
            }

            // Transmission Date Time
            if (!Validator.IsNullOrEmpty(authProperties.TransmissionDateAndTime))
            {
                // The transmission date and time is passed unchanged with width 10, so its format
                // comes from whoever filled the property.
                SetValue(authProperties.TransmissionDateAndTime, null, false, 57, 10,
                         true, false, true, true, false);
            }

            //STAN
            if (!Validator.IsNullOrEmpty(authProperties.SystemTraceAuditNumber))
            {
                // The system trace audit number is the only field in this method passed with the
                // last argument set to true. Its width is 6.
                SetValue(authProperties.SystemTraceAuditNumber, null, false, 53, 6, false, false,
                         true, true, true);
            }

            //Local Transaction
            if (!Validator.IsNullOrEmpty(authProperties.LocalTransactionDateAndTime))
            {
                // The local transaction date and time is passed as given with width 12. This
                // method adds no padding or format check for it.
                SetValue(authProperties.LocalTransactionDateAndTime, null, false, 52, 12, false,
                         false, true, true, false);
            }

            //Smart Card Date
            if (!Validator.IsNullOrEmpty(authProperties.CardEffectiveDate))
            {
                // The card effective and expiration dates get width 4 and the settlement date gets
                // width 6. All three are passed unchanged, so any padding or validation is left to
                // SetValue.
                SetValue(authProperties.CardEffectiveDate, null, false, 51, 4, false, false, true,
                         true, false);
            }

            // Smart Card Expiration date
            if (!Validator.IsNullOrEmpty(authProperties.CardExpirationDate))
            {
                SetValue(authProperties.CardExpirationDate, null, false, 50, 4, false, false,
                         true, true, false);
            }

            // Smart Card Settlement date
            if (!Validator.IsNullOrEmpty(authProperties.CardSettlementDate))
            {
                SetValue(authProperties.CardSettlementDate, null, false, 49, 6, false, false,
                         true, true, false);
            }

            //Merchant Location Country code
            if (authProperties.MerchantLocationCountryCode.ToString() != "0")
            {
                if (authProperties.MerchantLocationCountryCode.ToString() != null)
                {
                    // The country code is skipped when it renders as "0". Otherwise "0##" gives at
                    // least three digits, so 36 becomes "036" and a three-digit code stays as it
                    // is.
                    SetValue(Convert.ToInt32(authProperties.MerchantLocationCountryCode).ToString("0##"),
                             null, false, 45, 3, false, false, true, true, false);
                }
            }

            // strRequest is declared here but is only assigned during the final assembly, where it
            // holds the printable copy of the message that is written to the trace log.
            String strRequest;
            //POS Data code
            if (!Validator.IsNullOrEmpty(authProperties.PosDataCode.ToString()))
            {
                // The POS data code is built from up to twelve parts, always in the same order. A
                // part is added only when its ToString is non-empty, so a missing part moves every
                // later part one place to the left instead of leaving a gap.
                string strGetString = string.Empty;

                // The card data input part starts the string. Each following part is appended
                // after whatever has been gathered so far.
                if (!Validator.IsNullOrEmpty(authProperties.PosDataCode.CardDataInput.ToString()))
                    strGetString = GetCardDataInputCapability(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput);


                // Enum.Format with "d" writes the enum member's underlying numeric value in
                // decimal, not its name. For example, a member whose value is 1 adds the single
                // character "1".
                if (!Validator.IsNullOrEmpty(authProperties.PosDataCode.CardAuthentication.ToString()))
                    strGetString = strGetString + Enum.Format(typeof(CardholderAuthenticationCapability), authProperties.PosDataCode.CardAuthentication, "d");


                // Card capture, card member identity entity, card data output and terminal output
                // are written the same way, as the decimal value of their enum.
                if (!Validator.IsNullOrEmpty(authProperties.PosDataCode.CardCapture.ToString()))
                    strGetString = strGetString + Enum.Format(typeof(CardCaptureCapability), authProperties.PosDataCode.CardCapture, "d");

                // Operating environment, cardholder present, card present, data input mode, card
                // member identity method and PIN capture go through helper methods instead of
                // Enum.Format. Their results are appended in the same running string.
                if (!Validator.IsNullOrEmpty(authProperties.PosDataCode.OperatingEnvironment.ToString()))
                    strGetString = strGetString + GetOperatingEnvironment(requestISOMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment);


                if (!Validator.IsNullOrEmpty(authProperties.PosDataCode.CardholderPresent.ToString()))
                    strGetString = strGetString + GetCardholderPresent(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent);


                if (!Validator.IsNullOrEmpty(authProperties.PosDataCode.CardPresent.ToString()))
                    strGetString = strGetString + GetCardPresent(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardPresent);


                if (!Validator.IsNullOrEmpty(authProperties.PosDataCode.CardDataInputMode.ToString()))
                    strGetString = strGetString + GetCardDataInputMode(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode);


                if (!Validator.IsNullOrEmpty(authProperties.PosDataCode.CardMemberIdentityMethod.ToString()))
                    strGetString = strGetString + GetCardmemberAuthenticationMethod(requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod);


                if (!Validator.IsNullOrEmpty(authProperties.PosDataCode.CardMemberIdentityEntity.ToString()))
                    strGetString = strGetString + Enum.Format(typeof(CardmemberAuthenticationEntity), authProperties.PosDataCode.CardMemberIdentityEntity, "d");


                if (!Validator.IsNullOrEmpty(authProperties.PosDataCode.CardDataOutput.ToString()))
                    strGetString = strGetString + Enum.Format(typeof(CardDataOutputCapability), authProperties.PosDataCode.CardDataOutput, "d");


                if (!Validator.IsNullOrEmpty(authProperties.PosDataCode.TerminalOutput.ToString()))
                    strGetString = strGetString + Enum.Format(typeof(Terminal_Output_Capability), authProperties.PosDataCode.TerminalOutput, "d");


                // The PIN capture part is the last of the twelve. After it the string is complete
                // and checked as a whole.
                if (!Validator.IsNullOrEmpty(authProperties.PosDataCode.PinCapture.ToString()))
                    strGetString = strGetString + GetPINCaptureCapability(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PinCapture);

                //if posdata code has a value then only set the iso value
                if (strGetString != string.Empty && strGetString.Contains("-1") != true)
                {
                    // The field is sent only if at least one part was added and no part produced
                    // "-1". Any helper or enum that yields -1 suppresses the whole POS data code
                    // rather than sending it partly filled. The seventh argument is true here, as
                    // it is for the terminal id and card acceptor id.
                    SetValue(strGetString, null, false, 42, 12, false, true, true, true, false);

                }

            }
            //Function Code          
            if (authProperties.FunctionCode.ToString() != "0")
            {
                // The function code is skipped when it renders as "0" or "-1". Otherwise it is
                // formatted with no padding, so a value below 100 gives fewer characters than the
                // width 3 that is passed.
                if (authProperties.FunctionCode.ToString() != null)
                {
                    if (authProperties.FunctionCode.ToString() != "-1")
                    {
                        SetValue(Convert.ToInt32(authProperties.FunctionCode).ToString(), null,
                             false, 40, 3, false, false, true, true, false);
                    }
                }
            }

            //Message Reason Code
            if (!Validator.IsNullOrEmpty(authProperties.MessageReasonCode.ToString()))
            {
                // The message reason code is sent whenever its string form is non-empty, which
                // includes a value of 0, unlike the codes above that test for "0". It is also
                // formatted without padding for its width of 4.
                SetValue(Convert.ToInt32(authProperties.MessageReasonCode).ToString(), null, false,
                         39, 4, false, false, true, true, false);
            }

            // Merchant Category code
            if (authProperties.CardAcceptorBusinessCode.ToString() != "0")
            {
                if (authProperties.CardAcceptorBusinessCode.ToString() != null)
                {
                    // The business code is skipped when it renders as "0". "0###" forces four
                    // digits, so 742 becomes "0742" while 5812 stays "5812".
                    SetValue(Convert.ToInt32(authProperties.CardAcceptorBusinessCode).ToString("0###"), null,
                             false, 38, 4, false, false, true, true, false);
                }
            }

            // Aproval Code Length
            if (!Validator.IsNullOrEmpty(authProperties.AprovalCodeLength))
            {
                // The approval code length is a single character and is passed with width 1,
                // unchanged.
                SetValue(authProperties.AprovalCodeLength, null, false, 37, 1, false, false, true,
                         true, false);
            }

            // Original Amount Tranasctional
            if (!Validator.IsNullOrEmpty(authProperties.AmountOriginal))
            {
                // The original amount is passed as a ready string with width 24. This method does
                // not split or pad it.
                SetValue(authProperties.AmountOriginal, null, false, 34, 24, false, false, true,
                         true, false);
            }

            // Transaction Identifier
            if (!Validator.IsNullOrEmpty(authProperties.TransactionId))
            {
                // The transaction id, the acquiring and forwarding institution ids, track 2 and
                // track 1 are passed with VariableLength10 and true as the third argument. Fixed
                // fields are passed with null and false in those positions instead.
                SetValue(authProperties.TransactionId, VariableLength10, true, 33, 48, false,
                         false, true, true, false);
            }

            // Acquirer Id
            if (!Validator.IsNullOrEmpty(authProperties.AcquiringInstitutionIdCode))
            {
                // The acquirer and forwarding institution ids share width 11. Each is sent only
                // when Validator reports it non-empty.
                SetValue(authProperties.AcquiringInstitutionIdCode, VariableLength10, true, 32, 11,
                         false, false, true, true, false);
            }

            // Forwar institution Id
            if (!Validator.IsNullOrEmpty(authProperties.ForwardingInstitutionIdCode))
            {
                SetValue(authProperties.ForwardingInstitutionIdCode, VariableLength10, true, 31, 11,
                         false, false, true, true, false);
            }

            // Track 2 Data
            if (!Validator.IsNullOrEmpty(authProperties.Track2Data))
            {
                // Track 2 data is passed as given with width 37. No characters are stripped or
                // checked here.
                SetValue(authProperties.Track2Data, VariableLength10, true, 29, 37, false, false,
                         true, true, false);
            }

            // RRN
            if (!Validator.IsNullOrEmpty(authProperties.RetrievalReferenceNumber))
            {
                // The retrieval reference number (width 12) and the approval code (width 6) are
                // sent unchanged as fixed fields.
                SetValue(authProperties.RetrievalReferenceNumber, null, false, 27, 12, false, false,
                         true, true, false);
            }

            // Aprroval Code
            if (!Validator.IsNullOrEmpty(authProperties.ApprovalCode))
            {
                SetValue(authProperties.ApprovalCode, null, false, 26, 6, false, false, true, true, false);
            }

            // Terminal ID
            if (!Validator.IsNullOrEmpty(authProperties.CardAcceptorTerminalId))
            {
                // The terminal id (width 8) and the card acceptor id (width 15) are passed with
                // the seventh argument true, like the POS data code.
                SetValue(authProperties.CardAcceptorTerminalId, null, false, 23, 8, false, true,
                         true, true, false);
            }

            // Card acceptor Id
            if (!Validator.IsNullOrEmpty(authProperties.CardAcceptorIdCode))
            {
                SetValue(authProperties.CardAcceptorIdCode, null, false, 22, 15, false, true, true,
                         true, false);
            }

            // Card accebtor location           
            if(
                (authProperties.MessageTypeIdentifier==MessageTypes.AUTH_MESSAGE_REQUEST 
                || authProperties.MessageTypeIdentifier==MessageTypes.NETWORK_MANAGEMENT_NOTIFICATION)
               )
                {
            // Name and location are built only for AUTH_MESSAGE_REQUEST and
            // NETWORK_MANAGEMENT_NOTIFICATION message types, and only when Name or
            // OilCompanyStationLocationCode has a value. Name takes precedence: the oil company
            // code is used only when Name is empty.
            if (!String.IsNullOrEmpty(authProperties.CardAcceptorNameLocation.Name) ||
                !String.IsNullOrEmpty(authProperties.CardAcceptorNameLocation.OilCompanyStationLocationCode))
            {
                // The string starts empty in both branches. The check further down drops the whole
                // field unless more than five characters were gathered.
                String strGetString = string.Empty;

                //If name is not empty then append street \\ city \\ postalcode & region|\\ CountryCode
                if (!Validator.IsNullOrEmpty(authProperties.CardAcceptorNameLocation.Name))
                {
                    // Name branch layout: Name, Street and City, each followed by a backslash,
                    // then the postal code padded to 10, the region padded to 3 and the country
                    // code padded to 3. An empty street or city leaves just its backslash. For
                    // example, A, B, C, 123, R and XYZ give A\B\C\ followed by "123" and seven
                    // spaces, "R" and two spaces, then XYZ, for 22 characters in all.
                    if (!Validator.IsNullOrEmpty(authProperties.CardAcceptorNameLocation.Name))
                        strGetString = authProperties.CardAcceptorNameLocation.Name + "\\";
                    else
                        strGetString = strGetString + "\\";

                    if (!Validator.IsNullOrEmpty(authProperties.CardAcceptorNameLocation.Street))
                        strGetString = strGetString + authProperties.CardAcceptorNameLocation.Street + "\\";
                    else
                        strGetString = strGetString + "\\";

                    if (!Validator.IsNullOrEmpty(authProperties.CardAcceptorNameLocation.City))
                        strGetString = strGetString + authProperties.CardAcceptorNameLocation.City + "\\";
                    else
                        strGetString = strGetString + "\\";

                    // An empty postal code adds nothing at all, not ten spaces, so in that case
                    // the region and country move ten positions to the left.
                    if (!Validator.IsNullOrEmpty(authProperties.CardAcceptorNameLocation.PostalCode))
                        strGetString = strGetString + authProperties.CardAcceptorNameLocation.PostalCode.PadRight(10);


                    // The region and the country code are each padded to three characters
                    // whichever branch of their test is taken.
                    if (!Validator.IsNullOrEmpty(authProperties.CardAcceptorNameLocation.Region))
                        strGetString = strGetString + authProperties.CardAcceptorNameLocation.Region.PadRight(3);
                    else
                        strGetString = strGetString + authProperties.CardAcceptorNameLocation.Region.PadRight(3);

                    if (!Validator.IsNullOrEmpty(authProperties.CardAcceptorNameLocation.CountryCode))
                        strGetString = strGetString + authProperties.CardAcceptorNameLocation.CountryCode.PadRight(3);
                    else
                        strGetString = strGetString + authProperties.CardAcceptorNameLocation.CountryCode.PadRight(3);
                }
                else
                //IF OilCompany station has some values then set OilCompanystation \\\ postalcode & region|\\ Countrycode
                if (!Validator.IsNullOrEmpty(authProperties.CardAcceptorNameLocation.OilCompanyStationLocationCode))
                {
                    // Oil company branch: the station code is followed by three backslash
                    // characters (the C# literal "\\\\\\" is three of them), then the postal code
                    // padded to 10 if present.
                    if (!Validator.IsNullOrEmpty(authProperties.CardAcceptorNameLocation.OilCompanyStationLocationCode))
                        strGetString = strGetString + authProperties.CardAcceptorNameLocation.OilCompanyStationLocationCode + "\\\\\\";

                    if (!Validator.IsNullOrEmpty(authProperties.CardAcceptorNameLocation.PostalCode))
                        strGetString = strGetString + authProperties.CardAcceptorNameLocation.PostalCode.PadRight(10);

                    // In the oil company branch, a missing region or country code is replaced by a
                    // single backslash rather than spaces. For example, station code AB with no
                    // other parts gives AB followed by five backslashes, 7 characters, which is
                    // long enough to be sent.
                    if (!Validator.IsNullOrEmpty(authProperties.CardAcceptorNameLocation.Region))
                        strGetString = strGetString + authProperties.CardAcceptorNameLocation.Region.PadRight(3);
                    else
                        strGetString = strGetString + "\\"; 

                    // The finished value is sent with VariableLength10 and width 99, as long as
                    // the length check after this block passes.
                    if (!Validator.IsNullOrEmpty(authProperties.CardAcceptorNameLocation.CountryCode))
                        strGetString = strGetString + authProperties.CardAcceptorNameLocation.CountryCode.PadRight(3);
                    else
                        strGetString = strGetString + "\\"; ;
                }

                //because iso mandates a minimum length of six


                if (strGetString != string.Empty && strGetString.Length > 5)
                    SetValue(strGetString, VariableLength10, true, 21, 99, false, false,
                             true, true, false);
            }
                }
            
            // Track 1 Data
            if (!Validator.IsNullOrEmpty(authProperties.Track1Data))
            {
                // Track 1 data is passed with VariableLength10 and width 76, unchanged.
                SetValue(authProperties.Track1Data, VariableLength10, true, 19, 76, false, false,
                         true, true, false);

            }

            // Additional Data National
            if (authProperties.AdditionalDataNational != null)
            {
                // Additional data national starts with PrimaryId followed directly by SecondaryId.
                // SecondaryId then selects one of four layouts: ITD, IAC, APD or CPD. Any other
                // non-empty SecondaryId leaves only the two ids, which are still sent, padded to
                // the default width of 301.
                string strGetString = string.Empty;
                // length is reused by every sub-element below as the width its value is padded to.
                // Each branch sets it again before using it.
                int length = 0;
                strGetString = authProperties.AdditionalDataNational.PrimaryId +
                               authProperties.AdditionalDataNational.SecondaryId;
                if (authProperties.AdditionalDataNational.SecondaryId == "ITD")
                {

                    #region Additional_Data_National_For_ITD_V_3_0

                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.CustomerEmail))
                    {
                        // A value shorter than two characters gets count "01" and width 1. Padding
                        // to 1 leaves a one-character value as it is.
                        if (authProperties.AdditionalDataNational.CustomerEmail.Length < 2)
                        {
                            length = 01;
                            authProperties.AdditionalDataNational.CustomerEmailIdVli = "01";
                        }
                        else
                        {
                            length = authProperties.AdditionalDataNational.CustomerEmail.Length;
                            // "0#" always gives at least two digits. A value of 100 or more
                            // characters produces a three-digit count.
                            authProperties.AdditionalDataNational.CustomerEmailIdVli = authProperties.AdditionalDataNational.CustomerEmail.Length.ToString("0#");
                        }
                        strGetString = (strGetString + authProperties.AdditionalDataNational.CustomerEmailId
                                        + authProperties.AdditionalDataNational.CustomerEmailIdVli + (authProperties.AdditionalDataNational.CustomerEmail).PadRight(length));

                    }
                    else
                    {
                        // An absent email writes a literal placeholder: the id "CE ", the count
                        // "01" and one space as the value. The placeholder is a fixed literal and
                        // does not come from CustomerEmailId.
                        strGetString = strGetString + "CE 01 ";
                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.CustomerHostName))
                    {

                        if (authProperties.AdditionalDataNational.CustomerHostName.Length < 2)
                        {
                            length = 01;
                            authProperties.AdditionalDataNational.CustomerHostnameIdVli = "01";
                        }
                        else
                        {
                            length = authProperties.AdditionalDataNational.CustomerHostName.Length;
                            authProperties.AdditionalDataNational.CustomerHostnameIdVli = authProperties.AdditionalDataNational.CustomerHostName.Length.ToString("0#");
                        }
                        strGetString = (strGetString + authProperties.AdditionalDataNational.CustomerHostNameId
                                        + authProperties.AdditionalDataNational.CustomerHostnameIdVli + (authProperties.AdditionalDataNational.CustomerHostName).PadRight(length));
                    }
                    else
                    {
                        // The host name placeholder "CH 01 " has the same shape: id, count "01"
                        // and a single space.
                        strGetString = strGetString + "CH 01 ";
                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.HttpBrowserType))
                    {
                        if (authProperties.AdditionalDataNational.HttpBrowserType.Length < 2)
                        {
                            length = 01;
                            authProperties.AdditionalDataNational.HttpBrowserTypeIdVli = "01";
                        }
                        else
                        {
                            length = authProperties.AdditionalDataNational.HttpBrowserType.Length;
                            authProperties.AdditionalDataNational.HttpBrowserTypeIdVli = authProperties.AdditionalDataNational.HttpBrowserType.Length.ToString("0#");
                        }
                        strGetString = (strGetString + authProperties.AdditionalDataNational.HttpBrowserTypeId
                                        + authProperties.AdditionalDataNational.HttpBrowserTypeIdVli + (authProperties.AdditionalDataNational.HttpBrowserType).PadRight(length));
                    }
                    else
                    {
                        // An absent browser type writes the placeholder "HBT01 ": the id, count 01
                        // and a one-space value.
                        strGetString = strGetString + "HBT01 ";
                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.ShipToCountry))
                    {
                        // The ship-to country always gets count "03" and is appended without
                        // padding, so it has to be exactly three characters for the following
                        // elements to line up. An absent value writes "STC03000".
                        authProperties.AdditionalDataNational.ShipToCountryIdVli = "03";
                        strGetString = (strGetString + authProperties.AdditionalDataNational.ShipToCountryId
                                       + authProperties.AdditionalDataNational.ShipToCountryIdVli + (authProperties.AdditionalDataNational.ShipToCountry));
                    }
                    else
                    {
                        strGetString = strGetString + "STC03000";
                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.ShippingMethod))
                    {
                        // The shipping method always gets count "02" and is appended unpadded. An
                        // absent value writes "SM 02" followed by two spaces.
                        authProperties.AdditionalDataNational.ShippingMethodIdVli = "02";
                        strGetString = (strGetString + authProperties.AdditionalDataNational.ShippingMethodId
                                      + authProperties.AdditionalDataNational.ShippingMethodIdVli + (authProperties.AdditionalDataNational.ShippingMethod));
                    }
                    else
                    {
                        strGetString = strGetString + "SM 02  ";
                    }

                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.MerchantProductSku))
                    {
                        // The merchant SKU follows the same count rule as email and host name. An
                        // absent SKU writes "MPS01 ".
                        if (authProperties.AdditionalDataNational.MerchantProductSku.Length < 2)
                        {
                            length = 01;
                            authProperties.AdditionalDataNational.MerchantProductskuIdVli = "01";
                        }
                        else
                        {
                            length = authProperties.AdditionalDataNational.MerchantProductSku.Length;
                            authProperties.AdditionalDataNational.MerchantProductskuIdVli = authProperties.AdditionalDataNational.MerchantProductSku.Length.ToString("0#");
                        }
                        strGetString = (strGetString + authProperties.AdditionalDataNational.MerchantProductSkuId
                                       + authProperties.AdditionalDataNational.MerchantProductskuIdVli + (authProperties.AdditionalDataNational.MerchantProductSku).PadRight(length));
                    }
                    else
                    {
                        strGetString = strGetString + "MPS01 ";
                    }
                    // The ITD tail is fixed width: the customer IP padded right to 15, the ANI
                    // padded left with spaces to 10, and the info identifier padded left to 2.
                    // These three are read without any empty check.
                    strGetString = strGetString + (authProperties.AdditionalDataNational.CustomerIp).PadRight(15);
                    strGetString = strGetString + (authProperties.AdditionalDataNational.CustomerAni).PadLeft(10);
                    strGetString = strGetString + (authProperties.AdditionalDataNational.CustomerInfoIdentifier).PadLeft(2);

                    #endregion
                }
                else if (authProperties.AdditionalDataNational.SecondaryId == "IAC")
                {

                    #region Additional_Data_National_For_IAC

                    // The IAC layout starts with the departure date as given. An empty date
                    // becomes eight '0' characters through PadRight(8, '0').
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdDepartureDate))
                    {
                        strGetString = (strGetString + authProperties.AdditionalDataNational.IacApdDepartureDate);
                    }
                    else
                    {
                        strGetString = (strGetString + (authProperties.AdditionalDataNational.IacApdDepartureDate).PadRight(8, '0'));
                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdPassengerName))
                    {
                        // Passenger name: under 23 characters it is padded to 23 with count "23".
                        // From 23 to 40 characters its own length is the count. Over 40 the count
                        // is "40". For example, X/Y gives the id + "23" + X/Y followed by 20
                        // spaces.
                        if (authProperties.AdditionalDataNational.IacApdPassengerName.Length < 23)
                        {
                            length = 23;
                            authProperties.AdditionalDataNational.IacApdPassengerNameVli = "23";
                        }
                        else if (authProperties.AdditionalDataNational.IacApdPassengerName.Length > 40)
                        {
                            length = 40;
                            authProperties.AdditionalDataNational.IacApdPassengerNameVli = "40";
                        }
                        else
                        {
                            length = authProperties.AdditionalDataNational.IacApdPassengerName.Length;
                            authProperties.AdditionalDataNational.IacApdPassengerNameVli = authProperties.AdditionalDataNational.IacApdPassengerName.Length.ToString("0#");
                        }
                        strGetString = (strGetString + authProperties.AdditionalDataNational.IacApdPassengerNameId
                                        + authProperties.AdditionalDataNational.IacApdPassengerNameVli + (authProperties.AdditionalDataNational.IacApdPassengerName).PadRight(length));
                    }
                    else
                    {
                        // A missing passenger name writes the id, "23" and 23 spaces, the same
                        // shape as a short name.
                        strGetString = strGetString + authProperties.AdditionalDataNational.IacApdPassengerNameId + "23" + string.Empty.PadRight(23);
                    }

                    // Origin and destination are each padded right to 5 and are read without an
                    // empty check.
                    strGetString = strGetString + (authProperties.AdditionalDataNational.IacApdOrigin).PadRight(5);
                    strGetString = strGetString + (authProperties.AdditionalDataNational.IacApdDest).PadRight(5);
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdNumberOfCities))
                    {
                        // The routing count is the length of NumberOfCities plus the length of
                        // RoutingCities, as two digits. A count below 13 is written as 13, which
                        // matches a two-character city count plus the minimum city width of 11
                        // below. For example, 02 and ABCDEF give 08, so the id + "13" + "02" is
                        // written.
                        authProperties.AdditionalDataNational.IacApdRoutingVli = (authProperties.AdditionalDataNational.IacApdNumberOfCities.Length + authProperties.AdditionalDataNational.IacApdRoutingCities.Length).ToString("0#");
                        if (int.Parse(authProperties.AdditionalDataNational.IacApdRoutingVli) >= 13)
                        {
                            strGetString = (strGetString + authProperties.AdditionalDataNational.IacApdRoutingId
                                            + authProperties.AdditionalDataNational.IacApdRoutingVli + authProperties.AdditionalDataNational.IacApdNumberOfCities);
                        }
                        else
                        {
                            strGetString = (strGetString + authProperties.AdditionalDataNational.IacApdRoutingId
                                            + 13 + authProperties.AdditionalDataNational.IacApdNumberOfCities);
                        }
                    }
                    else
                    {
                        // With no city count, the id is followed by "1300": count 13 and a city
                        // count of "00". The cities below still add at least 11 characters.
                        strGetString = strGetString + authProperties.AdditionalDataNational.IacApdRoutingId + "1300";
                    }

                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdRoutingCities))
                    {
                        // Routing cities of one character pad to 1, two to eleven characters pad
                        // to 11, and longer values keep their own length. An empty value becomes
                        // 11 spaces.
                        if (authProperties.AdditionalDataNational.IacApdRoutingCities.Length < 2)
                        {
                            length = 01;
                        }
                        else
                         if (authProperties.AdditionalDataNational.IacApdRoutingCities.Length <= 11)
                        {
                             length = 11;
                        }
                        else
                        {
                            length = authProperties.AdditionalDataNational.IacApdRoutingCities.Length;
                        }
                        strGetString = strGetString + (authProperties.AdditionalDataNational.IacApdRoutingCities).PadRight(length);
                    }
                    else
                    {
                        length = 11;
                        strGetString = strGetString + (authProperties.AdditionalDataNational.IacApdRoutingCities).PadRight(length);
                    }



                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdCarriersId))
                    {
                        // The carriers element id is appended only when present. The count and
                        // carriers that follow are handled separately.
                        strGetString = strGetString + authProperties.AdditionalDataNational.IacApdCarriersId;
                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdNumberOfCarriers))
                    {
                        // The carrier count is the length of NumberOfCarriers plus the length of
                        // Carriers, as two digits, followed by NumberOfCarriers. When both are
                        // empty, "0700" is written: count 07 and carrier count 00, matching 2 plus
                        // the five-space carrier default. If only Carriers has a value, no count
                        // is written.
                        authProperties.AdditionalDataNational.IacApdCarriersVli = (authProperties.AdditionalDataNational.IacApdNumberOfCarriers.Length + authProperties.AdditionalDataNational.IacApdCarriers.Length).ToString("0#");
                        strGetString = (strGetString + authProperties.AdditionalDataNational.IacApdCarriersVli
                                        + authProperties.AdditionalDataNational.IacApdNumberOfCarriers);
                    }
                    else if ((authProperties.AdditionalDataNational.IacApdNumberOfCarriers.Length
                              + authProperties.AdditionalDataNational.IacApdCarriers.Length) == 0)

                    {
                        strGetString = strGetString + "0700";
                    }

                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdCarriers))
                    {
                        // Carriers of one character pad to 1, two to four characters pad to 5, and
                        // longer values keep their length. An empty value becomes five spaces.
                        if (authProperties.AdditionalDataNational.IacApdCarriers.Length < 2)
                        {
                            length = 01;
                        }
                        else
                         if (authProperties.AdditionalDataNational.IacApdCarriers.Length < 5)
                        {
                            length = 5;
                        }
                        else
                        {
                            length = authProperties.AdditionalDataNational.IacApdCarriers.Length;
                        }
                        strGetString = strGetString + (authProperties.AdditionalDataNational.IacApdCarriers).PadRight(length);
                    }
                    else
                    {
                            strGetString = (strGetString + authProperties.AdditionalDataNational.IacApdCarriers.PadRight(5));
                    }





                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdFareBasis))
                    {
                        // The fare basis is padded to 24 in every case, and an empty one becomes
                        // 24 spaces. PadRight never shortens a string, so a longer value is
                        // appended at its full length.
                        if (authProperties.AdditionalDataNational.IacApdFareBasis.Length > 24)
                        {
                            length = 24;						    //Modified to support 24 bytes in length
                        }
                        else
                        {
                            length = 24;						    //Modified to support 24 bytes in length
                        }
                        strGetString = strGetString + (authProperties.AdditionalDataNational.IacApdFareBasis).PadRight(length);
                    }
                    else
                    {
                        strGetString = strGetString + (authProperties.AdditionalDataNational.IacApdFareBasis).PadRight(24);		//Modified to support 24 bytes in length
                    }
                    // The passenger count is left-padded with zeros to three digits, so 2 becomes
                    // "002". Then come the IP padded to 15 and an email element built exactly as
                    // in ITD, which closes the IAC layout.
                    strGetString = strGetString + (authProperties.AdditionalDataNational.IacApdNumberOfPassengers).PadLeft(3, '0');
                    strGetString = strGetString + (authProperties.AdditionalDataNational.CustomerIp).PadRight(15);
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.CustomerEmail))
                    {
                        if (authProperties.AdditionalDataNational.CustomerEmail.Length < 2)
                        {
                            length = 01;
                            authProperties.AdditionalDataNational.CustomerEmailIdVli = "01";
                        }
                        else
                        {
                            length = authProperties.AdditionalDataNational.CustomerEmail.Length;
                            authProperties.AdditionalDataNational.CustomerEmailIdVli = authProperties.AdditionalDataNational.CustomerEmail.Length.ToString("0#");
                        }
                        strGetString = (strGetString + authProperties.AdditionalDataNational.CustomerEmailId
                                        + authProperties.AdditionalDataNational.CustomerEmailIdVli + (authProperties.AdditionalDataNational.CustomerEmail).PadRight(length));
                    }
                    else
                    {
                        strGetString = strGetString + "CE 01 ";
                    }

                    #endregion
                }
                else if (authProperties.AdditionalDataNational.SecondaryId == "APD")
                {

                    #region Additional_Data_National_For_APD

                    // APD writes the departure date, origin, destination, city count, carrier
                    // data, fare basis, passenger count, e-ticket indicator and reservation code
                    // only when each is present, with no filler. A missing one moves every later
                    // position. Only the passenger name, card member name and routing cities get
                    // defaults here.
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdDepartureDate))
                    {
                        strGetString = (strGetString + authProperties.AdditionalDataNational.IacApdDepartureDate);
                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdPassengerName))
                    {
                        // The passenger name follows the same 23-to-40 rule as IAC, and a missing
                        // name gets the same id, "23" and 23 spaces.
                        if (authProperties.AdditionalDataNational.IacApdPassengerName.Length < 23)
                        {
                            length = 23;
                            authProperties.AdditionalDataNational.IacApdPassengerNameVli = "23";
                        }
                        else if (authProperties.AdditionalDataNational.IacApdPassengerName.Length > 40)
                        {
                            length = 40;
                            authProperties.AdditionalDataNational.IacApdPassengerNameVli = "40";
                        }
                        else
                        {
                            length = authProperties.AdditionalDataNational.IacApdPassengerName.Length;
                            authProperties.AdditionalDataNational.IacApdPassengerNameVli = authProperties.AdditionalDataNational.IacApdPassengerName.Length.ToString("0#");
                        }
                        strGetString = (strGetString + authProperties.AdditionalDataNational.IacApdPassengerNameId
                                        + authProperties.AdditionalDataNational.IacApdPassengerNameVli + (authProperties.AdditionalDataNational.IacApdPassengerName).PadRight(length));
                    }
                    else
                    {
                        strGetString = strGetString + authProperties.AdditionalDataNational.IacApdPassengerNameId + "23" + string.Empty.PadRight(23);
                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.ApdCardMemberName))
                    {
                        // Card member name: one character gives count "01" and width 1. Two to 22
                        // characters give count "23" and width 23. Over 40 gives count "40".
                        if (authProperties.AdditionalDataNational.ApdCardMemberName.Length < 2)
                        {
                            length = 01;
                            authProperties.AdditionalDataNational.ApdCardMemberNameVli = "01";
                        }
                        else if (authProperties.AdditionalDataNational.ApdCardMemberName.Length < 23)
                        {
                            length = 23;
                            authProperties.AdditionalDataNational.ApdCardMemberNameVli = "23";
                        }
                        else if (authProperties.AdditionalDataNational.ApdCardMemberName.Length > 40)
                        {
                            length = 40;
                            authProperties.AdditionalDataNational.ApdCardMemberNameVli = "40";
                        }
                        strGetString = (strGetString + authProperties.AdditionalDataNational.ApdCardmemberNameId + authProperties.AdditionalDataNational.ApdCardMemberNameVli
                                         + (authProperties.AdditionalDataNational.ApdCardMemberName).PadRight(length));
                    }
                    else
                    {
                        // An empty card member name is filled with the passenger-name id, "23" and
                        // 23 spaces, the same filler used for an empty passenger name.
                        strGetString = strGetString + authProperties.AdditionalDataNational.IacApdPassengerNameId + "23" + string.Empty.PadRight(23);
                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdOrigin))
                    {
                        strGetString = strGetString + (authProperties.AdditionalDataNational.IacApdOrigin).PadRight(5);
                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdDest))
                    {
                        strGetString = strGetString + (authProperties.AdditionalDataNational.IacApdDest).PadRight(5);
                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdNumberOfCities))
                    {
                        // The routing count follows the IAC rule of a minimum of 13. When the city
                        // count is empty nothing is written, whereas IAC writes "1300".
                        authProperties.AdditionalDataNational.IacApdRoutingVli = (authProperties.AdditionalDataNational.IacApdNumberOfCities.Length + authProperties.AdditionalDataNational.IacApdRoutingCities.Length).ToString("0#");
                        if (int.Parse(authProperties.AdditionalDataNational.IacApdRoutingVli) >= 13)
                        {
                            strGetString = (strGetString + authProperties.AdditionalDataNational.IacApdRoutingId
                                            + authProperties.AdditionalDataNational.IacApdRoutingVli + authProperties.AdditionalDataNational.IacApdNumberOfCities);
                        }
                        else
                        {
                            strGetString = (strGetString + authProperties.AdditionalDataNational.IacApdRoutingId
                                            + 13 + authProperties.AdditionalDataNational.IacApdNumberOfCities);
                        }
                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdRoutingCities))
                    {
                        // This branch tests "< 11" where IAC uses "<= 11". An 11-character value
                        // padded to 11 is unchanged, so the output is the same.
                        if (authProperties.AdditionalDataNational.IacApdRoutingCities.Length < 2)
                        {
                            length = 01;
                        }
                        else
                        if (authProperties.AdditionalDataNational.IacApdRoutingCities.Length < 11)
                        {
                            length = 11;
                        }
                        else
                        {
                            length = authProperties.AdditionalDataNational.IacApdRoutingCities.Length;
                        }
                        strGetString = strGetString + (authProperties.AdditionalDataNational.IacApdRoutingCities).PadRight(length);
                    }
                    else
                    {
                        length = 11;
                        strGetString = strGetString + (authProperties.AdditionalDataNational.IacApdRoutingCities).PadRight(length);
                    }

                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdCarriersId))
                    {
                        strGetString = strGetString + authProperties.AdditionalDataNational.IacApdCarriersId;
                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdNumberOfCarriers))
                    {
                        // The carrier count is computed as in IAC. When NumberOfCarriers is empty
                        // nothing is written here, with no "0700" default.
                        authProperties.AdditionalDataNational.IacApdCarriersVli = (authProperties.AdditionalDataNational.IacApdNumberOfCarriers.Length + authProperties.AdditionalDataNational.IacApdCarriers.Length).ToString("0#");
                        strGetString = (strGetString + authProperties.AdditionalDataNational.IacApdCarriersVli
                                        + authProperties.AdditionalDataNational.IacApdNumberOfCarriers);
                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdCarriers))
                    {
                        // Carriers pad to 1, 5 or their own length, as in IAC. An empty value adds
                        // nothing in APD.
                        if (authProperties.AdditionalDataNational.IacApdCarriers.Length < 2)
                        {
                            length = 01;
                        }
                        else
                            if (authProperties.AdditionalDataNational.IacApdCarriers.Length < 5)
                            {
                                length = 5;
                            }
                            else
                            {
                                length = authProperties.AdditionalDataNational.IacApdCarriers.Length;
                            }
                        strGetString = strGetString + (authProperties.AdditionalDataNational.IacApdCarriers).PadRight(length);

                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdFareBasis))
                    {
                        // The fare basis, when present, is padded to 24 as in IAC. When it is
                        // absent nothing is appended.
                        if (authProperties.AdditionalDataNational.IacApdFareBasis.Length > 24)
                        {
							length = 24;							//Modified to support 24 bytes in length
                        }
                        else
                        {
							length = 24;							//Modified to support 24 bytes in length
                        }
                        strGetString = strGetString + (authProperties.AdditionalDataNational.IacApdFareBasis).PadRight(length);

                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.IacApdNumberOfPassengers))
                    {
                        // The passenger count is appended as given, without the three-digit zero
                        // padding used in IAC.
                        strGetString = strGetString + (authProperties.AdditionalDataNational.IacApdNumberOfPassengers);
                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.ApdeTicketIndicator))
                    {
                        strGetString = strGetString + (authProperties.AdditionalDataNational.ApdeTicketIndicator);
                    }
                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.ApdReservationCode))
                    {
                        // Reservation code: the id, then its length as two digits, then the code
                        // unpadded. For example, ABC123 gives the id + "06" + "ABC123".
                        authProperties.AdditionalDataNational.ApdReservationCodeVli = (authProperties.AdditionalDataNational.ApdReservationCode.Length.ToString("0#"));
                        strGetString = (strGetString + authProperties.AdditionalDataNational.ApdReservationCodeId
                                        + authProperties.AdditionalDataNational.ApdReservationCodeVli + (authProperties.AdditionalDataNational.ApdReservationCode));
                    }

                    #endregion
                }
                else 
                    if (authProperties.AdditionalDataNational.SecondaryId == "CPD")
                    {
                        #region ADDITIONAL_DATA_CPD

                        // CPD: a version number shorter than two characters is zero-padded on the
                        // left, so 1 becomes "01". Otherwise, including when it is empty, it is
                        // appended as it is.
                        if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.CpdVersionNumber) &&
                            authProperties.AdditionalDataNational.CpdVersionNumber.Length < 2)
                        {
                            strGetString = strGetString + (authProperties.AdditionalDataNational.CpdVersionNumber).PadLeft(2, '0');
                        }
                        else
                        {
                            strGetString = strGetString + authProperties.AdditionalDataNational.CpdVersionNumber;
                        }

                        if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.CpdGoodSoldId) &&
                            authProperties.AdditionalDataNational.CpdGoodSoldId.Length < 3)
                        {
                            // A goods-sold id shorter than three characters is padded with spaces
                            // on the right, so A becomes "A" followed by two spaces.
                            strGetString = strGetString + (authProperties.AdditionalDataNational.CpdGoodSoldId).PadRight(3, ' ');
                        }
                        else
                        {
                            strGetString = strGetString + authProperties.AdditionalDataNational.CpdGoodSoldId;
                        }

                        if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.CpdGoodSoldProductCode))
                        {
                            // The product count is taken from the code's own length, and the code
                            // is then left-padded with '0' to four characters. For example, AB12
                            // gives "04AB12".
                            authProperties.AdditionalDataNational.CpdGoodSoldProductVli = authProperties.AdditionalDataNational.CpdGoodSoldProductCode.Length.ToString("0#");
                            strGetString = strGetString + (authProperties.AdditionalDataNational.CpdGoodSoldProductVli).PadLeft(2, '0');
                            strGetString = strGetString + (authProperties.AdditionalDataNational.CpdGoodSoldProductCode).PadLeft(4, '0');

                        }

                       #endregion
                    }  
                   
                if (strGetString != string.Empty)

                {
                    // The width passed to SetValue defaults to 301. ITD clamps to 71..262, IAC
                    // raises short values to 148 and uses 301 above 304, APD clamps to 148..287,
                    // and CPD is always 16. For example, a 60-character ITD string is padded to 71
                    // and 71 is passed.
                    int length1 = 301;
                    if (authProperties.AdditionalDataNational.SecondaryId == "ITD")
                    {
                        if (strGetString.Length < 71)
                        {
                            length1 = 71;
                        }
                        else if (strGetString.Length > 262)
                        {
                            length1 = 262;
                        }
                        else
                        {
                            length1 = strGetString.Length;
                        }
                    }
                    else if (authProperties.AdditionalDataNational.SecondaryId == "IAC")
                    {
                        if (strGetString.Length < 148)
                        {
                            length1 = 148;
                        }
                        else if (strGetString.Length > 304)
                        {
                            length1 = 301;
                        }
                        else
                        {
                            length1 = strGetString.Length;
                        }
                    }
                    else if (authProperties.AdditionalDataNational.SecondaryId == "APD")
                    {
                        if (strGetString.Length < 148)
                        {
                            length1 = 148;
                        }
                        else if (strGetString.Length > 287)
                        {
                            length1 = 287;
                        }
                        else
                        {
                            length1 = strGetString.Length;
                        }
                    }
                        else if (authProperties.AdditionalDataNational.SecondaryId == "CPD")
                     {
                            if (strGetString.Length < 16)
                            {
                                length1 = 16;
                            }
                            else 
                            {
                                length1 = 16;
                            }
                      }

                    if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNational.SecondaryId))
                    {
                        // The value is sent only when SecondaryId is non-empty, padded to length1,
                        // with VariableLength100 and true as the third argument.
                        SetValue((strGetString).PadRight(length1), VariableLength100,
                                 true, 17, length1, false,
                                 false, true, true, false);
                    }
                }
            }

            //Additional Data Conditional
            if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataNationalStr))
            {
                // The raw AdditionalDataNationalStr is also passed under 17, padded with three
                // trailing spaces. For example, a 40-character value becomes 43 and 43 is passed
                // as its width. Both this and the structured block above can call SetValue with 17
                // in the same request.
                int length = authProperties.AdditionalDataNationalStr.Length + 3;
                SetValue((authProperties.AdditionalDataNationalStr).PadRight(length), VariableLength100, true, 17,
                         length, false,
                         false, true, true, false);
            }

            // Additional data private
            if (!Validator.IsNullOrEmpty(authProperties.AdditionalDataPrivate))
            {
                // Private additional data is passed with VariableLength100 and width 7, unchanged.
                SetValue(authProperties.AdditionalDataPrivate, VariableLength100, true, 16, 7,
                         false,
                         false, true, true, false);
            }

            // Tranasction currency code
            if (authProperties.TransactionCurrencyCode.ToString() != "0")
            {
                if (authProperties.TransactionCurrencyCode.ToString() != null)
                {
                    // The currency code follows the same rule as the country code: it is skipped
                    // when it renders as "0", and otherwise formatted to at least three digits.
                    SetValue(Convert.ToInt32(authProperties.TransactionCurrencyCode).ToString("0##"),
                             null, false, 15, 3,
                             false, false, true, true, false);
                }
            }

            // PIN Data
            if (!Validator.IsNullOrEmpty(authProperties.PinData))
            {
                // PIN data is passed with the eighth and ninth arguments false, while most fields
                // pass true there. Only the ICC, national use and key management values share that
                // pattern.
                SetValue(authProperties.PinData, null, false, 12, 16, false, false, false, false, false);

            }

            // Security Related information
            if (!authProperties.SecurityRelatedControlInformation.Equals(null))
            {
                if ((authProperties.SecurityRelatedControlInformation != null))
                {
                    // If any of PrimaryId, SecondaryId or KeySerialNumber is set,
                    // SecurityRelatedControlInformationMsgFormatter builds the value. Otherwise
                    // CardIdentifierCode, when not null, is sent under the same 11 with
                    // VariableLength10 and width 8. At most one of the two is sent.
                    if ((!String.IsNullOrEmpty(authProperties.SecurityRelatedControlInformation.PrimaryId)) ||
                        (!String.IsNullOrEmpty(authProperties.SecurityRelatedControlInformation.SecondaryId)) ||
                        (!String.IsNullOrEmpty(authProperties.SecurityRelatedControlInformation.KeySerialNumber)))
                    {

                        SecurityRelatedControlInformationMsgFormatter secRelInfo = new SecurityRelatedControlInformationMsgFormatter();
                        string strGetString = secRelInfo.GetSecurityRelatedControlInformation(authProperties.
                                                                                              SecurityRelatedControlInformation);

                        if (!String.IsNullOrEmpty(strGetString))
                        {
                            // The security value is passed with the third argument false although
                            // it uses VariableLength100. It is sent only when the formatter
                            // returns a non-empty string.
                            SetValue(strGetString, VariableLength100, false, 11, 17, false, false, false, true, false);
                        }
                    }
                    else if (authProperties.CardIdentifierCode != null)
                    {
                        SetValue(authProperties.CardIdentifierCode, VariableLength10, true, 11, 8, false, false, true, true, false);
                    }
                }
            }


            // Iccrelated  data
            if ((!Validator.IsNullOrEmpty(authProperties.IccRelatedData.AppCryptogram)) &&
                    (!Validator.IsNullOrEmpty(authProperties.IccRelatedData.IssuerAppData)) &&
                    (!Validator.IsNullOrEmpty(authProperties.IccRelatedData.UnpredictableNumber)) &&
                    (!Validator.IsNullOrEmpty(authProperties.IccRelatedData.AppTransactionCounter)) &&
                    (!Validator.IsNullOrEmpty(authProperties.IccRelatedData.TerminalVerificationResults)) &&
                    (!Validator.IsNullOrEmpty(authProperties.IccRelatedData.TransactionDate)) &&
                    (!Validator.IsNullOrEmpty(authProperties.IccRelatedData.TransactionType)) &&
                    (!Validator.IsNullOrEmpty(authProperties.IccRelatedData.AmountAuthorized)) &&
                    (!Validator.IsNullOrEmpty(authProperties.IccRelatedData.TransactionCurrencyCode)) &&
                    (!Validator.IsNullOrEmpty(authProperties.IccRelatedData.TerminalCountryCode)) &&
                    (!Validator.IsNullOrEmpty(authProperties.IccRelatedData.AppInterchangeProfile)) &&
                    (!Validator.IsNullOrEmpty(authProperties.IccRelatedData.AmountOther)) &&
                    (!Validator.IsNullOrEmpty(authProperties.IccRelatedData.AppPanSequenceNumber)) &&
                    (!Validator.IsNullOrEmpty(authProperties.IccRelatedData.CryptogramInformationData)))
            {
                // ICC data is sent only when all fourteen listed subfields are non-empty.
                // _ICCRelatedDataLength is a class field: once CalculateReqICCRelatedDataLength
                // returns true, later calls on the same instance skip the check. While it is
                // false, the check runs again on each call.
                if (_ICCRelatedDataLength == false)
                {
                    _ICCRelatedDataLength = ICCRelatedDataMsgFormatter.CalculateReqICCRelatedDataLength(authProperties.IccRelatedData);
                }
                if (_ICCRelatedDataLength)
                {
                    ICCRelatedDataMsgFormatter iccRelData = new ICCRelatedDataMsgFormatter();
                    // The built ICC string is stored into IccRelatedDataStr before it is sent. It
                    // is passed with width 255 and the last five flags false.
                    authProperties.IccRelatedDataStr = iccRelData.GetICCRelatedData(authProperties.IccRelatedData);
                    if (!Validator.IsNullOrEmpty(authProperties.IccRelatedDataStr))
                    {
                        SetValue(authProperties.IccRelatedDataStr, VariableLength100,
                                 false, 9, 255, false,
                                 false, false, false, false);
                    }
                }
            }

            // Original data element
            if (!Validator.IsNullOrEmpty(authProperties.OriginalDataElements.ToString()))
            {
                // Original data elements: the message type, trace number and local date and time
                // are appended as given, followed by the acquirer id, or by a single backslash
                // when it is missing.
                string strGetString = string.Empty;
                if (!Validator.IsNullOrEmpty(authProperties.OriginalDataElements.MessageTypeIdentifier))
                {
                    strGetString = authProperties.OriginalDataElements.MessageTypeIdentifier;
                }
                if (!Validator.IsNullOrEmpty(authProperties.OriginalDataElements.SystemTraceAauditNumber))
                    strGetString = strGetString + authProperties.OriginalDataElements.SystemTraceAauditNumber;

                if (!Validator.IsNullOrEmpty(authProperties.OriginalDataElements.DateAndTimeLocalTransaction))
                    strGetString = strGetString + authProperties.OriginalDataElements.DateAndTimeLocalTransaction;

                if (!Validator.IsNullOrEmpty(authProperties.OriginalDataElements.AcquiringInstitutionIdCode))
                    strGetString = strGetString + authProperties.OriginalDataElements.AcquiringInstitutionIdCode;
                else
                    strGetString = strGetString + "\\";

                // The original data elements are sent with the length type "LL" and width 37, and
                // only when the first three parts are all present. Otherwise the assembled string
                // is discarded.
                if ((!Validator.IsNullOrEmpty(authProperties.OriginalDataElements.MessageTypeIdentifier)) &&
                    (!Validator.IsNullOrEmpty(authProperties.OriginalDataElements.SystemTraceAauditNumber)) &&
                    (!Validator.IsNullOrEmpty(authProperties.OriginalDataElements.DateAndTimeLocalTransaction))
                   )
                    SetValue(strGetString, "LL", true, 8, 37, false, false, true, true, false);
            }

            //  National Use Data 1

            if (authProperties.NationalUseData1 != null)
            {
                // If any of the seven listed subfields has a value, NationalUseData1MsgFormatter
                // builds the field. It is passed with width MaxLengthThreeHunderedSixteen and only
                // when the result is non-empty.
                if ((!String.IsNullOrEmpty(authProperties.NationalUseData1.PrimaryId)) ||
                    (!String.IsNullOrEmpty(authProperties.NationalUseData1.SecondaryId)) ||
                    (!String.IsNullOrEmpty(authProperties.NationalUseData1.SellerEmailAddress)) ||
                    (!String.IsNullOrEmpty(authProperties.NationalUseData1.SellerId)) ||
                    (!String.IsNullOrEmpty(authProperties.NationalUseData1.SellerTelephone)) ||
                    (!String.IsNullOrEmpty(authProperties.NationalUseData1.TokenRequestorId)) ||
                    (!String.IsNullOrEmpty(authProperties.NationalUseData1.LastFourDigitPanReturnIndicator)))
                {
                    NationalUseData1MsgFormatter natUseData1 = new NationalUseData1MsgFormatter();
                    string strGetString = natUseData1.GetNationalUseData1 (authProperties.
                                                                                          NationalUseData1);

                    if (!String.IsNullOrEmpty (strGetString))
                    {
                        SetValue(strGetString, VariableLength100, false, 4, MaxLengthThreeHunderedSixteen, false, false, false, false, false);
                    }
                }
            }
            if (authProperties.NationalUseData != null)
            {
                // _NUDLength caches its check the same way as the ICC flag: once true it is not
                // computed again for this instance.
                if (_NUDLength == false)
                {
                    _NUDLength = NationalUseDataMsgFormatter.CalculateReqNationlUseDataLength(authProperties.NationalUseData);
                }
                if (_NUDLength)
                {
                    NationalUseDataMsgFormatter natUseData = new NationalUseDataMsgFormatter();
                    // The formatted national use data is stored into NationalUseData2 and then
                    // sent under 3 with width 54 if it is non-empty.
                    authProperties.NationalUseData2 = natUseData.GetNationalUseData(authProperties.NationalUseData);


                    // National Use Data 2
                    if (!Validator.IsNullOrEmpty(authProperties.NationalUseData2))
                    {
                        SetValue(authProperties.NationalUseData2, VariableLength100, false, 3, 54, false, false,
                                 false, false, false);
                    }
                }
            }

            // Validation Information
            if (!Validator.IsNullOrEmpty(authProperties.ValidationInformation))
            {
                // Validation information is passed with VariableLength10's larger counterpart
                // VariableLength100, width 63 and true as the third argument.
                SetValue(authProperties.ValidationInformation, VariableLength100, true, 2, 63, false, false,
                         true, true, false);
            }
            if (authProperties.VerificationInformation != null)
            {
                // Verification Information         
                string strGetString = string.Empty;
                // The verification value is a fixed layout of thirteen parts with widths 2, 2, 9,
                // 20, 15, 30, 10, 9, 50, 15, 30, 10 and 3, which add up to 205. valueExists and
                // Flag1Exists record how far the data reaches, so the value can be cut to 33
                // characters (first four parts) or 78 (through the last name).
                Boolean valueExists = false;
                Boolean Flag1Exists = false;

                if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.ServiceIdentifier))
                {
                    // ServiceIdentifier and RequestTypeIdentifier are appended unpadded, so every
                    // later offset holds only when each of them is exactly two characters. A
                    // missing one becomes two spaces.
                    strGetString = authProperties.VerificationInformation.ServiceIdentifier;
                    valueExists = true;
                }
                else
                    strGetString = strGetString + string.Empty.PadRight(2);

                if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.RequestTypeIdentifier))
                {
                    strGetString = strGetString + authProperties.VerificationInformation.RequestTypeIdentifier;
                    valueExists = true;
                }
                else
                    strGetString = strGetString + string.Empty.PadRight(2);

                if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.CmBillingPostalCode))
                {
                    if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.CmBillingPostalCode))
                    {
                        // A billing postal code present is padded to 9 and sets valueExists. A
                        // missing one adds nine spaces and leaves the flags untouched.
                        strGetString = strGetString + (authProperties.VerificationInformation.CmBillingPostalCode).PadRight(9);
                        valueExists = true;
                    }
                    else
                    {
                        strGetString = strGetString + string.Empty.PadRight(9);
                    }
                }
                else
                    strGetString = strGetString + string.Empty.PadRight(9);

                if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.CmBillingAddress))
                {
                    if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.CmBillingAddress))
                    {
                        // The billing address is padded to 20 and also sets valueExists. These
                        // first four parts fill exactly the 33 characters kept when valueExists
                        // wins.
                        strGetString = strGetString + (authProperties.VerificationInformation.CmBillingAddress).PadRight(20);
                        valueExists = true;
                    }
                    else
                    {
                        strGetString = strGetString + string.Empty.PadRight(20);
                    }
                }
                else
                    strGetString = strGetString + string.Empty.PadRight(20);

                if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.CmFirstName))
                {
                    if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.CmFirstName))
                    {
                        // A first or last name sets Flag1Exists and clears valueExists, so the
                        // kept length grows from 33 to 78 characters.
                        strGetString = strGetString + (authProperties.VerificationInformation.CmFirstName).PadRight(15);
                        Flag1Exists = true;
                        valueExists = false;
                    }
                    else
                    {
                        strGetString = strGetString + string.Empty.PadRight(15);
                    }
                }
                else
                    strGetString = strGetString + string.Empty.PadRight(15);

                if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.CmLastName))
                {
                    if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.CmLastName))
                    {
                        strGetString = strGetString + (authProperties.VerificationInformation.CmLastName).PadRight(30);
                        Flag1Exists = true;
                        valueExists = false;
                    }
                    else
                    {
                        strGetString = strGetString + string.Empty.PadRight(30);
                    }
                }
                else
                    strGetString = strGetString + string.Empty.PadRight(30);

                if ((!Validator.IsNullOrEmpty(authProperties.VerificationInformation.CmLastName)) &&
                    (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.CmFirstName)))
                {
                    // When both names pass Validator's test but contain nothing once trimmed,
                    // Flag1Exists is cleared again. valueExists stays false from the name steps,
                    // so the full 205-character length applies.
                    if (authProperties.VerificationInformation.CmFirstName.Trim() == "" || authProperties.VerificationInformation.CmFirstName.Trim() == null)
                    {
                        if ((authProperties.VerificationInformation.CmLastName.Trim() == "") ||
                            (authProperties.VerificationInformation.CmLastName.Trim() == null))
                        {
                            Flag1Exists = false;
                        }
                    }
                }

                if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.CmBillingPhoneNumber))
                {
                    if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.CmBillingPhoneNumber))
                    {
                        // The billing phone and every ship-to part clear both flags. If any of
                        // them is present, all 205 characters are kept.
                        strGetString = strGetString + (authProperties.VerificationInformation.CmBillingPhoneNumber).PadRight(10);
                        valueExists = false;
                        Flag1Exists = false;
                    }
                    else
                    {
                        strGetString = strGetString + string.Empty.PadRight(10);
                    }
                }
                else
                    strGetString = strGetString + string.Empty.PadRight(10);

                if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.ShipToPostalCode))
                {
                    if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.ShipToPostalCode))
                    {
                        strGetString = strGetString + (authProperties.VerificationInformation.ShipToPostalCode).PadRight(9);
                        valueExists = false;
                        Flag1Exists = false;
                    }
                    else
                    {
                        strGetString = strGetString + string.Empty.PadRight(9);
                    }
                }
                else
                    strGetString = strGetString + string.Empty.PadRight(9);

                if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.ShipToAddress))
                {
                    if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.ShipToAddress))
                    {
                        strGetString = strGetString + (authProperties.VerificationInformation.ShipToAddress).PadRight(50);
                        valueExists = false;
                        Flag1Exists = false;
                    }
                    else
                    {
                        strGetString = strGetString + string.Empty.PadRight(50);
                    }
                }
                else
                    strGetString = strGetString + string.Empty.PadRight(50);

                if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.ShipToFirstName))
                {
                    if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.ShipToFirstName))
                    {
                        strGetString = strGetString + (authProperties.VerificationInformation.ShipToFirstName).PadRight(15);
                        valueExists = false;
                        Flag1Exists = false;
                    }
                    else
                    {
                        strGetString = strGetString + string.Empty.PadRight(15);
                    }
                }
                else
                    strGetString = strGetString + string.Empty.PadRight(15);

                if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.ShipToLastName))
                {
                    if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.ShipToLastName))
                    {
                        strGetString = strGetString + (authProperties.VerificationInformation.ShipToLastName).PadRight(30);
                        valueExists = false;
                        Flag1Exists = false;
                    }
                    else
                    {
                        strGetString = strGetString + string.Empty.PadRight(30);
                    }
                }
                else
                    strGetString = strGetString + string.Empty.PadRight(30);

                if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.ShipToPhoneNumber))
                {
                    if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.ShipToPhoneNumber))
                    {

                        strGetString = strGetString + (authProperties.VerificationInformation.ShipToPhoneNumber).PadRight(10);
                        valueExists = false;
                        Flag1Exists = false;
                    }
                    else
                    {
                        strGetString = strGetString + string.Empty.PadRight(10);
                    }
                }
                else
                    strGetString = strGetString + string.Empty.PadRight(10);

                if (!Validator.IsNullOrEmpty(authProperties.VerificationInformation.ShipToCountryCode))
                {
                    // A ship-to country is padded to 3. When it is missing, three spaces are added
                    // only if both flags are false. Otherwise nothing is appended, since the
                    // string is then cut to 33 or 78.
                    strGetString = strGetString + (authProperties.VerificationInformation.ShipToCountryCode).PadRight(3);
                    valueExists = false;
                    Flag1Exists = false;
                }
                else if (valueExists == false && Flag1Exists == false)
                {
                    strGetString = strGetString + string.Empty.PadRight(3);
                }

                // Nothing is sent when every part is blank after Trim.
                if (strGetString.Trim() != string.Empty)
                {
                    // Example: only ServiceIdentifier AB, RequestTypeIdentifier 01 and postal code
                    // 12345 are set. Then valueExists is true and Flag1Exists false, no country
                    // filler is added, and the 202-character string is cut to 33: "AB01", "12345"
                    // padded to 9, then 20 spaces.
                    int length = 205;
                    if (valueExists == true)
                    {
                        length = 33;
                    }
                    else if (Flag1Exists == true)
                    {
                        length = 78;
                    }
                    // The string is cut with Substring when it is at least as long as the chosen
                    // length. Width 208 is passed in both cases.
                    if (strGetString.Length >= length)
                        SetValue(strGetString.Substring(0, length), VariableLength100, true, 1,
                                 (208), false, false, true, true, false);
                    else
                        SetValue(strGetString, VariableLength100, true, 1, 208, false, false, true, true, false);
                }
            }
            //MAC
            if (!Validator.IsNullOrEmpty(authProperties.MessageAuthenticationCode))
            {
                // The MAC sets bit 0 of _primaryHeader and is appended straight onto
                // SbRequestGCAGISO without SetValue. That buffer becomes the body of the returned
                // message.
                long sectionMask = 1;
                _primaryHeader = (long)(_primaryHeader | sectionMask);
                SbRequestGCAGISO.Append(authProperties.MessageAuthenticationCode);
            }


            // Key Management date
            if (authProperties.KeyManagementData != null)
            {
                if ((!String.IsNullOrEmpty(authProperties.KeyManagementData.PrimaryId)) ||
                    (!String.IsNullOrEmpty(authProperties.KeyManagementData.SecondaryId)) ||
                    (!String.IsNullOrEmpty(authProperties.KeyManagementData.SessionPINKeyCheckValue)) ||
                    (!String.IsNullOrEmpty(authProperties.KeyManagementData.SessionMACKeyCheckValue)) ||
                    (!String.IsNullOrEmpty(authProperties.KeyManagementData.SessionDATAKeyCheckValue)))
                {
                    // Key management sets bit 63 of _primaryHeader (1L << 63, the sign bit of a
                    // long) before the formatter runs, so the bit stays set even when the
                    // formatter returns an empty string. The value itself goes through
                    // SetValueSeondaryBitmap with 96 and width 54.
                    long sectionMask = (long)1;
                    _primaryHeader = (long)(_primaryHeader | (sectionMask << 63));
                    KeyManagementDataMsgFormatter keyMngData = new KeyManagementDataMsgFormatter();
                    string strGetString = keyMngData.GetKeyManagementData(authProperties.
                                                                                          KeyManagementData);
                    if (!String.IsNullOrEmpty(strGetString))
                    {
                        SetValueSeondaryBitmap(strGetString, VariableLength100, false, 96, 54, false, false, false, false, false);
                    }
                }
            }
            string strReturn, strPrimaryHeader, strRequestISOMessage;
            //Message Type Indicator
            strReturn = "";
            strPrimaryHeader = "";
            strRequest = "";
            strRequestISOMessage = "";
            // The message type is converted to an int, written in decimal and then passed through
            // ConvertStringToHex. This hex string forms the first part of both outputs.
            strPrimaryHeader = DataConversion.ConvertStringToHex(Convert.ToInt32(authProperties.MessageTypeIdentifier).ToString()) ;
            // _primaryHeader, with all bits set during this call, is converted to hex to follow
            // the message type.
            strRequestISOMessage = DataConversion.ConvertLongToHex(_primaryHeader);
            // A secondary header is included only when _SecondaryHeader is nonzero, written as 16
            // hex digits left-padded with '0'. Otherwise the message is the type hex, then the
            // primary header hex, then the body.
            if (_SecondaryHeader != 0)
            {
                string hexSecondaryHeader = (DataConversion.ConvertLongToHex(_SecondaryHeader)).PadLeft(16, '0');
                strReturn = strPrimaryHeader + strRequestISOMessage + hexSecondaryHeader + SbRequestGCAGISO.ToString();
                // strRequest has the same prefix but takes its body from printRequest. It is used
                // only for the trace log, while strReturn is what the caller gets.
                strRequest = strPrimaryHeader + strRequestISOMessage + hexSecondaryHeader + printRequest.ToString();
            }
            else
            {
                strReturn = strPrimaryHeader + strRequestISOMessage + SbRequestGCAGISO.ToString();
                strRequest = strPrimaryHeader + strRequestISOMessage + printRequest.ToString();
            }

            #region requestXML

            // The request log, end banner and printable request are written only when the flag
            // reads ON in any letter case, because the value is upper-cased before comparing.
            if ((PropertyReader.DEBUGGER_FLAG_PROP.ToUpper() == "ON"))
            {

                Utility.SBTraceInfo.Append(RequestLogString(requestISOMessage));
                Utility.SBTraceInfo.Append("-----------------------------------------------------------------------------------".PadRight(146, '-') + Environment.NewLine);
                Utility.SBTraceInfo.Append("REQUEST CREATION END                                                                                  " + Environment.NewLine);
                Utility.SBTraceInfo.Append("-----------------------------------------------------------------------------------".PadRight(146, '-') + Environment.NewLine);

                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\t" + "Server Request : " + strRequest + Environment.NewLine);
            }
            // Both print buffers are set to null on every path. printRequest.ToString() is called
            // above, so they must be created again before the next request is built.
            SbPrintRequestVal = null;
            printRequest = null;
            #endregion
            // The returned string is the type hex, the header hex and SbRequestGCAGISO's content.
            // The printable copy never leaves this method except through the trace log.
            return strReturn;
        }
    }
}
