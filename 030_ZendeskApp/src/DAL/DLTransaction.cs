/*
 * Looks up a user's profile for a support request and files support tickets over HTTP. GetDetails
 * opens the Entity Framework context and finds the User by email. It then reads that user's
 * language from the verification table and fills a new RequestTicket, choosing an app name from
 * merchant data when the caller gave none. CreateZendeskTicket serializes a ticket to JSON and
 * posts it through WebClientEx. ProcessResponse then reads body, headers and status from both
 * success and error responses. Neither method keeps state between calls.
 */
using System;
using Newtonsoft.Json;
using System.IO;
using System.Linq;
using System.Text;
using System.Net;
using ZendeskApp.Model;
using ZendeskApp.Utility;

namespace ZendeskApp.DAL
{
    public class DLTransaction
    {
        /// <summary>
        /// When no user has the given email, this returns a fresh RequestTicket with every field at
        /// its default. Errors are logged, and whatever fields were set before the failure are
        /// returned.
        /// </summary>
        public RequestTicket GetDetails(RequestTicket req)
        {
            RequestTicket repobj = new RequestTicket();

            string strLanguage = string.Empty;

            try
            {
                using (ZendeskApp.Entities.VelroTro_Retail_Latest_PRODEntities context = new Entities.VelroTro_Retail_Latest_PRODEntities())
                {
                    var objReportResult = context.Users.Where(x => x.EmailId == req.emailid).FirstOrDefault();

                    if (objReportResult != null)
                    {
                        // Rows with a null UserId never match. If the user has several rows, the
                        // query has no ordering, so which row's language is taken is not fixed.
                        // The result is null when there is no row.
                        strLanguage = context.MobileUserVerifications.Where(x => x.UserId == objReportResult.UserId).Select(x => x.U_Language).FirstOrDefault();

                        repobj.Language = strLanguage;
                        repobj.username = objReportResult.UserName;
                        repobj.emailid = objReportResult.EmailId;
                        repobj.CountryCode = objReportResult.CountryCode;
                        repobj.AppName = req.AppName;

                        if (string.IsNullOrEmpty(repobj.AppName) && !string.IsNullOrEmpty(req.emailid))
                        {
                            // When no merchant row matches, FirstOrDefault yields false, so such
                            // users get "belviria".
                            bool IsBelviria = context.MerchantBasicInformations.Where(x => x.EmailAddress == repobj.emailid).Select(x => x.IsUSBased).FirstOrDefault();
                            // A true IsUSBased gives "quadelio", false gives "belviria".
                            if (IsBelviria)
                            {
                                repobj.AppName = "quadelio";
                            }
                            else
                            {
                                repobj.AppName = "belviria";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace("Inside Catch block" + ex.ToString());
            }
            return repobj;
        }

        public class WebClientEx : WebClient
        {
            /// <summary>
            /// WebClient.GetWebRequest is protected; this wrapper lets the caller obtain the
            /// request the client builds, carrying the headers set on the client.
            /// </summary>
            public virtual WebRequest GetWebRequestX(Uri address)
            {
                return this.GetWebRequest(address);
            }

            /// <summary>
            /// Reads the whole body as UTF-8 and flattens the headers into one string. The status
            /// stays 0 for responses that are not HttpWebResponse. The caller owns and disposes the
            /// response.
            /// </summary>
            public static void ProcessResponse(
                WebResponse response,
                out string serverResponseData,
                out string responseHeaders,
                out int responseStatusCode)
            {
                serverResponseData = responseHeaders = string.Empty;
                responseStatusCode = 0;

                using (var responseStream = response.GetResponseStream())
                    using (var reader = new StreamReader(responseStream, Encoding.UTF8))
                        serverResponseData = reader.ReadToEnd();

                responseHeaders = response.Headers.ToString();

                var httpResponse = response as HttpWebResponse;
                if (httpResponse != null)
                    responseStatusCode = (int)httpResponse.StatusCode;
            }
        }

        public int CreateZendeskTicket(string subject, string message, string senderName, string senderEmail)
        {
            // Returning -1 signals rejected input before any network call is made.
            if (string.IsNullOrWhiteSpace(subject) || string.IsNullOrWhiteSpace(message)
                || string.IsNullOrWhiteSpace(senderName) || string.IsNullOrWhiteSpace(senderEmail))
            {
                return -1;
            }

            // Produces
            // {"ticket":{"subject":...,"comment":{"body":...},"requester":{"name":...,"email":...}}}.
            var json = JsonConvert.SerializeObject(new
            {
                ticket = new
                {
                    subject = subject,
                    comment = new { body = message },
                    requester = new { name = senderName, email = senderEmail }
                }
            });

            string serverResponseData = null;
            string responseHeaders = null;
            int responseStatusCode = 0;

            try
            {
                var request = new WebClientEx()
                {
                    Proxy = null,
                    Headers =
                    {
                        { HttpRequestHeader.Authorization, "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("your@email.here.com/token:YOUR_API_TOKEN")) },
                        { HttpRequestHeader.ContentType, "application/json" }
                    },
                }.GetWebRequestX(new Uri("https://yourdomain.zendesk.com/api/v2/tickets.json"));

                request.Method = "POST";

                // UTF8Encoding(false) writes no byte-order mark ahead of the JSON. The writer is
                // disposed before GetResponse, so the body is complete when the request is sent.
                using (var stream = new StreamWriter(request.GetRequestStream(), new UTF8Encoding(false)))
                    stream.WriteLine(json);

                using (var response = request.GetResponse())
                    WebClientEx.ProcessResponse(response, out serverResponseData, out responseHeaders, out responseStatusCode);
            }
            catch (WebException we)
            {
                // A WebException that carries a server response, such as a 4xx or 5xx reply, still
                // yields that status code. Failures with no response leave it at 0.
                if (we.Response != null)
                {
                    using (we.Response)
                        WebClientEx.ProcessResponse(we.Response, out serverResponseData, out responseHeaders, out responseStatusCode);
                }
                serverResponseData = "<!-- " + we.Message + " -->" + "\r\n" + "\r\n" + serverResponseData;
            }

            // The result is the HTTP status code, 0 when no response arrived, or -1 from the input
            // check. Exceptions other than WebException propagate to the caller.
            return responseStatusCode;
        }
    }
}
