/*
 * Posts a JSON body to the URL from the TortaNorURL app setting plus the given path and a
 * format=json query, and returns the response body as text. Any failure in the request, including
 * a non-success HTTP status, is logged and yields an empty string.
 */
using CalvoVia.Utility;
using System;
using System.Net;
using System.Text;
using System.Web.Configuration;

namespace CalvoVia.BusinessLayer
{
    public class HttpWebRequests
    {
        public string WebRequestsHelper(string requestUrl, string postData)
        {
            string jsonString = string.Empty;
            // The URL is built before the try, so a missing setting throws to the caller.
            string url = WebConfigurationManager.AppSettings["TortaNorURL"].ToString() + requestUrl + "?format=json";

            try
            {
                // This sets the allowed protocols for the whole process, not only for this
                // request.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                // The byte count matches what the StreamWriter writes, because its default
                // encoding is UTF-8 without a byte order mark.
                httpWebRequest.ContentLength = Encoding.UTF8.GetByteCount(postData);

                using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(postData);
                }
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    jsonString = streamReader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogError(e);
            }
            return jsonString;
        }
    }
}
