/*
 * Writes a one-time logging banner and validates the settings and request fields needed before a
 * digital gateway authorization. The constructor appends a heading to the shared trace buffer
 * `Utility.SBTraceInfo` only while `Utility.HeadingPrinted` is false.
 * `PropertyReader.DigitalGateWayRequest` decides which heading text is used.
 * `ValidateDigitalGatewayTransaction` first checks connection properties chosen by connection
 * type, then runs a fixed series of `Validator` field checks. Each failure adds to the response's
 * `ValidationErrors` list and/or the trace, and the method returns false if any check failed.
 */
using System;
using System.Collections;
using System.Text;

using Com.Prirevia.Ips.Gcag.Properties;

namespace Com.Prirevia.Ips.Messageformatter
{
    partial class AuthorizationMessageFormatter : Constants
    {
        #region Declarations
        string tempstr = String.Empty;
        string temps = String.Empty;
        string strICCData = String.Empty;
        string _strRequest;
        string _strResponse;
        StringBuilder SbRequestGCAGISO = new StringBuilder();
        /// <summary>
        /// Unlike the builders around it, `SbRequestNUD` has no initializer, so it stays null until
        /// something assigns it.
        /// </summary>
        StringBuilder SbRequestNUD;
        StringBuilder printRequest = new StringBuilder();
        StringBuilder printResponse = new StringBuilder();
        StringBuilder SbPrintRequestVal = new StringBuilder();
        StringBuilder SbPrintResponseVal = new StringBuilder();
        private long _primaryHeader = 0;
        Hashtable CollectionRequestHEXValues = new Hashtable();
        Hashtable CollectionResponseHexValue = new Hashtable();
        private bool calculateIccLength = false;
        private bool CalculateLengthTrace = false;
        private bool _NUDLength = false;
        private bool _ICCRelatedDataLength = false;
        private bool boolFlag = false;
        /// <summary>
        /// These two trace flags start true, while the other bool flags above start false.
        /// </summary>
        bool SetValueTrace = true;
        bool ConvertToTrace = true;

        /// <summary>
        /// Private accessor over the `_headerLength` backing field, which is not declared in this
        /// block.
        /// </summary>
        private int HeaderLength
        {
            get { return _headerLength; }
            set { _headerLength = value; }
        }

        /// <summary>
        /// Holds the request text in `_strRequest`; it is null until set, because the field has no
        /// initializer.
        /// </summary>
        public string Request
        {
            get { return _strRequest; }
            set { _strRequest = value; }
        }

        public string Response
        {
            get { return _strResponse; }
            set { _strResponse = value; }
        }

        private long _SecondaryHeader = 0;

        #endregion

        #region Constructors
        /// <summary>
        /// Instances are created only within the assembly, and creating one may write the banner
        /// into the shared trace buffer.
        /// </summary>
        internal AuthorizationMessageFormatter()
        {
            // `HeadingPrinted` is shared state, so only the first instance created while it is
            // false writes the banner, and later instances skip this block entirely.
            if (!Utility.HeadingPrinted)
            {
                Utility.SBTraceInfo.Append("--------------------------------------------------------------------------------------------------------------------------------------------------\r\n");
                // Digital gateway requests get their own heading line; all other requests get the
                // SDK heading, which ends with `Environment.NewLine` instead of a literal CRLF.
                if (PropertyReader.DigitalGateWayRequest)
                    Utility.SBTraceInfo.Append("                              Digital Gateway Merchant Solution Logging Version 2.0\r\n");
                else
                    Utility.SBTraceInfo.Append("                                     GCAG SDK Logging  File Version 5.2" + System.Environment.NewLine);
                Utility.SBTraceInfo.Append("--------------------------------------------------------------------------------------------------------------------------------------------------\r\n");

                // Both flags are set only after the whole banner is appended, so the guard above
                // cannot let a second banner through.
                Utility.DebuggerFlag = true;
                Utility.HeadingPrinted = true;
            }
        }
        #endregion


        /// <summary>
        /// Does not stop at the first failure: every check below runs and `retVal` only moves from
        /// true to false, so the caller sees the full error list. For example, a "paymentsdk" setup
        /// with an empty URL and an empty port adds two errors and returns false.
        /// </summary>
        internal bool ValidateDigitalGatewayTransaction(RequestISOMessage requestISOMessage, ResponseISOMessage responseISOMessage)
        {
            bool retVal = true;
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\tINF\tEntered into AuthorizationMsgFormatter class :: ValidateDigitalGatewayTransaction() method\r\n");
            // A null or empty connection type skips all connection checks and takes the final else
            // branch, which adds "Connection Type Invalid".
            if (!Validator.IsNullOrEmpty(PropertyReader.CONNECTION_TYPE_PROP))
            {
                // This comparison lowercases the setting first, so "PaymentSDK" also matches. The
                // "DC" branch below compares exactly, so "dc" falls through to the invalid-type
                // branch.
                if (PropertyReader.CONNECTION_TYPE_PROP.ToLower() == "paymentsdk")
                {
                    // Proxy address and port are only required when the proxy flag is exactly
                    // "YES"; any other value, including "yes", skips both checks.
                    if (PropertyReader.HTTPS_PROXY_PROP == "YES")
                    {
                        if (Validator.IsNullOrEmpty(PropertyReader.PROXY_ADDRESS_PROP))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("Proxy Address Invalid");
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\tERR\tError in AuthorizationMsgFormatter class :: ValidateDigitalGatewayTransaction() method, Error is : Invalid Proxy Address \r\n");
                            retVal = false;
                        }
                        if (Validator.IsNullOrEmpty(PropertyReader.PROXY_PORT_PROP))
                        {
                            responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("Proxy Port Invalid");
                            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\tERR\tError in AuthorizationMsgFormatter class :: ValidateDigitalGatewayTransaction() method, Error is: Invalid Proxy Port \r\n");
                            retVal = false;
                        }
                    }
                    // The URL, port and routing indicator are required for this connection type
                    // whether or not a proxy is used.
                    if (Validator.IsNullOrEmpty(PropertyReader.HTTPS_URL_Prop))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("HTTPS URL Invalid");
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\tERR\tError in AuthorizationMsgFormatter class :: ValidateDigitalGatewayTransaction() method, Error is : HTTPS URL Invalid ID \r\n");
                        retVal = false;
                    }
                    if (Validator.IsNullOrEmpty(PropertyReader.PORT_PROP))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("Invalid HTTP Port");
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\tERR\tError in AuthorizationMsgFormatter class :: ValidateDigitalGatewayTransaction() method, Error is : Invalid HTTP Port \r\n");
                        retVal = false;
                    }
                    if (Validator.IsNullOrEmpty(PropertyReader.ROUTING_INDICATOR_PROP))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("Invalid Routing Indicator");
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\tERR\tError in AuthorizationMsgFormatter class :: ValidateDigitalGatewayTransaction() method, Error is : Invalid Routing Indicator \r\n");
                        retVal = false;
                    }

                }
                else if (PropertyReader.CONNECTION_TYPE_PROP == "DC")
                {
                    // The DC connection requires an IP and a port but no URL or routing indicator.
                    if (Validator.IsNullOrEmpty(PropertyReader.HTTPS_IP_PROP))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("HTTP IP Invalid");
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\tERR\tError in AuthorizationMsgFormatter class :: ValidateDigitalGatewayTransaction() method, Error is : HTTP URL Invalid \r\n");
                        retVal = false;
                    }
                    if (Validator.IsNullOrEmpty(PropertyReader.PORT_PROP))
                    {
                        responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("Invalid HTTP Port");
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\tERR\tError in AuthorizationMsgFormatter class :: ValidateDigitalGatewayTransaction() method, Error is : Invalid HTTP Port \r\n");
                        retVal = false;
                    }
                }
                else
                {
                    // Any non-empty value other than the two accepted types is rejected here with
                    // a single error.
                    responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("Invalid Connection Type: It should be either GWS or DC");
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\tERR\tError in AuthorizationMsgFormatter class :: ValidateDigitalGatewayTransaction() method, Invalid Connection Type : It should be either GWS or DC\r\n");
                    retVal = false;
                }
            }
            else
            {
                responseISOMessage.AuthorizationResponseProperties.ValidationErrors.Add("Connection Type Invalid");
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\tERR\tError in AuthorizationMsgFormatter class :: ValidateDigitalGatewayTransaction() method, Error is : Connection Type Invalid \r\n");
                retVal = false;
            }
            // The field validators run even when the connection checks have already failed. Each
            // receives both messages and returns false to mark this method's result as failed.
            if (!Validator.ValidatePrimaryAccountNumber(requestISOMessage, responseISOMessage))
            {
                retVal = false;
            }
            if (!Validator.ValidateLocalTransactionDateTime(requestISOMessage, responseISOMessage))
            {
                retVal = false;
            }
            if (!Validator.ValidateCardAcceptorIdentificationCode(requestISOMessage, responseISOMessage))
            {
                retVal = false;
            }

            // The remaining validators follow the same pattern: a false result clears `retVal`,
            // and validation goes on to the next check.
            if (!Validator.ValidateAdditionalDataNational(requestISOMessage, responseISOMessage))
            {
                retVal = false;
            }
            if (!Validator.ValidatePrivateUseData2(requestISOMessage, responseISOMessage))
            {
                retVal = false;
            }
            if (!Validator.ValidateVerificationInfoAndPrivateUseData(requestISOMessage, responseISOMessage))
            {
                retVal = false;
            }
            if (!Validator.ValidateCardAcceptorNameLocation(requestISOMessage, responseISOMessage))
            {
                retVal = false;
            }

            // True only if every connection check and every `Validator` call above succeeded.
            return retVal;
        }
    }

}
