/*
 * Builds an ISO request string from the request object, stores it in Request, sends it through
 * PerformTransaction and returns the response, logging each step to Utility.SBTraceInfo. A null
 * response is replaced by a new one carrying the server-down error code. Any exception is caught,
 * and its message is added to the response's validation errors instead of being rethrown.
 */
using System;
using Com.Prirevia.Ips.Gcag.Properties;

namespace Com.Prirevia.Ips.Messageformatter
{
    internal partial class AuthorizationMessageFormatter : Constants
    {
        /// <summary>
        /// This Method will Handle Authorization TransactionProcess for the Request.
        /// </summary>
        /// <param name="requestISOMessage">RequestISOMessage</param> 
        internal ResponseISOMessage ConvertRequestPropertiesToHex(RequestISOMessage requestISOMessage)
        {

            // Created up front so the null-input path and the catch block always have a response
            // to return or add errors to.
            var responseIsoMessage = new ResponseISOMessage();
            var requestAsHex = "";
            try
            {
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.INF + 
                    "\tEntered into AuthorizationMsgFormatter  class  ::  ConvertRequestPropertiesToHex() method" + 
                    Environment.NewLine);

                // A null request skips all work and returns the empty response with no validation
                // errors.
                if (requestISOMessage != null)
                {
                    requestAsHex = CreateISORequest(requestISOMessage);

                    // Request is set before sending, so it keeps the outgoing string even if the
                    // transaction fails.
                    Request = requestAsHex;

                    responseIsoMessage = PerformTransaction(requestAsHex);
                    // A null from PerformTransaction is treated as the server being down.
                    if (responseIsoMessage == null)
                    {
                        responseIsoMessage = new ResponseISOMessage();
                        responseIsoMessage.AuthorizationResponseProperties.ValidationErrors.Add(AuthErrorCodes.ErrorCodeServerdown);
                        Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + 
                            "\tError occurred in AuthorizationMsgFormatter  class  :: " + 
                            "ProcessTransaction() method Error is : " + AuthErrorCodes.ErrorCodeServerdown + 
                            " + " + Environment.NewLine);
                    }
                    else
                    {
                        Utility.SBTraceInfo.Append(ResponseLogString(responseIsoMessage));
                    }
                }


            }
            catch (Exception ex)
            {
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + 
                    "\tError  occurred in AuthorizationMsgFormatter  class  :: " + 
                    "ProcessTransaction() method Error is : " + ex.Message + "+" + Environment.NewLine);
                // The message is added to whichever response object is held when the exception
                // occurs.
                responseIsoMessage.AuthorizationResponseProperties.ValidationErrors.Add(ex.Message);
            }
            return responseIsoMessage;
        }
    }
}
