/*
 * Exposes gift-card and card-payment operations as service methods on a partial class, and each
 * method returns a typed response object to its caller. The payment methods follow one of two
 * patterns. Thin wrappers hand the request to a TortanorBL method and return a default response if
 * it throws. Direct callers stamp configured credentials onto the request, serialize it to JSON,
 * POST it to a path under a configured base URL and deserialize the reply. The two EBT methods
 * also sign the request with HMACSHA1 and persist both request and reply through TortanorBL,
 * linked by the id that saveRequest returns. Caught errors are logged with WriteLog and not
 * rethrown.
 */
using GiftCardTransaction.Business;
using MobileApp.Model;
using MobileApp.Utility;
using SolbeLix;
using SolbeLix.EbtReverse;
using SolbeLix.IncrementalAuthorization;
using SolbeLix.TransactionStatus;
using TortaNorBAL;
using CalvoVia.Model.Common;
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web.Configuration;
using System.Web.Script.Serialization;

namespace ElvaDor
{
    // Added this statement to enable the session state
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class ParadigmGateway : IParadigmGateway
    {
        /// <summary>
        /// Returns the result of the gift card handler's redeem call for the card number and order
        /// subtotal. Any exception is logged and the method returns false, so a false result covers
        /// both a declined offer and a failure.
        /// </summary>
        public bool RedeemGiftCardOffer(string GiftCardNum, decimal OrderSubTotalAmount)
        {
            // Starts false so that the fall-through return after a caught exception reports no
            // redemption.
            bool blGiftCardOfferStatus = false;

            try
            {
                GiftCardHandleRequest objGiftCardHandleRequest = new GiftCardHandleRequest();
                blGiftCardOfferStatus = objGiftCardHandleRequest.RedeemGiftCardOffer(GiftCardNum, OrderSubTotalAmount);
                return blGiftCardOfferStatus;
            }
            catch (Exception ex)
            {
                WriteLog("Get GiftCard Offer Redeem details " + ex.ToString());
            }
            return blGiftCardOfferStatus;
        }

        /// <summary>
        /// Returns the merchant logo image response only when the token check passes. On an invalid
        /// token it fills Message, Status and StatusCode from the token-expiry resource strings
        /// without calling the business layer. On an exception it returns the exception message
        /// with the failed status and status code "04".
        /// </summary>
        public DigitalGiftCardImageResponse GetGiftCardMerchantLogoImage(string MerchantId, string LoggedInUserName,int ParentUserId)
        {
            DigitalGiftCardImageResponse objDigitalGiftCardImageResponse = new DigitalGiftCardImageResponse();
            try
            {
                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                // The BLDetail instance is created before this check either way, but it is used
                // only when ValidateToken returns true.
                bool validToken = TokenHandler.ValidateToken();
                if (validToken)
                {
                    objDigitalGiftCardImageResponse = objBLDetail.GetGiftCardMerchantLogoImage(MerchantId, LoggedInUserName, ParentUserId);
                }
                else
                {
                    objDigitalGiftCardImageResponse.Message = Resource.TokenExpireMessage;
                    objDigitalGiftCardImageResponse.Status = Resource.StatusFailed;
                    objDigitalGiftCardImageResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("Get Gift Card Merchant Logo Image: " + ex.ToString());
                // Only the exception message goes back to the caller, while the full exception
                // text, including the stack trace, goes to the log.
                objDigitalGiftCardImageResponse.Message = ex.Message;
                objDigitalGiftCardImageResponse.Status = Resource.StatusFailed;
                objDigitalGiftCardImageResponse.StatusCode = "04";
                return objDigitalGiftCardImageResponse;

            }
            return objDigitalGiftCardImageResponse;
        }
        /// <summary>
        /// Computes an HMAC-SHA1 of dataToSign keyed by key, with both encoded as ASCII, and
        /// returns it as Base64; the 20-byte digest always yields a 28-character string ending in
        /// one "=". ASCIIEncoding turns any non-ASCII character into '?', so such input signs the
        /// same as a literal question mark. The method is static and keeps no state, so the three
        /// signing methods below share it.
        /// </summary>
        public static string HMACSHA1(string key, string dataToSign)
        {
            ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            byte[] keyByte = encoding.GetBytes(key);
            System.Security.Cryptography.HMACSHA1 hmacsha1 = new System.Security.Cryptography.HMACSHA1(keyByte);
            string hashValue = string.Empty;
            try
            {
                byte[] messageBytes = encoding.GetBytes(dataToSign);
                byte[] hashMessage = hmacsha1.ComputeHash(messageBytes);
                hashValue = System.Convert.ToBase64String(hashMessage);
            }
            finally
            {
                // Disposed in finally so that the keyed hash object is released even when encoding
                // or hashing throws.
                hmacsha1.Dispose();
            }
            return hashValue;
        }
        /// <summary>
        /// Delegates to TortanorBL.PSBINCheck. If that throws, the inner exception and the full
        /// exception are logged separately, and the empty response created above is returned, so
        /// the caller gets an object with default fields rather than an error.
        /// </summary>
        public PSBINCheckResponse PSBINCheckApi(PSBINCheckRequest objPSBINCheckRequest)
        {
           
            TortanorBL objTortanorBL = new TortanorBL();
            PSBINCheckResponse objPSBINCheckResponse = new PSBINCheckResponse();

            try
            {
                objPSBINCheckResponse = objTortanorBL.PSBINCheck(objPSBINCheckRequest);
            }
            catch (Exception ex)
            {
                // Convert.ToString returns an empty string when there is no inner exception, so
                // this log line does not throw on a null InnerException.
                WriteLog("TortaNor PSBINCheckApi  : " + Convert.ToString(ex.InnerException));
                WriteLog(" TortaNor PSBINCheckApi : " + ex.ToString());
            }
            return objPSBINCheckResponse;
        }

        /// <summary>
        /// Uses the same delegate-and-log pattern for TortanorBL.Initiate; a failure returns the
        /// freshly constructed InitiateResponse.
        /// </summary>
        public InitiateResponse InitiateApi(InitiateRequest objInitiateRequest)
        {
            TortanorBL objTortanorBL = new TortanorBL();
            InitiateResponse objInitiateResponse = new InitiateResponse();

            try
            {
                objInitiateResponse = objTortanorBL.Initiate(objInitiateRequest);
            }
            catch (Exception ex)
            {
                WriteLog("TortaNor InitiateApi  : " + Convert.ToString(ex.InnerException));
                WriteLog(" TortaNor InitiateApi : " + ex.ToString());
            }
            return objInitiateResponse;
        }

        /// <summary>
        /// Uses the same delegate-and-log pattern for TortanorBL.PinlessDebit.
        /// </summary>
        public PinlessDebitResponse PinlessDebitApi(PinlessDebitRequest objPinlessDebitRequest)
        {
            TortanorBL objTortanorBL = new TortanorBL();
            PinlessDebitResponse objPinlessDebitResponse = new PinlessDebitResponse();
            try
            {
                objPinlessDebitResponse = objTortanorBL.PinlessDebit(objPinlessDebitRequest);
            }
            catch (Exception ex)
            {
                WriteLog("TortaNor PinlessDebitApi  : " + Convert.ToString(ex.InnerException));
                WriteLog(" TortaNor PinlessDebitApi : " + ex.ToString());
            }
            return objPinlessDebitResponse;
        }

        /// <summary>
        /// Uses the same delegate-and-log pattern for TortanorBL.PinlessCredit.
        /// </summary>
        public PinlessCreditResponse PinlessCreditApi(PinlessCreditRequest objPinlessCreditRequest)
        {
            TortanorBL objTortanorBL = new TortanorBL();
            PinlessCreditResponse objPinlessCreditResponse = new PinlessCreditResponse();
            try
            {
                objPinlessCreditResponse = objTortanorBL.PinlessCredit(objPinlessCreditRequest);
            }
            catch (Exception ex)
            {
                WriteLog("TortaNor PinlessCreditApi  : " + Convert.ToString(ex.InnerException));
                WriteLog(" TortaNor PinlessCreditApi : " + ex.ToString());
            }
            return objPinlessCreditResponse;
        }

        /// <summary>
        /// Posts the request as JSON to the PINpad path under the configured base URL and returns
        /// the reply body unparsed in PinPadResponseHTML. Unlike the other direct callers, it adds
        /// no credentials, format query string or signature, and it does not deserialize the reply.
        /// On a WebException the response comes back with PinPadResponseHTML unset.
        /// </summary>
        public PinPadResponse PinPadApi(PinPadRequest objPinPadRequest)
        {
            PinPadResponse objPinPadResponse = new PinPadResponse();

            // Read before the try, so a missing TortaNorURL setting throws NullReferenceException
            // to the caller instead of being logged.
            string baseUrl = WebConfigurationManager.AppSettings["TortaNorURL"].ToString() + "PINpad";
            try
            {
                JavaScriptSerializer javaScript = new JavaScriptSerializer();
                string json = javaScript.Serialize(objPinPadRequest);

                // In the .NET Framework, SecurityProtocol is process-wide, so this assignment
                // limits every later outgoing connection in the application to TLS 1.2. It has to
                // run before the request opens its connection to apply here.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(baseUrl);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = json.Length;

                // Disposing the writer flushes the body and closes the request stream, and that
                // must happen before GetResponse is called.
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }

                // GetResponse throws WebException for HTTP error statuses as well as for
                // connection failures, so non-success replies end up in the catch below.
                using (StreamReader streamReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    string res = streamReader.ReadToEnd();
                    objPinPadResponse.PinPadResponseHTML = res;
                }
            }
            catch (WebException ex)
            {
                WriteLog(" TortaNor PinPadApi: " + ex.ToString());
            }
            return objPinPadResponse;
        }

        /// <summary>
        /// Uses the same delegate-and-log pattern for TortanorBL.IPDAuthorize.
        /// </summary>
        public IPDAuthorizeResponse IPDAuthorizeApi(IPDAuthorizeRequest objIPDAuthorizeRequest)
        {
            TortanorBL objTortanorBL = new TortanorBL();
            IPDAuthorizeResponse objIPDAuthorizeResponse = new IPDAuthorizeResponse();
            try
            {
                objIPDAuthorizeResponse = objTortanorBL.IPDAuthorize(objIPDAuthorizeRequest);
            }
            catch (Exception ex)
            {
                WriteLog("TortaNor IPDAuthorizeApi  : " + Convert.ToString(ex.InnerException));
                WriteLog(" TortaNor IPDAuthorizeApi : " + ex.ToString());
            }
            return objIPDAuthorizeResponse;
        }

        /// <summary>
        /// Overwrites the request's credentials with configured values, stamps a time-based
        /// reference key and signs the request. It then records the outgoing JSON with saveRequest,
        /// posts it to the EcomEbtDebit path, deserializes the reply and records it with
        /// saveResponse against the saved request id. The caller's request object is changed in
        /// place. If the call fails with WebException, the request record stays without a matching
        /// response and the empty response is returned.
        /// </summary>
        public EcomEbtDebitResponse EcomEbtDebitApi(EcomEbtDebitRequest objEcomEbtDebitRequest, OtherParameter otherParameter)
        {
            int refId = 0;
            EcomEbtDebitResponse objEcomEbtDebitResponse = new EcomEbtDebitResponse();
            // These assignments sit outside the try, so a null Credentials object or a missing
            // setting throws to the caller before anything is logged or sent.
            objEcomEbtDebitRequest.Credentials.MerchantId = WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
            objEcomEbtDebitRequest.Credentials.UserName = WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
            objEcomEbtDebitRequest.Credentials.Password = WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
            objEcomEbtDebitRequest.Credentials.Version = WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();
            // Produces fourteen digits from local time: two each for year, month, day, 24-hour
            // hour, minute, second and hundredths of a second. Two calls within the same hundredth
            // of a second therefore get the same key.
            string referenceKey = DateTime.Now.ToString("yyMMddHHmmssff");
            objEcomEbtDebitRequest.ReferenceKey = referenceKey;
            // Signs the merchant id, user name, TranId, Amount text and reference key joined by
            // '&'. For example, M1, U1, T9, amount 12.5 and key K sign the string M1&U1&T9&12.5&K.
            // The signature is computed after the credentials are replaced, so it covers the
            // configured values rather than the caller's.
            objEcomEbtDebitRequest.SignatureHash = HMACSHA1(WebConfigurationManager.AppSettings["SolbeLixKey"].ToString(), objEcomEbtDebitRequest.Credentials.MerchantId + "&" + objEcomEbtDebitRequest.Credentials.UserName + "&" + objEcomEbtDebitRequest.TranId + "&" + objEcomEbtDebitRequest.Amount.ToString() + "&" + objEcomEbtDebitRequest.ReferenceKey);

            string baseUrl = WebConfigurationManager.AppSettings["TortaNorURL"].ToString() + "EcomEbtDebit?format=json";
            try
            {
                JavaScriptSerializer javaScript = new JavaScriptSerializer();
                // Serialized after the signature is set, so SignatureHash and ReferenceKey appear
                // both in the posted body and in the stored RequestData.
                string json = javaScript.Serialize(objEcomEbtDebitRequest);
                TortanorBL objTortanorBL = new TortanorBL();
                saveTortanorRequest request = new saveTortanorRequest();
                // Amount is converted to double only for the stored record; the posted JSON keeps
                // the original value.
                request.Amount = (double)objEcomEbtDebitRequest.Amount;
                request.CardDataType = objEcomEbtDebitRequest.TransType;
                request.CreationDate = DateTime.UtcNow;
                request.FunctionName = "EcomEbtDebitApi";
                request.RequestData = json;
                request.MerchantId = objEcomEbtDebitRequest.Credentials.MerchantId;
                request.UserName = objEcomEbtDebitRequest.Credentials.UserName;
                // Without otherParameter, the invoice, user, industry, reference and card fields
                // stay at their defaults in the stored record.
                if (otherParameter != null)
                {
                    request.InvoiceNumber = otherParameter.InvoiceNumber;
                    request.UserId = otherParameter.UserId;
                    request.IndustryType = otherParameter.IndustryType;
                    request.ReferenceId = otherParameter.ReferenceId;
                    request.CardType = otherParameter.CardType;
                    request.CardIssuer = otherParameter.CardIssuer;
                }
                // Saved before the HTTP call, so the attempt is recorded even if the post fails;
                // the returned id links the later response record to it.
                refId = objTortanorBL.saveRequest(request);


                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(baseUrl);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = json.Length;

                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }

                using (StreamReader streamReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    string res = streamReader.ReadToEnd();
                    // Only WebException is caught, so a reply that cannot be deserialized throws
                    // out of this method uncaught, and no response record is saved.
                    objEcomEbtDebitResponse = javaScript.Deserialize<EcomEbtDebitResponse>(res);
                    objTortanorBL = new TortanorBL();
                    saveTortanorResponse response = new saveTortanorResponse();
                    response.ResponseData = res;
                    // Status depends only on ErrorCode: "00" gives Success, and any other value,
                    // including null, gives Failure. ResponseCode is stored alongside it but does
                    // not affect the status.
                    response.status = objEcomEbtDebitResponse.ErrorCode == "00" ? "Success" : "Failure";
                    response.ResponseCode = objEcomEbtDebitResponse.ResponseCode;
                    response.TranId = objEcomEbtDebitResponse.TranId;
                    response.ApprovalCode = objEcomEbtDebitResponse.ApprovalCode;
                    response.Network = objEcomEbtDebitResponse.Network;
                    response.ErrorMessage = objEcomEbtDebitResponse.ErrorMessage;
                    // Attaches this response record to the request record saved above through
                    // refId.
                    refId = objTortanorBL.saveResponse(response, refId);
                }
            }
            catch (WebException ex)
            {
                WriteLog(" TortaNor EcomEbtDebitApi: " + ex.ToString());
            }
            return objEcomEbtDebitResponse;
        }

        /// <summary>
        /// Uses the same delegate-and-log pattern for TortanorBL.Refund.
        /// </summary>
        public RefundResponse RefundApi(RefundRequest objRefundRequest)
        {
            TortanorBL objTortanorBL = new TortanorBL();
            RefundResponse objRefundResponse = new RefundResponse();
            try
            {
                objRefundResponse = objTortanorBL.Refund(objRefundRequest);
            }
            catch (Exception ex)
            {
                WriteLog("TortaNor RefundApi  : " + Convert.ToString(ex.InnerException));
                WriteLog(" TortaNor RefundApi : " + ex.ToString());
            }
            return objRefundResponse;
        }

        /// <summary>
        /// Uses the same delegate-and-log pattern for TortanorBL.Reverse.
        /// </summary>
        public ReverseResponse ReverseApi(ReverseRequest objReverseRequest)
        {
            TortanorBL objTortanorBL = new TortanorBL();
            ReverseResponse objReverseResponse = new ReverseResponse();
            try
            {
                objReverseResponse = objTortanorBL.Reverse(objReverseRequest);
            }
            catch (Exception ex)
            {
                WriteLog("TortaNor ReverseApi  : " + Convert.ToString(ex.InnerException));
                WriteLog(" TortaNor ReverseApi : " + ex.ToString());
            }
            return objReverseResponse;
        }

        /// <summary>
        /// Replaces the credentials, posts the request JSON to the CreateKey path and deserializes
        /// the reply. Nothing is signed or persisted, and on a WebException the default
        /// CreateKeyResponse is returned.
        /// </summary>
        public CreateKeyResponse CreateKeyApi(CreateKeyRequest objCreateKeyRequest)
        {
            CreateKeyResponse objCreateKeyResponse = new CreateKeyResponse();
            objCreateKeyRequest.Credentials.MerchantId = WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
            objCreateKeyRequest.Credentials.UserName = WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
            objCreateKeyRequest.Credentials.Password = WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
            objCreateKeyRequest.Credentials.Version = WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();

            string baseUrl = WebConfigurationManager.AppSettings["TortaNorURL"].ToString() + "CreateKey?format=json";
            try
            {
                JavaScriptSerializer javaScript = new JavaScriptSerializer();
                string json = javaScript.Serialize(objCreateKeyRequest);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(baseUrl);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = json.Length;

                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }

                using (StreamReader streamReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    string res = streamReader.ReadToEnd();
                    objCreateKeyResponse = javaScript.Deserialize<CreateKeyResponse>(res);
                }
            }
            catch (WebException ex)
            {
                WriteLog(" TortaNor CreateKeyApi: " + ex.ToString());
            }
            return objCreateKeyResponse;
        }

        /// <summary>
        /// Follows the same unsigned, unpersisted post-and-deserialize flow as CreateKeyApi,
        /// against the TokenizeCard path.
        /// </summary>
        public TokenizeCardResponse TokenizeCardApi(TokenizeCardRequest objTokenizeCardRequest)
        {
            TokenizeCardResponse objTokenizeCardResponse = new TokenizeCardResponse();

            objTokenizeCardRequest.Credentials.MerchantId = WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
            objTokenizeCardRequest.Credentials.UserName = WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
            objTokenizeCardRequest.Credentials.Password = WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
            objTokenizeCardRequest.Credentials.Version = WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();

            string baseUrl = WebConfigurationManager.AppSettings["TortaNorURL"].ToString() + "TokenizeCard?format=json";
            try
            {
                JavaScriptSerializer javaScript = new JavaScriptSerializer();
                string json = javaScript.Serialize(objTokenizeCardRequest);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(baseUrl);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = json.Length;

                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }

                using (StreamReader streamReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    string res = streamReader.ReadToEnd();
                    objTokenizeCardResponse = javaScript.Deserialize<TokenizeCardResponse>(res);
                }
            }
            catch (WebException ex)
            {
                WriteLog(" TortaNor TokenizeCardApi: " + ex.ToString());
            }
            return objTokenizeCardResponse;
        }

        /// <summary>
        /// Follows the same unsigned post-and-deserialize flow as CreateKeyApi against the
        /// PSBINCheckForToken path. It calls the endpoint directly, whereas PSBINCheckApi goes
        /// through TortanorBL.
        /// </summary>
        public PSBINCheckForTokenResponse PSBINCheckForTokenApi(PSBINCheckForTokenRequest objPSBINCheckForTokenRequest)
        {
            PSBINCheckForTokenResponse objPSBINCheckForTokenResponse = new PSBINCheckForTokenResponse();

            objPSBINCheckForTokenRequest.Credentials.MerchantId = WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
            objPSBINCheckForTokenRequest.Credentials.UserName = WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
            objPSBINCheckForTokenRequest.Credentials.Password = WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
            objPSBINCheckForTokenRequest.Credentials.Version = WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();

            string baseUrl = WebConfigurationManager.AppSettings["TortaNorURL"].ToString() + "PSBINCheckForToken?format=json";
            try
            {
                JavaScriptSerializer javaScript = new JavaScriptSerializer();
                string json = javaScript.Serialize(objPSBINCheckForTokenRequest);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(baseUrl);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = json.Length;

                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }

                using (StreamReader streamReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    string res = streamReader.ReadToEnd();
                    objPSBINCheckForTokenResponse = javaScript.Deserialize<PSBINCheckForTokenResponse>(res);
                }
            }
            catch (WebException ex)
            {
                WriteLog(" TortaNor PSBINCheckForTokenApi: " + ex.ToString());
            }
            return objPSBINCheckForTokenResponse;
        }

        /// <summary>
        /// Uses the same delegate-and-log pattern for TortanorBL.TransactionStatus.
        /// </summary>
        public TransactionStatusResponse TransactionStatusApi(TransactionStatusRequest objTransactionStatusRequest)
        {
            TortanorBL objTortanorBL = new TortanorBL();
            TransactionStatusResponse objTransactionStatusResponse = new TransactionStatusResponse();
            try
            {
                objTransactionStatusResponse = objTortanorBL.TransactionStatus(objTransactionStatusRequest);
            }
            catch (Exception ex)
            {
                WriteLog("TortaNor TransactionStatusApi  : " + Convert.ToString(ex.InnerException));
                WriteLog(" TortaNor TransactionStatusApi : " + ex.ToString());
            }
            return objTransactionStatusResponse;
        }

        /// <summary>
        /// Builds and signs the request the same way as EcomEbtDebitApi, with the same signed
        /// fields in the same order. It posts to the IncrementalAuthorization path and records
        /// neither the request nor the response.
        /// </summary>
        public IncrementalAuthorizationResponse IncrementalAuthorizationApi(IncrementalAuthorizationRequest objIncrementalAuthorizationRequest)
        {
            IncrementalAuthorizationResponse objIncrementalAuthorizationResponse = new IncrementalAuthorizationResponse();

            objIncrementalAuthorizationRequest.Credentials.MerchantId = WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
            objIncrementalAuthorizationRequest.Credentials.UserName = WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
            objIncrementalAuthorizationRequest.Credentials.Password = WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
            objIncrementalAuthorizationRequest.Credentials.Version = WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();
            string referenceKey = DateTime.Now.ToString("yyMMddHHmmssff");
            objIncrementalAuthorizationRequest.ReferenceKey = referenceKey;
            objIncrementalAuthorizationRequest.SignatureHash = HMACSHA1(WebConfigurationManager.AppSettings["SolbeLixKey"].ToString(), objIncrementalAuthorizationRequest.Credentials.MerchantId + "&" + objIncrementalAuthorizationRequest.Credentials.UserName + "&" + objIncrementalAuthorizationRequest.TranId + "&" + objIncrementalAuthorizationRequest.Amount.ToString() + "&" + objIncrementalAuthorizationRequest.ReferenceKey);

            string baseUrl = WebConfigurationManager.AppSettings["TortaNorURL"].ToString() + "IncrementalAuthorization?format=json";
            try
            {
                JavaScriptSerializer javaScript = new JavaScriptSerializer();
                string json = javaScript.Serialize(objIncrementalAuthorizationRequest);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(baseUrl);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = json.Length;

                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }

                using (StreamReader streamReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    string res = streamReader.ReadToEnd();
                    objIncrementalAuthorizationResponse = javaScript.Deserialize<IncrementalAuthorizationResponse>(res);
                }
            }
            catch (WebException ex)
            {
                WriteLog(" TortaNor IncrementalAuthorizationApi: " + ex.ToString());
            }
            return objIncrementalAuthorizationResponse;
        }

        /// <summary>
        /// Mirrors EcomEbtDebitApi, but the signature covers the merchant id, user name,
        /// OriginalData.OriginalDataIdentifier and reference key, with no transaction id or amount.
        /// OriginalData must be non-null, because it is read before the try.
        /// </summary>
        public EbtReverseResponse EbtReverseApi(EbtReverseRequest objEbtReverseRequest, OtherParameter otherParameter)
        {
            int refId = 0;
            EbtReverseResponse objEbtReverseResponse = new EbtReverseResponse();
            objEbtReverseRequest.Credentials.MerchantId = WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
            objEbtReverseRequest.Credentials.UserName = WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
            objEbtReverseRequest.Credentials.Password = WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
            objEbtReverseRequest.Credentials.Version = WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();
            string referenceKey = DateTime.Now.ToString("yyMMddHHmmssff");
            objEbtReverseRequest.ReferenceKey = referenceKey;
            // For example, M1, U1, identifier O7 and key K sign the string M1&U1&O7&K.
            objEbtReverseRequest.SignatureHash = HMACSHA1(WebConfigurationManager.AppSettings["SolbeLixKey"].ToString(), objEbtReverseRequest.Credentials.MerchantId + "&" + objEbtReverseRequest.Credentials.UserName + "&" + objEbtReverseRequest.OriginalData.OriginalDataIdentifier + "&" + objEbtReverseRequest.ReferenceKey);

            string baseUrl = WebConfigurationManager.AppSettings["TortaNorURL"].ToString() + "EbtReverse?format=json";
            try
            {
                JavaScriptSerializer javaScript = new JavaScriptSerializer();
                string json = javaScript.Serialize(objEbtReverseRequest);

                TortanorBL objTortanorBL = new TortanorBL();
                saveTortanorRequest request = new saveTortanorRequest();
                // The stored record takes its card data type from the original identifier type,
                // and Amount is left unset.
                request.CardDataType = objEbtReverseRequest.OriginalData.OriginalIdentifierType;
                request.CreationDate = DateTime.UtcNow;
                request.FunctionName = "EbtReverseApi";
                request.RequestData = json;
                request.MerchantId = objEbtReverseRequest.Credentials.MerchantId;
                request.UserName = objEbtReverseRequest.Credentials.UserName;
                if (otherParameter != null)
                {
                    request.InvoiceNumber = otherParameter.InvoiceNumber;
                    request.UserId = otherParameter.UserId;
                    request.IndustryType = otherParameter.IndustryType;
                    request.ReferenceId = otherParameter.ReferenceId;
                    request.CardType = otherParameter.CardType;
                    request.CardIssuer = otherParameter.CardIssuer;
                }
                refId = objTortanorBL.saveRequest(request);


                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(baseUrl);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = json.Length;

                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }

                using (StreamReader streamReader = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                {
                    string res = streamReader.ReadToEnd();
                    objEbtReverseResponse = javaScript.Deserialize<EbtReverseResponse>(res);
                    objTortanorBL = new TortanorBL();
                    saveTortanorResponse response = new saveTortanorResponse();
                    response.ResponseData = res;
                    // Uses the same ErrorCode rule as the debit path; Network and ApprovalCode are
                    // not stored for reversals.
                    response.status = objEbtReverseResponse.ErrorCode == "00" ? "Success" : "Failure";
                    response.ResponseCode = objEbtReverseResponse.ResponseCode;
                    response.TranId = objEbtReverseResponse.TranId;
                    response.ErrorMessage = objEbtReverseResponse.ErrorMessage;
                    refId = objTortanorBL.saveResponse(response, refId);
                }
            }
            catch (WebException ex)
            {
                WriteLog(" TortaNor EbtReverseApi: " + ex.ToString());
            }
            return objEbtReverseResponse;
        }
    }
}
