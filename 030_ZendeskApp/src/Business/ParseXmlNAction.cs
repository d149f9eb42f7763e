/*
 * Handles two string-encoded Zendesk operations: a Talk callback request and ticket creation. Both
 * split the input with SplitRequest, read tag values by position through GetTagValue, and answer
 * with a FormatResponse string instead of throwing; an exception is logged together with the
 * accumulated GenericHandler trace, which is then cleared. ParseNSendRequest validates its own
 * inputs and posts directly to the Zendesk API with credentials looked up by app name, while
 * CreateZendeskTicket hands its four values to DLTransaction and judges only the returned status
 * code.
 */
using Newtonsoft.Json;
using System;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using ZendeskApp.DAL;
using ZendeskApp.Model;
using ZendeskApp.Utility;

namespace ZendeskApp.Business
{
    /// <summary>
    /// Reads the '&amp;'-separated tag requests of the string operations (S00=..&amp;S01=..) and
    /// answers in R00=code&amp;R01=message tags.
    /// </summary>
    public class ParseXmlNAction
    {
        #region Variables
        /// <summary>
        /// A request tag starts a new value: S, two digits and '='. Text after an '&amp;' that
        /// is not a tag stays part of the value before it.
        /// </summary>
        private const string RequestTagRegex = "^S[0-9]{2}=";
        /// <summary>
        /// E.164, the format Zendesk Talk takes for requester_phone_number, e.g. +12518717081.
        /// </summary>
        private const string PhoneNumberRegex = "^\\+[1-9][0-9]{7,14}$";
        #endregion Variables

        #region MainBusinessMethods

        /// <summary>
        /// Callback request: S00=requester phone number (E.164)&amp;S01=Talk phone number id
        /// [&amp;S02=app name]. Asks Zendesk Talk to call the requester back; the app name picks
        /// the Zendesk account as GetZendeskCredentialsByAppName does.
        /// </summary>
        public object ParseNSendRequest(string Requestdata)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("Requestdata : "); strConstructor.Append(Requestdata); strConstructor.Append(Environment.NewLine);
            // The raw request is traced before any parsing, so a malformed request still appears
            // in the trace.
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            object objResult = null;
            try
            {
                // Tags are read by position, not by their digits; for example,
                // "S00=+15551234567&S01=360001" gives number "+15551234567" and id "360001".
                string[] requestTags = SplitRequest(Requestdata);
                string requesterPhoneNumber = GetTagValue(requestTags, 0);
                string phoneNumberId = GetTagValue(requestTags, 1);
                // A missing S02 gives an empty app name, which is passed unchanged to
                // GetZendeskCredentialsByAppName.
                string appName = GetTagValue(requestTags, 2);

                // The number is checked first, so a bad number answers PhoneNumberValidation even
                // when the id is also bad; "5551234567" (no plus sign) and "+0123456789" (leading
                // zero) fail, and so does an empty tag.
                if (!Regex.IsMatch(requesterPhoneNumber, PhoneNumberRegex))
                {
                    objResult = FormatResponse(ParadigmStaticValue.FailureResponse, ParadigmStaticValue.PhoneNumberValidation);
                }
                else if (!long.TryParse(phoneNumberId, out long talkPhoneNumberId))
                {
                    // Reached when the id is not a whole number that fits a long, such as an empty
                    // value or "36a"; it gets the generic declined message.
                    objResult = FormatResponse(ParadigmStaticValue.FailureResponse, ParadigmStaticValue.DeclinedMessage);
                }
                else
                {
                    // Because the id was parsed to long, phone_number_id serializes as a JSON
                    // number instead of a string.
                    Root callbackRequest = new Root
                    {
                        callback_request = new CallbackRequest
                        {
                            phone_number_id = talkPhoneNumberId,
                            requester_phone_number = requesterPhoneNumber
                        }
                    };
                    ZendeskCredentialDetail credential = new Zendesk().GetZendeskCredentialsByAppName(appName);
                    // Only a credential whose ZendeskStatus is exactly "Success" (case-sensitive)
                    // is used; null or any other status declines without calling Zendesk.
                    if (credential != null && "Success".Equals(credential.ZendeskStatus))
                    {
                        using (WebClient webclient = new WebClient())
                        {
                            // SecurityProtocol is process-wide, so this setting affects every
                            // later connection in the process, not only this request.
                            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                            // Zendesk API-token authentication: the user part is the login e-mail
                            // followed by "/token", the password is the API key, and the pair is
                            // joined by ":" and Base64-encoded as UTF-8.
                            webclient.Headers.Add(HttpRequestHeader.Authorization, "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes($"{credential.ZendeskLoginEmail}" + "/token:" + $"{credential.ZendeskApiKey}")));
                            webclient.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                            Uri APIUrl = new Uri("https://" + credential.ZendeskDomain + "/api/v2/channels/voice/callback_requests.json");
                            // WebClient throws WebException on a non-success HTTP status, so a
                            // rejected callback ends in the catch as declined; a successful body
                            // is only logged.
                            string callbackResponse = webclient.UploadString(APIUrl, "POST", JsonConvert.SerializeObject(callbackRequest));
                            ErrorLogging.LogTrace("Zendesk callback response : " + callbackResponse);
                        }
                        objResult = FormatResponse(ParadigmStaticValue.SuccessResponse, ParadigmStaticValue.ApprovedMessage);
                    }
                    else
                    {
                        objResult = FormatResponse(ParadigmStaticValue.FailureResponse, ParadigmStaticValue.DeclinedMessage);
                    }
                }
                // The end trace is written only on the normal path; after an exception, the catch
                // logs and clears the trace instead.
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                // TraceLog is a static buffer on GenericHandler, and clearing it after logging
                // keeps this request's trace out of the next failure's log.
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                objResult = FormatResponse(ParadigmStaticValue.FailureResponse, ParadigmStaticValue.DeclinedMessage);
            }

            return objResult;
        }

        /// <summary>
        /// Ticket request: S00=subject&amp;S01=message&amp;S02=sender name&amp;S03=sender e-mail.
        /// Succeeds when Zendesk answers 201 Created.
        /// </summary>
        public object CreateZendeskTicket(string Requestdata)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder strConstructor = new StringBuilder();
            strConstructor.Append("Requestdata : "); strConstructor.Append(Requestdata); strConstructor.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, strConstructor.ToString());
            object objResult = null;
            try
            {
                string[] requestTags = SplitRequest(Requestdata);
                DLTransaction objDLTransaction = new DLTransaction();
                // The four values go to DLTransaction in tag order; missing tags arrive as empty
                // strings, never null.
                int statusCode = objDLTransaction.CreateZendeskTicket(GetTagValue(requestTags, 0), GetTagValue(requestTags, 1), GetTagValue(requestTags, 2), GetTagValue(requestTags, 3));
                ErrorLogging.LogTrace("Zendesk ticket status code : " + statusCode);

                // Only 201 counts as success; any other code, including 200, is answered as
                // declined.
                if (statusCode == (int)HttpStatusCode.Created)
                {
                    objResult = FormatResponse(ParadigmStaticValue.SuccessResponse, ParadigmStaticValue.SuccessMessage);
                }
                else
                {
                    objResult = FormatResponse(ParadigmStaticValue.FailureResponse, ParadigmStaticValue.DeclinedMessage);
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                objResult = FormatResponse(ParadigmStaticValue.FailureResponse, ParadigmStaticValue.DeclinedMessage);
            }

            return objResult;
        }

        #endregion MainBusinessMethods

        #region Helpers

        /// <summary>
        /// Splits the request into its tags; a request without '&amp;' gives no tags.
        /// </summary>
        private static string[] SplitRequest(string Request)
        {
            if (string.IsNullOrEmpty(Request))
            {
                // Null or empty input yields no tags, so every GetTagValue call then returns an
                // empty string.
                return new string[0];
            }
            // splitand is the same separator that FormatResponse writes between its response tags.
            return GenericHandler.SplitTagOnSeperator(Request, ParadigmStaticValue.splitand, RequestTagRegex);
        }

        /// <summary>
        /// The value of the tag at the given place (text after the 4-character tag name), or an
        /// empty string when it is missing.
        /// </summary>
        private static string GetTagValue(string[] requestTags, int index)
        {
            // The length guard makes a missing position harmless: asking for index 3 of a two-tag
            // request returns an empty string instead of throwing.
            if (requestTags.Length > index && !string.IsNullOrEmpty(requestTags[index]))
            {
                string tag = Convert.ToString(requestTags[index]).Trim();
                // Trims, drops the 4-character name such as "S01=", and trims again: " S01= hello
                // " gives "hello", while a bare "S01=" gives an empty string.
                return tag.Length > 4 ? tag.Substring(4).Trim() : string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Formats the response: R00=code&amp;R01=message&amp;.
        /// </summary>
        public string FormatResponse(string _ResponseCode, string _Message)
        {
            // Every value is followed by the separator, the last one included; code "C" and
            // message "M" give ResponseTag0, "C&", ResponseTag1, "M&".
            StringBuilder sb = new StringBuilder();
            sb.Append(ParadigmStaticValue.ResponseTag0);
            sb.Append(_ResponseCode);
            sb.Append(ParadigmStaticValue.splitand.ToString());
            sb.Append(ParadigmStaticValue.ResponseTag1);
            sb.Append(_Message);
            sb.Append(ParadigmStaticValue.splitand.ToString());
            return sb.ToString();
        }

        #endregion Helpers
    }
}
