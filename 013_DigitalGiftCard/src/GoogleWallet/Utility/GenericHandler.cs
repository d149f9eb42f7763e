using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using DigitalGiftCardModels = MobileApp.Model.MobileDigitalGiftCardDetailsResponse;

namespace GoogleWallet.Utility
{
    public class GenericHandler
    {
        /// <summary>
        /// UTF-8 bytes of the value in Base64, the form the gateway's
        /// GetDigitalGiftCardDetailsByRequestId decodes.
        /// </summary>
        public static string StringToBase64String(string value)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
        }

        /// <summary>
        /// Posts the Base64 request id as a JSON string to the gateway's
        /// GetDigitalGiftCardDetailsByRequestId operation (the DigitalGiftCardDetailsURL setting)
        /// and reads its JSON reply. Returns null when the call fails.
        /// </summary>
        public static DigitalGiftCardModels SendToServer(string request)
        {
            try
            {
                ErrorLogging.Log("SendToServer Request:" + request);
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["DigitalGiftCardDetailsURL"]);
                string data = JsonConvert.SerializeObject(request);
                byte[] body = Encoding.UTF8.GetBytes(data);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = body.Length;

                using (Stream requestStream = httpWebRequest.GetRequestStream())
                {
                    requestStream.Write(body, 0, body.Length);
                }

                using (StreamReader responseReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    data = responseReader.ReadToEnd();
                }
                ErrorLogging.Log("SendToServer Response:" + data);
                return JsonConvert.DeserializeObject<DigitalGiftCardModels>(data);
            }
            catch (Exception ex)
            {
                ErrorLogging.Log("SendToServer Exception." + ex.ToString());
                return null;
            }
        }
    }
}
