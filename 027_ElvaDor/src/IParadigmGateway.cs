/*
 * Declares the service contract that the gateway exposes over HTTP, grouped by area: gift cards,
 * batch details, transaction history, API tokens, ACH, SMS messages, mobile app login and tokens,
 * user names, and card information removal. Every operation declared here is an OperationContract
 * with a WebInvoke attribute that uses JSON for both the request body and the response. The
 * partial ParadigmGateway class implements these operations. Most operations take one parameter,
 * which is the whole request body. GenerateToken and GenerateNewToken use a wrapped body, so each
 * parameter arrives as a named member of one JSON object.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;



namespace ElvaDor
{
    [ServiceContract]
    public partial interface IParadigmGateway
    {

        #region GiftCard

        /// <summary>
        /// Gift Card Transaction
        /// </summary>
        /// <param name="Request"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "Post", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        string GiftCardTransaction(string Request);

        /// <summary>
        /// Issues a token for gift card calls from a credentials body. In the implementation, the
        /// "tap" category must also send API_Key and API_Secret headers.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "Post", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GiftCardTransaction.TransactionEntities.Request_Response.GiftCardTokenResponse GiftCardApiToken(GiftCardTransaction.TransactionEntities.Request_Response.GiftCardUserCredentials TokenRequest);

        /// <summary>
        /// Takes a typed offer/ads request and returns the typed result from the gift card business
        /// layer. The implementation returns null when that call throws.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "Post", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GiftCardTransaction.Model.GiftCardOfferAdsResponse GiftCardOfferAds(GiftCardTransaction.Model.GiftCardOfferAdsRequest Request);

        /// <summary>
        /// Gift card request for the Tap flow. The request model carries the raw '&amp;'-separated
        /// request text, and a Token header is checked against fields parsed from that text.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "Post", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GiftCardTransaction.Model.ResponseModel GiftCardTransactionForTap(GiftCardTransaction.Model.Request request);

        /// <summary>
        /// Takes the raw gift card request as a bare JSON string and returns a GiftCardStatus. The
        /// status holds the result as text, or an "R00=03&amp;R01=..." rejection when the Token
        /// header fails.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GiftCardTransaction.Business.GiftCardStatus GiftCardWebApi(string Request);

        /// <summary>
        /// Mobile variant of the gift card call. Its token check does not read the request, and the
        /// result comes back with StatusCode "00", a token-expiry code, or "04".
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GiftCardTransaction.Business.GiftCardStatus GiftCardWebApiMobile(string Request);

        /// <summary>
        /// Same contract as GiftCardWebApiMobile. The implementation routes the request to a
        /// different processing method, ProcessRequest1.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GiftCardTransaction.Business.GiftCardStatus GiftCardWebApiMobile1(string Request);
        #endregion GiftCard

        #region BATCH DETAIL

        /// <summary>
        /// Batch inquiry: takes a BatchInquiryRequest and returns BatchRes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "Post", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        WCFRetailApi.TransactionEntities.Request_Response.BatchRes GetBatchDetails(WCFRetailApi.TransactionEntities.Request_Response.BatchInquiryRequest objBatchRequest);
        #endregion

        #region GetTransactionHistory

        /// <summary>
        /// Get Transaction History Details
        /// </summary>
        /// <param name="objTransactionHistoryRequest"></param>
        /// <returns></returns>

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        WCFRetailApi.TransactionEntities.Request_Response.HistoryRes GetTransactionHistory(WCFRetailApi.TransactionEntities.Request_Response.TransactionHistoryRequest objTransactionHistoryRequest);
        #endregion

        #region Api Token

        /// <summary>
        /// Issues a retail API token from Credentials. When an API_Key header is sent, it and
        /// API_Secret are compared with the service's configured keys before the token is built.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        WCFRetailApi.TransactionEntities.Request_Response.TokenResponse GetApiToken(WCFRetailApi.TransactionEntities.Request_Response.Credentials TokenRequest);
        #endregion Api Token
        #region ACH

        /// <summary>
        /// Process ACH Request
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHTrnGateway.ACHGateway.ACH ProcessACHRequest(ACHTrnGateway.Entity.Consumer info);

        /// <summary>
        /// Process ACH Request
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHTransactions.Entity.ACHResponseModel ProcessACHRequestNew(ACHTrnGateway.Entity.Consumer info);

        /// <summary>
        /// Processes an ACH request for invoice generation. Unlike ProcessACHRequest, the
        /// implementation makes no Token header check.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHTrnGateway.ACHGateway.ACH ProcessACHRequestForGenerateInvoiceByACH(ACHTrnGateway.Entity.Consumer info);

        /// <summary>
        /// Process ACH History Details
        /// </summary>
        /// <param name="objTransactionHistoryRequest"></param>
        /// <returns></returns>

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        WCFRetailApi.TransactionEntities.Request_Response.HistoryRes GetACHTransactionHistory(WCFRetailApi.TransactionEntities.Request_Response.TransactionHistoryRequest objTransactionHistoryRequest);
        #endregion ACH


        #region "Twilio Message SMS ...."     

        /// <summary>
        /// Sends a text message through the Twilio business layer and returns the status string
        /// that the layer reports.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TwilioMessageServices.Model.MessageResponse SendMessage(TwilioMessageServices.Model.MessageRequest messageRequest);


        /// <summary>
        /// Sends a message through the Mobissa sender and returns its PushResponse unchanged.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TwilioMessageServices.Model.PushResponse SendMessageByMobissa(TwilioMessageServices.Model.MessageMobissaRequest messageRequest);
        #endregion

        #region MOBILE APP API
        /// <summary>
        /// Logs in a mobile app user. On an exception, the response carries the exception message
        /// and a failed status instead of a fault.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.UserLoginResponse UserLogin(MobileApp.Model.UserLoginRequest loginUserRequest);

        /// <summary>
        /// WrappedRequest means the body is one JSON object whose members are named after the four
        /// parameters, for example {"LoggedInUserName":..., "Password":..., "IsSubUser":...,
        /// "ParentUserId":...}.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.GenerateTokenResponse GenerateToken(string LoggedInUserName, string Password, bool IsSubUser, int ParentUserId);

        #endregion Mobile APP API

        #region GetAllUserName
        /// <summary>
        /// Get GetAllUserName
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        List<MobileApp.Model.PropUserName> GetAllUserName(string userName);

        #endregion GetAllUserName

        /// <summary>
        /// Remove Card Information
        /// </summary>
        /// <param name="Request"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        string RemoveCardInformation(string Request);

        #region Generate New API Token
        /// <summary>
        /// Generate New API Token
        /// </summary>
        /// <param name="EmailId"></param>
        /// <param name="ParentUserId"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileApp.Model.GenerateTokenDetailResponse GenerateNewToken(string EmailId,int ParentUserId);

        #endregion Generate New API Token


        #region Verify API Token
        /// <summary>
        /// Verify API Token
        /// </summary>
        /// <param name="TokenKey"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.TokenResponseVerification VerifyToken(string TokenKey);
        #endregion Verify API Token

    }





}
