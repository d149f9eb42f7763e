/*
 * Wraps a remote ticketing REST API whose base address comes from the NorbeLorURL app setting, and
 * copies its results into an Entity Framework database. Callers are identified by a user id or a
 * location id, and the User table converts one into the other. CreateTicket, AddMenu and
 * AddExternalPaymentToTicket send form-encoded POSTs, and GetTicketDetails sends a GET. All four
 * authenticate with username and apikey headers and parse the JSON reply; on a WebException they
 * parse the error body into the same result type. GetTicketDetails, AddMenu and
 * AddExternalPaymentToTicket also write the outcome to local tables. SaveTicketDetailsfromPOS and
 * SaveTaxDetailsfromPOS store item and tax lines from a POS with a duplicate check, and
 * GetFoodDetailsfromPOS later adds them up per ticket.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorbeLor.Entities;
using NorbeLor.Model.CreateTicket;
using NorbeLor.Model.CreateTicket.AddMenuItem;
using NorbeLor.Model.Request1;
using NorbeLor.Model.NorbeLorRespons;
using NorbeLor.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using Utility;

namespace NorbeLor.Model
{
    /// <summary>
    /// The instance methods share the locationId field. AddMenu and SaveTicketDetailsfromPOS
    /// overwrite it on every call, so concurrent calls on one instance can see each other's value.
    /// </summary>
    public class NorbeLor
    {
        /// <summary>
        /// Holds the location id last looked up from a user id. It starts empty and is replaced by
        /// AddMenu and SaveTicketDetailsfromPOS. CreateTicket uses its own parameter of the same
        /// name and ignores this field.
        /// </summary>
        private string locationId = string.Empty;

        /// <summary>
        /// Read once, when the type is first used. Every endpoint URL is built by plain
        /// concatenation, such as base + "L1" + "/tickets/create", so the setting itself must
        /// supply any separator between the base and the location id.
        /// </summary>
        private static string NorbeLorURL = ConfigurationManager.AppSettings["NorbeLorURL"];
        /// <summary>
        /// Rejects locations that map to no known user, then posts the ticket fields to the create
        /// endpoint and returns the parsed reply. On an HTTP error status, it returns the parsed
        /// error body instead.
        /// </summary>
        public Example CreateTicket(string username, string apikey, string locationId, string revctrid, string employee_id, string ticket_name, string order_type_id)
        {
            Example res = new Example();
            try
            {
                #region <for DB Details>
                // GetUserId returns 0 when no user has this LocationID. The count below then finds
                // no row unless a user with id 0 exists, so an unknown location gets the local 400
                // result without any HTTP call.
                int userId = GetUserId(locationId);
                using (NorbeLorDBEntities Context = new NorbeLorDBEntities())
                {
                    //Check user is valid or not
                    int iCount = Context.User.Where(u => u.UserId == userId).ToList().Count;
                    // This 400 result is built locally and never comes from the API, so callers
                    // cannot tell it apart from an API 400 by its code alone.
                    if (iCount < 1)
                    {
                        res.code = 400;
                        res.message = "Bad request.";
                        res.response_body = "Invalid UserId";
                        res.status = "Failed";
                        return res;
                    }
                }
                #endregion
                //LogInfo or DB Tracing
                string gFuncName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                StringBuilder strLog = new StringBuilder();           
              
                // strLog is still empty at this point, so the start trace records only the method
                // name.
                GenericHandler1.CreateFunctionStartTrace(gFuncName, strLog.ToString());
                string RequestUrl = string.Empty;
                // Example: for location "L1", the URL is the configured base followed by
                // "L1/tickets/create".
                RequestUrl = NorbeLorURL + locationId + "/tickets/create";

                ErrorLogging.WriteLog("Create Ticket URL" + RequestUrl);
                // The values are joined as given, with no URL encoding, so callers must pass
                // values that contain no & or = characters.
                string Request = string.Format("revctrid={0}&employee_id={1}&order_type_id={2}&ticket_name={3}", revctrid, employee_id, order_type_id, ticket_name);
                // Both ServicePointManager settings are process-wide and affect every later
                // request in the app domain. With Expect100Continue off, the body goes out with
                // the headers instead of waiting for a 100 Continue reply.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.Expect100Continue = false;
                // A new cookie container per call means no cookies carry over from one API request
                // to the next.
                CookieContainer cookieCntainer = new CookieContainer();
                HttpWebRequest httpWReq = WebRequest.Create(RequestUrl) as HttpWebRequest;
                ErrorLogging.WriteLog("Request locationId: " + locationId + ",userName: " + username + ",apiKey: ***" + ",revctrid: " + revctrid + ",employee_id: " + employee_id + ",ticket_name: " + ticket_name + "order_type_id: " + order_type_id);
                httpWReq.Method = "POST";
                httpWReq.ContentType = "application/x-www-form-urlencoded";
                httpWReq.CookieContainer = cookieCntainer;
                // The API reads credentials from these two custom headers, not from the form body.
                httpWReq.Headers["username"] = username;
                httpWReq.Headers["apikey"] = apikey;
                // HttpWebRequest needs ContentLength set before GetRequestStream is called below.
                httpWReq.ContentLength = Request.Length;
                httpWReq.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.9.0.1) Gecko/2008070208 Firefox/3.0.1";
                httpWReq.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";

                // Closing the writer flushes the form body into the request stream. The response
                // can only be requested after the body is complete.
                StreamWriter postWriter = new StreamWriter(httpWReq.GetRequestStream());
                postWriter.Write(Request);
                postWriter.Close();
                // GetResponse throws a WebException when the server answers with an error status,
                // so that case goes to the catch block and not to the parsing below.
                StreamReader getReader = new StreamReader(httpWReq.GetResponse().GetResponseStream());

                string ServiceResult = getReader.ReadToEnd();
                ErrorLogging.WriteLog("Response Data" + ServiceResult);
                // Dispose objects
                getReader.Close();
                httpWReq.GetResponse().Close();
                // The returned object holds whatever the API JSON contains. Fields that are absent
                // from the JSON keep the defaults of a new Example.
                res = JsonConvert.DeserializeObject<Example>(ServiceResult);
            }
            catch (WebException ex)
            {
                // For a protocol error, the API's error body is parsed into Example, so callers
                // get the API's code and message as a normal return value. Exceptions other than
                // WebException are not caught here and reach the caller.
                using (var stream = new StreamReader(ex.Response.GetResponseStream()))
                {
                    var serviceResult = stream.ReadToEnd();
                    res = JsonConvert.DeserializeObject<Example>(serviceResult);
                    ErrorLogging.WriteLog("Error " + serviceResult);
                }
            }
            ErrorLogging.WriteLog("End in CreateTicket Method");
            return res;
        }

        /// <summary>
        /// Resolves the location from Request.userId and posts one menu item, with optional
        /// modifiers, to the ticket's addmenuitem endpoint. It records the API outcome in an
        /// ItemToTicket row and returns the reply parsed as RootObject.
        /// </summary>
        public RootObject AddMenu(Request Request)
        {
            ErrorLogging.WriteLog("Start in AddMenu Method");
            string postData = string.Empty;
            RootObject result = new RootObject();
            try
            {
                // Overwrites the shared field. When userId matches no user this is an empty
                // string, and the URL then goes straight from the base to "/tickets/…".
                locationId = GetLocationId(Request.userId);
                string RequestUrl = string.Empty;
                RequestUrl = NorbeLorURL + locationId + "/tickets/" + Request.ticket_id + "/addmenuitem";
                ErrorLogging.WriteLog("RequestUrl" + RequestUrl);
                JavaScriptSerializer ser = new JavaScriptSerializer();
                // The serialized modifiers JSON is used only in the branch below where modifiers
                // is not null. When modifiers is null, the field is left out of the form entirely.
                string _modifiers = ser.Serialize(Request.modifiers);
                if (Request.modifiers != null)
                {
                    // The model's tender_type value is sent under the form field name
                    // tender_type_id.
                    postData = string.Format("employee_id={0}&tender_type_id={1}&menu_item_id={2}&menu_item_reference={3}&menu_level_id={4}&modifiers={5}", Request.employee_id, Request.tender_type, Request.menu_item_id, Request.menu_item_reference, Request.menu_level_id, _modifiers);
                }
                else
                {
                    postData = string.Format("employee_id={0}&tender_type_id={1}&menu_item_id={2}&menu_item_reference={3}&menu_level_id={4}", Request.employee_id, Request.tender_type, Request.menu_item_id, Request.menu_item_reference, Request.menu_level_id);
                }
                ServicePointManager.Expect100Continue = false;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // The log shows Request.unique_location_id, while the URL uses the location looked
                // up from userId, so the two values can differ.
                ErrorLogging.WriteLog("Request: locationId: " + Request.unique_location_id + ",ticket_id: " + Request.ticket_id + ",menu_item_id: " + Request.menu_item_id + "menu_level_id: "
                    + Request.menu_level_id + ",menu_item_reference: " + Request.menu_item_reference + ",employee_id: " + Request.employee_id + "menu_item_price: " + Request.menu_item_price + "tender_type: " + Request.tender_type);
                CookieContainer cookieCntainer = new CookieContainer();
                HttpWebRequest httpWReq = WebRequest.Create(RequestUrl) as HttpWebRequest;
                httpWReq.Method = "POST";
                httpWReq.ContentType = "application/x-www-form-urlencoded";
                httpWReq.CookieContainer = cookieCntainer;
                httpWReq.Headers["username"] = Request.username;
                httpWReq.Headers["apikey"] = Request.apikey;
                httpWReq.ContentLength = postData.Length;
                httpWReq.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.9.0.1) Gecko/2008070208 Firefox/3.0.1";
                httpWReq.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
                StreamWriter postWriter = new StreamWriter(httpWReq.GetRequestStream());
                postWriter.Write(postData);
                postWriter.Close();
                StreamReader getReader = new StreamReader(httpWReq.GetResponse().GetResponseStream());
                string strRes = getReader.ReadToEnd();
                getReader.Close();
                // The same response text is parsed twice: as AddItem here to fill the database
                // row, and as RootObject further down for the caller.
                AddItem ServiceResult = JsonConvert.DeserializeObject<AddItem>(strRes);
                ErrorLogging.WriteLog("Response Data" + strRes);
                // The ItemToTicket row is written only on the success path. Error replies handled
                // in the catch block are returned but not recorded.
                using (NorbeLorDBEntities dbEntity = new NorbeLorDBEntities())
                {
                    // The row combines the API's code, message, status and response body with the
                    // request's item, price, employee and tender values, so a stored row shows
                    // both what was sent and what came back.
                    ItemToTicket itemToTicket = new ItemToTicket()
                    {
                        Code = ServiceResult.code,
                        Message = ServiceResult.message,
                        ResponseBody = ServiceResult.response_body,
                        status = ServiceResult.status,
                        TicketId = GetTicketId(Request.ticket_id),
                        MenuItemId = Request.menu_item_id,
                        MenuLevelId = Request.menu_level_id,
                        MenuItemPrice = Request.menu_item_price,
                        MenuItemReference = Request.menu_item_reference,
                        EmployeeId = Request.employee_id,
                        TenderType = Request.tender_type,
                        CreatedDate = DateTime.Now,
                    };
                    // SaveChanges commits the row right away, before the response is closed and
                    // parsed for the caller.
                    dbEntity.ItemToTicket.Add(itemToTicket);
                    dbEntity.SaveChanges();
                }
                httpWReq.GetResponse().Close();
                result = JsonConvert.DeserializeObject<RootObject>(strRes);
                ErrorLogging.WriteLog("Result" + result?.ToString());
            }
            catch (WebException ex)
            {
                // On an error status, the error body is parsed as RootObject and returned, and no
                // ItemToTicket row is written.
                using (var stream = new StreamReader(ex.Response.GetResponseStream()))
                {
                    result = JsonConvert.DeserializeObject<RootObject>(stream.ReadToEnd());
                    ErrorLogging.WriteLog("Result" + result?.ToString());
                }

            }
            ErrorLogging.WriteLog("End in AddMenu Method");
            return result;
        }

        /// <summary>
        /// Works in one of two modes, chosen by stan. With a stan, it only links that stan to a
        /// ticket that is already stored. Without one, it fetches the ticket from the API and
        /// stores the whole ticket locally.
        /// </summary>
        public Model.GetTicketDetails.RootObject GetTicketDetails(string unique_location_id, string username, string ticket, string apikey, string stan)
        {
            Model.GetTicketDetails.RootObject results = new Model.GetTicketDetails.RootObject();
            ErrorLogging.WriteLog("Start in GetTicketDetails Method");
            //logging
            string FuncName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strLog = new StringBuilder();

            // strLog is empty, so the start trace carries only the method name.
            GenericHandler1.CreateFunctionStartTrace(FuncName, strLog.ToString());

            //GetTicketDetails
            string ServiceResult = string.Empty;
            try
            {
                // When stan is present, no HTTP call is made. The method checks TicketDetails for
                // a row with this TicketId and, if one exists, adds a StanInTicket row. The
                // success result is built locally and has no response_body.
                if (!string.IsNullOrEmpty(stan))
                {
                    using (NorbeLorDBEntities DB = new NorbeLorDBEntities())
                    {
                        // Matches on the string TicketId stored by SaveTicketDetails. A ticket is
                        // found here only if an earlier call without a stan fetched and saved it.
                        var exitstingD = DB.TicketDetails.Where(b => b.TicketId == ticket).FirstOrDefault();
                        if (exitstingD != null)
                        {
                            // Each call adds a new StanInTicket row, so calling twice with the
                            // same ticket and stan stores two rows.
                            var existingD = new StanInTicket();

                            existingD.TicketId = ticket;
                            existingD.Stan = stan;
                            existingD.CreatedOn = DateTime.Now;

                            DB.StanInTicket.Add(existingD);
                            DB.SaveChanges();
                            results.code = 200;
                            results.message = "Item retreived from DB.";
                            results.status = "success";
                        }
                        else
                        {
                            // Only message and status are set on this branch; code keeps its
                            // default.
                            results.message = "Invalid ticket Id.";
                            results.status = "error";
                        }
                    }
                }
                else
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // Gettickets only builds the GET request. The request is sent by the
                    // GetResponse call below.
                    HttpWebRequest HttpWReq = Gettickets(unique_location_id, username, ticket, apikey, stan);
                    ErrorLogging.WriteLog("Request locationId: " + unique_location_id +
                                                 ",userName: " + username + ",apiKey: ***" + "ticket: " + ticket
                                                               + ",stan: " + stan);
                    ErrorLogging.WriteLog("Before Going to WebResponse ");
                    using (WebResponse response = HttpWReq.GetResponse())
                    {
                        ErrorLogging.WriteLog("In WebResponse ");
                        using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                        {
                            ErrorLogging.WriteLog("In Stream Reader ");
                            ServiceResult = sr.ReadToEnd();
                            // The parsed reply replaces the empty results object created at the
                            // start, so the caller gets exactly what the API returned.
                            results = JsonConvert.DeserializeObject<Model.GetTicketDetails.RootObject>(ServiceResult);
                            ErrorLogging.WriteLog("ServiceResult " + ServiceResult);

                        }
                    }

                    // Runs only after a successful response has been fully read and parsed. An
                    // HTTP error skips the save, because GetResponse throws before this line.
                    SaveTicketDetails(results, ticket, stan);
                }
                ErrorLogging.WriteLog("ServiceResult " + results?.ToString());
            }
            catch (WebException ex)
            {
                // Reached only from the API path, because the database branch makes no web calls.
                // The error body is parsed as the same RootObject type.
                using (var stream = new StreamReader(ex.Response.GetResponseStream()))
                {
                    results = JsonConvert.DeserializeObject<Model.GetTicketDetails.RootObject>(stream.ReadToEnd());
                    ErrorLogging.WriteLog("Error " + results.message);
                }
            }

            ErrorLogging.WriteLog("End in GetTicketDetails Method");
            return results;
        }

        /// <summary>
        /// Writes one parent TicketDetails row, then child rows for discounts, items, payments with
        /// their tender types, the revenue center, the server and the totals. A null response
        /// writes nothing.
        /// </summary>
        private void SaveTicketDetails(Model.GetTicketDetails.RootObject response, string ticket, string stan)
        {
            int ticketDetailId = 0;
            if (response != null)
            {
                using (var context = new NorbeLorDBEntities())
                {
                    var ticketDetails = new Entities.TicketDetails();
                    ticketDetails.check_id = response.response_body.check_id;
                    ticketDetails.check_number = response.response_body.check_number;
                    ticketDetails.check_sequence = response.response_body.check_sequence;
                    ticketDetails.closed_datetime = response.response_body.closed_datetime;
                    ticketDetails.code = response.code;
                    ticketDetails.message = response.message;
                    ticketDetails.S_Open = response.response_body.open;
                    ticketDetails.order_type = response.response_body.order_type;
                    ticketDetails.Tstatus = response.status;
                    ticketDetails.CreatedDateTime = DateTime.Now;
                    ticketDetails.TicketId = ticket;
                    ticketDetails.Stan = stan;
                    // The parent must be saved before any child row, because the children need the
                    // database-generated Id that SaveChanges assigns.
                    context.TicketDetails.Add(ticketDetails);
                    context.SaveChanges();
                    // Every child row below uses this Id as its link back to the parent.
                    ticketDetailId = ticketDetails.Id;
                    //TicketDetailsDiscount
                    if (response.response_body.discounts != null)
                    {
                        foreach (var discount in response.response_body.discounts)
                        {
                            var discountDTO = new Entities.TicketDetailsDiscount();
                            // Convert.ToDecimal turns a null value into 0 and parses text using
                            // the current culture.
                            discountDTO.discount_amount = Convert.ToDecimal(discount.discount_amount);
                            discountDTO.discount_id = discount.discount_id;
                            discountDTO.discount_name = discount.discount_name;
                            discountDTO.dtl_id = discount.dtl_id;
                            discountDTO.TicketDetailId = ticketDetailId;
                            discountDTO.reference = discount.reference;
                            discountDTO.CreatedDate = DateTime.Now;
                            context.TicketDetailsDiscount.Add(discountDTO);
                            context.SaveChanges();
                        }
                    }
                    //TicketItemsDetails

                    if (response.response_body.items != null)
                    {
                        foreach (var item in response.response_body.items)
                        {
                            var itemDTO = new Entities.TicketItemsDetails();
                            itemDTO.item_id = item.item_id;
                            itemDTO.item_seq = item.item_seq;
                            itemDTO.menu_price = item.menu_price;
                            itemDTO.name = item.name;
                            // parent_item_seq and price_level are stored as text whatever their
                            // source type is.
                            itemDTO.parent_item_seq = Convert.ToString(item.parent_item_seq);
                            itemDTO.price = Convert.ToDecimal(item.price);
                            itemDTO.price_level = Convert.ToString(item.price_level);
                            itemDTO.quantity = item.quantity;
                            itemDTO.ticketDetail_id = ticketDetailId;
                            itemDTO.void_flag = item.void_flag;
                            itemDTO.CreatedDate = DateTime.Now;
                            context.TicketItemsDetails.Add(itemDTO);
                            context.SaveChanges();
                        }
                    }
                    if (response.response_body.payments != null)
                    {
                        foreach (var payment in response.response_body.payments)
                        {
                            var paymentDTO = new Entities.TicketDetailsPayments();
                            paymentDTO.account_last_four = Convert.ToString(payment.account_last_four);
                            paymentDTO.amount = Convert.ToDecimal(payment.amount);
                            // When the timestamp is text, Convert.ToDateTime parses it using the
                            // server's current culture.
                            paymentDTO.Datetimestamp = Convert.ToDateTime(payment.timestamp);
                            paymentDTO.dtl_id = payment.dtl_id;
                            paymentDTO.tip = Convert.ToDecimal(payment.tip);
                            paymentDTO.CreatedDate = DateTime.Now;
                            paymentDTO.ticketDetail_id = ticketDetailId;
                            context.TicketDetailsPayments.Add(paymentDTO);
                            context.SaveChanges();
                            //  TicketDetailPaymentId
                            int TicketDetailPaymentId = paymentDTO.Id;
                            //TicketDetailsTenderType
                            var tenderType = new Entities.TicketDetailsTenderType();
                            tenderType.payment_Id = TicketDetailPaymentId;
                            tenderType.Allows_tips = payment.tender_type.allows_tips;
                            tenderType.Name = payment.tender_type.name;
                            tenderType.Obj_num = payment.tender_type.obj_num;
                            tenderType.Tmed_Seq = payment.tender_type.tmed_seq;
                            tenderType.Ttype = payment.tender_type.type;
                            tenderType.CreatedDate = DateTime.Now;
                            context.TicketDetailsTenderType.Add(tenderType);
                            context.SaveChanges();
                        }
                    }
                    //TicketDetailsRevenueCcenter
                    var revenueCcenter = new Entities.TicketDetailsRevenueCcenter();
                    // Unlike the other rows, this row's Id is copied from the API's revenue center
                    // id rather than generated by the database.
                    revenueCcenter.Id = response.response_body.revenue_center.id;
                    revenueCcenter.name = response.response_body.revenue_center.name;
                    revenueCcenter.TicketDetail_id = ticketDetailId;
                    revenueCcenter.CreatedDate = DateTime.Now;
                    context.TicketDetailsRevenueCcenter.Add(revenueCcenter);
                    context.SaveChanges();
                    //TicketDetailsServer
                    var server = new Entities.TicketDetailsServer();
                    server.first_name = response.response_body.server.first_name;
                    server.id = response.response_body.server.id;
                    server.last_name = response.response_body.server.last_name;
                    server.TicketDetail_id = ticketDetailId;
                    server.CreatedDate = DateTime.Now;
                    context.TicketDetailsServer.Add(server);
                    context.SaveChanges();
                    //TicketDetailsTotals
                    var total = new Entities.TicketDetailsTotals();
                    total.amount_due = Convert.ToDecimal(response.response_body.totals.amount_due);
                    total.CreatedDate = DateTime.Now;
                    total.discount_total = Convert.ToDecimal(response.response_body.totals.discount_total);
                    total.other_charges = response.response_body.totals.other_charges;
                    total.payment_total = Convert.ToDecimal(response.response_body.totals.payment_total);
                    total.service_charges = Convert.ToDecimal(response.response_body.totals.service_charges);
                    total.subtotal = Convert.ToDecimal(response.response_body.totals.subtotal);
                    total.tax = Convert.ToDecimal(response.response_body.totals.tax);
                    total.TicketDetail_id = ticketDetailId;
                    context.TicketDetailsTotals.Add(total);
                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Builds, but does not send, a GET request to base + location + "/tickets/" + ticket.
        /// Despite its name, the first parameter carries the location id.
        /// </summary>
        public HttpWebRequest Gettickets(string Request, string username, string ticket, string apikey, string stan)
        {
            ErrorLogging.WriteLog("Start in Gettickets Method");
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // WebRequest.Create throws for a malformed URI, and that happens before the try block,
            // so such errors reach the caller.
            HttpWebRequest HttpWReq = (HttpWebRequest)WebRequest.Create(NorbeLorURL + Request + "/tickets/" + ticket);
            ErrorLogging.WriteLog("Request" + HttpWReq.RequestUri);
            try
            {

                HttpWReq.Headers["username"] = username;
                HttpWReq.Headers["apikey"] = apikey;

                HttpWReq.ContentType = "application/json";
                HttpWReq.Method = "Get";

            }
            catch (Exception ex)
            {
                ErrorLogging.WriteLog("Exception " + ex.ToString());
            }

            ErrorLogging.WriteLog("End in Gettickets Method");
            return HttpWReq;
        }

        /// <summary>
        /// Posts an external payment (amount, tip, employee, tender type) for a ticket. It stores
        /// the API outcome in an ExternalPaymentToTicket row and returns the parsed reply.
        /// </summary>
        public Model.PayTickets.Rootobjects AddExternalPaymentToTicket(Model.AddExternalPaymentToTicket.AddExternalPaymentToTicketModel Request)
        {
            #region LOgging
            string gFuncName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strLog = new StringBuilder();
            JavaScriptSerializer ser1 = new JavaScriptSerializer();
            // The model is serialized to JSON and back into a dictionary so that the apikey entry
            // can be removed before the request is logged.
            var loggedRequest = ser1.Deserialize<Dictionary<string, object>>(ser1.Serialize(Request));
            loggedRequest?.Remove("apikey");
            string _Request = ser1.Serialize(loggedRequest);
            strLog.Append("Request : ");
            strLog.Append(_Request);
            strLog.Append(Environment.NewLine);
            ErrorLogging.WriteLog("FunctionName " + gFuncName.ToString() + " Request " + strLog.ToString());
            #endregion

            // Overwrites the caller's unique_location_id with the location looked up from userId,
            // before the model is passed to payticket. An unknown userId gives an empty string.
            Request.unique_location_id = GetLocationId(Request.userId);
            Model.PayTickets.Rootobjects result = new Model.PayTickets.Rootobjects();
            try
            {
                string ServiceResult = string.Empty;
                // Values are joined without URL encoding. Example: amount 10.5, tip 2, employee 7
                // and tender 3 give "amount=10.5&tip=2&employee_id=7&tender_type=3".
                var postData = string.Format("amount={0}&tip={1}&employee_id={2}&tender_type={3}", Request.amount, Request.tip, Request.employee_id, Request.tender_type);
                ServicePointManager.Expect100Continue = false;
                CookieContainer cookieCntainer = new CookieContainer();
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ErrorLogging.WriteLog("Request: locationId: " + Request.unique_location_id + ",amount: " + Request.amount + ",tip: " + Request.tip + "employee_id: " +
                    Request.employee_id + ",tender_type: " + Request.tender_type + ",ticket_id: " + Request.ticket_id);
                // payticket builds the request from the model. The lines below then set its
                // method, content type, cookies, credential headers and body length.
                HttpWebRequest HttpWReq = payticket(Request);
                HttpWReq.Method = "POST";
                HttpWReq.ContentType = "application/x-www-form-urlencoded";
                HttpWReq.CookieContainer = cookieCntainer;
                HttpWReq.Headers["username"] = Request.username;
                HttpWReq.Headers["apikey"] = Request.apikey;
                HttpWReq.ContentLength = postData.Length;
                HttpWReq.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.9.0.1) Gecko/2008070208 Firefox/3.0.1";
                HttpWReq.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
                // Closing the writer finishes the body; GetResponse below then sends the request
                // and waits for the reply.
                StreamWriter postWriter = new StreamWriter(HttpWReq.GetRequestStream());
                postWriter.Write(postData);
                postWriter.Close();
                using (WebResponse response = HttpWReq.GetResponse())
                {
                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        ServiceResult = sr.ReadToEnd();
                        ErrorLogging.LogInfo("AddExternalPaymentToTicket Response from NorbeLorapi :: " + ServiceResult);
                        // The reply is parsed here so that its code, message, status and response
                        // can fill the database row before the method returns.
                        result = JsonConvert.DeserializeObject<Model.PayTickets.Rootobjects>(ServiceResult);
                        using (NorbeLorDBEntities dbEntity = new NorbeLorDBEntities())
                        {
                            ExternalPaymentToTicket external = new ExternalPaymentToTicket
                            {
                                Code = result.code,
                                Message = result.message,
                                status = result.status,
                                TicketId = GetTicketId(Request.ticket_id),
                                Stan = Request.Stan,
                                Response = result.response,
                                Amount = Request.amount,
                                Tip = Request.tip,
                                EmployeeId = Request.employee_id,
                                TenderType = Request.tender_type,
                                CreatedDate = DateTime.Now
                            };
                            dbEntity.ExternalPaymentToTicket.Add(external);
                            // The row is committed while the response stream is still open, before
                            // the method returns.
                            dbEntity.SaveChanges();
                        }
                    }
                    // Parses the same response text again, so the value returned equals the one
                    // just stored.
                    result = JsonConvert.DeserializeObject<Model.PayTickets.Rootobjects>(ServiceResult);
                    ErrorLogging.WriteLog("ServiceResult " + ServiceResult);
                }
            }
            catch (WebException ex)
            {
                // On an error status, the error body is returned as the result, and no
                // ExternalPaymentToTicket row is written.
                using (var stream = new StreamReader(ex.Response.GetResponseStream()))
                {
                    result = JsonConvert.DeserializeObject<Model.PayTickets.Rootobjects>(stream.ReadToEnd());
                    ErrorLogging.WriteLog("Error " + ex.ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the TicketId of the first CreateTicket row whose ResponseBody equals the given
        /// ticket number. The callers depend on such a row existing.
        /// </summary>
        private int GetTicketId(string ticketNumber)
        {
            using (NorbeLorDBEntities dbEntity = new NorbeLorDBEntities())
            {
                return dbEntity.CreateTicket.Where(x => x.ResponseBody == ticketNumber).Select(x => new { x.TicketId }).FirstOrDefault().TicketId;
            }
        }

        /// <summary>
        /// Creates the request from the URL that Misfunction.payticket builds from the model, and
        /// lets Misfunction.PostHttpWebRequestPayTicket configure it before returning it unsent.
        /// </summary>
        public HttpWebRequest payticket(Model.AddExternalPaymentToTicket.AddExternalPaymentToTicketModel ObjRequest)
        {
            HttpWebRequest HttpWReq = (HttpWebRequest)WebRequest.Create(Misfunction.payticket(ObjRequest));
            try
            {
                Misfunction.PostHttpWebRequestPayTicket(HttpWReq, ObjRequest);
            }
            catch
            {

                // The catch only rethrows, so any exception from the helper reaches
                // AddExternalPaymentToTicket unchanged.
                throw;
            }
            return HttpWReq;
        }

        /// <summary>
        /// Stores one POS ticket item line unless a row with the same ticket id, menu item id and
        /// dt_when already exists. It returns a confirmation text when a row is saved and an empty
        /// string otherwise.
        /// </summary>
        public string SaveTicketDetailsfromPOS(GetticketDetailsfromPOS Request)
        {
            #region LOgging
            string gFuncName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strLog = new StringBuilder();
            // Only the label and a newline go into the log; the request's fields are not logged.
            strLog.Append("Request : ");
            strLog.Append(Environment.NewLine );
            ErrorLogging.WriteLog("FunctionName " + gFuncName.ToString() + " Request " + strLog.ToString());
            #endregion

            string result = string.Empty;
            try
            {
                // Overwrites the shared field with the user's location. The value is stored with
                // the row and is empty for an unknown user.
                locationId = GetLocationId(Request.I_user_id);
                using (NorbeLorDBEntities dbEntity = new NorbeLorDBEntities())
                {
                    DateTime dtValue = default(DateTime);
                    // A Dt_when that cannot be parsed throws FormatException. The handler below
                    // catches only WebException, so that exception reaches the caller.
                    dtValue = Convert.ToDateTime(Request.Dt_when);
                    // Duplicate check. Example: a second call for ticket 5, menu item 12 and the
                    // same Dt_when finds the first row, saves nothing and returns an empty string.
                    if (object.Equals(dbEntity.TicketDetailsfromPOS.Where(x => x.i_ticket_id == Request.I_ticket_id && x.i_menu_item_id == Request.I_menu_item_id && x.dt_when == dtValue).FirstOrDefault(), null))
                    {
                        TicketDetailsfromPOS sct = new TicketDetailsfromPOS
                        {
                            i_ticket_id = Request.I_ticket_id,
                            i_ticket_item_id = Request.I_ticket_item_id,
                            s_long_name = Request.S_long_name,
                            i_menu_item_id = Request.I_menu_item_id,
                            s_class_name = Request.S_class_name,
                            c_price = Request.C_price.ToString(),
                            c_grand_total = Request.C_grand_total.ToString(),
                            i_Location_id = locationId,
                            UserId = Request.I_user_id,
                            dt_when = Convert.ToDateTime(Request.Dt_when),
                        };
                        dbEntity.TicketDetailsfromPOS.Add(sct);
                        dbEntity.SaveChanges();
                        // The confirmation text is set only when a new row is added.
                        result = "Your ticket info saved sucessfully";
                    }
                }
            }
            catch (WebException ex)
            {
                ErrorLogging.WriteLog("Error " + ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// Stores one POS tax line unless a row with the same ticket id, tax rate id and dt_when
        /// already exists. It returns confirmation text only when it saves a row.
        /// </summary>
        public string SaveTaxDetailsfromPOS(GetTaxRatesfromPOSReqst Request)
        {
            #region LOgging
            string gFuncName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strLog = new StringBuilder();
            strLog.Append("Request : ");
            strLog.Append(Environment.NewLine);
            ErrorLogging.WriteLog("FunctionName " + gFuncName.ToString() + " Request " + strLog.ToString());
            #endregion

            string result = string.Empty;
            try
            {

                using (NorbeLorDBEntities dbEntity = new NorbeLorDBEntities())
                {
                    DateTime dtValue = default(DateTime);
                    // The parsed value is used both in the duplicate check and, parsed again, as
                    // the stored dt_when, so both refer to the same moment.
                    dtValue = Convert.ToDateTime(Request.Dt_when);
                    // The duplicate check looks at ticket, tax rate and time only. Two different
                    // items on one ticket with the same rate and time count as one, and only the
                    // first is stored.
                    if (object.Equals(dbEntity.TaxRatesfromSimplicity.Where(x => x.i_ticket_id == Request.I_ticket_id && x.i_tax_rate_id == Request.I_tax_rate_id && x.dt_when == dtValue).FirstOrDefault(), null))
                    {
                        TaxRatesfromSimplicity tax = new TaxRatesfromSimplicity
                        {
                            i_ticket_id = Request.I_ticket_id,
                            i_ticket_item_id = Request.I_ticket_item_id,
                            i_tax_rate_id = Request.I_tax_rate_id,
                            c_amount = Convert.ToDouble(Request.C_amount),
                            s_tax_rate_name = Request.S_tax_rate_name,
                            f_tax_rate_pct = Convert.ToDouble(Request.F_tax_rate_pct),
                            dt_when = Convert.ToDateTime(Request.Dt_when),
                        };
                        dbEntity.TaxRatesfromSimplicity.Add(tax);
                        dbEntity.SaveChanges();
                        result = "Your tax info saved sucessfully";
                    }
                }
            }
            catch (WebException ex)
            {
                ErrorLogging.WriteLog("Error " + ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// Adds up the stored POS lines for one user's ticket into food and non-food price totals,
        /// and adds up its stored tax lines into three tax totals by rate id.
        /// </summary>
        public GetFoodDetailsfromPOSRes GetFoodDetailsfromPOS(int I_user_id, int I_ticket_id)
        {
            #region LOgging
            string gFuncName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strLog = new StringBuilder();
            strLog.Append("Request : ");
            strLog.Append(Environment.NewLine);
            ErrorLogging.WriteLog("FunctionName " + gFuncName.ToString() + " Request " + strLog.ToString());
            #endregion

            GetFoodDetailsfromPOSRes result = new GetFoodDetailsfromPOSRes();
            try
            {
                decimal foodtotal = 0.0M;
                decimal nonfoodtotal = 0.0M;
                decimal State_Tax_total = 0.0M;
                decimal Municipal_Tax_total = 0.0M;
                decimal Reduced_State_Tax_total = 0.0M;
                using (NorbeLorDBEntities dbEntity = new NorbeLorDBEntities())
                {
                    // Item lines are matched by both user and ticket id.
                    var lstTicket = dbEntity.TicketDetailsfromPOS.Where(x => x.UserId == I_user_id && x.i_ticket_id == I_ticket_id).ToList();
                    if (lstTicket != null)
                    {
                        foreach (var itm in lstTicket)
                        {
                            // The match against "Food" is exact and case-sensitive; every other
                            // class name counts as non-food. Example: Food 5.00 and Drink 2.50
                            // give a food total of 5.00 and a non-food total of 2.50.
                            if (itm.s_class_name == "Food")
                            {
                                // c_price was stored as text, so it is parsed back here using the
                                // current culture.
                                foodtotal += Convert.ToDecimal(itm.c_price);
                            }
                            else
                            {
                                nonfoodtotal += Convert.ToDecimal(itm.c_price);
                            }
                            result.C_Price_food_total = foodtotal;
                            result.C_Price_Non_food_total = nonfoodtotal;
                            // Each row overwrites the grand total, so the result holds the value
                            // from the last row returned. With no rows, the totals keep their
                            // defaults, but the user and ticket ids are still filled in.
                            result.C_grand_total = Convert.ToDecimal(itm.c_grand_total);
                        }
                        result.C_user_id = I_user_id;
                        result.C_ticket_id = I_ticket_id;
                    }
                    // Tax lines are matched by ticket id alone, with no user filter.
                    var _TaxRate = dbEntity.TaxRatesfromSimplicity.Where(x => x.i_ticket_id == I_ticket_id).ToList();
                    if (!object.Equals(_TaxRate, null))
                    {
                        foreach (var _tax in _TaxRate)
                        {
                            // Only rate ids 19, 20 and 21 are summed, into the state, municipal
                            // and reduced state totals; any other rate id is ignored. Example: two
                            // id-19 rows of 0.50 and 0.25 give a State_Tax_Total of 0.75.
                            if (_tax.i_tax_rate_id == 19)
                            {
                                State_Tax_total += Convert.ToDecimal(_tax.c_amount);
                            }
                            else if (_tax.i_tax_rate_id == 20)
                            {
                                Municipal_Tax_total += Convert.ToDecimal(_tax.c_amount);
                            }
                            else if (_tax.i_tax_rate_id == 21)
                            {
                                Reduced_State_Tax_total += Convert.ToDecimal(_tax.c_amount);
                            }
                        }
                        // The three tax totals are assigned once, after the loop, so each ends up
                        // as the full sum of its rows, or 0 when none matched.
                        result.State_Tax_Total = State_Tax_total;
                        result.Municipal_Tax_Total = Municipal_Tax_total;
                        result.Reduced_State_Tax_Total = Reduced_State_Tax_total;
                    }
                }
            }
            catch (WebException ex)
            {
                ErrorLogging.WriteLog("Error " + ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Returns the LocationID of the first user with this id, or an empty string when there is
        /// none. AddMenu, AddExternalPaymentToTicket and SaveTicketDetailsfromPOS build URLs or
        /// rows from this value.
        /// </summary>
        private string GetLocationId(int UId)
        {
            string locationId = string.Empty;
            using (NorbeLorDBEntities dbEntity = new NorbeLorDBEntities())
            {
                var LId = dbEntity.User.Where(x => x.UserId == UId).FirstOrDefault();
                if (!object.Equals(LId, null))
                {
                    locationId = LId.LocationID;

                }
            }
            return locationId;
        }

        /// <summary>
        /// Returns the UserId of the first user with this LocationID, or 0 when none exists. If
        /// several users share a location, the query sets no order, so which one is returned is not
        /// defined.
        /// </summary>
        private int GetUserId(string LId)
        {
            int UId = 0;
            using (NorbeLorDBEntities dbEntity = new NorbeLorDBEntities())
            {
                var UserId = dbEntity.User.Where(x => x.LocationID == LId).FirstOrDefault();
                if (!object.Equals(UserId, null))
                {
                    UId = UserId.UserId;
                }
            }
            return UId;
        }

    }
}
