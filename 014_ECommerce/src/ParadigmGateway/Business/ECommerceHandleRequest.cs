using System;
using System.Text;
using System.Text.RegularExpressions;
using ECommerce.Entities;
using ParadigmGateway.Utility;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Entry of the ECommerce (card-not-present) requests: sale / auth / capture / refund / void
    /// messages (S00=...&S01=...) go to ParseXmlNAction, which builds the ISO 8583 message and
    /// sends it through First Data Datawire. Request and response are logged in LogDetails.
    /// </summary>
    public class ECommerceHandleRequest
    {
        private StringBuilder FirstaDateResponse = new StringBuilder();
        private StringBuilder FirstaDatePayLoad = new StringBuilder();

        public ECommerceHandleRequest()
        {
            GenericHandler.GetConfigData();
        }

        /// <summary>
        /// Processes one ECommerce request and returns the gateway response (R00=..&R01=..).
        /// </summary>
        /// <param name="xml">Gateway request</param>
        public string ProcessRequest(string xml)
        {
            StringBuilder RequestMsg = new StringBuilder();
            RequestMsg.Append("xml : ");
            RequestMsg.Append(RemoveCardInformation(xml));
            RequestMsg.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("ProcessRequest", RequestMsg.ToString());

            string paradigmGatewayResponse = string.Empty;
            try
            {
                ParseXmlNAction paraObj = new ParseXmlNAction();
                var objResponse = paraObj.ParseNSendRequest(xml, ref FirstaDateResponse, ref FirstaDatePayLoad);
                paradigmGatewayResponse = Convert.ToString(objResponse);

                GenericHandler.CreateFunctionStartTrace("Response", paradigmGatewayResponse + Environment.NewLine);
                GenericHandler.CreateFunctionEndTrace("ProcessRequest");

                if (String.IsNullOrEmpty(paradigmGatewayResponse))
                {
                    paradigmGatewayResponse = paraObj.ErrorFormatResponse("05", GenericHandler.GetResourceValue("ErrorResponseMsg"));
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                ParseXmlNAction p_obj1 = new ParseXmlNAction();
                paradigmGatewayResponse = p_obj1.ErrorFormatResponse("05", GenericHandler.GetResourceValue("ErrorResponseMsg"));
            }
            finally
            {
                SaveLog(xml, paradigmGatewayResponse);
            }
            return paradigmGatewayResponse;
        }

        /// <summary>
        /// Writes the request (card number, expiry and CVV taken out), the response and the First
        /// Data payload/response into LogDetails. A failure to log is logged, not thrown.
        /// </summary>
        private void SaveLog(string xml, string paradigmGatewayResponse)
        {
            try
            {
                LogDetails logDetailsDB = new LogDetails();
                if (paradigmGatewayResponse.IndexOf("&R02") > 0 && paradigmGatewayResponse.IndexOf("R01") > 0)
                {
                    logDetailsDB.Message = paradigmGatewayResponse.Substring(0, paradigmGatewayResponse.IndexOf("&R02")).Substring(paradigmGatewayResponse.IndexOf("R01") + 4);
                }
                if (xml != null && xml.IndexOf("&S02") > 0 && xml.IndexOf("S01") >= 0)
                {
                    logDetailsDB.UserId = xml.Substring(0, xml.IndexOf("&S02")).Substring(xml.IndexOf("S01") + 4);
                }
                logDetailsDB.Request = RemoveCardInformation(xml);
                logDetailsDB.Response = paradigmGatewayResponse;
                logDetailsDB.FirstDataRequest = Convert.ToString(FirstaDatePayLoad);
                logDetailsDB.FirstDataResponse = Convert.ToString(FirstaDateResponse);
                FirstaDatePayLoad.Clear();
                FirstaDateResponse.Clear();
                logDetailsDB.API_Name = "ECommerce";
                logDetailsDB.DateTime = DateTime.Now;
                using (ECommerceEntities context = new ECommerceEntities())
                {
                    context.LogDetails.Add(logDetailsDB);
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
        }

        /// <summary>
        /// Empties the card number (S03), expiry date (S04) and CVV (S06) fields of a request.
        /// </summary>
        public string RemoveCardInformation(string Request)
        {
            if (string.IsNullOrEmpty(Request))
            {
                return Request;
            }
            return Regex.Replace(Request, "(^|&)(S03|S04|S06)=[^&]*", "$1$2=");
        }
    }
}
