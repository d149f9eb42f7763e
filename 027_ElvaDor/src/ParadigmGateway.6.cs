/*
 * Exposes service operations that forward payment requests to a remote JSON endpoint and return
 * its replies, plus thin wrappers over data-access classes, a card BIN lookup, ticket calls to the
 * NorbeLor client and ACH calls to BLDetails. The outbound payment calls share one pattern:
 * overwrite the request's credentials from web.config, stamp a time-based ReferenceKey, sign
 * selected fields with HMACSHA1 under the SolbeLixKey setting, serialize the request with
 * JavaScriptSerializer and POST it. EbtRefundApi and OTPRequestApi also store the outgoing JSON
 * through TortanorBL.saveRequest and link the reply to that row with saveResponse. Most operations
 * catch exceptions, write them with WriteLog and return a default-constructed result rather than
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Security;
using System.ServiceModel;
using System.Web;
using System.Web.Configuration;
using System.Net;
using System.IO;
using SolbeLix.PreAuthorize;
using System.Security.Cryptography;
using System.Web.Script.Serialization;
using SolbeLix;
using SolbeLix.PreAuthorize.PreAuthorizeResponse;
using SolbeLix.OTPRequest;
using CalvoVia;
using SolbeLix.EbtRefund;
using TortaNorBAL;
using SolbeLix.PreAuthCapture.PreAuthCaptureRequest;
using SolbeLix.PreAuthCapture.PreAuthCaptureResponse;
using Newtonsoft.Json;
using CalvoVia.Model.Common;
using CalvoVia.Model.CardNumberDetail;
using CalvoVia.Model.Reverse;
using CalvoVia.Model.TortaNorPinLessDebitRequestModel;
using CalvoVia.Model.Initiate;
using CalvoVia.Model.IPDAuthorize;
using CalvoVia.Model.TortaNorRequestResponse;
using NorbeLor.Model.CreateTicket;
using NorbeLor.Model.GetTicketDetails;
using NorbeLor.Model.AddExternalPaymentToTicket;
using NorbeLor.Model;
using System.ServiceModel.Web;
using System.ServiceModel.Channels;
using System.ServiceModel.Activation;
using ACHProfitStar.ModelAch;
using ACHProfitStar.BAL;
using System.Net.Http;


namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {
        /// <summary>
        /// Sends an EBT refund for an existing transaction and logs both request and reply. The
        /// caller's Credentials object must be non-null because its fields are overwritten here.
        /// Only WebException is caught, so a missing config key, a bad Amount or a failed database
        /// save reaches the caller as an exception.
        /// </summary>
        public EbtRefundResponse EbtRefundApi(EbtRefundRequest objEbtRefundRequest, OtherParameter otherParameter)
        {
            // Holds the id returned by saveRequest so saveResponse can attach the reply to the
            // same stored request.
            Int32 pSAPId = 0;
            EbtRefundResponse objRespnse = new EbtRefundResponse();

            // Whatever credentials the caller sent are replaced by the configured ones. A missing
            // key makes AppSettings return null, and ToString then throws before the try block.
            objEbtRefundRequest.Credentials.MerchantId = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
            objEbtRefundRequest.Credentials.UserName = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
            objEbtRefundRequest.Credentials.Password = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
            objEbtRefundRequest.Credentials.Version = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();

            // Local time formatted to 14 digits: two each for year, month, day, hour, minute,
            // second and hundredths of a second. Two calls within the same hundredth get the same
            // key.
            string referenceKey = DateTime.Now.ToString("yyMMddHHmmssff");
            objEbtRefundRequest.ReferenceKey = referenceKey;

            // The signed string is MerchantId&UserName&TranId&ReferenceKey. Its field order must
            // match what the receiving side recomputes, so changing the order or the separator
            // breaks verification.
            objEbtRefundRequest.SignatureHash = HMACSHA1(System.Web.Configuration.WebConfigurationManager.AppSettings["SolbeLixKey"].ToString(), objEbtRefundRequest.Credentials.MerchantId + "&" + objEbtRefundRequest.Credentials.UserName + "&" +
                                                                                                                                      objEbtRefundRequest.TranId + "&" + objEbtRefundRequest.ReferenceKey);

            // The operation name and the json format flag are appended to the base URL from
            // TortaNorURL, so that setting needs its trailing slash.
            string URL = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorURL"].ToString() + "EbtRefund?format=json";
            try
            {

                JavaScriptSerializer myJavaScriptSerializer = new JavaScriptSerializer();
                // Serialization happens after credentials, key and signature are set, so all of
                // them are in the posted body and in the RequestData column saved below.
                var tranDataJSON = myJavaScriptSerializer.Serialize(objEbtRefundRequest);
                TortanorBL bl = new TortanorBL();

                saveTortanorRequest objTortanorRequest = new saveTortanorRequest();
                objTortanorRequest.Amount = Convert.ToDouble(objEbtRefundRequest.Amount);
                objTortanorRequest.CreationDate = DateTime.UtcNow;
                objTortanorRequest.FunctionName = "EbtRefundApi";
                objTortanorRequest.RequestData = tranDataJSON;
                objTortanorRequest.MerchantId = objEbtRefundRequest.Credentials.MerchantId;
                objTortanorRequest.UserName = objEbtRefundRequest.Credentials.UserName;
                // otherParameter is optional; when it is null the invoice, user, industry,
                // reference and card-type columns stay unset.
                if (otherParameter != null)
                {
                    objTortanorRequest.InvoiceNumber = otherParameter.InvoiceNumber;
                    objTortanorRequest.UserId = otherParameter.UserId;
                    objTortanorRequest.IndustryType = otherParameter.IndustryType;
                    objTortanorRequest.ReferenceId = otherParameter.ReferenceId;
                    objTortanorRequest.CardType = otherParameter.CardType;
                    objTortanorRequest.CardIssuer = otherParameter.CardIssuer;
                }
                // The request row is written before any network call, so a request that later
                // fails to send still leaves a stored row with no response linked to it.
                pSAPId = bl.saveRequest(objTortanorRequest);

                // This is a process-wide setting on ServicePointManager. It affects every later
                // HttpWebRequest in the application, not just this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var httpWebRequest = (HttpWebRequest)WebRequest.Create(URL);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                // ContentLength has to be set before GetRequestStream is called, because
                // HttpWebRequest fixes the header once the stream is opened.
                httpWebRequest.ContentLength = tranDataJSON.Length;

                // Disposing the writer flushes and closes the request stream, and that must happen
                // before GetResponse sends the request.
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(tranDataJSON);
                }

                // GetResponse throws WebException for connection failures and for non-success HTTP
                // status codes. Either case goes to the catch block below, leaving objRespnse as
                // the empty instance created at the top.
                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    var responseData = streamReader.ReadToEnd();
                    objRespnse = myJavaScriptSerializer.Deserialize<EbtRefundResponse>(responseData);

                    bl = new TortanorBL();
                    saveTortanorResponse objResponse = new saveTortanorResponse();
                    objResponse.ResponseData = responseData;
                    // Only an ErrorCode of exactly "00" is stored as Success; any other code,
                    // including null, is stored as Failure.
                    objResponse.status = objRespnse.ErrorCode == "00" ? "Success" : "Failure";
                    objResponse.ResponseCode = objRespnse.ResponseCode;
                    objResponse.TranId = objRespnse.TranId;
                    objResponse.ErrorMessage = objRespnse.ErrorMessage;
                    // Links the reply to the stored request row through pSAPId. The reassigned
                    // value is not read again.
                    pSAPId = bl.saveResponse(objResponse, pSAPId);
                }
            }
            catch (WebException ex)
            {
                // Only network and HTTP failures are logged here. The method then returns the
                // empty response, so callers cannot tell a send failure from a reply with empty
                // fields.
                WriteLog(" TortaNor EbtRefundApi: " + ex);
            }
            finally
            {

            }
            return objRespnse;
        }

        /// <summary>
        /// Requests a one-time password for a card. It follows the same sign, store, post and
        /// store-reply sequence as EbtRefundApi, with card data in place of otherParameter.
        /// </summary>
        public OTPResponse OTPRequestApi(OTPRequest objOTPRequest)
        {
            Int32 pSAPId = 0;
            OTPResponse objRespnse = new OTPResponse();

            objOTPRequest.Credentials.MerchantId = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
            objOTPRequest.Credentials.UserName = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
            objOTPRequest.Credentials.Password = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
            objOTPRequest.Credentials.Version = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();

            string referenceKey = DateTime.Now.ToString("yyMMddHHmmssff");
            objOTPRequest.ReferenceKey = referenceKey;

            // This signature covers the raw CardNumberData instead of a transaction id:
            // MerchantId&UserName&CardNumberData&ReferenceKey.
            objOTPRequest.SignatureHash = HMACSHA1(System.Web.Configuration.WebConfigurationManager.AppSettings["SolbeLixKey"].ToString(), objOTPRequest.Credentials.MerchantId + "&" + objOTPRequest.Credentials.UserName + "&" +
                                                                                                                                      objOTPRequest.CardNumberInfo.CardNumberData + "&" + objOTPRequest.ReferenceKey);

            string URL = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorURL"].ToString() + "OTPRequest?format=json";
            try
            {

                JavaScriptSerializer myJavaScriptSerializer = new JavaScriptSerializer();
                var tranDataJSON = myJavaScriptSerializer.Serialize(objOTPRequest);
                TortanorBL bl = new TortanorBL();

                saveTortanorRequest objTortanorRequest = new saveTortanorRequest();
                objTortanorRequest.Amount = Convert.ToDouble(objOTPRequest.Amount);
                objTortanorRequest.CardDataType = objOTPRequest.CardNumberInfo.CardDataType;
                // Only the first six digits of the trimmed card number are stored. A trimmed value
                // shorter than six characters throws ArgumentOutOfRangeException, which is not
                // caught here.
                objTortanorRequest.CardNumber = objOTPRequest.CardNumberInfo.CardNumberData.Trim().Substring(0, 6);
                // Keeps the last four characters. For a 16-character number the start index is 16
                // − 4 = 12, giving characters 12 to 15.
                objTortanorRequest.CardNumberLastDigit = objOTPRequest.CardNumberInfo.CardNumberData.Trim().Substring(objOTPRequest.CardNumberInfo.CardNumberData.Trim().Length - 4, 4);
                objTortanorRequest.CreationDate = DateTime.UtcNow;
                objTortanorRequest.FunctionName = "OTPRequestApi";
                objTortanorRequest.RequestData = tranDataJSON;
                objTortanorRequest.MerchantId = objOTPRequest.Credentials.MerchantId;
                objTortanorRequest.UserName = objOTPRequest.Credentials.UserName;
                // Unlike EbtRefundApi, this path has no invoice or user context to copy into the
                // stored request.
                pSAPId = bl.saveRequest(objTortanorRequest);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var httpWebRequest = (HttpWebRequest)WebRequest.Create(URL);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = tranDataJSON.Length;

                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(tranDataJSON);
                }

                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    var responseData = streamReader.ReadToEnd();
                    objRespnse = myJavaScriptSerializer.Deserialize<OTPResponse>(responseData);

                    bl = new TortanorBL();
                    saveTortanorResponse objResponse = new saveTortanorResponse();
                    objResponse.ResponseData = responseData;
                    objResponse.status = objRespnse.ErrorCode == "00" ? "Success" : "Failure";
                    // The reply exposes TranID with this casing, unlike TranId on the refund
                    // response.
                    objResponse.TranId = objRespnse.TranID;
                    objResponse.ErrorMessage = objRespnse.ErrorMessage;
                    pSAPId = bl.saveResponse(objResponse, pSAPId);
                }
            }
            catch (WebException ex)
            {
                // A network or HTTP failure leaves an empty OTPResponse, and the stored request
                // row gets no response row.
                WriteLog(" TortaNor OTPRequestApi: " + ex);
            }
            finally
            {

            }
            return objRespnse;
        }

        /// <summary>
        /// Signs and posts a pre-authorization but writes nothing through TortanorBL, so these
        /// calls leave no request or response rows.
        /// </summary>
        public SolbeLix.PreAuthorize.PreAuthorizeResponse.PreAuthorizeResponse PreAuthorizeApi(PreAuthorizeRequest objPreAuthorizeRequest)
        {
            SolbeLix.PreAuthorize.PreAuthorizeResponse.PreAuthorizeResponse objRespnse = new SolbeLix.PreAuthorize.PreAuthorizeResponse.PreAuthorizeResponse();
            objPreAuthorizeRequest.Credentials.MerchantId = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
            objPreAuthorizeRequest.Credentials.UserName = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
            objPreAuthorizeRequest.Credentials.Password = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
            objPreAuthorizeRequest.Credentials.Version = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();

            string referenceKey = DateTime.Now.ToString("yyMMddHHmmssff");
            objPreAuthorizeRequest.ReferenceKey = referenceKey;

            // Amount is in the signed string as its ToString() text:
            // MerchantId&UserName&CardNumberData&Amount&ReferenceKey. The signing side and the
            // receiving side must produce the same text for the amount.
            objPreAuthorizeRequest.SignatureHash = HMACSHA1(System.Web.Configuration.WebConfigurationManager.AppSettings["SolbeLixKey"].ToString(), objPreAuthorizeRequest.Credentials.MerchantId + "&" + objPreAuthorizeRequest.Credentials.UserName + "&" +
                                                                                                                                      objPreAuthorizeRequest.CardNumberInfo.CardNumberData + "&" + objPreAuthorizeRequest.Amount.ToString() + "&" + objPreAuthorizeRequest.ReferenceKey);

            string URL = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorURL"].ToString() + "OTPRequest?format=json";
            try
            {

                JavaScriptSerializer myJavaScriptSerializer = new JavaScriptSerializer();
                var tranDataJSON = myJavaScriptSerializer.Serialize(objPreAuthorizeRequest);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var httpWebRequest = (HttpWebRequest)WebRequest.Create(URL);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = tranDataJSON.Length;

                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(tranDataJSON);
                }

                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    var responseData = streamReader.ReadToEnd();
                    // The reply is deserialized into the fully qualified PreAuthorizeResponse
                    // type, because that name is both a namespace and a class in the imports.
                    objRespnse = myJavaScriptSerializer.Deserialize<SolbeLix.PreAuthorize.PreAuthorizeResponse.PreAuthorizeResponse>(responseData);
                }
            }
            catch (WebException ex)
            {
                // On failure the default PreAuthorizeResponse created at the top is returned.
                WriteLog(" TortaNor PreAuthorizeApi: " + ex);
            }
            finally
            {

            }
            return objRespnse;
        }

        /// <summary>
        /// Captures an earlier pre-authorization identified by TranId, with no database logging.
        /// The signature has the same four fields as the refund.
        /// </summary>
        public PreAuthCaptureResponse PreAuthCaptureApi(PreAuthCaptureRequest objPreAuthCaptureRequest)
        {
            PreAuthCaptureResponse objRespnse = new PreAuthCaptureResponse();
            objPreAuthCaptureRequest.Credentials.MerchantId = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
            objPreAuthCaptureRequest.Credentials.UserName = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
            objPreAuthCaptureRequest.Credentials.Password = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
            objPreAuthCaptureRequest.Credentials.Version = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();

            string referenceKey = DateTime.Now.ToString("yyMMddHHmmssff");
            objPreAuthCaptureRequest.ReferenceKey = referenceKey;

            // Signed as MerchantId&UserName&TranId&ReferenceKey, with no amount in the signature.
            objPreAuthCaptureRequest.SignatureHash = HMACSHA1(System.Web.Configuration.WebConfigurationManager.AppSettings["SolbeLixKey"].ToString(), objPreAuthCaptureRequest.Credentials.MerchantId + "&" + objPreAuthCaptureRequest.Credentials.UserName + "&" +
                                                                                                                                      objPreAuthCaptureRequest.TranId + "&" + objPreAuthCaptureRequest.ReferenceKey);

            string URL = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorURL"].ToString() + "PreAuthCapture?format=json";
            try
            {

                JavaScriptSerializer myJavaScriptSerializer = new JavaScriptSerializer();
                var tranDataJSON = myJavaScriptSerializer.Serialize(objPreAuthCaptureRequest);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var httpWebRequest = (HttpWebRequest)WebRequest.Create(URL);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = tranDataJSON.Length;

                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(tranDataJSON);
                }

                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    var responseData = streamReader.ReadToEnd();
                    // The reply is deserialized as is; no status mapping is applied on this path.
                    objRespnse = myJavaScriptSerializer.Deserialize<PreAuthCaptureResponse>(responseData);
                }
            }
            catch (WebException ex)
            {
                WriteLog(" TortaNor PreAuthCaptureApi: " + ex);
            }
            finally
            {

            }
            return objRespnse;
        }

        /// <summary>
        /// Returns the list from TortanorBL. On any exception it logs and returns an empty list
        /// instead of null.
        /// </summary>
        public List<TortaNorRequestResponse> TortaNorRequestResponseApi()
        {
            // Gets the running method's name by reflection, so the start log entry matches the
            // method without a hard-coded string.
            var method = MethodInfo.GetCurrentMethod().Name;
            WriteLog("start function " + method);

            List<TortaNorRequestResponse> response = new List<TortaNorRequestResponse>();
            try
            {
                TortanorBL bl = new TortanorBL();
                response = bl.GetTortaNorRequestResponse();
            }
            catch(Exception ex)
            {
                WriteLog("TortaNor TortaNorRequestResponseApi: " + ex);
                // This return and the one after the block return the same value; the catch only
                // adds logging.
                return response;
            }
            return response;
        }
        /// <summary>
        /// Looks up one stored request/response by id. Any exception yields a new, empty
        /// TortaNorRequestResponse rather than null.
        /// </summary>
        public TortaNorRequestResponse TortaNorRequestResponseByIdApi(int id)
        {
            var method = MethodInfo.GetCurrentMethod().Name;
            WriteLog("start function " + method);

            TortaNorRequestResponse response = new TortaNorRequestResponse();
            try
            {
                TortanorBL bl = new TortanorBL();
                response = bl.GetTortaNorRequestResponseById(id);
            }
            catch(Exception ex)
            {
                WriteLog("TortaNor GetTortaNorRequestResponseByIdApi: " + ex);
                return response;
            }
            return response;
        }

        /// <summary>
        /// Returns the model from GetTortaNorPinLessDebitRequest, or an empty model when that call
        /// throws.
        /// </summary>
        public TortaNorPinLessDebitRequestModel TortaNorPinLessDebitRequestApi()
        {
            var method = MethodInfo.GetCurrentMethod().Name;
            WriteLog("start function " + method);

            TortaNorPinLessDebitRequestModel response = new TortaNorPinLessDebitRequestModel();
            try
            {
                TortanorBL bl = new TortanorBL();
                response = bl.GetTortaNorPinLessDebitRequest();
            }
            catch (Exception ex)
            {
                WriteLog("TortaNor TortaNorPinLessDebitRequestApi: " + ex);
                return response;
            }
            return response;
        }

        /// <summary>
        /// Passes the id and status text to TortanorBL and returns the value it reports, or 0 when
        /// it throws.
        /// </summary>
        public int UpdateTortaNorTransactionStatusApi(int id, string transactionStatus)
        {
            var method = MethodInfo.GetCurrentMethod().Name;
            WriteLog("start function " + method);

            int responseId = 0;
            try
            {
                TortanorBL bl = new TortanorBL();
                responseId = bl.UpdateTortaNorTransactionStatus(id, transactionStatus);
            }
            catch (Exception ex)
            {
                WriteLog("TortaNor UpdateTortaNorTransactionStatusApi: " + ex);
                return responseId;
            }
            return responseId;
        }

        /// <summary>
        /// Looks up issuer details for a card from its leading six digits using the
        /// TortaNorBinListUrl service, and parses the JSON with Newtonsoft. Every failure, from a
        /// missing setting to a bad reply, is caught and yields an empty model.
        /// </summary>
        public CardNumberDetailResponseModel GetCardNumbeDetailApi(long cardNumber)
        {
            var method = MethodInfo.GetCurrentMethod().Name;
            WriteLog("start function " + method);

            CardNumberDetailResponseModel response = new CardNumberDetailResponseModel();
            // The WebClient is created outside the try block so that finally can always dispose
            // it.
            WebClient w = new WebClient();
            try
            {
                string url = System.Web.Configuration.WebConfigurationManager.AppSettings["TortaNorBinListUrl"].ToString();
                // The long is turned back into text, so leading zeros are not kept. A number with
                // fewer than six digits throws here, and the handler below catches it.
                string binNumber = Convert.ToString(cardNumber).Substring(0, 6);
                // The six digits are appended straight to the configured URL, so the setting must
                // end where the BIN belongs.
                string JSONresult = w.DownloadString(url + binNumber);
                response = JsonConvert.DeserializeObject<CardNumberDetailResponseModel>(JSONresult);
            }
            catch (Exception ex)
            {
                WriteLog("TortaNor GetCardNumbeDetailApi : " + ex);
            }
            finally
            {
                w.Dispose();
            }
            return response;
        }

        /// <summary>
        /// Returns the model from GetTortaNorInitiateRequest, or an empty model on any exception.
        /// </summary>
        public InitiateRequestModel TortaNorInitiateRequestApi()
        {
            var method = MethodInfo.GetCurrentMethod().Name;
            WriteLog("start function " + method);

            InitiateRequestModel response = new InitiateRequestModel();
            try
            {
                TortanorBL bl = new TortanorBL();
                response = bl.GetTortaNorInitiateRequest();
            }
            catch (Exception ex)
            {
                WriteLog("TortaNor TortaNorInitiateRequesttApi: " + ex);
                return response;
            }
            return response;
        }

        /// <summary>
        /// Returns the model from GetTortaNorIPDAuthorizeRequest, or an empty model on any
        /// exception.
        /// </summary>
        public IPDAuthorizeRequestModel TortaNorIPDAuthorizeRequestApi()
        {
            var method = MethodInfo.GetCurrentMethod().Name;
            WriteLog("start function " + method);

            IPDAuthorizeRequestModel response = new IPDAuthorizeRequestModel();
            try
            {
                TortanorBL bl = new TortanorBL();
                response = bl.GetTortaNorIPDAuthorizeRequest();
            }
            catch (Exception ex)
            {
                WriteLog("TortaNor TortaNorIPDAuthorizeRequestApi: " + ex);
                return response;
            }
            return response;
        }

        /// <summary>
        /// Returns the model from GetTortaNorReverseRequest, or an empty model on any exception.
        /// </summary>
        public ReverseRequestModel TortaNorReverseRequestApi()
        {
            var method = MethodInfo.GetCurrentMethod().Name;
            WriteLog("start function " + method);

            ReverseRequestModel response = new ReverseRequestModel();
            try
            {
                TortanorBL bl = new TortanorBL();
                response = bl.GetTortaNorReverseRequest();
            }
            catch (Exception ex)
            {
                WriteLog("TortaNor TortaNorReverseRequestApi: " + ex);
                return response;
            }
            return response;
        }

        /// <summary>
        /// The BL method takes the code first and the id second, the reverse of this method's own
        /// parameter order.
        /// </summary>
        public int TortaNorUpdateAccuResponseCodeApi(int currentId, string accuResponseCode)
        {
            int responseId = 0;
            // TortanorBL is constructed outside the try block, so an exception in its constructor
            // reaches the caller instead of returning 0.
            TortanorBL bl = new TortanorBL();
            try
            {
                responseId = bl.UpdateAccuResponseCode(accuResponseCode, currentId);
            }
            catch (Exception ex)
            {
                WriteLog("TortaNor Update AccuResponseCode Api: " + ex);
                return responseId;
            }
            return responseId;
        }

        /// <summary>
        /// Reads a named HTTP header from the current WCF call. It returns the header value, null
        /// when the header is absent, or an empty string when the lookup throws, for example when
        /// there is no OperationContext.
        /// </summary>
        public string GetHeaderValue(string headerParameterId)
        {
            string headerValueString = string.Empty;
            try
            {
                // "httpRequest" is the key under which WCF stores HttpRequestMessageProperty for
                // calls over HTTP.
                object headerProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
                headerValueString = ((HttpRequestMessageProperty)headerProperty).Headers[headerParameterId];
            }
            catch (Exception ex)
            {
                // Failures are logged under a fixed message whatever header was requested.
                WriteLog("Get Gift Card Merchant Logo Image: " + ex);
            }
            return headerValueString;
        }

        /// <summary>
        /// Creates a ticket through the NorbeLor client. The username and apikey come from request
        /// headers, not from parameters. Nothing here catches exceptions.
        /// </summary>
        public Example CreateTicket(string locationId, string revctrid, string employee_id, string ticket_name, string order_type_id)
        {
            NorbeLor.Model.NorbeLor api = new NorbeLor.Model.NorbeLor();
            Example value = new Example();
            // A missing header reaches the client as null or an empty string; it is not checked
            // here.
            value = api.CreateTicket(GetHeaderValue("username"), GetHeaderValue("apikey"), locationId, revctrid, employee_id, ticket_name, order_type_id);
            return value;
        }
        /// <summary>
        /// Fills username and apikey from headers into the caller's request object before passing
        /// it on, so the caller's object is changed.
        /// </summary>
        public NorbeLor.Model.CreateTicket.AddMenuItem.RootObject AddItemToTicket(NorbeLor.Model.Request1.Request Request)
        {
            NorbeLor.Model.NorbeLor api = new NorbeLor.Model.NorbeLor();
            NorbeLor.Model.CreateTicket.AddMenuItem.RootObject value = new NorbeLor.Model.CreateTicket.AddMenuItem.RootObject();
            Request.username = GetHeaderValue("username");
            Request.apikey = GetHeaderValue("apikey");
            value = api.AddMenu(Request);
            return value;
        }

        public NorbeLor.Model.GetTicketDetails.RootObject GetTicketDetails(string unique_location_id, string ticket_id, string stan)
        {
            NorbeLor.Model.NorbeLor api = new NorbeLor.Model.NorbeLor();
            NorbeLor.Model.GetTicketDetails.RootObject value = new NorbeLor.Model.GetTicketDetails.RootObject();
            // The client takes location, username, ticket id, apikey and stan in that order, with
            // the header values placed between the parameters.
            value = api.GetTicketDetails(unique_location_id, GetHeaderValue("username"), ticket_id, GetHeaderValue("apikey"), stan);
            return value;
        }

        /// <summary>
        /// Same header-copying pattern as AddItemToTicket; the caller's model gets apikey and
        /// username set.
        /// </summary>
        public NorbeLor.Model.PayTickets.Rootobjects AddExternalPaymentToTicket(AddExternalPaymentToTicketModel Request)
        {
            NorbeLor.Model.NorbeLor api = new NorbeLor.Model.NorbeLor();
            NorbeLor.Model.PayTickets.Rootobjects value = new NorbeLor.Model.PayTickets.Rootobjects();
            Request.apikey = GetHeaderValue("apikey");
            Request.username = GetHeaderValue("username");
            value = api.AddExternalPaymentToTicket(Request);
            return value;
        }

        /*-------------------------------ACH API's----------------------------------*/
        public TestConnectionResponse TestConnection()
        {
            // TestConnection starts the ACH group. Each operation logs the request, calls
            // BLDetails and logs the reply. On an exception it logs the inner exception and the
            // message, then returns an empty response.
            var method = MethodInfo.GetCurrentMethod().Name;
            // This operation has no input, so the request log line carries no payload.
            WriteLog("TestConnection Request: ");
            WriteLog("start function " + method);
            TestConnectionResponse response = new TestConnectionResponse();
            try
            {
                BLDetails bl = new BLDetails();
                response = bl.TestConnection();
                WriteLog("TestConnection Response: ");
            }
            catch (Exception ex)
            {
                // Convert.ToString returns an empty string when there is no inner exception, so
                // this line can be blank while the next one holds the message.
                WriteLog("Test Connection : " + Convert.ToString(ex.InnerException));
                WriteLog("Test Connection Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }
        /// <summary>
        /// Checks the supplied credentials through BLDetails. The whole request object, including
        /// any credential fields it holds, is serialized into the log.
        /// </summary>
        public TestCredentialsResponse TestCredentials(TestCredentialsRequest objTestCredentialRequest)
        {
            var method = MethodInfo.GetCurrentMethod().Name;
            WriteLog("Test Credentials Request: " + new JavaScriptSerializer().Serialize(objTestCredentialRequest));
            WriteLog("start function " + method);
            TestCredentialsResponse response = new TestCredentialsResponse();
            try
            {
                BLDetails bl = new BLDetails();
                response = bl.TestCredentials(objTestCredentialRequest);
                // The reply is logged only on success; after an exception only the error lines are
                // written.
                WriteLog("Test Credentials Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Test Credentials : " + Convert.ToString(ex.InnerException));
                WriteLog("Test Credentials Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }
        /// <summary>
        /// Authenticates through BLDetails. Like the other ACH calls, it logs the serialized
        /// request and response, and returns a new AuthenticateResponse on failure.
        /// </summary>
        public AuthenticateResponse Authenticate(AuthenticateReq objAuthenticateReq)
        {
            var method = MethodInfo.GetCurrentMethod().Name;
            WriteLog("Authenticate Request: " + new JavaScriptSerializer().Serialize(objAuthenticateReq));
            WriteLog("start function " + method);
            AuthenticateResponse response = new AuthenticateResponse();
            try
            {
                BLDetails bl = new BLDetails();
                response = bl.Authenticate(objAuthenticateReq);
                WriteLog("Authenticate  Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Authenticate  : " + Convert.ToString(ex.InnerException));
                WriteLog("Authenticate  Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }
        /// <summary>
        /// Fetches locations through BLDetails. A BL exception gives a new GetLocationsResponse,
        /// not null.
        /// </summary>
        public GetLocationsResponse GetLocations(GetLocationsRequest objGetLocationsRequest)
        {
            var method = MethodInfo.GetCurrentMethod().Name;
            WriteLog("GetLocations Request: " + new JavaScriptSerializer().Serialize(objGetLocationsRequest));
            WriteLog("start function " + method);
            GetLocationsResponse response = new GetLocationsResponse();
            try
            {
                BLDetails bl = new BLDetails();
                response = bl.GetLocations(objGetLocationsRequest);
                WriteLog("GetLocations  Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("GetLocations  : " + Convert.ToString(ex.InnerException));
                WriteLog("GetLocations  Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }
        /// <summary>
        /// Fetches settings through BLDetails. A BL exception gives a new GetSettingsResponse, not
        /// null.
        /// </summary>
        public GetSettingsResponse GetSettings(GetSettingsReqst objGetSettingsRequest)
        {
            var method = MethodInfo.GetCurrentMethod().Name;
            WriteLog("GetSettings Request: " + new JavaScriptSerializer().Serialize(objGetSettingsRequest));
            WriteLog("start function " + method);
            GetSettingsResponse response = new GetSettingsResponse();
            try
            {
                BLDetails bl = new BLDetails();
                response = bl.GetSettings(objGetSettingsRequest);
                WriteLog("GetSettings  Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Get Settings  : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Settings  Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }
        

        /*-------------------------------ACH API's----------------------------------*/

    }
}
