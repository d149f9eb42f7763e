using System;
using System.Configuration;
using Newtonsoft.Json.Linq;

namespace AdditionalAPI.Model
{
    /// <summary>
    /// 3-D Secure through the CyberSource payer authentication service. A first call checks
    /// enrollment (AuthUrl); when the issuer asks for a challenge the ACS url and PaReq go back to
    /// the caller, and a second call with IsACSUrlValidated set validates the challenge result
    /// (ValUrl). Either way the authentication values are written into the CyberSource object.
    /// </summary>
    public class GlobalHandler : IHandler
    {
        private readonly ICyberSourceServices _services = new CyberSourceServices();

        public TokenJWTResponse JWTToken(ref CyberSource cyberSource, string apiKey, string apiIdentifier, string orgUnitId)
        {
            TokenJWTResponse response = _services.GenerateJWTToken(apiKey, apiIdentifier, orgUnitId);
            cyberSource.JWTContainer = response.JWT;
            cyberSource.JWTId = response.JWTId;
            return response;
        }

        /// <summary>
        /// Returns the status the service answered (for example AUTHENTICATION_SUCCESSFUL or
        /// PENDING_AUTHENTICATION), or an empty string when no answer could be read.
        /// </summary>
        public string PaymentProcess(ref CyberSource cyberSource, string AuthUrl, string ValUrl)
        {
            string status = string.Empty;
            try
            {
                string request;
                string response;
                if (!cyberSource.IsACSUrlValidated)
                {
                    request = _services.GenerateAuthorizationRequest(cyberSource);
                    response = _services.CyberSourceAPI(request, AuthUrl);
                }
                else
                {
                    if (string.IsNullOrEmpty(cyberSource.payerAuthEnrollReply_authenticationTransactionID) && !string.IsNullOrEmpty(cyberSource.ACSJwt))
                    {
                        JObject acsPayload = JObject.Parse(_services.DecodeTocken(cyberSource.ACSJwt));
                        cyberSource.payerAuthEnrollReply_authenticationTransactionID = (string)acsPayload.SelectToken("Payload.Payment.ProcessorTransactionId");
                    }
                    request = _services.GenerateValidation(cyberSource);
                    response = _services.CyberSourceAPI(request, ValUrl);
                }
                JObject reply = JObject.Parse(response);
                status = Convert.ToString(reply["status"]);
                JToken info = reply["consumerAuthenticationInformation"];
                if (info != null)
                {
                    cyberSource.payerAuthEnrollReply_authenticationTransactionID = (string)info["authenticationTransactionId"] ?? cyberSource.payerAuthEnrollReply_authenticationTransactionID;
                    cyberSource.payerAuthEnrollReply_acsURL = (string)info["acsUrl"];
                    cyberSource.payerAuthEnrollReply_paReq = (string)info["pareq"];
                    cyberSource.token = (string)info["accessToken"] ?? cyberSource.token;
                    cyberSource.cavv = (string)info["cavv"];
                    cyberSource.eci = (string)info["eci"] ?? (string)info["eciRaw"];
                    cyberSource.XID = (string)info["xid"];
                    cyberSource.ucaf = (string)info["ucafAuthenticationData"];
                    cyberSource.UCAFIndicator = (string)info["ucafCollectionIndicator"];
                    cyberSource.Version3DS = (string)info["specificationVersion"];
                    cyberSource.directoryServerTransactionId = (string)info["directoryServerTransactionId"];
                }
                cyberSource.IsPaymentValidated = status == "AUTHENTICATION_SUCCESSFUL";
            }
            catch (Exception ex)
            {
                AdditionalAPI.Utility.Logging.WriteLog("PaymentProcess : " + Convert.ToString(ex.InnerException));
                AdditionalAPI.Utility.Logging.WriteLog("PaymentProcess Message : " + Convert.ToString(ex.Message));
            }
            return status;
        }
    }
}
