/*
 * Takes a gateway request made of '&'-separated Sxx=value pairs, sends it on through
 * ParseXmlNAction, and records the request, the response and the downstream payload in the
 * LogDetails table of EMVRestParadigmDataContext. Function code 202 is split into two sends: an
 * authorization as code 102, then, if that returns result 0, a capture with S23=1 carrying the
 * authorized amount. Before logging, passwords and card fields are masked. RemoveCardInformation
 * saves the card values it strips into instance fields, and RemovePayloadCardInformation later
 * uses those fields to scrub the same values from the payload.
 */
using System;
using System.Configuration;
using System.Text;
using EMVRestaurant.Entities;
using ParadigmGateway.Utility;
using ParadigmStaticValue = PelbeTo.Utility.ParadigmStaticValue;

namespace ParadigmGateway.Business
{
    public class EMVRestaurantHandleRequest
    {
        /// <summary>
        /// Passed by ref to every ParseNSendRequest call, logged in the finally block, then cleared
        /// so the next call on this instance starts empty.
        /// </summary>
        private StringBuilder FirstaDateResponse = new StringBuilder();
        private StringBuilder FirstaDatePayLoad = new StringBuilder();
        /// <summary>
        /// Hold the raw card values cut out by RemoveCardInformation. They are never reset, so a
        /// request without a given tag keeps the value from an earlier request on this instance.
        /// </summary>
        string CardNumber = string.Empty;
        string ExpiryDate = string.Empty;
        string CVV = string.Empty;
        string Track2Data = string.Empty;
        string EncryptionPIN = string.Empty;
        string EMVData = string.Empty;


        public EMVRestaurantHandleRequest()
        {
            // Runs on every new instance, before ProcessRequest can be called.
            GenericHandler.GetConfigData();
        }

        #region Auth/Cancel/Offline

        /// <summary>
        /// Only Auth / Cancel / Offline
        /// </summary>
        /// <param name="xml"></param>
        public string ProcessRequest(string xml, long AuthTxnId = 0 , bool isCapture = false )
        {
            StringBuilder RequestMsg = new StringBuilder();
            RequestMsg.Append("xml : ");
            // Masking here also fills the card fields, which the finally block needs for scrubbing
            // the payload.
            RequestMsg.Append(MaskRequestForLog(xml));
            RequestMsg.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("ProcessRequest", RequestMsg.ToString());

            using (var context = new EMVRestParadigmDataContext())
            {
                // This return comes before the try, so nothing is written to LogDetails.
                if (!context.Database.Exists())
                {
                    Reports reports = new Reports();
                    return reports.FormatErrorMesaageData(GenericHandler.GetResourceValue("DatabaseConnectionFailed"));
                }

                string paradigmGatewayResponse = string.Empty;
                try
                {
                    ParseXmlNAction paraObj = new ParseXmlNAction();

                    int iFunctionCode = ParseXmlNAction.GetFunctionCode(xml);

                    // Code 202 is handled as an authorization followed by a capture. Any other
                    // code is sent once, unchanged.
                    if (iFunctionCode == 202)
                    {
                        string testVal = xml;
                        string strTag = GenericHandler.GetResourceValue("Regex_RequestResponseTag");
                        // Only the first match of each text is replaced. The request must contain
                        // "S23=2" literally, or the authorization keeps its original S23 value.
                        string preAuthXml = testVal.Replace("S00=202", "S00=102");
                        preAuthXml = preAuthXml.Replace("S23=2", "S23=0");
                        GenericHandler.CreateFunctionStartTrace("ProcessRequest", "Auth for 202 -" + MaskRequestForLog(preAuthXml));
                        // AuthTxnId and isCapture go only to this authorization send. The capture
                        // send below uses the parameter defaults.
                        var objAuthResponse = paraObj.ParseNSendRequest(preAuthXml, ref FirstaDateResponse, ref FirstaDatePayLoad, AuthTxnId, isCapture);
                        // Returning here still runs the finally block. Because
                        // paradigmGatewayResponse is still empty, the stored response and message
                        // are blank.
                        if (objAuthResponse.ToString().Contains("Invalid User"))
                        {
                            return objAuthResponse.ToString();
                        }
                        string op_strPara = Convert.ToString(objAuthResponse);
                        paradigmGatewayResponse = op_strPara;

                        //process authorizoizen response
                        String[] res = GenericHandler.SplitTagOnSeperator(op_strPara, ParadigmStaticValue.splitand, strTag);
                        // S01= – Data Key S02= – Data Sub key S75=A0000101379FF7111 S76= – Xactid S06= – Actual complete response From FirstData S10=00 – result S19=SALE – transaction Type S20= – Auth Nr S21= – Reference number S32=XXXXXXXX9259 – Truncated CC account number at FD S08= – Amount in cents S26=Y – EMV flag if its “Y”

                        int iFunctionResponse = Convert.ToInt32(res[0].Split(ParadigmStaticValue.split_equals)[1]);
                        // The first split entry must be of the form name=number, or Convert throws
                        // and the catch returns a decline.
                        if (iFunctionResponse.Equals(0))
                        {
                            // The ninth entry of the authorization response is read as an integer
                            // amount.
                            int amt = Convert.ToInt32(res[8].Split(ParadigmStaticValue.split_equals)[1]);
                            string captureXml = preAuthXml.Replace("S23=0", "S23=1");
                            // The amount is filled in only where S08 was sent empty, as in
                            // "S08=&". A request that already had an amount keeps it.
                            captureXml = captureXml.Replace("S08=&", "S08=" + amt.ToString() + "&");
                            GenericHandler.CreateFunctionStartTrace("ProcessRequest", "Capture for 202 -" + MaskRequestForLog(captureXml));
                            var objCaptureResponse = paraObj.ParseNSendRequest(captureXml, ref FirstaDateResponse, ref FirstaDatePayLoad);

                            string op_captureStrPara = Convert.ToString(objCaptureResponse);
                            paradigmGatewayResponse = op_captureStrPara;
                        }
                    }
                    else
                    {
                        var objResponse = paraObj.ParseNSendRequest(xml, ref FirstaDateResponse, ref FirstaDatePayLoad, AuthTxnId);
                        string op_strPara = Convert.ToString(objResponse);
                        paradigmGatewayResponse = op_strPara;
                    }

                    // These traces run only on the normal path. The early returns and the catch
                    // skip them.
                    GenericHandler.CreateFunctionStartTrace("Response", paradigmGatewayResponse + Environment.NewLine);
                    GenericHandler.CreateFunctionEndTrace("ProcessRequest");

                    // An empty response, from either path, becomes a decline with the configured
                    // error message. The finally block still logs it as empty.
                    if (String.IsNullOrEmpty(paradigmGatewayResponse))
                    {
                        ParseXmlNAction p_obj1 = new ParseXmlNAction();
                        return p_obj1.ErrorFormatResponse(ParadigmStaticValue.ResponseCodeDecline, GenericHandler.GetResourceValue("ErrorResponseMsg"));
                    }
                }
                catch (Exception ex)
                {
                    // The exception's InnerException is what gets logged. The caller always
                    // receives a formatted decline, never the exception.
                    ErrorLogging.LogError(ex.InnerException);
                    ParseXmlNAction p_obj1 = new ParseXmlNAction();
                    return p_obj1.ErrorFormatResponse(ParadigmStaticValue.ResponseCodeDecline, GenericHandler.GetResourceValue("ErrorResponseMsg"));
                }
                finally
                {
                    LogDetails logDetailsDB = new LogDetails();
                    // Takes the text between "R01=" and "&R02". For example,
                    // "R00=0&R01=APPROVED&R02=..." gives "APPROVED". The check uses > 0, so a tag
                    // at index 0 is not extracted.
                    if (paradigmGatewayResponse.IndexOf("&R02") > 0 && paradigmGatewayResponse.IndexOf("R01") > 0)
                    {
                        logDetailsDB.Message = paradigmGatewayResponse.Substring(0, paradigmGatewayResponse.IndexOf("&R02")).Substring(paradigmGatewayResponse.IndexOf("R01") + 4);
                    }
                    // Same extraction for the user ID, the text between "S01=" and "&S02". For
                    // example, "S00=102&S01=user1&S02=..." gives "user1".
                    if (xml.IndexOf("&S02") > 0 && xml.IndexOf("S01") > 0)
                    {
                        logDetailsDB.UserId = xml.Substring(0, xml.IndexOf("&S02")).Substring(xml.IndexOf("S01") + 4);
                    }
                    var log = xml;
                    var _temp = xml.Split('&');
                    // Uses the same part counts as MaskRequestForLog. Three parts means a
                    // login-style request and has its password cut. More than fifteen means a card
                    // request, which has its card fields blanked.
                    if (_temp.Length == 3)
                    {
                        log = RemovePassword(xml);
                    }
                    else if (_temp.Length > 15)
                    {
                        log = RemoveCardInformation(xml);
                    }
                    bool RestaurantCardLog;
                    // A missing setting converts to false, so by default the masked form is
                    // stored.
                    RestaurantCardLog = Convert.ToBoolean(ConfigurationManager.AppSettings["IsRestaurantCardLog"]);
                    if (RestaurantCardLog == true)
                    {
                        logDetailsDB.Request = xml;
                    }
                    else
                    {
                        logDetailsDB.Request = log;
                    }
                    logDetailsDB.Response = paradigmGatewayResponse;

                    if (RestaurantCardLog == true)
                    {
                        logDetailsDB.FirstDataRequest = Convert.ToString(FirstaDatePayLoad);
                    }
                    else
                    {
                        // The fields were captured from the incoming request. If no card fields
                        // were found, the payload is stored with only its '|' characters removed.
                        logDetailsDB.FirstDataRequest = RemovePayloadCardInformation(CardNumber, ExpiryDate, CVV, Track2Data, EncryptionPIN, EMVData, Convert.ToString(FirstaDatePayLoad));
                    }


                    logDetailsDB.FirstDataResponse = Convert.ToString(FirstaDateResponse);
                    // Clearing here keeps one request's payload out of the next request's log when
                    // the instance is reused.
                    FirstaDatePayLoad.Clear();
                    FirstaDateResponse.Clear();
                    logDetailsDB.API_Name = "EMVRestaurant";
                    logDetailsDB.DateTime = DateTime.Now;
                    context.LogDetails.Add(logDetailsDB);
                    // Saving happens inside finally. An exception thrown here escapes
                    // ProcessRequest, because it is outside the catch.
                    context.SaveChanges();
                }
                // Reached only when neither the early return nor the catch fired. The log row has
                // already been saved.
                return paradigmGatewayResponse;
            }
        }

        #endregion

        /// <summary>
        /// Returns null or empty input unchanged. Requests with 3 to 15 parts, or fewer than 3, are
        /// returned unmasked.
        /// </summary>
        private string MaskRequestForLog(string request)
        {
            if (string.IsNullOrEmpty(request))
            {
                return request;
            }
            var parts = request.Split('&');
            if (parts.Length == 3)
            {
                return RemovePassword(request);
            }
            if (parts.Length > 15)
            {
                return RemoveCardInformation(request);
            }
            return request;
        }

        /// <summary>
        /// Each pair of tags marks a value, which is cut out while both tags stay in place. For
        /// example, "&amp;S03=1234&amp;S04=" becomes "&amp;S03=&amp;S04=" and CardNumber becomes
        /// "1234". A value is cut only when its tag is directly followed, somewhere later, by the
        /// expected next tag; otherwise that field is left as is. The order of steps matters, since
        /// later indexes are taken from the already shortened string.
        /// </summary>
        public string RemoveCardInformation(string Request)
        {

            string Request_Modified = string.Empty;
            Request_Modified = Request;
            int BeginningIndex = 0;
            int EndIndex = 0;


            BeginningIndex = Request_Modified.IndexOf("&S03=");
            EndIndex = Request_Modified.IndexOf("&S04=");
            if (BeginningIndex != -1 && EndIndex > BeginningIndex)
            {
                CardNumber = Convert.ToString(Request_Modified.Substring((BeginningIndex + 5), (EndIndex - BeginningIndex - 5)).ToString());
                Request_Modified = Request_Modified.Substring(0, BeginningIndex + 5) + Request_Modified.Substring(EndIndex);
            }
            BeginningIndex = Request_Modified.IndexOf("&S04=");
            EndIndex = Request_Modified.IndexOf("&S05=");
            if (BeginningIndex != -1 && EndIndex > BeginningIndex)
            {
                ExpiryDate = Convert.ToString(Request_Modified.Substring((BeginningIndex + 5), (EndIndex - BeginningIndex - 5)).ToString());
                Request_Modified = Request_Modified.Substring(0, BeginningIndex + 5) + Request_Modified.Substring(EndIndex);
            }
            BeginningIndex = Request_Modified.IndexOf("&S06=");
            EndIndex = Request_Modified.IndexOf("&S07=");
            if (BeginningIndex != -1 && EndIndex > BeginningIndex)
            {
                CVV = Convert.ToString(Request_Modified.Substring((BeginningIndex + 5), (EndIndex - BeginningIndex - 5)).ToString());
                Request_Modified = Request_Modified.Substring(0, BeginningIndex + 5) + Request_Modified.Substring(EndIndex);
            }
            BeginningIndex = Request_Modified.IndexOf("&S07=");
            EndIndex = Request_Modified.IndexOf("&S08=");
            if (BeginningIndex != -1 && EndIndex > BeginningIndex)
            {
                Track2Data = Convert.ToString(Request_Modified.Substring((BeginningIndex + 5), (EndIndex - BeginningIndex - 5)).ToString());
                Request_Modified = Request_Modified.Substring(0, BeginningIndex + 5) + Request_Modified.Substring(EndIndex);
            }
            BeginningIndex = Request_Modified.IndexOf("&S12=");
            EndIndex = Request_Modified.IndexOf("&S13=");
            if (BeginningIndex != -1 && EndIndex > BeginningIndex)
            {
                EncryptionPIN = Convert.ToString(Request_Modified.Substring((BeginningIndex + 5), (EndIndex - BeginningIndex - 5)).ToString());
                Request_Modified = Request_Modified.Substring(0, BeginningIndex + 5) + Request_Modified.Substring(EndIndex);
            }
            BeginningIndex = Request_Modified.IndexOf("&S37=");
            EndIndex = Request_Modified.IndexOf("&S38=");
            if (BeginningIndex != -1 && EndIndex > BeginningIndex)
            {
                EMVData = Convert.ToString(Request_Modified.Substring((BeginningIndex + 5), (EndIndex - BeginningIndex - 5)).ToString());
                Request_Modified = Request_Modified.Substring(0, BeginningIndex + 5) + Request_Modified.Substring(EndIndex);
            }


            return Request_Modified;
        }

        /// <summary>
        /// Drops everything from the last '=' onward. For example, "S00=1&amp;S01=u&amp;S02=p"
        /// becomes "S00=1&amp;S01=u&amp;S02". Input with no '=' is returned unchanged.
        /// </summary>
        public string RemovePassword(string Request)
        {

            string Request_Modified = string.Empty;
            int lastEquals = Request.LastIndexOf('=');
            if (lastEquals < 0)
            {
                return Request;
            }
            Request_Modified = Request.Substring(0, lastEquals);
            return Request_Modified;
        }

        /// <summary>
        /// The parameters shadow the instance fields of the same names. Returns an empty string
        /// when the payload is null or empty. Otherwise it removes every '|' and then every
        /// occurrence of each non-empty captured value.
        /// </summary>
        public string RemovePayloadCardInformation(string CardNumber, string ExpiryDate, string CVV, string Track2Data, string EncryptionPIN, string EMVData, string FirstaDatePayLoad)
        {
            string Request_Modified = string.Empty;
            if (!string.IsNullOrEmpty(FirstaDatePayLoad))
            {
                Request_Modified = FirstaDatePayLoad.Replace("|", string.Empty);
                if (!string.IsNullOrEmpty(CardNumber))
                {
                    Request_Modified = Request_Modified.Replace(CardNumber, "");
                }
                if (!string.IsNullOrEmpty(ExpiryDate))
                {
                    Request_Modified = Request_Modified.Replace(ExpiryDate, "");
                }
                if (!string.IsNullOrEmpty(CVV))
                {
                    Request_Modified = Request_Modified.Replace(CVV, "");
                }
                if (!string.IsNullOrEmpty(Track2Data))
                {
                    // The '=' inside the track data is matched in the payload as 'D'. For example,
                    // "123=456" is searched as "123D456".
                    Track2Data = Track2Data.Replace("=", "D");
                    Request_Modified = Request_Modified.Replace(Track2Data, "");
                }
                if (!string.IsNullOrEmpty(EncryptionPIN))
                {
                    Request_Modified = Request_Modified.Replace(EncryptionPIN, "");
                }
                if (!string.IsNullOrEmpty(EMVData))
                {
                    // The EMV data is uppercased before matching, so the value is found only if
                    // the payload holds it in uppercase.
                    Request_Modified = Request_Modified.Replace(EMVData.ToUpper(), "");
                }

            }
            return Request_Modified;
        }

    }
}
