/*
 * Connects incoming requests to a Zendesk account through its REST API v2. It creates tickets and
 * users, adds comments to tickets, and reads a ticket along with its comments, authors and
 * attachments. The two string entry points reload configuration, flush the shared GenericHandler
 * trace buffer to the log and pass the raw request to ParseXmlNAction. The typed methods build
 * JSON with Newtonsoft.Json and send it with WebClient; each first resolves domain, login email
 * and API token through GetZendeskCredentialsByAppName, which reads AppSettings rows from the
 * entity context. Results are reported through Status ("Success"/"Failed"), StatusCode ("00"/"03")
 * and ErrorMessage on the returned object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using ZendeskApp.Entities;
using ZendeskApp.Model;
using ZendeskApp.Utility;

namespace ZendeskApp.Business
{
    /// <summary>
    /// The only instance state is the display format, so one instance can serve many calls; each
    /// method opens its own WebClient and database context.
    /// </summary>
    public class Zendesk
    {
        /// <summary>
        /// Format for created_at values returned to callers: full weekday name, abbreviated month,
        /// two-digit day, four-digit year, then a 12-hour clock with an AM/PM designator.
        /// </summary>
        private string datetimeFormat = "dddd, MMM dd yyyy hh:mm tt";

        /// <summary>
        /// Entry point for a raw request string. It reloads configuration, writes the trace buffer
        /// to the log, then lets ParseXmlNAction.ParseNSendRequest interpret and dispatch the
        /// request. An exception is logged with a timestamp and swallowed, so if the parser throws,
        /// the caller receives null.
        /// </summary>
        public object ProcessRequest(string Request)
        {
            object response = null;
            object ResponseObj = null;

            // This runs before the try block, so a failure while loading configuration is neither
            // caught nor logged by this method.
            GenericHandler.GetConfigData();
            try
            {
                // Reflection supplies this method's own name for the start trace; sb is empty, so
                // the trace gets no argument text.
                string methodName = MethodBase.GetCurrentMethod().Name;
                StringBuilder sb = new StringBuilder();
                // Log Methode entry
                GenericHandler.CreateFunctionStartTrace(methodName, sb.ToString());
                // GenericHandler.TraceLog is shared state. It is logged as a whole and then
                // cleared, so the next call starts with an empty buffer and does not repeat these
                // entries.
                ErrorLogging.LogTrace(DateTime.Now.ToString());
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();

                ErrorLogging.LogTrace("Entered in Zendesk API Process Request" + Request);

                ParseXmlNAction parseXml = new ParseXmlNAction();

                // Both locals get the same result. Only ResponseObj is returned; response is used
                // just for the log line.
                response = ResponseObj = parseXml.ParseNSendRequest(Request);

                // The null-conditional keeps a null parser result from throwing while the log line
                // is built.
                ErrorLogging.LogTrace("Response" + response?.ToString());

            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace("Catch block" + DateTime.Now.ToString() + ex.ToString());
            }
            return ResponseObj;
        }
        /// <summary>
        /// Same sequence as ProcessRequest, except the string goes to
        /// ParseXmlNAction.CreateZendeskTicket; errors are likewise logged and give a null result.
        /// </summary>
        public object ProcessCreateRequest(string Request)
        {
            object response = null;
            object ResponseObj = null;

            GenericHandler.GetConfigData();
            try
            {
                string methodName = MethodBase.GetCurrentMethod().Name;
                StringBuilder sb = new StringBuilder();
                // Log Methode entry
                GenericHandler.CreateFunctionStartTrace(methodName, sb.ToString());
                ErrorLogging.LogTrace(DateTime.Now.ToString());
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();

                ErrorLogging.LogTrace("Entered in Zendesk API Process Request" + Request);

                ParseXmlNAction parseXml = new ParseXmlNAction();

                response = ResponseObj = parseXml.CreateZendeskTicket(Request);

                ErrorLogging.LogTrace("Response" + response?.ToString());

            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace("Catch block" + DateTime.Now.ToString() + ex.ToString());
            }
            return ResponseObj;
        }
        /// <summary>
        /// Creates a ticket for the given requester and returns its id. The JSON is built first,
        /// then credentials are resolved from AppName, then a POST goes to the tickets endpoint.
        /// Any exception in these steps is caught and reported as Status "Failed", StatusCode "03".
        /// </summary>
        public ResponseTicket CreateZendeskTicket(RequestTicket Request)
        {
            ResponseTicket response = new ResponseTicket();

            try
            {
                RequestTicket requestData = Request;
                string ticketData = string.Empty;
                string DataJson = "";
                string ZendeskDomain = string.Empty;
                string ZendeskLoginEmail = string.Empty;
                string ZendeskApiKey = string.Empty;
                ZendeskCredentialDetail credential = new ZendeskCredentialDetail();

                // Ticket Creation 
                if (requestData.IsHTMLMessageBody)
                {
                    // HTML messages go in comment.html_body and plain ones in comment.body; the
                    // rest of the payload is the same in both branches. Anonymous-type property
                    // names become the JSON keys, so these names are the field names sent.
                    DataJson = JsonConvert.SerializeObject(new
                    {
                        ticket = new
                        {
                            subject = requestData.Subject,
                            comment = new { html_body = requestData.Message, public1 = requestData.IsPublic },
                            priority = requestData.Priority,
                            requester = new
                            {
                                name = requestData.username,
                                email = requestData.emailid
                            }
                        }
                    });
                }
                else
                {
                    DataJson = JsonConvert.SerializeObject(new
                    {
                        ticket = new
                        {
                            subject = requestData.Subject,
                            comment = new { body = requestData.Message, public1 = requestData.IsPublic },
                            priority = requestData.Priority,
                            requester = new
                            {
                                name = requestData.username,
                                email = requestData.emailid
                            }
                        }
                    });
                }
                // Only a credential whose ZendeskStatus is "Success" fills the connection values;
                // any other status returns "Invalid AppName" at once.
                if (!string.IsNullOrEmpty(Request.AppName))
                {
                    credential = GetZendeskCredentialsByAppName(Request.AppName);
                    if (credential != null)
                    {
                        // GetZendeskCredentialsByAppName sets ZendeskStatus on every path,
                        // including its catch, so this Equals call has a value to compare.
                        if (credential.ZendeskStatus.Equals("Success"))
                        {
                            ZendeskDomain = credential.ZendeskDomain;
                            ZendeskLoginEmail = credential.ZendeskLoginEmail;
                            ZendeskApiKey = credential.ZendeskApiKey;
                        }
                        else
                        {
                            response.ErrorMessage = "Invalid AppName";
                            response.Status = "Failed";
                            response.StatusCode = "03";
                            return response;
                        }
                    }
                    else
                    {
                        response.ErrorMessage = "Ticket Not Generated.";
                        response.Status = "Failed";
                        response.StatusCode = "03";
                    }
                }
                else
                {
                    response.ErrorMessage = "Ticket Not Generated.";
                    response.Status = "Failed";
                    response.StatusCode = "03";
                }
                // The WebClient is disposed at the end of the using block; the headers below
                // belong to this instance only.
                using (WebClient webclient = new WebClient())
                {
                    // SecurityProtocol is a static ServicePointManager setting, so this assignment
                    // applies to every later HTTPS connection in the process, not only this
                    // request.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    // API-token authentication: the user name is the login email followed by
                    // "/token" and the password is the token. The UTF-8 text "email/token:apikey"
                    // is Base64-encoded after "Basic ".
                    webclient.Headers.Add(HttpRequestHeader.Authorization, "Basic " + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes($"{ZendeskLoginEmail}" + "/token:" + $"{ZendeskApiKey}")));
                    webclient.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                    Uri APIUrl = new Uri("https://" + ZendeskDomain + "/api/v2/tickets.json");
                    // UploadString throws WebException on a non-success HTTP status, which lands
                    // in the catch at the end of the method.
                    ticketData = webclient.UploadString(APIUrl, "POST", DataJson);

                    if (requestData.IsHTMLMessageBody)
                    {
                        // The id is read by text position. The "ticket" object is rendered back to
                        // indented JSON and split at commas, and the second segment is split at
                        // colons. For example, if the rendered ticket starts with a url property
                        // followed by "id": 35436, segment 1 is the id line and its second colon
                        // part trims to "35436". The result depends on which property is rendered
                        // second.
                        var ticketDataResult = JObject.Parse(ticketData)["ticket"];
                        var ticketDataResultt = ticketDataResult.ToString().Split(',');
                        // If the rendered text has fewer than two comma or colon segments, the
                        // index access throws and the outer catch reports failure.
                        if (ticketDataResultt != null)
                        {
                            var ticketDataResultID = Convert.ToString(ticketDataResultt[1]).Split(':');
                            if (ticketDataResultID != null)
                            {
                                string ticketID = Convert.ToString(ticketDataResultID[1]).Trim();
                                response.TicketID = ticketID;
                            }
                            if (!String.IsNullOrEmpty(response.TicketID))
                            {
                                response.Status = "Success";
                                response.StatusCode = "00";
                                response.AppName = Request.AppName;
                            }
                            else
                            {
                                response.Status = "Failed";
                                response.StatusCode = "03";
                            }
                        }
                        else
                        {
                            response.Status = "Failed";
                            response.StatusCode = "03";
                        }
                    }
                    else
                    {
                        // Plain-text replies are read through the CreateTicketResponse model,
                        // which gives ticket.id directly.
                        CreateTicketResponse ResponseResult = JsonConvert.DeserializeObject<CreateTicketResponse>(ticketData);
                        if (ResponseResult != null)
                        {
                            // A reply without a ticket object throws a NullReferenceException
                            // here, which the outer catch turns into "Ticket Not Generated.".
                            response.TicketID = ResponseResult.ticket.id.ToString();
                            if (!String.IsNullOrEmpty(response.TicketID))
                            {
                                response.Status = "Success";
                                response.StatusCode = "00";
                                response.AppName = Request.AppName;
                            }
                            else
                            {
                                response.Status = "Failed";
                                response.StatusCode = "03";
                            }
                        }
                        else
                        {
                            response.Status = "Failed";
                            response.StatusCode = "03";
                        }
                    }
                }
            }
            catch (Exception) // By Pass in case of Error
            {
                // Every exception type ends here, including HTTP errors, JSON parse errors and
                // index errors from the id extraction, and all of them give the same message.
                response.ErrorMessage = "Ticket Not Generated.";
                response.Status = "Failed";
                response.StatusCode = "03";
            }

            return response;
        }

        /// <summary>
        /// Creates a Zendesk user by serializing the request object to JSON and posting it to the
        /// users endpoint. Credentials come from user.AppName, and the API calls follow the same
        /// pattern as ticket creation.
        /// </summary>
        public CreateZendeskUserResponse ZendeskCreateUser(CreateZendeskUserRequest Request)
        {
            CreateZendeskUserResponse response = new CreateZendeskUserResponse();
            try
            {
                CreateZendeskUserRequest requestData = Request;
                ZendeskCredentialDetail credential = new ZendeskCredentialDetail();
                string DataJson = "";
                // The request model is serialized whole, so its property names and nesting,
                // including the user wrapper, define the JSON that is sent.
                DataJson = JsonConvert.SerializeObject(requestData);

                string ZendeskDomain = string.Empty;
                string ZendeskLoginEmail = string.Empty;
                string ZendeskApiKey = string.Empty;

                // requestData.user must be non-null; otherwise the NullReferenceException is
                // caught below and reported as "User Not Created".
                if (!string.IsNullOrEmpty(requestData.user.AppName))
                {
                    credential = GetZendeskCredentialsByAppName(requestData.user.AppName);
                    if (credential != null)
                    {
                        if (credential.ZendeskStatus.Equals("Success"))
                        {
                            ZendeskDomain = credential.ZendeskDomain;
                            ZendeskLoginEmail = credential.ZendeskLoginEmail;
                            ZendeskApiKey = credential.ZendeskApiKey;
                        }
                        else
                        {
                            response.ErrorMessage = "Invalid AppName";
                            response.Status = "Failed";
                            response.StatusCode = "03";
                            return response;
                        }
                    }
                    else
                    {
                        response.ErrorMessage = "Ticket Not Generated.";
                        response.Status = "Failed";
                        response.StatusCode = "03";
                    }
                }
                else
                {
                    response.ErrorMessage = "Ticket Not Generated.";
                    response.Status = "Failed";
                    response.StatusCode = "03";
                }
                using (WebClient webclient = new WebClient())
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    // Same Basic token header as in CreateZendeskTicket.
                    webclient.Headers.Add(HttpRequestHeader.Authorization, "Basic " + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes($"{ZendeskLoginEmail}" + "/token:" + $"{ZendeskApiKey}")));
                    webclient.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                    Uri APIUrl = new Uri("https://" + ZendeskDomain + "/api/v2/users.json");
                    // Any reply that deserializes is treated as success, and its user object is
                    // copied through. An HTTP error status throws WebException instead, which the
                    // catch handles.
                    CreateUserResponse ResponseResult = JsonConvert.DeserializeObject<CreateUserResponse>(webclient.UploadString(APIUrl, "POST", DataJson));

                    if (ResponseResult != null)
                    {
                        response.user = ResponseResult.user;
                        response.Status = "Success";
                        response.StatusCode = "00";
                        response.AppName = requestData.user.AppName;
                    }
                    else
                    {
                        response.Status = "Failed";
                        response.StatusCode = "03";
                    }
                }
            }
            catch
            {
                // This catch has no exception filter, so credential lookup, HTTP and JSON failures
                // all collapse into this one message.
                response.ErrorMessage = "User Not Created";
                response.Status = "Failed";
                response.StatusCode = "03";
            }
            return response;
        }

        /// <summary>
        /// Adds a comment to an existing ticket with a PUT to tickets/{TicketID}.json. The payload
        /// holds only the comment, so the update sends no subject, priority or requester. An empty
        /// AppName returns before any request, and only WebException is caught here.
        /// </summary>
        public ResponseTicket UpdateZendeskTicket(RequestTicket Request)
        {
            ResponseTicket response = new ResponseTicket();
            try
            {
                RequestTicket requestData = Request;
                ZendeskCredentialDetail credential = new ZendeskCredentialDetail();
                string ticketData = string.Empty;
                string ZendeskDomain = string.Empty;
                string ZendeskLoginEmail = string.Empty;
                string ZendeskApiKey = string.Empty;
                string DataJson = "";
                // Same body/html_body choice as in ticket creation.
                if (requestData.IsHTMLMessageBody)
                {
                    DataJson = JsonConvert.SerializeObject(new
                    {
                        ticket = new
                        {
                            comment = new { html_body = requestData.Message, public1 = requestData.IsPublic }
                        }
                    });
                }
                else
                {
                    DataJson = JsonConvert.SerializeObject(new
                    {
                        ticket = new
                        {
                            comment = new { body = requestData.Message, public1 = requestData.IsPublic }
                        }
                    });
                }
                if (!string.IsNullOrEmpty(Request.AppName))
                {
                    credential = GetZendeskCredentialsByAppName(Request.AppName);
                    if (credential != null)
                    {
                        if (credential.ZendeskStatus.Equals("Success"))
                        {
                            ZendeskDomain = credential.ZendeskDomain;
                            ZendeskLoginEmail = credential.ZendeskLoginEmail;
                            ZendeskApiKey = credential.ZendeskApiKey;
                        }
                        else
                        {
                            response.ErrorMessage = "Invalid AppName";
                            response.Status = "Failed";
                            response.StatusCode = "03";
                            return response;
                        }
                    }
                    else
                    {
                        response.ErrorMessage = "Ticket Not Updated.";
                        response.Status = "Failed";
                        response.StatusCode = "03";
                    }
                }
                else
                {
                    response.ErrorMessage = "Ticket Not Updated.";
                    response.Status = "Failed";
                    response.StatusCode = "03";
                    return response;
                }
                using (WebClient webclient = new WebClient())
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    webclient.Headers.Add(HttpRequestHeader.Authorization, "Basic " + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes($"{ZendeskLoginEmail}" + "/token:" + $"{ZendeskApiKey}")));
                    webclient.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                    // TicketID is placed into the path unchanged; for TicketID "35436" the URL
                    // ends in /api/v2/tickets/35436.json.
                    Uri APIUrl = new Uri("https://" + ZendeskDomain + "/api/v2/tickets/" + requestData.TicketID + ".json");
                    ticketData = webclient.UploadString(APIUrl, "PUT", DataJson);

                    // HTML updates read the id by the same comma/colon text split used in
                    // CreateZendeskTicket.
                    if (requestData.IsHTMLMessageBody)
                    {
                        var ticketDataResult = JObject.Parse(ticketData)["ticket"];
                        var ticketDataResultt = ticketDataResult.ToString().Split(',');
                        if (ticketDataResultt != null)
                        {
                            var ticketDataResultID = Convert.ToString(ticketDataResultt[1]).Split(':');
                            if (ticketDataResultID != null)
                            {
                                string ticketID = Convert.ToString(ticketDataResultID[1]).Trim();
                                response.TicketID = ticketID;
                            }
                            if (!String.IsNullOrEmpty(response.TicketID))
                            {
                                response.Status = "Success";
                                response.StatusCode = "00";
                                response.AppName = Request.AppName;
                            }
                            else
                            {
                                response.Status = "Failed";
                                response.StatusCode = "03";
                            }
                        }
                        else
                        {
                            response.Status = "Failed";
                            response.StatusCode = "03";
                        }
                    }
                    else
                    {
                        // Plain-text updates take ticket.id from the typed model and set TicketID
                        // and AppName.
                        CreateTicketResponse ResponseResult = JsonConvert.DeserializeObject<CreateTicketResponse>(ticketData);
                        response.TicketID = ResponseResult.ticket.id.ToString();
                        response.AppName = Request.AppName;
                    }

                }
            }
            catch (WebException ex)
            {
                // The full exception text, stack trace included, becomes ErrorMessage. Other
                // exception types, such as JSON or null-reference errors, propagate to the caller.
                response.ErrorMessage = ex.ToString();
                response.Status = "Failed";
                response.StatusCode = "03";
            }
            return response;
        }

        /// <summary>
        /// Reads one ticket and expands it for display: the ticket, its submitter, its comments,
        /// and each comment's author and attachments. Requests go one after another on a single
        /// WebClient, so a ticket with 4 comments costs 3 + 4 = 7 GET calls.
        /// </summary>
        public ResponseTicket GetZendeskTicket(RequestTicket Request)
        {
            ResponseTicket response = new ResponseTicket();
            ZendeskCredentialDetail credential = new ZendeskCredentialDetail();

            try
            {
                RequestTicket requestData = Request;
                string ZendeskDomain = string.Empty;
                string ZendeskLoginEmail = string.Empty;
                string ZendeskApiKey = string.Empty;
                // An empty AppName or a null credential returns "Tickets Not Found." without
                // calling the API.
                if (!string.IsNullOrEmpty(Request.AppName))
                {
                    credential = GetZendeskCredentialsByAppName(Request.AppName);
                    if (credential != null)
                    {
                        if (credential.ZendeskStatus.Equals("Success"))
                        {
                            ZendeskDomain = credential.ZendeskDomain;
                            ZendeskLoginEmail = credential.ZendeskLoginEmail;
                            ZendeskApiKey = credential.ZendeskApiKey;
                        }
                        else
                        {
                            response.ErrorMessage = "Invalid AppName";
                            response.Status = "Failed";
                            response.StatusCode = "03";
                            return response;
                        }
                    }
                    else
                    {
                        response.ErrorMessage = "Tickets Not Found.";
                        response.Status = "Failed";
                        response.StatusCode = "03";
                        return response;
                    }
                }
                else
                {
                    response.ErrorMessage = "Tickets Not Found.";
                    response.Status = "Failed";
                    response.StatusCode = "03";
                    return response;
                }

                // This inner try covers the HTTP calls. A WebException from any of them, such as
                // an error status for an unknown TicketID, returns "Tickets Not Found.".
                try
                {
                    using (WebClient webclient = new WebClient())
                    {
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                        webclient.Headers.Add(HttpRequestHeader.Authorization, "Basic " + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes($"{ZendeskLoginEmail}" + "/token:" + $"{ZendeskApiKey}")));
                        // DownloadString sends GET requests, so this Content-Type header
                        // accompanies requests that have no body.
                        webclient.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                        Uri APIUrl = new Uri("https://" + ZendeskDomain + "/api/v2/tickets/" + requestData.TicketID + ".json");
                        string ticketDataJson = webclient.DownloadString(APIUrl);
                        CreateTicketResponse ticketResponseResult = JsonConvert.DeserializeObject<CreateTicketResponse>(ticketDataJson);

                        // The submitter is looked up by submitter_id from the deserialized ticket.
                        // A reply without a ticket object throws a NullReferenceException, which
                        // neither WebException handler catches.
                        Uri APIUrlUser = new Uri("https://" + ZendeskDomain + "/api/v2/users/" + ticketResponseResult.ticket.submitter_id.ToString() + ".json");
                        ZendeskUser ticketCustomerData = JsonConvert.DeserializeObject<ZendeskUser>(webclient.DownloadString(APIUrlUser));

                        Uri APIUrl2 = new Uri("https://" + ZendeskDomain + "/api/v2/tickets/" + requestData.TicketID + "/comments.json");
                        ZendeskCommentResponse ticketResponseResult2 = JsonConvert.DeserializeObject<ZendeskCommentResponse>(webclient.DownloadString(APIUrl2));

                        List<Comments> comments = new List<Comments>();
                        // Each comment's author is fetched separately, so an author who wrote
                        // several comments is requested once per comment.
                        foreach (Comment item in ticketResponseResult2.comments)
                        {
                            Uri APIUrl3 = new Uri("https://" + ZendeskDomain + "/api/v2/users/" + item.author_id.ToString() + ".json");
                            ZendeskUser user = JsonConvert.DeserializeObject<ZendeskUser> (webclient.DownloadString(APIUrl3));
                            List<Attachment> attachments = new List<Attachment>();
                            // Comments without attachments get an empty list rather than null.
                            if (item.attachments != null && item.attachments.Count > 0)
                            {
                                foreach (ZendeskAttachment item2 in item.attachments)
                                {
                                    // Size is divided by 1024 and formatted with two decimals; for
                                    // example, a size of 2048 gives "2.00 KB".
                                    Attachment a = new Attachment()
                                    {
                                        FileName = item2.file_name,
                                        ContentURL = item2.content_url,
                                        ContentType = item2.content_type,
                                        Size = (item2.size / 1024).ToString("0.00") + " KB"
                                    };
                                    attachments.Add(a);
                                }
                            }

                            // Both the plain and the HTML body are copied, so callers can choose
                            // which to show; CreatedOn uses datetimeFormat.
                            Comments comment = new Comments()
                            {
                                MessageBody = item.body,
                                HTMLMessageBody = item.html_body,
                                CreatedOn = item.created_at.ToString(datetimeFormat),
                                AutherName = user.user.name,
                                AutherEmail = user.user.email,
                                Attachments = attachments
                            };
                            comments.Add(comment);
                        }


                        // Ticket fields are copied only after all comments are built, so a failure
                        // in any earlier call leaves them unset.
                        response.TicketID = ticketResponseResult.ticket.id.ToString();
                        response.Subject = ticketResponseResult.ticket.subject;
                        response.Message = ticketResponseResult.ticket.description;
                        response.CreatedOn = ticketResponseResult.ticket.created_at.ToString(datetimeFormat);
                        response.Comments = comments;
                        response.SubmitterName = ticketCustomerData.user.name;
                        response.SubmitterEmail = ticketCustomerData.user.email;
                        response.AppName = Request.AppName;
                    }
                }
                catch (WebException)
                {
                    response.ErrorMessage = "Tickets Not Found.";
                    response.Status = "Failed";
                    response.StatusCode = "03";
                    return response;
                }
            }
            catch (WebException)// By Pass in case of Error
            {
                // Catches a WebException raised outside the inner block and returns the same
                // message.
                response.ErrorMessage = "Tickets Not Found.";
                response.Status = "Failed";
                response.StatusCode = "03";
                return response;
            }

            return response;
        }
        /// <summary>
        /// Resolves credentials from a user's email instead of an app name. The country code of the
        /// first user whose EmailId contains the given text selects the PRI or USA settings. An
        /// unknown or missing country code, an empty email, or any exception gives status "Failed"
        /// with empty connection values.
        /// </summary>
        public ZendeskCredentialDetail GetZendeskCredentials(string EmailId)
        {
            ZendeskCredentialDetail credential = new ZendeskCredentialDetail();
            string CountryCode = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(EmailId))
                {
                    using (VelroTro_Retail_Latest_PRODEntities db = new VelroTro_Retail_Latest_PRODEntities())
                    {
                        // Contains is a substring test, so the input may match part of a longer
                        // stored address; FirstOrDefault takes the first matching row, with no
                        // ordering given.
                        CountryCode = db.Users.Where(x => x.EmailId.Contains(EmailId)).Select(x => x.CountryCode).FirstOrDefault();
                        if (!string.IsNullOrEmpty(CountryCode))
                        {
                            // PRI is tested before USA, so a code containing both strings uses the
                            // PRI settings.
                            if (CountryCode.Contains("PRI"))
                            {
                                // Setting keys are also matched by substring. Each of the three
                                // values is a separate query that yields null if no key matches,
                                // and ZendeskStatus is set to "Success" either way.
                                credential.ZendeskDomain = db.AppSettings.Where(X => X.Key.Contains("zendeskDomainPRI")).Select(x => x.Value).FirstOrDefault();
                                credential.ZendeskLoginEmail = db.AppSettings.Where(X => X.Key.Contains("zendeskLoginEmailPRI")).Select(x => x.Value).FirstOrDefault(); ;
                                credential.ZendeskApiKey = db.AppSettings.Where(X => X.Key.Contains("zendeskApiKeyPRI")).Select(x => x.Value).FirstOrDefault(); ;
                                credential.ZendeskStatus = "Success";
                            }
                            else if (CountryCode.Contains("USA"))
                            {
                                credential.ZendeskDomain = db.AppSettings.Where(X => X.Key.Contains("zendeskDomainUSA")).Select(x => x.Value).FirstOrDefault();
                                credential.ZendeskLoginEmail = db.AppSettings.Where(X => X.Key.Contains("zendeskLoginEmailUSA")).Select(x => x.Value).FirstOrDefault(); ;
                                credential.ZendeskApiKey = db.AppSettings.Where(X => X.Key.Contains("zendeskApiKeyUSA")).Select(x => x.Value).FirstOrDefault(); ;
                                credential.ZendeskStatus = "Success";
                            }
                            else
                            {
                                credential.ZendeskStatus = "Failed";
                                return credential;
                            }
                        }
                        else
                        {
                            credential.ZendeskStatus = "Failed";
                            return credential;
                        }

                    }
                }
                else
                {
                    credential.ZendeskStatus = "Failed";
                    return credential;
                }
            }
            catch (Exception) // By Pass in case of Error
            {
                credential.ZendeskStatus = "Failed";
            }

            return credential;
        }
        /// <summary>
        /// Resolves Zendesk connection settings from an app name; every API method above uses this
        /// resolver. A null or empty name is replaced with a fixed default that lacks the USA
        /// marker, so it selects the PRI settings.
        /// </summary>
        public ZendeskCredentialDetail GetZendeskCredentialsByAppName(string AppName)
        {
            ZendeskCredentialDetail credential = new ZendeskCredentialDetail();
            try
            {
                if(String.IsNullOrEmpty(AppName))
                {
                    AppName = "belviria";
                }
                if (!string.IsNullOrEmpty(AppName))
                {
                    using (VelroTro_Retail_Latest_PRODEntities db = new VelroTro_Retail_Latest_PRODEntities())
                    {
                        if (!string.IsNullOrEmpty(AppName))
                        {
                            // Lowercasing the name makes the match case-insensitive: any name
                            // containing this marker, in any letter case, uses the USA settings,
                            // and every other name uses the PRI settings.
                            if (AppName.ToLower().Contains("quadelio"))
                            {
                                credential.ZendeskDomain = db.AppSettings.Where(X => X.Key.Contains("zendeskDomainUSA")).Select(x => x.Value).FirstOrDefault();
                                credential.ZendeskLoginEmail = db.AppSettings.Where(X => X.Key.Contains("zendeskLoginEmailUSA")).Select(x => x.Value).FirstOrDefault(); ;
                                credential.ZendeskApiKey = db.AppSettings.Where(X => X.Key.Contains("zendeskApiKeyUSA")).Select(x => x.Value).FirstOrDefault(); ;
                                credential.ZendeskStatus = "Success";
                            }
                            else
                            {
                                // Values are null when no setting key matches; the status is still
                                // set to "Success".
                                credential.ZendeskDomain = db.AppSettings.Where(X => X.Key.Contains("zendeskDomainPRI")).Select(x => x.Value).FirstOrDefault();
                                credential.ZendeskLoginEmail = db.AppSettings.Where(X => X.Key.Contains("zendeskLoginEmailPRI")).Select(x => x.Value).FirstOrDefault(); ;
                                credential.ZendeskApiKey = db.AppSettings.Where(X => X.Key.Contains("zendeskApiKeyPRI")).Select(x => x.Value).FirstOrDefault(); ;
                                credential.ZendeskStatus = "Success";
                            }
                        }
                        else
                        {
                            credential.ZendeskStatus = "Failed";
                            return credential;
                        }

                    }
                }
                else
                {
                    credential.ZendeskStatus = "Failed";
                    return credential;
                }
            }
            catch (Exception) // By Pass in case of Error
            {
                // Database or connection errors show up only as status "Failed", which the API
                // methods above report as "Invalid AppName".
                credential.ZendeskStatus = "Failed";
            }

            return credential;
        }
    }
}
