/*
 * Builds endpoint URLs by appending a location id and path segments to the NorbeLorURL setting. It
 * also sets headers, content type and method on HttpWebRequest objects, one setup for GET and one
 * for a payticket POST.
 */
using System.Configuration;
using System.Net;
using NorbeLor.Model.AddExternalPaymentToTicket;

namespace NorbeLor.Utility
{
    internal static class Misfunction
    {
        /// <summary>
        /// Read once at type load and joined with no separator, so the setting must end with a
        /// slash for the location id to form its own segment.
        /// </summary>
        static readonly string NorbeLorURL = ConfigurationManager.AppSettings["NorbeLorURL"];

        public static string GetHttpUrl(string locationId, string sectionName)
        {
            // For example, base B/, location L1 and section tickets give B/L1/tickets.
            return NorbeLorURL + ReplaceSingleAndDoubleQuotes(locationId) + "/" + sectionName;
        }

        public static string GetHttpUrl(string locationId, string id1, string sectionName)
        {
            // The id goes after the section: location L1, id 7 and section tickets give
            // B/L1/tickets/7.
            return NorbeLorURL + ReplaceSingleAndDoubleQuotes(locationId)
                + "/" + sectionName + "/" + id1;
        }

        public static string payticket(AddExternalPaymentToTicketModel ObjRequest)
        {
            // Quotes are stripped only from the location id; ticket_id is inserted as is.
            return NorbeLorURL + ReplaceSingleAndDoubleQuotes(ObjRequest.unique_location_id) + "/tickets/" + ObjRequest.ticket_id + "/payticket";

        }

        public static void GetHttpWebRequest(HttpWebRequest objHttpWebRequest, string username, string apikey)
        {

            //Setting Header information 
            objHttpWebRequest.Headers["username"] = username;
            objHttpWebRequest.Headers["apikey"] = apikey;
            objHttpWebRequest.ContentType = "application/json";
            objHttpWebRequest.Method = "Get";
        }


        /// <summary>
        /// Removes every double and single quote character; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public static string ReplaceSingleAndDoubleQuotes(string request)
        {
            return request.Replace("\"", string.Empty).Replace("'", string.Empty);
        }

        public static void PostHttpWebRequestPayTicket(HttpWebRequest objHttpWebRequest, AddExternalPaymentToTicketModel ObjRequest)
        {
            //Setting Header information 
            objHttpWebRequest.Headers["username"] = ObjRequest.username;
            // The credentials come from the request model rather than from parameters, unlike the
            // GET setup.
            objHttpWebRequest.Headers["apikey"] = ObjRequest.apikey;
            objHttpWebRequest.ContentType = "multipart/form-data";
            objHttpWebRequest.Method = "Post";
        }
    }
}
