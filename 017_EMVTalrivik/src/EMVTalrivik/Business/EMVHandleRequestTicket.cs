/*
 * Takes an ampersand-separated name-value request, sends it on through
 * ParseXmlNAction.ParseNSendRequest, and writes one LogDetails row per call, with card data
 * stripped unless the IsTalriVikCardLog setting is true. ProcessRequest branches on the function
 * code. Code 202, and code 204 with secondary code 503, become an authorization followed by a
 * capture when the first response tag holds 0; other 204 requests get their S00 rewritten once,
 * and any other code passes through unchanged. RemoveCardInformation blanks six fields and keeps
 * their values in instance fields. RemovePayloadCardInformation later cuts those same values from
 * the outbound payload.
 */
using System;
using System.Linq;
using System.Text;
using ParadigmGateway.Business;
using ParadigmGateway.Utility;
using ParadigmStaticValue = PelbeTo.Utility.ParadigmStaticValue;
using System.Configuration;
using EMVTalrivik.Entities;

namespace EMVTalrivik.Business
{
    public class EMVHandleRequestTicket
    {
        /// <summary>
        /// Passed by ref to every ParseNSendRequest call in ProcessRequest; finally reads them into
        /// FirstDataResponse and FirstDataRequest and then clears both.
        /// </summary>
        StringBuilder FirstaDateResponse = new StringBuilder();
        StringBuilder FirstaDatePayLoad = new StringBuilder();
        /// <summary>
        /// Card values captured by RemoveCardInformation and handed to RemovePayloadCardInformation
        /// in finally; they keep their last values until a later RemoveCardInformation call
        /// overwrites them.
        /// </summary>
        string CardNumber = string.Empty;
        string ExpiryDate = string.Empty;
        string CVV = string.Empty;
        string Track2Data = string.Empty;
        string EncryptionPIN = string.Empty;
        string EMVData = string.Empty;
        public EMVHandleRequestTicket()
        {
            // Runs GenericHandler.GetConfigData once per instance, so it has run before any
            // ProcessRequest call on that instance.
            GenericHandler.GetConfigData();
        }

        /// <summary>
        /// This function used to handle the request
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public string ProcessRequest(string xml)
        {
            // The incoming text is traced through MaskCardDataForTrace, so card fields are blanked
            // in the trace unless IsTalriVikCardLog is true.
            StringBuilder strProcessRequest = new StringBuilder();
            strProcessRequest.Append("xml : ");
            strProcessRequest.Append(MaskCardDataForTrace(xml));
            strProcessRequest.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("ProcessRequest", strProcessRequest.ToString());
            // The context stays open until after finally has added and saved the log row.
            using (EMVTicketParadigmDataContext dBContext = new EMVTicketParadigmDataContext())
            {
                string response;

                // This return comes before the try, so no LogDetails row is written when the
                // database check fails.
                if (!dBContext.Database.Exists())
                {
                    Reports report = new Reports();
                    return report.FormatErrorMesaageData(GenericHandler.GetResourceValue("DatabaseConnectionFailed"));
                }

                response = string.Empty;
                try
                {
                    // Instantiate Parsing object
                    ParseXmlNAction parser = new ParseXmlNAction();

                    // Branching is on the number GetFunctionCode reads from the request; 202 and
                    // 204 get special handling and every other value goes straight to the send at
                    // the last else.
                    int getFunctionCode = ParseXmlNAction.GetFunctionCode(xml);
                    if (getFunctionCode == 202)
                    {
                        //Start Auth Response if Auth successful Make Capture
                        string XMLReq = xml;
                        string resourceString = GenericHandler.GetResourceValue("Regex_RequestResponseTag");
                        string[] tagsReq = GenericHandler.SplitTagOnSeperator(XMLReq, ParadigmStaticValue.splitand, resourceString);
                        // The request is turned into an authorization by text replacement: S00=202
                        // becomes S00=102 and S23=2 becomes S23=0. Replace changes every
                        // occurrence and leaves the text as it is when the exact substring is
                        // absent.
                        string AuthReq = XMLReq.Replace("S00=202", "S00=102");
                        AuthReq = AuthReq.Replace("S23=2", "S23=0");
                        GenericHandler.CreateFunctionStartTrace("ProcessRequest", "Auth for 202 -" + MaskCardDataForTrace(AuthReq));
                        object objAuthR = parser.ParseNSendRequest(AuthReq, ref FirstaDateResponse, ref FirstaDatePayLoad);
                        string AuthR = Convert.ToString(objAuthR);
                        response = AuthR;
                        string[] tagsResp = GenericHandler.SplitTagOnSeperator(AuthR, ParadigmStaticValue.splitand, resourceString);
                        string DE39 = Convert.ToString(tagsResp[0]).Trim();
                        // The value after the equals sign in the first response tag decides the
                        // next step: a first tag ending in =0 leads to capture, and any other
                        // number ends with the auth response. A non-numeric value makes
                        // Convert.ToInt32 throw into the catch.
                        if (Convert.ToInt32(tagsResp[0].Split(ParadigmStaticValue.split_equals)[1]).Equals(0))
                        {
                            string DE11 = Convert.ToString(tagsResp[8]).Trim();
                            // Tag index 8 supplies the number written into S08; Convert.ToInt32
                            // drops leading zeros, so a tag ending in =000123 gives S08=123. A
                            // response with fewer than nine tags throws into the catch.
                            int RetrevalNumber = Convert.ToInt32(tagsResp[8].Split(ParadigmStaticValue.split_equals)[1]);
                            // Capture reuses the auth text with S23=0 changed to S23=1, and S08 is
                            // filled only where the request carried an empty S08 directly followed
                            // by an ampersand.
                            string CaptureReq = AuthReq.Replace("S23=0", "S23=1");
                            CaptureReq = CaptureReq.Replace("S08=&", "S08=" + RetrevalNumber.ToString() + "&");
                            GenericHandler.CreateFunctionStartTrace("ProcessRequest", "Capture for 202 -" + MaskCardDataForTrace(CaptureReq));
                            object objCaptureR = parser.ParseNSendRequest(CaptureReq, ref FirstaDateResponse, ref FirstaDatePayLoad);
                            string CaptureR = Convert.ToString(objCaptureR);
                            // response now holds the capture result, so the caller gets it in
                            // place of the auth result.
                            response = CaptureR;
                        }
                    }
                    else if (getFunctionCode == 204)
                    {
                        // Within code 204, the secondary code from GetFunctionCodeTalriVik picks
                        // between the auth-then-capture path for 503 and a single rewritten send.
                        int getFcBalance = ParseXmlNAction.GetFunctionCodeTalriVik(xml);
                        if (getFcBalance == 503)
                        {
                            //Start Auth Response if Auth successful Make Capture
                            string XMLReq = xml;
                            string resourceString = GenericHandler.GetResourceValue("Regex_RequestResponseTag");
                            string[] tagsReq = GenericHandler.SplitTagOnSeperator(XMLReq, ParadigmStaticValue.splitand, resourceString);
                            string AuthReq = XMLReq.Replace("S00=204", "S00=102");
                            AuthReq = AuthReq.Replace("S23=2", "S23=0");
                            GenericHandler.CreateFunctionStartTrace("ProcessRequest", "Auth for 503 -" + MaskCardDataForTrace(AuthReq));
                            object objAuthR = parser.ParseNSendRequest(AuthReq, ref FirstaDateResponse, ref FirstaDatePayLoad);
                            // An auth reply containing Invalid User is returned as is. finally
                            // still runs at that point with response still empty, so the log row
                            // carries no response text.
                            if (objAuthR.ToString().Contains("Invalid User"))
                            {
                                return objAuthR.ToString();
                            }
                            string AuthR = Convert.ToString(objAuthR);
                            response = AuthR;
                            string[] tagsResp = GenericHandler.SplitTagOnSeperator(AuthR, ParadigmStaticValue.splitand, resourceString);
                            string DE39 = Convert.ToString(tagsResp[0]).Trim();
                            if (Convert.ToInt32(tagsResp[0].Split(ParadigmStaticValue.split_equals)[1]).Equals(0))
                            {
                                string DE11 = Convert.ToString(tagsResp[8]).Trim();
                                int RetrevalNumber = Convert.ToInt32(tagsResp[8].Split(ParadigmStaticValue.split_equals)[1]);
                                string CaptureReq = AuthReq.Replace("S23=0", "S23=1");
                                CaptureReq = CaptureReq.Replace("S08=&", "S08=" + RetrevalNumber.ToString() + "&");
                                GenericHandler.CreateFunctionStartTrace("ProcessRequest", "Capture for 503 -" + MaskCardDataForTrace(CaptureReq));
                                object objCaptureR = parser.ParseNSendRequest(CaptureReq, ref FirstaDateResponse, ref FirstaDatePayLoad);
                                string CaptureR = Convert.ToString(objCaptureR);
                                response = CaptureR;
                            }
                        }
                        else
                        {
                            string xmlReq = string.Empty;

                            int getFcCompare = ParseXmlNAction.GetFunctionCodeTalriVik(xml);
                            // The secondary code maps S00=204 to 105 for 505, to 112 for 509 and
                            // to 102 for anything else. Only one send is made, with no capture
                            // step.
                            if (getFcCompare.Equals(505))
                            {
                                xmlReq = xml.Replace("S00=204", "S00=105");
                            }
                            else if (getFcCompare.Equals(509))
                            {
                                xmlReq = xml.Replace("S00=204", "S00=112");
                            }
                            else
                            {
                                xmlReq = xml.Replace("S00=204", "S00=102");
                            }


                            object objGiftCardResponse = parser.ParseNSendRequest(xmlReq, ref FirstaDateResponse, ref FirstaDatePayLoad);
                            response = Convert.ToString(objGiftCardResponse);
                        }
                    }
                    else
                    {
                        object objResponse = parser.ParseNSendRequest(xml, ref FirstaDateResponse, ref FirstaDatePayLoad);
                        response = Convert.ToString(objResponse);
                    }
                    GenericHandler.CreateFunctionStartTrace("Response", response + Environment.NewLine);
                    GenericHandler.CreateFunctionEndTrace("ProcessRequest");
                    // An empty reply from any branch is turned into a decline built by
                    // ErrorFormatResponse.
                    if (string.IsNullOrEmpty(response))
                    {
                        ParseXmlNAction errorParser = new ParseXmlNAction();
                        return errorParser.ErrorFormatResponse(ParadigmStaticValue.ResponseCodeDecline, GenericHandler.GetResourceValue("ErrorResponseMsg"));
                    }
                }
                catch (Exception ex)
                {
                    // Generate Common Error Response 
                    ErrorLogging.LogError(ex);
                    // The exception is logged and a decline is returned; finally runs afterwards
                    // with response still empty.
                    ParseXmlNAction parser = new ParseXmlNAction();
                    return parser.ErrorFormatResponse(ParadigmStaticValue.ResponseCodeDecline, GenericHandler.GetResourceValue("ErrorResponseMsg"));
                }
                finally
                {
                    // finally writes the log row on every path inside the try, including early
                    // returns and the catch.
                    LogDetails tmpLogData = new LogDetails();

                    //Start Log and Response Detail
                    if (response.IndexOf("&R02") > 0 && response.IndexOf("R01") > 0)
                    {
                        // Message is the text between R01= and &R02. For R00=0&R01=Approved&R02=x,
                        // the first Substring cuts at &R02 and the second skips the four
                        // characters of R01=, giving Approved. A match at index 0 is not taken,
                        // because the test is > 0.
                        tmpLogData.Message = response.Substring(0, response.IndexOf("&R02")).Substring(response.IndexOf("R01") + 4);
                    }
                    if (xml.IndexOf("&S02") > 0 && xml.IndexOf("S01") > 0)
                    {
                        // UserId is taken the same way, as the text between S01= and &S02 in the
                        // request.
                        tmpLogData.UserId = xml.Substring(0, xml.IndexOf("&S02")).Substring(xml.IndexOf("S01") + 4);
                    }
                    string RemoveCard = xml;
                    string[] reqNVPs = xml.Split('&');
                    // Masking runs only when the request splits into more than 15 parts, for
                    // example 16 name-value pairs. This call also refreshes the card fields that
                    // are used for the payload stripping below.
                    if (reqNVPs.Length > 15)
                    {
                        RemoveCard = RemoveCardInformation(RemoveCard);
                    }
                    // When IsTalriVikCardLog is true, both the raw request and the raw outbound
                    // payload are stored. When the setting is missing, Convert.ToBoolean(null)
                    // gives false, so masking applies.
                    bool IsTalriVikCardLog = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTalriVikCardLog"]);
                    if (IsTalriVikCardLog == true)
                    {
                        tmpLogData.Request = xml;
                    }
                    else
                    {

                        tmpLogData.Request = RemoveCard;
                    }
                    tmpLogData.Response = response;
                    if (IsTalriVikCardLog == true)
                    {
                        tmpLogData.FirstDataRequest = Convert.ToString(FirstaDatePayLoad);
                    }
                    else
                    {
                        // The payload is cleaned by plain removal of the values that
                        // RemoveCardInformation captured, so only those exact strings disappear
                        // from it.
                        tmpLogData.FirstDataRequest = RemovePayloadCardInformation(CardNumber, ExpiryDate, CVV, Track2Data, EncryptionPIN, EMVData, Convert.ToString(FirstaDatePayLoad));
                    }
                    tmpLogData.FirstDataResponse = Convert.ToString(FirstaDateResponse);
                    // Clearing after logging makes the next ProcessRequest call on this instance
                    // start with empty payload and response builders.
                    FirstaDatePayLoad.Clear();
                    FirstaDateResponse.Clear();

                    tmpLogData.API_Name = "EMVTalriVik";

                    // DateTime.Now records server local time.
                    tmpLogData.DateTime = DateTime.Now;
                    dBContext.LogDetails.Add(tmpLogData);
                    // SaveChanges runs inside finally, so an exception here leaves ProcessRequest
                    // in place of its normal return.
                    dBContext.SaveChanges();
                    //End
                }
                return response;
            }
        }
        /// <summary>
        /// This function used to Remove CC Details to Log for records
        /// </summary>
        /// <param name="Request"></param>
        /// <returns></returns>
        public string RemoveCardInformation(string Request)
        {
            // Each pass finds a start key and the next key, saves the text between them and
            // splices it out while keeping both keys. Positions are searched again after each
            // splice, because earlier removals shift them.
            string tmpLastOneReq = string.Empty;
            tmpLastOneReq = Request;
            int firstposition = 0;
            int secondpostion = 0;
            string outputstring = string.Empty;
            // The offset +5 skips the five characters of &S03=. For example, with &S03= at 10 and
            // &S04= at 19, the value starts at 15 and is 19-10-5=4 characters long.
            firstposition = tmpLastOneReq.IndexOf("&S03=");
            secondpostion = tmpLastOneReq.IndexOf("&S04=");
            // If either key is missing or out of order, that field is left in the text and its
            // instance field keeps its previous value.
            if (firstposition != -1 && secondpostion > firstposition)
            {
                CardNumber = Convert.ToString(tmpLastOneReq.Substring((firstposition + 5), (secondpostion - firstposition - 5)));
                tmpLastOneReq = tmpLastOneReq.Substring(0, firstposition + 5) + tmpLastOneReq.Substring(secondpostion);
            }
            firstposition = tmpLastOneReq.IndexOf("&S04=");
            secondpostion = tmpLastOneReq.IndexOf("&S05=");
            if (firstposition != -1 && secondpostion > firstposition)
            {
                ExpiryDate = Convert.ToString(tmpLastOneReq.Substring((firstposition + 5), (secondpostion - firstposition - 5)));
                tmpLastOneReq = tmpLastOneReq.Substring(0, firstposition + 5) + tmpLastOneReq.Substring(secondpostion);
            }
            // Values under S05 and S08 are kept; CVV runs from S06 to S07 and Track2Data from S07
            // to S08.
            firstposition = tmpLastOneReq.IndexOf("&S06=");
            secondpostion = tmpLastOneReq.IndexOf("&S07=");
            if (firstposition != -1 && secondpostion > firstposition)
            {
                CVV = Convert.ToString(tmpLastOneReq.Substring((firstposition + 5), (secondpostion - firstposition - 5)));
                tmpLastOneReq = tmpLastOneReq.Substring(0, firstposition + 5) + tmpLastOneReq.Substring(secondpostion);
            }
            firstposition = tmpLastOneReq.IndexOf("&S07=");
            secondpostion = tmpLastOneReq.IndexOf("&S08=");
            if (firstposition != -1 && secondpostion > firstposition)
            {
                Track2Data = Convert.ToString(tmpLastOneReq.Substring((firstposition + 5), (secondpostion - firstposition - 5)));
                tmpLastOneReq = tmpLastOneReq.Substring(0, firstposition + 5) + tmpLastOneReq.Substring(secondpostion);
            }
            firstposition = tmpLastOneReq.IndexOf("&S12=");
            secondpostion = tmpLastOneReq.IndexOf("&S13=");
            if (firstposition != -1 && secondpostion > firstposition)
            {
                EncryptionPIN = Convert.ToString(tmpLastOneReq.Substring((firstposition + 5), (secondpostion - firstposition - 5)));
                tmpLastOneReq = tmpLastOneReq.Substring(0, firstposition + 5) + tmpLastOneReq.Substring(secondpostion);
            }
            firstposition = tmpLastOneReq.IndexOf("&S48=");
            secondpostion = tmpLastOneReq.IndexOf("&S49=");
            if (firstposition != -1 && secondpostion > firstposition)
            {
                EMVData = Convert.ToString(tmpLastOneReq.Substring((firstposition + 5), (secondpostion - firstposition - 5)));
                tmpLastOneReq = tmpLastOneReq.Substring(0, firstposition + 5) + tmpLastOneReq.Substring(secondpostion);
            }
            // The result keeps every key, with the six values empty, for example &S03=&S04=&S05=.
            return tmpLastOneReq;
        }
        public string RemovePassword(string Request)
        {
            string tmpLastOneReq = string.Empty;
            // Everything from the last equals sign on is dropped: a=1&p=secret becomes a=1&p. Text
            // with no equals sign gives LastIndexOf -1, and Substring then throws
            // ArgumentOutOfRangeException.
            tmpLastOneReq = Request.Substring(0, Request.LastIndexOf('='));
            return tmpLastOneReq;
        }
        private string MaskCardDataForTrace(string request)
        {
            // Null or empty input, or IsTalriVikCardLog set to true, returns the request
            // unchanged.
            if (string.IsNullOrEmpty(request) || Convert.ToBoolean(ConfigurationManager.AppSettings["IsTalriVikCardLog"]))
            {
                return request;
            }
            // RemoveCardInformation overwrites the six card fields, so they are saved here and
            // restored afterwards; tracing then leaves the values that finally relies on as they
            // were.
            string cardNumber = CardNumber, expiryDate = ExpiryDate, cvv = CVV, track2Data = Track2Data, encryptionPIN = EncryptionPIN, emvData = EMVData;
            string masked = RemoveCardInformation(request);
            CardNumber = cardNumber;
            ExpiryDate = expiryDate;
            CVV = cvv;
            Track2Data = track2Data;
            EncryptionPIN = encryptionPIN;
            EMVData = emvData;
            return masked;
        }
        public string RemovePayloadCardInformation(string CardNumber, string ExpiryDate, string CVV, string Track2Data, string EncryptionPIN, string EMVData, string FirstaDatePayLoad)
        {
            // Null or empty payload gives an empty string.
            string RequestFirstaDate = string.Empty;
            string ResponseFirstaDate = string.Empty;
            if (!string.IsNullOrEmpty(FirstaDatePayLoad))
            {
                // Pipe characters are removed first, so the searches below match values that the
                // payload had split with pipes.
                RequestFirstaDate = FirstaDatePayLoad.Replace("|", string.Empty);
                // Each guard skips empty values, because String.Replace throws ArgumentException
                // when the text to find is empty.
                if (!string.IsNullOrEmpty(CardNumber))
                {
                    RequestFirstaDate = RequestFirstaDate.Replace(CardNumber, "");
                }

                if (!string.IsNullOrEmpty(ExpiryDate))
                {
                    RequestFirstaDate = RequestFirstaDate.Replace(ExpiryDate, "");
                }

                if (!string.IsNullOrEmpty(CVV))
                {
                    RequestFirstaDate = RequestFirstaDate.Replace(CVV, "");
                }

                if (!string.IsNullOrEmpty(Track2Data))
                {
                    // Equals signs in the track data become D before the search, so the form with
                    // = captured from the request matches the form with D in the payload.
                    Track2Data = Track2Data.Replace("=", "D");
                    RequestFirstaDate = RequestFirstaDate.Replace(Track2Data, "");
                }

                if (!string.IsNullOrEmpty(EncryptionPIN))
                {
                    RequestFirstaDate = RequestFirstaDate.Replace(EncryptionPIN, "");
                }

                if (!string.IsNullOrEmpty(EMVData))
                {
                    // EMV data is searched in upper case, so only an upper-case copy in the
                    // payload is removed.
                    RequestFirstaDate = RequestFirstaDate.Replace(EMVData.ToUpper(), "");
                }
            }

            return RequestFirstaDate;
        }
    }
}
