// The service operations of ParadigmGateway.5.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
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
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// The request is wrapped with a string and a decimal, and OrderSubTotalAmount is read from
        /// a JSON number. The bool reply is written as a bare true or false.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        bool RedeemGiftCardOffer(string GiftCardNum, decimal OrderSubTotalAmount);

        /// <summary>
        /// The wrapped members are MerchantId, LoggedInUserName and ParentUserId. MerchantId is a
        /// string here, unlike the int ids used by the other operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        DigitalGiftCardImageResponse GetGiftCardMerchantLogoImage(string MerchantId, string LoggedInUserName,int ParentUserId);

        /// <summary>
        /// The single-request operations from PSBINCheckApi to IncrementalAuthorizationApi all use
        /// a bare body, so each request type's JSON is the whole body and the parameter names do
        /// not matter on the wire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        PSBINCheckResponse PSBINCheckApi(PSBINCheckRequest objPSBINCheckRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        InitiateResponse InitiateApi(InitiateRequest objInitiateRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        PinlessDebitResponse PinlessDebitApi(PinlessDebitRequest objPinlessDebitRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        PinlessCreditResponse PinlessCreditApi(PinlessCreditRequest objPinlessCreditRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        PinPadResponse PinPadApi(PinPadRequest objPinPadRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        IPDAuthorizeResponse IPDAuthorizeApi(IPDAuthorizeRequest objIPDAuthorizeRequest);

        /// <summary>
        /// Two parameters force WrappedRequest. The body is an object whose objEcomEbtDebitRequest
        /// and otherParameter members hold the two objects, so the client must use these exact
        /// parameter names, unlike the bare operations.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        EcomEbtDebitResponse EcomEbtDebitApi(EcomEbtDebitRequest objEcomEbtDebitRequest, OtherParameter otherParameter);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        RefundResponse RefundApi(RefundRequest objRefundRequest);

        /// <summary>
        /// RefundApi and ReverseApi each take their own bare request type. The EBT reversal is the
        /// separate EbtReverseApi operation, which is wrapped.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ReverseResponse ReverseApi(ReverseRequest objReverseRequest);

        /// <summary>
        /// CreateKeyApi, TokenizeCardApi and PSBINCheckForTokenApi keep the pairing used by the
        /// other Api operations: one request type in, its matching response type out.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CreateKeyResponse CreateKeyApi(CreateKeyRequest objCreateKeyRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TokenizeCardResponse TokenizeCardApi(TokenizeCardRequest objTokenizeCardRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        PSBINCheckForTokenResponse PSBINCheckForTokenApi(PSBINCheckForTokenRequest objPSBINCheckForTokenRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TransactionStatusResponse TransactionStatusApi(TransactionStatusRequest objTransactionStatusRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        IncrementalAuthorizationResponse IncrementalAuthorizationApi(IncrementalAuthorizationRequest objIncrementalAuthorizationRequest);

        /// <summary>
        /// This operation has the same wrapped two-part shape as EcomEbtDebitApi, with
        /// objEbtReverseRequest and otherParameter as the body members.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        EbtReverseResponse EbtReverseApi(EbtReverseRequest objEbtReverseRequest, OtherParameter otherParameter);
    }
}
