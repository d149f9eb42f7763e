/*
 * Implements the gateway contract. Each operation reads the incoming HTTP request from
 * OperationContext where needed, checks a credential, hands the payload to a business class from
 * the retail, gift card, ACH, mobile app or SMS libraries, and folds the outcome into a response
 * object. Credentials take three forms: a Token header checked by the retail or gift card
 * validators against a user or terminal, API_Key/API_Secret headers compared with appSettings, and
 * MobileApp.Utility.TokenHandler.ValidateToken. Most operations catch exceptions, log them through
 * WriteLog and return a declined or empty response rather than a fault. No fields are used here:
 * every call creates its own validators and business objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using WCFRetailApi.TransactionEntities.Request_Response;



namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {
        #region Get History

        /// <summary>
        /// Returns card transaction history only when the Token header validates for the request's
        /// UserID. Otherwise History holds a single entry whose ErrorMessage explains the
        /// rejection. Request logging and the business call run only on the valid path, but the
        /// closing log lines run for both valid and rejected calls.
        /// </summary>
        public WCFRetailApi.TransactionEntities.Request_Response.HistoryRes GetTransactionHistory(WCFRetailApi.TransactionEntities.Request_Response.TransactionHistoryRequest objTransactionHistoryRequest)
        {
            HistoryRes serviceResponse = new HistoryRes();
            List<WCFRetailApi.TransactionEntities.Request_Response.TransactionHistoryResponse> serviceResponces = new List<WCFRetailApi.TransactionEntities.Request_Response.TransactionHistoryResponse>();
            // One entry object serves both the rejection path and the exception path, so at most
            // one error entry is ever added to the list.
            WCFRetailApi.TransactionEntities.Request_Response.TransactionHistoryResponse serviceResponce = new WCFRetailApi.TransactionEntities.Request_Response.TransactionHistoryResponse();
            WCFRetailApi.Business.BLTransaction bLTransaction = new WCFRetailApi.Business.BLTransaction();

            try
            {
                // The "httpRequest" property holds the HttpRequestMessageProperty with the raw
                // HTTP headers. A failed lookup or cast here is handled by the catch below.
                var httpRequest = OperationContext.Current.IncomingMessageProperties["httpRequest"];
                var contentTypeHeader = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequest).Headers["Token"];
                WCFRetailApi.Business.TokenValidator validator = new WCFRetailApi.Business.TokenValidator();
                // IsTokenExist is read only after IsValid has run on the same validator instance.
                // This splits a rejection into two cases with different messages: no token found,
                // or a token that does not match.
                if (validator.IsValid(contentTypeHeader, objTransactionHistoryRequest.UserID))
                {
                    string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                    WriteLog("start function " + functionName);
                    WriteLog("Request : " + (new System.Web.Script.Serialization.JavaScriptSerializer()).Serialize(objTransactionHistoryRequest));
                    serviceResponces = bLTransaction.BALGetTransactionHistory(objTransactionHistoryRequest);
                }
                else
                {
                    // Only the no-token case also stamps TokenStatus on the entry. A mismatched
                    // token sets just the authentication message.
                    if (!validator.IsTokenExist)
                    {
                        serviceResponce.ErrorMessage = WCFStaticValue.TokenUsedCreateTokenFirst;
                        serviceResponce.TokenStatus = WCFRetailApi.Business.TokenValidator.TokenExpired;
                    }
                    else
                    {
                        serviceResponce.ErrorMessage = WCFStaticValue.AuthenticationFailedProvideValidToken;
                    }
                    serviceResponces.Add(serviceResponce);
                }
            }
            catch (Exception ex)
            {
                // Any exception yields one entry with the gateway-declined message and returns at
                // once. The exception details are not logged on this path.
                serviceResponce.ApprovedOrDeclinedMessage = WCFStaticValue.TransactionDeclinedByGatewayMessage;
                serviceResponces.Add(serviceResponce);
                serviceResponse.History = serviceResponces;
                serviceResponse.TokenStatus = WCFRetailApi.Business.TokenValidator.TokenExpired;
                return serviceResponse;
            }
            WriteLog("Response : Getting records successfully.");
            WriteLog("End function " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            serviceResponse.History = serviceResponces;
            // The wrapper's TokenStatus is set to the validator's TokenExpired constant on every
            // return path, whatever the outcome.
            serviceResponse.TokenStatus = WCFRetailApi.Business.TokenValidator.TokenExpired;
            return serviceResponse;
        }
        /// <summary>
        /// Same flow as GetTransactionHistory, with the same token rules and error entries, but the
        /// records come from ACHGateway.GetTransactionHistory instead of the retail business layer.
        /// </summary>
        public WCFRetailApi.TransactionEntities.Request_Response.HistoryRes GetACHTransactionHistory(WCFRetailApi.TransactionEntities.Request_Response.TransactionHistoryRequest objTransactionHistoryRequest)
        {
            HistoryRes serviceResponse = new HistoryRes();
            List<WCFRetailApi.TransactionEntities.Request_Response.TransactionHistoryResponse> serviceResponces = new List<WCFRetailApi.TransactionEntities.Request_Response.TransactionHistoryResponse>();
            TransactionHistoryResponse serviceResponce = new TransactionHistoryResponse();
            // The ACH gateway object is created before validation, but it is used only when the
            // token is valid.
            ACHTrnGateway.ACHGateway objACHGateway = new ACHTrnGateway.ACHGateway();
            try
            {
                var httpRequest = OperationContext.Current.IncomingMessageProperties["httpRequest"];
                var contentTypeHeader = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequest).Headers["Token"];
                WCFRetailApi.Business.TokenValidator validator = new WCFRetailApi.Business.TokenValidator();
                if (validator.IsValid(contentTypeHeader, objTransactionHistoryRequest.UserID))
                {
                    string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                    WriteLog("start function " + functionName);
                    WriteLog("Request : " + (new System.Web.Script.Serialization.JavaScriptSerializer()).Serialize(objTransactionHistoryRequest));
                    serviceResponces = objACHGateway.GetTransactionHistory(objTransactionHistoryRequest);
                }
                else
                {
                    if (!validator.IsTokenExist)
                    {
                        serviceResponce.ErrorMessage = WCFStaticValue.TokenUsedCreateTokenFirst;
                        serviceResponce.TokenStatus = WCFRetailApi.Business.TokenValidator.TokenExpired;
                    }
                    else
                    {
                        serviceResponce.ErrorMessage = WCFStaticValue.AuthenticationFailedProvideValidToken;
                    }
                    serviceResponces.Add(serviceResponce);

                }
            }
            catch
            {
                // The bare catch also discards the exception without logging, and returns one
                // declined entry with TokenStatus set as on the normal path.
                serviceResponce.ApprovedOrDeclinedMessage = WCFStaticValue.TransactionDeclinedByGatewayMessage;
                serviceResponces.Add(serviceResponce);
                serviceResponse.History = serviceResponces;
                serviceResponse.TokenStatus = WCFRetailApi.Business.TokenValidator.TokenExpired;
                return serviceResponse;
            }
            WriteLog("Response : Getting records successfully.");
            WriteLog("End function " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            serviceResponse.History = serviceResponces;
            serviceResponse.TokenStatus = WCFRetailApi.Business.TokenValidator.TokenExpired;
            return serviceResponse;
        }
        #endregion Get History

        #region GiftCard API

        /// <summary>
        /// MerchantId is left-padded with zeros to 15 characters before any use. For example,
        /// "12345" becomes "000000000012345", and an id already 15 or more characters long is
        /// unchanged. A null MerchantId or Category throws, and the catch rethrows it as a service
        /// fault.
        /// </summary>
        public GiftCardTransaction.TransactionEntities.Request_Response.GiftCardTokenResponse GiftCardApiToken(GiftCardTransaction.TransactionEntities.Request_Response.GiftCardUserCredentials TokenRequest)
        {
            try
            {
                GiftCardTransaction.TransactionEntities.Request_Response.GiftCardTokenResponse response = new GiftCardTransaction.TransactionEntities.Request_Response.GiftCardTokenResponse();
                TokenRequest.MerchantId = TokenRequest.MerchantId.PadLeft(15, '0');
                string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                WriteLog("start function " + functionName);
                // Only the "tap" category, compared case-insensitively with surrounding spaces
                // trimmed, requires matching API_Key and API_Secret headers. If they fail, the
                // empty response created above is returned without a token.
                if (TokenRequest.Category.Trim().ToLower().Equals("tap"))
                {
                    var httpRequest = OperationContext.Current.IncomingMessageProperties["httpRequest"];
                    var contentTypeHeader = httpRequest as System.ServiceModel.Channels.HttpRequestMessageProperty;
                    string API_Key = contentTypeHeader.Headers["API_Key"];
                    string API_Secret = contentTypeHeader.Headers["API_Secret"];
                    // Both API_Key and API_Secret must exist in appSettings. A missing entry is
                    // null, and calling ToString on it throws.
                    string AppSetting_APIkey = System.Configuration.ConfigurationManager.AppSettings["API_Key"].ToString();
                    string AppSetting_APIsecret = System.Configuration.ConfigurationManager.AppSettings["API_Secret"].ToString();
                    bool IsValid = new GiftCardTransaction.Business.TokenBuilder().IsValidAPIKey(API_Key, API_Secret, AppSetting_APIkey, AppSetting_APIsecret);
                    if (IsValid)
                    {
                        response = new GiftCardTransaction.Business.TokenBuilder().Build(TokenRequest);
                    }
                }
                else
                {
                    // Every category other than "tap" gets a token built straight from the posted
                    // credentials, with no header check.
                    response = new GiftCardTransaction.Business.TokenBuilder().Build(TokenRequest);
                }
                WriteLog("End function " + functionName);
                return response;
            }
            catch
            {
                throw;
            }
        }

        #endregion GiftCard API
        #region API Token
        /// <summary>
        /// Get Token
        /// </summary>
        /// <param name="TokenRequest"></param>
        /// <returns></returns>
        public WCFRetailApi.TransactionEntities.Request_Response.TokenResponse GetApiToken(WCFRetailApi.TransactionEntities.Request_Response.Credentials TokenRequest)
        {
            // The API_Key header decides the path. When it is present, both headers must match the
            // configured keys before a token is built. When it is absent, the token is built from
            // the credentials alone. A failed key check returns the empty TokenResponse.
            WCFRetailApi.TransactionEntities.Request_Response.TokenResponse response = new WCFRetailApi.TransactionEntities.Request_Response.TokenResponse();
            var httpRequest = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            // The "as" cast yields null if the property is not an HttpRequestMessageProperty, and
            // the header read on the next line then throws. This happens outside any try block, so
            // it surfaces as a fault.
            var contentTypeHeader = httpRequest as System.ServiceModel.Channels.HttpRequestMessageProperty;
            string API_Key = contentTypeHeader.Headers["API_Key"];
            string API_Secret = contentTypeHeader.Headers["API_Secret"];
            string AppSetting_APIkey = System.Configuration.ConfigurationManager.AppSettings["API_Key"].ToString();
            string AppSetting_APIsecret = System.Configuration.ConfigurationManager.AppSettings["API_Secret"].ToString();
            if (API_Key != null)
            {
                bool IsValid = new GiftCardTransaction.Business.TokenBuilder().IsValidAPIKey(API_Key, API_Secret, AppSetting_APIkey, AppSetting_APIsecret);
                string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                WriteLog("start function " + functionName);
                if (IsValid)
                {
                    // The header key is copied onto the credentials before the retail TokenBuilder
                    // runs, so the built token is tied to the key that passed validation.
                    TokenRequest.API_Key = API_Key;
                    TokenRequest.API_Secret = API_Key;
                    response = new WCFRetailApi.Business.TokenBuilder().Build(TokenRequest);
                }
                WriteLog("End function " + functionName);
            }
            else
            {
                try
                {

                    string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                    WriteLog("start function " + functionName);
                    response = new WCFRetailApi.Business.TokenBuilder().Build(TokenRequest);
                    WriteLog("End function " + functionName);
                }
                catch
                {
                    throw;
                }
            }



            return response;
        }
        #endregion API Token

        #region ACH

        /// <summary>
        /// ACH Request
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ACHTrnGateway.ACHGateway.ACH ProcessACHRequest(ACHTrnGateway.Entity.Consumer info)
        {
            // Holds the ACH gateway's raw reply text, which is passed back untouched in Resp. If
            // an exception occurs, it stays empty, so callers receive an empty Resp.
            string requestMessage = string.Empty;
            ACHTrnGateway.ACHGateway.ACH eChech = new ACHTrnGateway.ACHGateway.ACH();
            try
            {
                var httpRequest = OperationContext.Current.IncomingMessageProperties["httpRequest"];
                var contentTypeHeader = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequest).Headers["Token"];
                WCFRetailApi.Business.TokenValidator validator = new WCFRetailApi.Business.TokenValidator();
                // The Token header is validated against the consumer's UserID. Only a valid token
                // lets the request reach the ACH gateway.
                if (validator.IsValid(contentTypeHeader, info.UserID))
                {
                    WriteLog(" ACH Request : " + (new System.Web.Script.Serialization.JavaScriptSerializer()).Serialize(info));
                    ACHTrnGateway.ACHGateway objACHeCheck = new ACHTrnGateway.ACHGateway();
                    requestMessage = objACHeCheck.ProcessACHRequest(info);
                    WriteLog("ACH Response XML : " + requestMessage);
                }
                else
                {
                    // A rejection builds an error document in the same text slot as a gateway
                    // reply, so callers read Resp the same way in both cases. The message depends
                    // on whether a token record existed.
                    string Response = string.Empty;
                    if (!validator.IsTokenExist)
                    {
                        Response = "Your session has expired. Please log in again.";
                        Response = "<?Xml version='1.0' encoding='utf-8' ?><RESPONSE REQUEST_ID=' ><EXCEPTION><MESSAGE> " + Response + "</MESSAGE> </EXCEPTION> </RESPONSE> ";
                    }
                    else
                    {
                        Response = "Authentication failed! Please provide a valid token.";
                        Response = "<?Xml version='1.0' encoding='utf-8' ?><RESPONSE REQUEST_ID=' ><EXCEPTION><MESSAGE> " + Response + "</MESSAGE> </EXCEPTION> </RESPONSE> ";
                    }
                    requestMessage = Response;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged in full, and the method still returns normally with an
                // empty Resp.
                WriteLog("ACH Exception : " + ex?.ToString());
            }
            eChech.Resp = requestMessage;
            // TokenStatus is set to the TokenExpired constant on every path, as in the history
            // operations.
            eChech.TokenStatus = WCFRetailApi.Business.TokenValidator.TokenExpired;
            return eChech;
        }


        /// <summary>
        /// Same token check and gateway call as ProcessACHRequest, but the XML reply is converted
        /// into a typed model. StatusCode is "00" when the conversion succeeds. It is "03" for a
        /// rejected token or for any exception, including a reply that does not parse as XML.
        /// </summary>
        public ACHTransactions.Entity.ACHResponseModel ProcessACHRequestNew(ACHTrnGateway.Entity.Consumer info)
        {
            ACHTransactions.Entity.ACHResponseModel eChech = new ACHTransactions.Entity.ACHResponseModel();
            string requestMessage = string.Empty;
            try
            {
                var httpRequest = OperationContext.Current.IncomingMessageProperties["httpRequest"];
                var contentTypeHeader = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequest).Headers["Token"];
                WCFRetailApi.Business.TokenValidator validator = new WCFRetailApi.Business.TokenValidator();
                if (validator.IsValid(contentTypeHeader, info.UserID))
                {
                    WriteLog(" ACH Request : " + (new System.Web.Script.Serialization.JavaScriptSerializer()).Serialize(info));
                    ACHTrnGateway.ACHGateway objACHeCheck = new ACHTrnGateway.ACHGateway();
                    requestMessage = objACHeCheck.ProcessACHRequest(info);
                    // The conversion replaces eChech with a new model. That is why StatusCode and
                    // Status are assigned only after this line.
                    eChech = ProcessACHRequestConvertXml(requestMessage);
                    eChech.StatusCode = "00";
                    eChech.Status = "Success";
                    WriteLog("ACH Response : Getting records successfully.");

                }
                else
                {
                    // A token rejection also leaves REQUEST_ID and the gateway message fields
                    // unset, because the gateway is never called.
                    eChech.StatusCode = "03";
                    eChech.Status = "Success";
                    if (!validator.IsTokenExist)
                    {
                        eChech.Message = "Your session has expired. Please log in again.";
                    }
                    else
                    {

                        eChech.Message = "Authentication failed! Please provide a valid token.";
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from validation, the gateway call or the XML conversion all land
                // here. Message is set to a fixed declined text, and the exception goes to the
                // log.
                eChech.StatusCode = "03";
                eChech.Message = "Transaction Declined by Gateway.";
                WriteLog("ACH Exception : " + ex?.ToString());
            }
            eChech.TokenStatus = WCFRetailApi.Business.TokenValidator.TokenExpired;
            return eChech;
        }



        /// <summary>
        /// Forwards the consumer straight to the ACH gateway with no Token header check. It returns
        /// the raw reply in Resp, or an empty Resp if the call throws.
        /// </summary>
        public ACHTrnGateway.ACHGateway.ACH ProcessACHRequestForGenerateInvoiceByACH(ACHTrnGateway.Entity.Consumer info)
        {
            string requestMessage = string.Empty;
            ACHTrnGateway.ACHGateway.ACH eChech = new ACHTrnGateway.ACHGateway.ACH();
            try
            {
                WriteLog(" ACH Request : " + (new System.Web.Script.Serialization.JavaScriptSerializer()).Serialize(info));
                ACHTrnGateway.ACHGateway objACHeCheck = new ACHTrnGateway.ACHGateway();
                requestMessage = objACHeCheck.ProcessACHRequest(info);
                WriteLog("ACH Response XML : " + requestMessage);
            }
            catch (Exception ex)
            {
                WriteLog("ACH Exception : " + ex?.ToString());
            }
            eChech.Resp = requestMessage;
            eChech.TokenStatus = WCFRetailApi.Business.TokenValidator.TokenExpired;
            return eChech;
        }

        /// <summary>
        /// Parses the reply as XML. Json.NET's SerializeXmlNode then turns it into JSON keyed by
        /// element names, with attributes as "@"-prefixed members, and the JSON is deserialized
        /// into the typed response. Three fields of its RESPONSE part are copied out. Invalid XML
        /// makes LoadXml throw, and a document with no matching RESPONSE leaves model.RESPONSE
        /// null, so the copy throws. Both failures go to the caller's catch.
        /// </summary>
        public ACHTransactions.Entity.ACHResponseModel ProcessACHRequestConvertXml(string response)
        {
            ACHTransactions.Entity.ACHResponseModel eChech = new ACHTransactions.Entity.ACHResponseModel();
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(response);
            string jsonText = Newtonsoft.Json.JsonConvert.SerializeXmlNode(doc);
            ACHTransactions.Entity.ProcessACHRequestResponse model = new ACHTransactions.Entity.ProcessACHRequestResponse();
            model = Newtonsoft.Json.JsonConvert.DeserializeObject<ACHTransactions.Entity.ProcessACHRequestResponse>(jsonText);
            eChech.REQUEST_ID = model.RESPONSE.REQUEST_ID;
            eChech.AUTHORIZATION_MESSAGE = model.RESPONSE.AUTHORIZATION_MESSAGE;
            eChech.VALIDATION_MESSAGE = model.RESPONSE.VALIDATION_MESSAGE;
            return eChech;
        }
        #endregion ACH

        #region GiftCard
        /// <summary>
        /// Gift Card
        /// </summary>
        /// <param name="Request"></param>
        /// <returns></returns>
        public string GiftCardTransaction(string Request)
        {
            // Hands the raw request string to GiftCardHandleRequest.ProcessRequest with no token
            // check. Convert.ToString turns its object result into text, and a null result becomes
            // an empty string. Any exception returns the TransactionDeclinedByGateway text
            // instead.
            string Response = string.Empty;
            try
            {
                string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                WriteLog("start function " + functionName);
                // Serializing a plain string with JavaScriptSerializer logs it as a quoted JSON
                // string literal, with escapes.
                WriteLog("GiftCardTransaction Request : " + (new System.Web.Script.Serialization.JavaScriptSerializer()).Serialize(Request));
                GiftCardTransaction.Business.GiftCardHandleRequest objGiftCardHandleRequest = new GiftCardTransaction.Business.GiftCardHandleRequest();
                Response = Convert.ToString(objGiftCardHandleRequest.ProcessRequest(Request));
            }
            catch (Exception ex)
            {
                WriteLog(DateTime.Now.ToString());
                WriteLog("Gift Card Inner Exception : " + Convert.ToString(ex.InnerException));
                WriteLog("Gift Card Exception Message : " + Convert.ToString(ex.Message));
                Response = WCFStaticValue.TransactionDeclinedByGateway;
            }
            WriteLog("Response : " + Response);
            WriteLog("End function " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return Response;
        }

        /// <summary>
        /// Starts as null and stays null when the business call throws, so callers must handle a
        /// null response.
        /// </summary>
        public GiftCardTransaction.Model.GiftCardOfferAdsResponse GiftCardOfferAds(GiftCardTransaction.Model.GiftCardOfferAdsRequest Request)
        {
            GiftCardTransaction.Model.GiftCardOfferAdsResponse Response = null;
            try
            {
                string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                WriteLog("start function " + functionName);
                WriteLog("GiftCardOfferAds Request : " + (new System.Web.Script.Serialization.JavaScriptSerializer()).Serialize(Request));
                GiftCardTransaction.Business.GiftCardHandleRequest objGiftCardHandleRequest = new GiftCardTransaction.Business.GiftCardHandleRequest();
                Response = objGiftCardHandleRequest.GiftCardOfferAds(Request);
            }
            catch (Exception ex)
            {
                WriteLog(DateTime.Now.ToString());
                WriteLog("GiftCardOfferAds Inner Exception : " + Convert.ToString(ex.InnerException));
                WriteLog("GiftCardOfferAds Exception Message : " + Convert.ToString(ex.Message));
            }
            // The null-conditional keeps the log line from throwing when the call above failed and
            // Response is still null.
            WriteLog("Response : " + Response?.ToString());
            WriteLog("End function " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return Response;
        }

        /// <summary>
        /// GiftCard Transaction For Tap
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GiftCardTransaction.Model.ResponseModel GiftCardTransactionForTap(GiftCardTransaction.Model.Request request)
        {
            GiftCardTransaction.Model.ResponseModel Response = new GiftCardTransaction.Model.ResponseModel();
            // Fields are read by position in the '&'-separated request. For
            // "A=x&B=7&C=y&D=z&E=123", the terminal id is 7 (second field) and the merchant id is
            // "123" (fifth field). These lines run before the try block, so fewer than five
            // fields, a field without '=', or a non-numeric terminal id throws straight out as a
            // fault instead of being logged.
            int tokenTerminalid = Convert.ToInt32(request.RequestValue.Split('&')[1].Split('=')[1]);
            string tokenMerchantid = request.RequestValue.Split('&')[4].Split('=')[1].ToString();
            // The category is found by searching the whole lowercased request text, not one field.
            // "belviria" is tested first, so a request containing both words is "belviria", and
            // anything else defaults to "Tap".
            string tokenCategory = request.RequestValue.ToLower().Contains("belviria") ? "belviria" : request.RequestValue.ToLower().Contains("restaurant") ? "restaurant" : "Tap";


            try
            {
                string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                WriteLog("start function " + functionName);
                WriteLog("Request : " + request.RequestValue);
                // Padding to 15 characters gives "123" the form "000000000000123". This is the
                // same form GiftCardApiToken gives MerchantId when issuing the token, so the
                // validator compares like with like.
                tokenMerchantid = tokenMerchantid.PadLeft(15, '0');
                var httpRequest = OperationContext.Current.IncomingMessageProperties["httpRequest"];
                var contentTypeHeader = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequest).Headers["Token"];
                // Only the presence of the Token header is logged, never its value.
                WriteLog("Token request : " + (string.IsNullOrEmpty(contentTypeHeader) ? "none" : "received"));
                GiftCardTransaction.Business.GiftCardTokenValidator validator = new GiftCardTransaction.Business.GiftCardTokenValidator();
                if (validator.IsValid(contentTypeHeader, tokenTerminalid, tokenCategory, tokenMerchantid))
                {
                    GiftCardTransaction.Business.GiftCardHandleRequest objGiftCardHandleRequest = new GiftCardTransaction.Business.GiftCardHandleRequest();
                    // ProcessRequest returns object. If it returns anything other than a
                    // ResponseModel, the cast throws, the catch logs it, and the empty model is
                    // returned.
                    Response = (GiftCardTransaction.Model.ResponseModel)objGiftCardHandleRequest.ProcessRequest(request.RequestValue);
                }
                else
                {
                    string responseMessage = string.Empty;
                    if (!validator.IsTokenExist)
                    {
                        responseMessage = "Your session has expired. Please log in again.";
                    }
                    else
                    {
                        responseMessage = "Authentication failed! Please provide a valid token.";
                    }

                    // On rejection, the explanation goes into TokenStatus, because the response
                    // model has no other message field set here.
                    Response.TokenStatus = responseMessage;
                }
            }
            catch (Exception ex)
            {
                // An exception returns the model in whatever state it reached, which is the empty
                // model unless the cast had already succeeded.
                WriteLog(DateTime.Now.ToString());
                WriteLog("Gift Card Inner Exception : " + Convert.ToString(ex.InnerException));
                WriteLog("Gift Card Exception Message : " + Convert.ToString(ex.Message));
            }
            WriteLog("Response : " + Response?.ToString());
            WriteLog("End function " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return Response;
        }
        /// <summary>
        /// Gift Card Web Api 
        /// </summary>
        /// <param name="Request"></param>
        /// <returns></returns>
        public GiftCardTransaction.Business.GiftCardStatus GiftCardWebApi(string Request)
        {
            // Declared as object because ProcessRequest returns object, while the rejection and
            // exception paths store strings. Both kinds are turned into text at the end.
            object Response = null;

            // The same positional parsing as GiftCardTransactionForTap, also outside the try
            // block. For "A=x&B=7&C=y&D=z&E=123", terminal 7 and merchant "123" are used, and a
            // short or malformed request throws as a fault.
            int tokenTerminalid = Convert.ToInt32(Request.Split('&')[1].Split('=')[1]);
            string tokenMerchantid = Request.Split('&')[4].Split('=')[1].ToString();
            string tokenCategory = Request.ToLower().Contains("belviria") ? "belviria" : Request.ToLower().Contains("restaurant") ? "restaurant" : "Tap";
            GiftCardTransaction.Business.GiftCardStatus status = new GiftCardTransaction.Business.GiftCardStatus();
            try
            {
                string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                WriteLog("start function " + functionName);
                WriteLog("Request : " + Request);
                var httpRequest = OperationContext.Current.IncomingMessageProperties["httpRequest"];
                var contentTypeHeader = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequest).Headers["Token"];
                WriteLog("Token request : " + (string.IsNullOrEmpty(contentTypeHeader) ? "none" : "received"));
                GiftCardTransaction.Business.GiftCardTokenValidator validator = new GiftCardTransaction.Business.GiftCardTokenValidator();
                // The merchant id is padded after the validator is created but before IsValid.
                // Only the order relative to IsValid matters.
                tokenMerchantid = tokenMerchantid.PadLeft(15, '0');
                if (validator.IsValid(contentTypeHeader, tokenTerminalid, tokenCategory, tokenMerchantid))
                {
                    WriteLog("Token Validated");
                    GiftCardTransaction.Business.GiftCardHandleRequest objGiftCardHandleRequest = new GiftCardTransaction.Business.GiftCardHandleRequest();
                    Response = objGiftCardHandleRequest.ProcessRequest(Request);
                }
                else
                {
                    string responseMessage = string.Empty;
                    if (!validator.IsTokenExist)
                    {
                        // The rejection is written in the same "key=value&" layout as a gateway
                        // reply. R00 carries the "03" code and R01 carries the text, so callers
                        // can parse both the same way.
                        responseMessage = "R00=03&R01=Your session has expired. Please log in again.";
                    }
                    else
                    {
                        responseMessage = "R00=03&R01=Authentication failed! Please provide a valid token.";
                    }
                    Response = responseMessage;
                }

            }
            catch (Exception ex)
            {
                WriteLog(DateTime.Now.ToString());
                WriteLog("Gift Card Inner Exception : " + Convert.ToString(ex.InnerException));
                WriteLog("Gift Card Exception Message : " + Convert.ToString(ex.Message));
                // Any failure after parsing, including in validation or processing, yields the
                // TransactionDeclinedByGateway text in the same text slot.
                Response = WCFStaticValue.TransactionDeclinedByGateway;
            }
            WriteLog("Response : " + Response?.ToString());
            WriteLog("End function " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Whatever path ran, the result is flattened to text in status.Response. TokenStatus
            // is set to the gift card validator's TokenExpired constant.
            status.Response = Response.ToString();
            status.TokenStatus = global::GiftCardTransaction.Business.GiftCardTokenValidator.TokenExpired;
            return status;
        }
        /// <summary>
        /// Token validation uses TokenHandler.ValidateToken, which takes no arguments and does not
        /// parse the request. So unlike GiftCardWebApi, no terminal or merchant fields are needed.
        /// Results are "00" with TokenStatus "Active" on success, Resource.TokenExpireStatusCode
        /// when validation fails, and "04" on any exception.
        /// </summary>
        public GiftCardTransaction.Business.GiftCardStatus GiftCardWebApiMobile(string Request)
        {
            object Response = null;
            GiftCardTransaction.Business.GiftCardStatus status = new GiftCardTransaction.Business.GiftCardStatus();
            try
            {
                string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                WriteLog("start function " + functionName);
                WriteLog("Request : " + Request);
                GiftCardTransaction.Business.GiftCardHandleRequest objGiftCardHandleRequest = new GiftCardTransaction.Business.GiftCardHandleRequest();
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    Response = objGiftCardHandleRequest.ProcessRequest(Request);

                    WriteLog("Response : " + Response?.ToString());
                    WriteLog("End function " + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    // The response text is filled only on success. Failed and exception paths
                    // leave status.Response unset and rely on Message and StatusCode.
                    status.Response = Response.ToString();
                    status.Status = Resource.StatusSuccess;
                    status.StatusCode = "00";
                    status.TokenStatus = "Active";
                }
                else
                {
                    status.Message = Resource.TokenExpireMessage;
                    status.Status = Resource.StatusFailed;
                    status.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog(DateTime.Now.ToString());
                WriteLog("Gift Card Inner Exception : " + Convert.ToString(ex.InnerException));
                WriteLog("Gift Card Exception Message : " + Convert.ToString(ex.Message));
                Response = WCFStaticValue.TransactionDeclinedByGatewayMessage;
                // On exceptions, callers see this fixed Message with StatusCode "04"; the
                // exception details go only to the log.
                status.Message = "TransactionDeclinedByGateway";
                status.Status = Resource.StatusFailed;
                status.StatusCode = "04";
            }
            return status;
        }

        /// <summary>
        /// Same validation and status codes as GiftCardWebApiMobile, but the request goes to
        /// ProcessRequest1. On an exception, only Status and the "04" StatusCode are set, and
        /// Message stays empty.
        /// </summary>
        public GiftCardTransaction.Business.GiftCardStatus GiftCardWebApiMobile1(string Request)
        {
            object Response = null;
            GiftCardTransaction.Business.GiftCardStatus status = new GiftCardTransaction.Business.GiftCardStatus();
            try
            {
                string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                WriteLog("start function " + functionName);
                WriteLog("Request : " + Request);
                GiftCardTransaction.Business.GiftCardHandleRequest objGiftCardHandleRequest = new GiftCardTransaction.Business.GiftCardHandleRequest();
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    Response = objGiftCardHandleRequest.ProcessRequest1(Request);

                    WriteLog("Response : " + Response?.ToString());
                    WriteLog("End function " + System.Reflection.MethodBase.GetCurrentMethod().Name);
                    status.Response = Response.ToString();
                    status.Status = Resource.StatusSuccess;
                    status.StatusCode = "00";
                    status.TokenStatus = "Active";
                }
                else
                {
                    status.Message = Resource.TokenExpireMessage;
                    status.Status = Resource.StatusFailed;
                    status.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog(DateTime.Now.ToString());
                WriteLog("Gift Card Inner Exception : " + Convert.ToString(ex.InnerException));
                WriteLog("Gift Card Exception Message : " + Convert.ToString(ex.Message));
                Response = WCFStaticValue.TransactionDeclinedByGateway;
                status.Status = Resource.StatusFailed;
                status.StatusCode = "04";
            }
            return status;
        }
        #endregion GiftCard

        #region "Get All User List"

        /// <summary>
        /// Delegates to BLDetail.GetAllUserName with no token check and no catch, so exceptions
        /// from the lookup reach the caller as faults.
        /// </summary>
        public List<MobileApp.Model.PropUserName> GetAllUserName(string userName)
        {
            List<MobileApp.Model.PropUserName> Response = new List<MobileApp.Model.PropUserName>();
            MobileApp.Business.BLDetail obj = new MobileApp.Business.BLDetail();
            Response = obj.GetAllUserName(userName);
            return Response;
        }

        #endregion "Get All User List"

        /// <summary>
        /// Blanks the values of the fields S03, S04, S06, S07, S12, S37 and S48 in an
        /// '&amp;'-separated request, keeping each key. For each field, it cuts from just after
        /// "&amp;Snn=" up to the next field's marker. For example,
        /// "X=1&amp;S03=AB&amp;S04=CD&amp;S05=E" becomes "X=1&amp;S03=&amp;S04=CD&amp;S05=E", and
        /// then "X=1&amp;S03=&amp;S04=&amp;S05=E". A field is left unchanged when its own marker or
        /// the next marker is missing. Only the first occurrence is handled. A field at the very
        /// start of the string, with no leading '&amp;', is not matched.
        /// </summary>
        public string RemoveCardInformation(string Request)
        {
            string Response = string.Empty;
            Response = Request;
            int i, j;
            // Adding 5 to i keeps the whole marker, for example "&S03=", because the marker is 5
            // characters long. Only the value after it is removed.
            i = Response.IndexOf("&S03=");
            j = Response.IndexOf("&S04=");
            if (i != -1)
            {
                if (j != -1)
                {
                    // This assumes the next marker comes after this one. If "&S04=" appeared
                    // before "&S03=", the text between them would be repeated in the result.
                    Response = Response.Substring(0, i + 5) + Response.Substring(j);
                }
            }
            // Both positions are searched again on the updated string, because the previous cut
            // shifted everything after S03. S05 keeps its value; it is used only as the end marker
            // for S04.
            i = Response.IndexOf("&S04=");
            j = Response.IndexOf("&S05=");
            if (i != -1)
            {
                if (j != -1)
                {
                    Response = Response.Substring(0, i + 5) + Response.Substring(j);
                }
            }
            // S06 runs up to S07, and S07 is then blanked up to S08 in the next step, the same
            // chained pattern as S03 and S04.
            i = Response.IndexOf("&S06=");
            j = Response.IndexOf("&S07=");
            if (i != -1)
            {
                if (j != -1)
                {
                    Response = Response.Substring(0, i + 5) + Response.Substring(j);
                }
            }
            i = Response.IndexOf("&S07=");
            j = Response.IndexOf("&S08=");
            if (i != -1)
            {
                if (j != -1)
                {
                    Response = Response.Substring(0, i + 5) + Response.Substring(j);
                }
            }
            // S12 is blanked up to the S13 marker.
            i = Response.IndexOf("&S12=");
            j = Response.IndexOf("&S13=");
            if (i != -1)
            {
                if (j != -1)
                {
                    Response = Response.Substring(0, i + 5) + Response.Substring(j);
                }
            }
            // S37 is blanked up to the S38 marker.
            i = Response.IndexOf("&S37=");
            j = Response.IndexOf("&S38=");
            if (i != -1)
            {
                if (j != -1)
                {
                    Response = Response.Substring(0, i + 5) + Response.Substring(j);
                }
            }
            // S48 is blanked last, up to the S49 marker. Fields after S49 are never touched.
            i = Response.IndexOf("&S48=");
            j = Response.IndexOf("&S49=");
            if (i != -1)
            {
                if (j != -1)
                {
                    Response = Response.Substring(0, i + 5) + Response.Substring(j);
                }
            }
            return Response;
        }
        #region "For Twilio Message SMS ...."     

        /// <summary>
        /// Passes the request's user and text to SendTwilioMessage and returns its status string
        /// unchanged. There is no token check or catch, so exceptions become faults.
        /// </summary>
        public TwilioMessageServices.Model.MessageResponse SendMessage(TwilioMessageServices.Model.MessageRequest messageRequest)
        {
            TwilioMessageServices.Model.MessageResponse response = new TwilioMessageServices.Model.MessageResponse();
            TwilioMessageServices.BusinessLayer.SendMessageDetail objMsg = new TwilioMessageServices.BusinessLayer.SendMessageDetail();
            string st = objMsg.SendTwilioMessage(messageRequest.user,messageRequest.text);
            response.Status = st;
            return response;
        }

        #endregion

        #region GET VERFIY TOKEN DETAILS -----------------


        /// <summary>
        /// Delegates token verification to BLDetail.VerifyToken. If it throws, the exception is
        /// logged and an empty TokenResponseVerification is returned instead of a fault.
        /// </summary>
        public MobileApp.Model.TokenResponseVerification VerifyToken(string TokenKey)
        {
            MobileApp.Model.TokenResponseVerification TokenDetailsResponse = new MobileApp.Model.TokenResponseVerification();
            try
            {
                MobileApp.Business.BLDetail obj = new MobileApp.Business.BLDetail();
                TokenDetailsResponse = obj.VerifyToken(TokenKey);
                WriteLog("Token Details Response : " + (new System.Web.Script.Serialization.JavaScriptSerializer()).Serialize(TokenKey));
            }
            catch (Exception ex)
            {
                WriteLog("Token Details Response: " + Convert.ToString(ex.InnerException));
                WriteLog("Token Details Response Message : " + Convert.ToString(ex.Message));
            }
            return TokenDetailsResponse;
        }

        /// <summary>
        /// Creates a new token through BLDetail.GenerateNewToken, looked up by EmailId. On an
        /// exception, the logged result is an empty GenerateTokenDetailResponse.
        /// </summary>
        public MobileApp.Model.GenerateTokenDetailResponse GenerateNewToken(string EmailId, int ParentUserId)
        {
            MobileApp.Model.GenerateTokenDetailResponse TokenDetailsResponse = new MobileApp.Model.GenerateTokenDetailResponse();
            try
            {
                MobileApp.Business.BLDetail obj = new MobileApp.Business.BLDetail();
                TokenDetailsResponse = obj.GenerateNewToken(EmailId);
                WriteLog("Token Details Response : " + (new System.Web.Script.Serialization.JavaScriptSerializer()).Serialize(EmailId));
            }
            catch (Exception ex)
            {
                WriteLog("Token Details Response: " + Convert.ToString(ex.InnerException));
                WriteLog("Token Details Response Message : " + Convert.ToString(ex.Message));
            }
            return TokenDetailsResponse;
        }

        #endregion

        #region "For Twilio Message SMS ...."     

        /// <summary>
        /// Hands the whole request to MobisaSendSMS.SendMobissaSMS and returns its PushResponse.
        /// Exceptions are not caught here.
        /// </summary>
        public TwilioMessageServices.Model.PushResponse SendMessageByMobissa(TwilioMessageServices.Model.MessageMobissaRequest messageRequest)
        {
            TwilioMessageServices.MobisaSendSMS notify = new TwilioMessageServices.MobisaSendSMS();
            TwilioMessageServices.Model.PushResponse PushResponse = notify.SendMobissaSMS(messageRequest);
            return PushResponse;
        }
        #endregion

        #region MOBILE APP API Comment Old API..
        /// <summary>
        /// Logs the request, then calls BLDetail.LoginUser. On an exception, the response carries
        /// the exception's message, MobileAppStaticValue.statusCodeFailed and the failed status
        /// text, so callers never receive a fault from this call.
        /// </summary>
        public MobileApp.Model.UserLoginResponse UserLogin(MobileApp.Model.UserLoginRequest loginUserRequest)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            WriteLog("UserLogin Request: " + (new System.Web.Script.Serialization.JavaScriptSerializer()).Serialize(loginUserRequest));
            WriteLog("start function " + functionName);

            MobileApp.Model.UserLoginResponse userLoginResponse = new MobileApp.Model.UserLoginResponse();
            MobileApp.Business.BLDetail objDetails = new MobileApp.Business.BLDetail();
            try
            {
                userLoginResponse = objDetails.LoginUser(loginUserRequest);
                WriteLog("UserLogin Response: " + (new System.Web.Script.Serialization.JavaScriptSerializer()).Serialize(userLoginResponse));
            }
            catch (Exception ex)
            {
                WriteLog("User Login : " + Convert.ToString(ex.InnerException));
                WriteLog("User Login Exception Message : " + Convert.ToString(ex.Message));
                userLoginResponse.Message = ex.Message;
                userLoginResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                userLoginResponse.Status = Resource.StatusFailed;
            }
            return userLoginResponse;
        }
        /// <summary>
        /// Parameters arrive as members of a wrapped JSON body. Only the user name and IsSubUser
        /// flag are logged. If token generation throws, the exception is logged and an empty
        /// GenerateTokenResponse is returned.
        /// </summary>
        public MobileApp.Model.GenerateTokenResponse GenerateToken(string LoggedInUserName, string Password, bool IsSubUser, int ParentUserId)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            WriteLog("UserLogin Request: LoggedInUserName=" + LoggedInUserName + ", IsSubUser=" + IsSubUser.ToString());
            WriteLog("start function " + functionName);

            string Response = string.Empty;
            MobileApp.Model.GenerateTokenResponse generateTokenResponse = new MobileApp.Model.GenerateTokenResponse();
            MobileApp.Business.BLDetail objDetails = new MobileApp.Business.BLDetail();

            try
            {
                generateTokenResponse = objDetails.GenerateToken(LoggedInUserName, Password, IsSubUser, ParentUserId);
                WriteLog("UserLogin Response: Token=" + Response);
            }
            catch (Exception ex)
            {
                WriteLog("User Login : " + Convert.ToString(ex.InnerException));
                WriteLog("User Login Exception Message : " + Convert.ToString(ex.Message));
            }
            return generateTokenResponse;
        }

        #endregion Mobile APP API

       
    }
}
