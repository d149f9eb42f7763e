/*
 * Passes authorization requests to AuthorizationMessageFormatter and handles the HTTPS exchange
 * with the gateway. Each step is logged into the shared static trace buffer Utility.SBTraceInfo.
 * The validate and create-and-send methods each have a standard form and a form taking an
 * ExecutionType. That second form first overwrites the request with fixed digital gateway values
 * and sets PropertyReader.DigitalGateWayRequest. Routing values (merchant number, country, region,
 * routing indicator) are stored in static PropertyReader fields, which CreateHttpsConnection reads
 * into request headers, so they are shared by every caller in the process and must hold the
 * current request's values when a connection is built. SendHttpsRequest posts the formatted
 * message through a request built by CreateHttpsConnection and returns the body, while the Flush
 * methods empty the account number buffers once a caller is done with them.
 */
namespace Com.Prirevia.Ips.Processor
{
    #region NameSpaces
    using System;
    using System.Text;
    using System.IO;
    using System.Net;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Authentication;

    using Com.Prirevia.Ips.Header;
    using Com.Prirevia.Ips.Connection;

    using Com.Prirevia.Ips.Messageformatter;
    using Com.Prirevia.Ips.Gcag.Properties;
    #endregion

    /// <summary>
    /// AuthorizationProcessor Class
    /// </summary>
    public class AuthorizationProcessor
    {
        #region Variable Declaration
        /// <summary>
        /// Request is of type string
        /// </summary>
        public string Request { get; set;}
        /// <summary>
        /// Response
        /// </summary>
        public string Response { get; set;}
        #endregion


        #region TransactionAuthorization Implementation
        /// <summary>
        /// This function Performs the authorization request process based on
        /// request message. 
        /// </summary>
        /// <param name="requestISOMessage">RequestISOMessage requestISOMessage</param>
        /// <param name="responseISOMessage">responseISOMessage responseISOMessage</param>
        /// <returns>
        /// return boolean bTransaction_Successful
        /// </returns>
        public bool ValidateAuthorizationRequest(RequestISOMessage requestISOMessage, ResponseISOMessage responseISOMessage)
        {
            // Starts as false so that if the formatter throws, the finally block sees a failure
            // and writes out the trace when debugging is on.
            bool bTransaction_Successful = false;
            // A new formatter is created for every call, so this class holds no formatter state
            // between requests.
            Messageformatter.AuthorizationMessageFormatter authorizationMessageFormatter = new Messageformatter.AuthorizationMessageFormatter();
            // Appends to the static trace buffer shared by every method here; nothing reaches the
            // log file until a finally block calls WriteDebugStringToLogFile.
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationProcessor class :: ValidateAuthorizationRequest() method" + Environment.NewLine);
            try
            {
                // The formatter does all of the validation; this overload only wraps it with
                // tracing and returns its result unchanged.
                bTransaction_Successful = authorizationMessageFormatter.ValidateTransaction(requestISOMessage, responseISOMessage);
                return bTransaction_Successful;
            }
            catch (Exception ex)
            {
                // Forcing false here makes the finally block treat a thrown exception as a failure
                // and flush the trace before the exception leaves the method.
                bTransaction_Successful = false;
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError in AuthorizationProcessor class :: validateAuthorizationRequest() method Error is : " + ex.Message + Environment.NewLine);
                // The error is logged into the buffer first, so the flush in finally includes this
                // line.
                throw ex;
            }
            finally
            {
                // The trace is written and cleared only for a failure with debugging on. On
                // success it stays in SBTraceInfo and keeps growing until a later call, such as
                // CreateAndSendAuthorizationRequest, writes and clears it.
                if (Utility.DebuggerFlag == true && bTransaction_Successful == false)
                {
                    // The whole buffer is written, including lines appended by earlier calls in
                    // the same trace session.
                    Utility.WriteDebugStringToLogFile(Convert.ToString(Utility.SBTraceInfo), true);
                    // Setting Length to 0 empties the shared StringBuilder so the next request's
                    // trace does not repeat these lines.
                    Utility.SBTraceInfo.Length = 0;
                    // HeadingPrinted and DebuggerFlag are reset together with the buffer, the same
                    // three-part reset used by each finally block in this class; with DebuggerFlag
                    // off, later calls write nothing to file until it is set again.
                    Utility.HeadingPrinted = false;
                    Utility.DebuggerFlag = false;
                    authorizationMessageFormatter = null;
                }

            }
        }

        /// <summary>
        /// This method is used to process DigitalGateway transaction.
        /// </summary>
        /// <param name="requestISOMessage"></param>
        /// <param name="responseISOMessage"></param>
        /// <param name="ExecType"></param>
        /// <returns></returns>
        public bool ValidateAuthorizationRequest(RequestISOMessage requestISOMessage, ResponseISOMessage responseISOMessage, Constants.ExecutionType ExecType)
        {
            // The preparation below runs before the try block. A failure here, such as a PosData
            // character that Enum.Parse rejects or a null AuthorizationRequestProperties, leaves
            // the method without the error trace line and without the finally flush.
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationProcessor class :: ValidateAuthorizationRequest() method" + Environment.NewLine);
            // These assignments overwrite whatever the caller put in these fields with fixed
            // values, the same set that the ExecutionType overload of
            // CreateAndSendAuthorizationRequest applies.
            requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier = Constants.MessageTypes.AUTH_MESSAGE_REQUEST;
            requestISOMessage.AuthorizationRequestProperties.ProcessingCode = Constants.ProcessingCodes.CARD_AAV;
            // Twelve zeros, so the transaction amount sent for this request type is zero.
            requestISOMessage.AuthorizationRequestProperties.AmountTransaction = "000000000000";
            requestISOMessage.AuthorizationRequestProperties.SystemTraceAuditNumber = "222222";
            requestISOMessage.AuthorizationRequestProperties.TransactionCurrencyCode = Constants.CurrencyCodes.USDollar;
            // PosData is a 12-character string, and each of the twelve lines below reads one
            // character by position, 0 through 11, into its own PosDataCode field, so a shorter
            // string throws IndexOutOfRangeException at the first missing index.
            requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData = "0000S0100000";
            requestISOMessage.AuthorizationRequestProperties.MerchantLocationCountryCode = Constants.CountryCodes.USA;
            requestISOMessage.AuthorizationRequestProperties.MessageReasonCode = Constants.messageReasonCode.messageReasonCode_1900;
            requestISOMessage.AuthorizationRequestProperties.CardAcceptorBusinessCode = Constants.BusinessCode.MiscellaneousGeneralMerchandise;
            // Position 0 goes through a Constants helper rather than Enum.Parse; the lines below
            // mix the two approaches position by position.
            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[0].ToString());
            // Enum.Parse accepts a member name or a numeric string, so a digit character here
            // yields the enum value with that number; position 4 holds 'S' and is handled by
            // GetCardholderPresent instead.
            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Constants.CardholderAuthenticationCapability), requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[1].ToString());
            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardCapture = (Constants.CardCaptureCapability)Enum.Parse(typeof(Constants.CardCaptureCapability), requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[2].ToString());
            requestISOMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[3].ToString());
            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[4].ToString());
            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[5].ToString());
            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[6].ToString());
            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[7].ToString());
            // Like positions 1, 2, 9 and 10, position 8 is converted with Enum.Parse and a cast,
            // so its character must be a valid name or number for that enum type.
            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (Constants.CardmemberAuthenticationEntity)Enum.Parse(typeof(Constants.CardmemberAuthenticationEntity), requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[8].ToString());
            requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (Constants.CardDataOutputCapability)Enum.Parse(typeof(Constants.CardDataOutputCapability), requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[9].ToString());
            requestISOMessage.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Constants.Terminal_Output_Capability)Enum.Parse(typeof(Constants.Terminal_Output_Capability), requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[10].ToString());
            // Index 11 is the last position read, which is why PosData must hold at least 12
            // characters.
            requestISOMessage.AuthorizationRequestProperties.PosDataCode.PinCapture = Constants.GetPINCaptureCapability(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[11].ToString());
            // Only this overload sets the card acceptor name; the digital
            // CreateAndSendAuthorizationRequest overload leaves CardAcceptorNameLocation as the
            // caller set it.
            requestISOMessage.AuthorizationRequestProperties.CardAcceptorNameLocation.Name = Constants.NAMELOCATION;
            // This static flag is set before the formatter call and is not cleared in this method,
            // so it stays true for whatever runs next in the process until another method resets
            // it.
            PropertyReader.DigitalGateWayRequest = true;
            bool bTransaction_Successful = false;
            // Created after all preparation, so a parse failure above never constructs a
            // formatter.
            Messageformatter.AuthorizationMessageFormatter authorizationMessageFormatter = new Messageformatter.AuthorizationMessageFormatter();
            try
            {
                // Digital requests go to ValidateDigitalGatewayTransaction instead of
                // ValidateTransaction; the error handling and trace flushing around it match the
                // first overload.
                bTransaction_Successful = authorizationMessageFormatter.ValidateDigitalGatewayTransaction(requestISOMessage, responseISOMessage);
                return bTransaction_Successful;
            }
            catch (Exception ex)
            {
                bTransaction_Successful = false;
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError in AuthorizationProcessor class :: validateAuthorizationRequest() method Error is : " + ex.Message + Environment.NewLine);
                throw ex;
            }
            finally
            {
                // Same rule as the first overload: the trace is flushed only on failure with
                // debugging on, and kept in the buffer otherwise.
                if (Utility.DebuggerFlag == true && bTransaction_Successful == false)
                {
                    Utility.WriteDebugStringToLogFile(Convert.ToString(Utility.SBTraceInfo), true);
                    Utility.SBTraceInfo.Length = 0;
                    Utility.HeadingPrinted = false;
                    Utility.DebuggerFlag = false;
                    authorizationMessageFormatter = null;
                }

            }
        }
        /// <summary>
        /// This method used to Creates a message request by using request properties and sends to the GWS.
        /// After receipt of the Response from GWS, message is validated, parsed and
        /// Response properties are populated. This function also includes creation
        /// of the HTTPS connection.
        /// </summary>
        /// <param name="requestISOMessage">RequestISOMessage requestISOMessage</param>
        /// <returns>
        /// return ResponseISOMessage responseISOMessage
        /// </returns>
        public ResponseISOMessage CreateAndSendAuthorizationRequest(RequestISOMessage requestISOMessage) 
        {
            // This method and its ExecutionType overload always empty the trace buffer in finally,
            // so each send ends a trace session whether it succeeds or throws.
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationProcessor class :: CreateAndSendAuthorizationRequest() method " + Environment.NewLine);  
          
            try
            {
                Messageformatter.AuthorizationMessageFormatter authorizationMessageFormatter = new Messageformatter.AuthorizationMessageFormatter();
                // Must run before ConvertRequestPropertiesToHex so the static merchant number,
                // country and region fields hold this request's values, since
                // CreateHttpsConnection reads those fields into headers.
                AssignConfigrationParameters(requestISOMessage);
                // The formatter builds the message from the request properties and returns the
                // parsed response.
                ResponseISOMessage responseISOMessage = authorizationMessageFormatter.ConvertRequestPropertiesToHex(requestISOMessage);
                // The formatter's raw Request and Response strings are copied onto this instance
                // so callers can inspect the exchange after the formatter is dropped.
                this.Request = authorizationMessageFormatter.Request;
                this.Response = authorizationMessageFormatter.Response;
                authorizationMessageFormatter = null;
                // Clearing these three static fields after a successful send keeps the next
                // request from reusing this merchant's routing values; if an exception is thrown
                // above they keep their values.
                PropertyReader.COUNTRY_PROP = string.Empty;
                PropertyReader.REGION_PROP = string.Empty;
                PropertyReader.MERCHANT_NUMBER_PROP = string.Empty;
                return responseISOMessage;
               
               
            }
            catch (Exception ex)
            {
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError in AuthorizationProcessor class :: createAndSendAuthorizationRequest() method Error is : " + ex.Message + Environment.NewLine);
                throw ex;
            }
            finally
            {
                // With debugging on, a dashed banner marking the end of the request is appended
                // and the whole buffer is written to the log file; without it the trace is
                // discarded by the reset below.
                if (Utility.DebuggerFlag)
                {
                    // A 17-dash string padded out to 146 characters with '-', giving a full-width
                    // separator line.
                    Utility.SBTraceInfo.Append("-----------------".PadRight(146, '-') + Environment.NewLine);
                    Utility.SBTraceInfo.Append("REQUEST COMPLETED                   " + Environment.NewLine);
                    Utility.SBTraceInfo.Append("-----------------".PadRight(146, '-') + Environment.NewLine);
                    Utility.WriteDebugStringToLogFile(Convert.ToString(Utility.SBTraceInfo), true);

                }
                // Runs on success and on failure, so the shared buffer and flags are always reset
                // when this method returns or throws.
                Utility.SBTraceInfo.Length = 0;
                Utility.DebuggerFlag = false;
                Utility.HeadingPrinted = false;
            }
        }
        /// <summary>
        /// This method is used to make digital gateway transaction. 
        /// </summary>
        /// <param name="requestISOMessage"></param>
        /// <param name="ExecType"></param>
        /// <returns></returns>
        public ResponseISOMessage CreateAndSendAuthorizationRequest(RequestISOMessage requestISOMessage, Constants.ExecutionType ExecType)
        {
            // Unlike the ExecutionType overload of ValidateAuthorizationRequest, all preparation
            // here sits inside the try block, so a bad PosData character is logged before the
            // exception propagates and the finally reset still runs.
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationProcessor class :: CreateAndSendAuthorizationRequest() method" + Environment.NewLine);

            try
            {
                #region Mandatory Fields for Digital Gateway Request
                // Overwrites the caller's values with the same fixed digital gateway settings used
                // by the ExecutionType overload of ValidateAuthorizationRequest.
                requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier = Constants.MessageTypes.AUTH_MESSAGE_REQUEST;
                requestISOMessage.AuthorizationRequestProperties.ProcessingCode = Constants.ProcessingCodes.CARD_AAV;
                requestISOMessage.AuthorizationRequestProperties.AmountTransaction = "000000000000";
                requestISOMessage.AuthorizationRequestProperties.SystemTraceAuditNumber = "222222";
                requestISOMessage.AuthorizationRequestProperties.TransactionCurrencyCode = Constants.CurrencyCodes.USDollar;
                // Indexes 0 to 11 of this 12-character string are read one at a time below, each
                // into its own PosDataCode field.
                requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData = "0000S0100000";
                requestISOMessage.AuthorizationRequestProperties.MerchantLocationCountryCode = Constants.CountryCodes.USA;
                requestISOMessage.AuthorizationRequestProperties.MessageReasonCode = Constants.messageReasonCode.messageReasonCode_1900;
                requestISOMessage.AuthorizationRequestProperties.CardAcceptorBusinessCode = Constants.BusinessCode.MiscellaneousGeneralMerchandise;
                requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput = Constants.GetCardDataInputCapability(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[0].ToString());
                requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication = (Constants.CardholderAuthenticationCapability)Enum.Parse(typeof(Constants.CardholderAuthenticationCapability), requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[1].ToString());
                requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardCapture = (Constants.CardCaptureCapability)Enum.Parse(typeof(Constants.CardCaptureCapability), requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[2].ToString());
                requestISOMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment = Constants.GetOperatingEnvironment(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[3].ToString());
                requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent = Constants.GetCardholderPresent(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[4].ToString());
                requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardPresent = Constants.GetCardPresent(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[5].ToString());
                requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode = Constants.GetCardDataInputMode(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[6].ToString());
                requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod = Constants.GetCardmemberAuthenticationMethod(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[7].ToString());
                requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity = (Constants.CardmemberAuthenticationEntity)Enum.Parse(typeof(Constants.CardmemberAuthenticationEntity), requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[8].ToString());
                requestISOMessage.AuthorizationRequestProperties.PosDataCode.CardDataOutput = (Constants.CardDataOutputCapability)Enum.Parse(typeof(Constants.CardDataOutputCapability), requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[9].ToString());
                requestISOMessage.AuthorizationRequestProperties.PosDataCode.TerminalOutput = (Constants.Terminal_Output_Capability)Enum.Parse(typeof(Constants.Terminal_Output_Capability), requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[10].ToString());
                requestISOMessage.AuthorizationRequestProperties.PosDataCode.PinCapture = Constants.GetPINCaptureCapability(requestISOMessage.AuthorizationRequestProperties.PosDataCode.PosData.ToString()[11].ToString());
                // VerificationInformation is optional: when the caller supplied it, its request
                // type is forced to "AD"; when it is null the step is skipped and none is created.
                if (requestISOMessage.AuthorizationRequestProperties.VerificationInformation != null)
                {
                    requestISOMessage.AuthorizationRequestProperties.VerificationInformation.RequestTypeIdentifier = "AD";
                }
                // The routing fields are set here directly rather than through
                // AssignConfigrationParameters, so the network management branch and the region
                // table lookup are not used for digital requests.
                PropertyReader.DigitalGateWayRequest = true;
                // Convert.ToInt16 takes the numeric value of the USA enum member, so COUNTRY_PROP
                // gets its plain digits, without the three-digit zero padding that
                // AssignConfigrationParameters applies.
                PropertyReader.COUNTRY_PROP = Convert.ToInt16(Constants.CountryCodes.USA).ToString();
                // Convert.ToString on an enum gives the member name, so REGION_PROP becomes "USA".
                PropertyReader.REGION_PROP = Convert.ToString(Constants.CountryCodes.USA);
                // The merchant number header comes from the request's CardAcceptorIdCode, the same
                // source the standard path uses for messages other than network management.
                PropertyReader.MERCHANT_NUMBER_PROP = requestISOMessage.AuthorizationRequestProperties.CardAcceptorIdCode;
                // A fixed routing indicator replaces any configured value, and it stays set after
                // this method returns.
                PropertyReader.ROUTING_INDICATOR_PROP = "018";
                #endregion
                Messageformatter.AuthorizationMessageFormatter authorizationMessageFormatter = new Messageformatter.AuthorizationMessageFormatter();
                // Same send path as the standard overload: the formatter encodes, sends and
                // parses, and its raw Request and Response are then copied onto this instance.
                ResponseISOMessage responseISOMessage = authorizationMessageFormatter.ConvertRequestPropertiesToHex(requestISOMessage);
                this.Request = authorizationMessageFormatter.Request;
                this.Response = authorizationMessageFormatter.Response;
                authorizationMessageFormatter = null;
                // The flag is reset only after a successful send; if an exception is thrown above
                // it remains true.
                PropertyReader.DigitalGateWayRequest = false;
                return responseISOMessage;

            }
            catch (Exception ex)
            {
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError in AuthorizationProcessor class :: createAndSendAuthorizationRequest() method Error is : " + ex.Message + Environment.NewLine);
                throw ex;
            }
            finally
            {
                // No end-of-request banner is appended on this path; the buffer is written as it
                // stands.
                if (Utility.DebuggerFlag)
                {                    
                    Utility.WriteDebugStringToLogFile(Convert.ToString(Utility.SBTraceInfo), true);
                }
                // The reset runs whether or not debugging was on, ending the trace session for
                // this request.
                Utility.SBTraceInfo.Length = 0;
                Utility.DebuggerFlag = false;
                Utility.HeadingPrinted = false;
            }
        }
        #endregion

        #region Configration Method Implementation

        /// <summary>
        /// This method checks whether the request is network request or not and configures the required parameters
        /// </summary>
        /// <param name="requestISOMessage">RequestISOMessage object got as input</param>
        private void AssignConfigrationParameters(RequestISOMessage requestISOMessage)
        {
            // Any exception in this method is caught and discarded, so a failure leaves the
            // PropertyReader fields with whatever was assigned before it, and the caller goes on
            // to send.
            try
            {
                // Network management messages take the fixed 1804 merchant, country and region
                // settings from PropertyReader instead of values from the request.
                if (requestISOMessage.AuthorizationRequestProperties.MessageTypeIdentifier == Constants.MessageTypes.NETWORK_MANAGEMENT_REQUEST)
                {
                    PropertyReader.MERCHANT_NUMBER_PROP = PropertyReader.MERCHANT_NUMBER_1804;
                    PropertyReader.COUNTRY_PROP = PropertyReader.MERCHANT_COUNTRY_1804;
                    PropertyReader.REGION_PROP = PropertyReader.MERCHANT_REGION_1804;
                }
                else
                {
                    // The country enum is cast to its integer value; for example a code with value
                    // 36 becomes "36", which the padding below turns into "036".
                    string str = Convert.ToString((int)requestISOMessage.AuthorizationRequestProperties.MerchantLocationCountryCode);
                    PropertyReader.MERCHANT_NUMBER_PROP = requestISOMessage.AuthorizationRequestProperties.CardAcceptorIdCode;
                    // Pads on the left to three digits; values that already have three or more
                    // digits are unchanged.
                    PropertyReader.COUNTRY_PROP = str.PadLeft(3, '0');
                    // The padded country code is looked up in the alpha region table, and an
                    // unmatched code falls back to "USA".
                    PropertyReader.REGION_PROP = GetRegionCode(PropertyReader.COUNTRY_PROP);
                }
            }
            catch (System.Exception)
            {
            }

        }

        #endregion

        #region HTTPS CONNECTION
        /// <summary>
        /// This private method sends the request to gateway application.
        /// </summary>
        /// <param name="webRequest">webRequest</param>
        /// <returns>return string</returns>
        private HttpWebResponse SendRequestToGAN(HttpWebRequest webRequest)
        {
            // Only entry is logged here; success returns the response directly, and failure logs
            // the message and rethrows.
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationProcessor class :: SendRequestToGAN() method" + Environment.NewLine);
            try
            {
                // GetResponse sends the request and blocks until the response arrives or the
                // request's Timeout elapses; an HTTP error status surfaces as a WebException.
                return (HttpWebResponse)webRequest.GetResponse();
            }
            catch (Exception ex)
            {
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError Occurred in AuthorizationProcessor class :: SendRequestToGAN() method, Exception is : " + ex.Message + Environment.NewLine);
                throw ex;
            }
        }

        /// <summary>
        /// This method validates the server certificate of the HTTPS connection
        /// </summary>
        /// <returns>return true when the certificate has no policy errors</returns>
        public bool AcceptAllCertifications(Object sender,
                                            X509Certificate certification,
                                            X509Chain chain,
                                            SslPolicyErrors sslPolicyErrors)
        {
            // Returns true only when the TLS handshake reported no policy errors, so a name
            // mismatch, an untrusted chain or a missing certificate makes the connection fail.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// This method create a https connection with the host
        /// </summary>
        /// <param name="httpsConnectionInfo">HttpsConnectionInfo httpsConnectionInfo, RequestHeaderProperties requestHeaderProperties</param>
        /// <returns>return type is HttpWebRequest</returns>
        internal HttpWebRequest CreateHttpsConnection(HttpsConnectionInfo httpsConnectionInfo, RequestHeaderProperties requestHeaderProperties)
        {
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationProcessor class :: CreateHttpsConnection() method " + Environment.NewLine);
            // The URI is parsed before the try block, so a malformed address throws
            // UriFormatException without the error trace line.
            string strURL = Convert.ToString(httpsConnectionInfo.Uri);
            Uri uri = new Uri(strURL);

            // ServicePointManager.ServerCertificateValidationCallback is process-wide, so this
            // assignment replaces the certificate check for every later HTTPS request in the
            // application domain, not just this one.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptAllCertifications);

            // WebRequest.Create returns an HttpWebRequest for http and https URIs; any other
            // scheme would fail this cast.
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(uri);
            try
            {
                // The header values come from static PropertyReader fields, so they reflect
                // whatever AssignConfigrationParameters or the digital overload last stored there.
                string origin = Convert.ToString(PropertyReader.ORIGIN_PROP);
                string country = Convert.ToString(PropertyReader.COUNTRY_PROP);
                string message = Convert.ToString(PropertyReader.MESSAGE_TYPE_PROP);
                string region = Convert.ToString(PropertyReader.REGION_PROP);
                string merchantNumber = Convert.ToString(PropertyReader.MERCHANT_NUMBER_PROP);
                string routingIndicator = Convert.ToString(PropertyReader.ROUTING_INDICATOR_PROP);
                string apiversion = Convert.ToString(PropertyReader.Api_Version);
                // With KeepAlive false the connection is closed after each exchange, so every
                // request opens a new TLS connection.
                webRequest.KeepAlive = false;
                webRequest.Method = "POST";
                // Turning off Expect100Continue sends the POST body at once instead of first
                // waiting for a 100 Continue reply.
                webRequest.ServicePoint.Expect100Continue = false;
                // An empty setting keeps the HttpWebRequest default; any other value is parsed as
                // milliseconds, and a non-numeric one throws FormatException, which is logged and
                // rethrown below.
                if (PropertyReader.Https_TimeOut != "")
                    webRequest.Timeout = Convert.ToInt32(PropertyReader.Https_TimeOut);
                if (PropertyReader.Read_TimeOut != "")
                    webRequest.ReadWriteTimeout = Convert.ToInt32(PropertyReader.Read_TimeOut);
                // Seven routing headers are added on every request, with names such as MerchNbr
                // and RtInd sent exactly as written.
                webRequest.Headers.Add("origin", origin);
                webRequest.Headers.Add("country", country);
                webRequest.Headers.Add("message", message);
                webRequest.Headers.Add("region", region);
                webRequest.Headers.Add("MerchNbr", merchantNumber);
                webRequest.Headers.Add("RtInd", routingIndicator);
                webRequest.Headers.Add("APIVersion", apiversion);

                // The header block is appended to the trace on every call, but it reaches the log
                // file only when a finally block sees DebuggerFlag set.
                Utility.SBTraceInfo.Append("-----------------------------------------------------------------------".PadRight(146, '-') + Environment.NewLine);
                Utility.SBTraceInfo.Append("               Header Properties CGAG                                                     " + Environment.NewLine);
                Utility.SBTraceInfo.Append("-----------------------------------------------------------------------".PadRight(146, '-') + Environment.NewLine);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tURL               : " + strURL + Environment.NewLine);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tOrigin            : " + origin + Environment.NewLine);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tRouting Indicator : " + routingIndicator + Environment.NewLine);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tMerchant Number   : " + merchantNumber + Environment.NewLine);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tMessage           : " + message + Environment.NewLine);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tCountry           : " + country + Environment.NewLine);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tRegion            : " + region + Environment.NewLine);
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tAPI Version       : " + apiversion + Environment.NewLine);

                // A proxy is configured only when Proxy is non-null and equals "YES" in any letter
                // case; otherwise the request keeps the default proxy settings.
                string proxy = httpsConnectionInfo.Proxy;
                if ((httpsConnectionInfo.Proxy != null) && (proxy.ToUpper() == "YES"))
                {
                    string port = httpsConnectionInfo.Port;
                    string server = httpsConnectionInfo.ProxyAddress;
                    // The port string goes through Convert.ToInt32, so a non-numeric port throws
                    // FormatException and the connection setup fails.
                    WebProxy myproxy = new WebProxy(server, Convert.ToInt32(port));
                    // Basic and NTLM share a plain NetworkCredential, Digest needs a
                    // CredentialCache entry keyed by host, port and scheme, and any other proxy
                    // type uses the process's default credentials.
                    if (httpsConnectionInfo.ProxyType == Constants.ProxyType.Basic || httpsConnectionInfo.ProxyType == Constants.ProxyType.NTLM)
                    {
                        // Credentials are attached only when both user id and password are
                        // non-empty; otherwise the proxy is used without credentials.
                        if ((PropertyReader.PROXY_USER_ID_PROP != string.Empty) && (PropertyReader.PROXY_PASSWORD_PROP != string.Empty))
                        {
                            NetworkCredential mycred = new NetworkCredential();
                            mycred.UserName = PropertyReader.PROXY_USER_ID_PROP;
                            mycred.Password = PropertyReader.PROXY_PASSWORD_PROP;
                            myproxy.Credentials = mycred;
                        }
                    }
                    else if (httpsConnectionInfo.ProxyType == Constants.ProxyType.Digest)
                    {
                        if ((PropertyReader.PROXY_USER_ID_PROP != string.Empty) && (PropertyReader.PROXY_PASSWORD_PROP != string.Empty))
                        {
                            NetworkCredential mycred = new NetworkCredential();
                            mycred.UserName = PropertyReader.PROXY_USER_ID_PROP;
                            mycred.Password = PropertyReader.PROXY_PASSWORD_PROP;
                            // The cache entry is registered for the proxy host and port under the
                            // "Digest" scheme, so these credentials answer only a Digest challenge
                            // from that proxy.
                            CredentialCache cacheCred = new CredentialCache();
                            cacheCred.Add(server, Convert.ToInt32(port), "Digest", mycred);
                            myproxy.Credentials = cacheCred;
                        }
                    }
                    else
                    {
                        // DefaultCredentials are those of the account the process runs under.
                        myproxy.Credentials = CredentialCache.DefaultCredentials;
                    }
                    // The proxy is assigned only after its credentials are settled, so the request
                    // never uses a half-configured proxy.
                    webRequest.Proxy = myproxy;
                }

                
                
            }
            catch (Exception ex)
            {
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError in AuthorizationProcessor class :: CreateHttpsConnection() method, Error is : " + ex.Message + Environment.NewLine);
                throw ex;

            }
            // The request is returned configured but not yet sent; SendHttpsRequest writes the
            // body and obtains the response.
            return webRequest;

        }

        /// <summary>
        /// This method sends the https request to send
        /// </summary>
        /// <param name="strRequest">strRequest string</param>
        /// <returns>returns the response stream</returns>
        internal string SendHttpsRequest(HttpWebRequest webRequest, string strRequest)
        {
            // The raw request is stored before sending, so Request holds it even if the send
            // fails; Response is assigned only after a full read.
            Request = strRequest;
            string responseStream;
            HttpWebResponse httpResponse = null;

            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationProcessor class :: SendHttpsRequest() method " + Environment.NewLine);
            try
            {

                string postData;
                StreamWriter requestWriter = null;

                // The whole message travels as the value of a single field named
                // AuthorizationRequestParam.
                postData = "AuthorizationRequestParam=" + strRequest;

                // ContentLength must be set before GetRequestStream is called, and here it is the
                // character count of postData.
                webRequest.ContentLength = postData.Length;

                // GetRequestStream opens the connection; the StreamWriter writes with its default
                // encoding.
                requestWriter = new StreamWriter(webRequest.GetRequestStream());
                try
                {
                    requestWriter.Write(postData);
                }
                catch (Exception exception)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError in AuthorizationProcessor class :: sendHttpsRequest() method Error is : " + exception.Message + Environment.NewLine);
                    throw exception;
                }
                finally
                {
                    // Closing the writer also closes the request stream, which completes the body;
                    // this has to happen before SendRequestToGAN asks for the response.
                    requestWriter.Close();
                }

                // Sends the completed request and waits for the reply; a failure there is logged
                // by SendRequestToGAN and then again by the WebException handler below.
                httpResponse = this.SendRequestToGAN(webRequest);

                try
                {
                    // Code page 1252 is the Windows Western European single-byte encoding, so each
                    // response byte maps to one character.
                    Encoding encodingstring = Encoding.GetEncoding(1252);
                    StreamReader responseReader = new StreamReader(httpResponse.GetResponseStream(), encodingstring);
                    responseStream = responseReader.ReadToEnd();
                    responseReader.Close();
                }
                catch (Exception exception)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError in AuthorizationProcessor class :: sendHttpsRequest() method Error is : " + exception.Message + Environment.NewLine);
                    throw exception;
                }
                finally
                {
                    // Closing the response in finally releases the connection even if reading the
                    // body throws.
                    httpResponse.Close();
                }
                // Set only after the whole body has been read.
                this.Response = responseStream;
                return responseStream;
            }
            catch (WebException ex)
            {
                // Only WebException is caught at this level; other exceptions from the inner
                // blocks are logged there and propagate without this extra line.
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\tError in AuthorizationProcessor class :: SendHttpsRequest() method Error is : " + ex.Message + Environment.NewLine);
                throw ex;
            }
        }
        #endregion

        #region Create GWS Connection
        /// <summary>
        /// This method creates Http Web Request with the Configuration parameters passed by the user
        /// </summary>
        /// <param name="HTTP_URL_Prop">GWS URL</param>
        /// <param name="METHOD_TYPE_PROP">METHOD_TYPE_PROP</param>
        /// <param name="USER_AGENT_PROP">USER_AGENT_PROP</param>
        /// <param name="HTTPS_PROXY_PROP">HTTPS_PROXY_PROP</param>
        /// <param name="ProxyType">ProxyType</param>
        /// <param name="HTTPS_PROXY_ADDRESS_PROP">HTTPS_PROXY_ADDRESS_PROP</param>
        /// <param name="HTTPS_PROXY_PORT_PROP">HTTPS_PROXY_PORT_PROP</param>
        /// <param name="HTTPS_PROXY_USER_ID_PROP">HTTPS_PROXY_USER_ID_PROP</param>
        /// <param name="HTTPS_PROXY_PASSWORD_PROP">HTTPS_PROXY_PASSWORD_PROP</param>
        /// <param name="MERCHANT_COUNTRY_PROP">MERCHANT_COUNTRY_PROP</param>
        /// <param name="MERCHANT_NUMBER_PROP">MERCHANT_NUMBER_PROP</param>
        /// <param name="MESSAGE_TYPE_PROP">MESSAGE_TYPE_PROP</param>
        /// <param name="REGION_PROP">REGION_PROP</param>
        /// <param name="ROUTING_INDICATOR_PROP">ROUTING_INDICATOR_PROP</param>
        /// <param name="ORIGIN_PROP">Origin_Prop</param>
        public void CreateGWSConnection(string HTTP_URL_Prop, string METHOD_TYPE_PROP, string USER_AGENT_PROP, string HTTPS_PROXY_PROP,
                            Constants.ProxyType ProxyType, string HTTPS_PROXY_ADDRESS_PROP, string HTTPS_PROXY_PORT_PROP, string HTTPS_PROXY_USER_ID_PROP,
                            string HTTPS_PROXY_PASSWORD_PROP, string MERCHANT_COUNTRY_PROP, string MERCHANT_NUMBER_PROP, string MESSAGE_TYPE_PROP,
                            string REGION_PROP, string ROUTING_INDICATOR_PROP, string ORIGIN_PROP)
        {
            // Forwards every argument unchanged to a new AuthorizationMessageFormatter, and this
            // class keeps no reference to that formatter after the call.
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationProcessor class :: CreateGWSConnection() method " + Environment.NewLine);
            Messageformatter.AuthorizationMessageFormatter authorizationMessageFormatter = new Messageformatter.AuthorizationMessageFormatter();
            authorizationMessageFormatter.CreateGWSConnection(HTTP_URL_Prop, METHOD_TYPE_PROP, USER_AGENT_PROP, HTTPS_PROXY_PROP,
                                 ProxyType, HTTPS_PROXY_ADDRESS_PROP, HTTPS_PROXY_PORT_PROP, HTTPS_PROXY_USER_ID_PROP,
                                 HTTPS_PROXY_PASSWORD_PROP, MERCHANT_COUNTRY_PROP, MERCHANT_NUMBER_PROP, MESSAGE_TYPE_PROP,
                                 REGION_PROP, ROUTING_INDICATOR_PROP, ORIGIN_PROP);
        }
        #endregion     
        #region DCConnection Method
        /// <summary>
        /// This method create the DC connection
        /// </summary>
        /// <param name="HTTP_URL_Prop">string HTTP_URL_Prop</param>
        /// <param name="HTTPS_PROXY_PORT_PROP">string HTTPS_PROXY_PORT_PROP</param>
        public void CreateDCConnection(string HTTP_URL_Prop, string HTTPS_PROXY_PORT_PROP)
        {
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationProcessor class :: CreateDCConnection() method " + Environment.NewLine);
            // Only the URL and port are passed on; the formatter does all of the work.
            Messageformatter.AuthorizationMessageFormatter authorizationMessageFormatter = new Messageformatter.AuthorizationMessageFormatter();
            authorizationMessageFormatter.CreateDCConnection(HTTP_URL_Prop, HTTPS_PROXY_PORT_PROP);
        }
        #endregion  


        #region MemoryUtilityMethods      
        /// <summary>
        /// This method fushes out the RequestISOMessage property memories.
        /// </summary>
        /// <param name="requestISOMessage">reqquestISO Message of type RequestISOMessage</param>
        public void FlushRequestMemory(RequestISOMessage requestISOMessage)
        {
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationProcessor class :: FlushRequestMemory() method " + Environment.NewLine);
            // Read first because the next step appends that many spaces.
            int NumberOfBytes = requestISOMessage.AuthorizationRequestProperties.PrimaryAccountNumber.Length;
            // Appending spaces and then setting Length to 0 leaves the builder empty; for example
            // a 16-digit number grows to 32 characters and then drops to 0.
            requestISOMessage.AuthorizationRequestProperties.PrimaryAccountNumber.Append(' ', NumberOfBytes);
            requestISOMessage.AuthorizationRequestProperties.PrimaryAccountNumber.Length = 0;
            requestISOMessage = null;
        }
        /// <summary>
        /// This method flushes the ReponseISOMessage property memories.
        /// </summary>
        /// <param name="reponseISOMessage">ReponseISOMessage of type ResponseISOMessage</param>
        public void FlushResponseMemory(ResponseISOMessage responseISOmessage)
        {
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + "\tEntered into AuthorizationProcessor class :: FlushResponseMemory() method" + Environment.NewLine);
            // Replace searches for the buffer's whole current text and swaps it for fifteen 9s, so
            // a non-empty number leaves the builder exactly 15 characters long.
            responseISOmessage.AuthorizationResponseProperties.PrimaryAccountNumber.Replace(Convert.ToString(responseISOmessage.AuthorizationResponseProperties.PrimaryAccountNumber), "999999999999999");
            // Removes those 15 characters, so a 16-digit number goes from 16 to 15 to 0
            // characters.
            responseISOmessage.AuthorizationResponseProperties.PrimaryAccountNumber.Remove(0, 15);
            int NumberOfBytes = responseISOmessage.AuthorizationResponseProperties.PrimaryAccountNumber.Length;
            responseISOmessage.AuthorizationResponseProperties.PrimaryAccountNumber.Append(' ', NumberOfBytes);
            // Ends with an empty builder, as in FlushRequestMemory.
            responseISOmessage.AuthorizationResponseProperties.PrimaryAccountNumber.Length = 0;
            responseISOmessage = null;
        }
        /// <summary>
        /// Looks up a region code for a three-digit country code string in the table returned by
        /// Constants.AlphaRegionCode.
        /// </summary>
        private static string GetRegionCode(string CountryCode)
        {
            System.Data.DataTable dtalphaRegionCode = Constants.AlphaRegionCode();
            System.Data.DataRow[] dr;

            // The filter is a DataTable expression with the code as a single-quoted literal: null
            // becomes an empty string and each quote is doubled, so 0'1 becomes '0''1' and cannot
            // end the literal early.
            string lstrSelect = "Country_Code = '" + (CountryCode ?? string.Empty).Replace("'", "''") + "'";
            dr = dtalphaRegionCode.Select(lstrSelect);
            // No matching row, including for an empty or unknown code, falls back to "USA".
            if (dr.Length == 0)
            {
                return "USA";
            }
            else
            {
                // With several matches only the first row is used, and the region is taken from
                // its first column.
                return dr[0].ItemArray[0].ToString();
            }
        }

        #endregion      
    }
}
