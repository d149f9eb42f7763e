/*
 * Creates a Zendesk support ticket by posting the serialized RequestTicket as JSON to a URL taken
 * from app settings. The call is static, blocking and keeps no state.
 */
using System;
using System.Net;
using ZendeskApp.Model;
using Newtonsoft.Json;
using System.Configuration;

namespace MobileApp.Business
{
    public class BLZendesk
    {
       
        /// <summary>
        /// Description to create the ticket for fetching the support in the zendesk 
        /// </summary>
        /// <param name="requestTicket"></param>
        public static void CreateZendeskTicket(RequestTicket requestTicket)
        {
            using (var httpClient = new WebClient())
            {
                // This sets the process-wide ServicePointManager protocol, so it also affects
                // other connections opened afterwards.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var requestBody = JsonConvert.SerializeObject(requestTicket);
                httpClient.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                // A missing app setting makes the Uri constructor throw. Nothing is caught here,
                // so UploadString's WebException also reaches the caller.
                Uri uri = new Uri(ConfigurationManager.AppSettings["WCFGatewayZendeskUrlForCreateTicket"]);
                string RetString = httpClient.UploadString(uri, "POST", requestBody);
                var json = RetString;
                ResponseTicket responseTicket = JsonConvert.DeserializeObject<ResponseTicket>(json);
            }
        }
    }
}
