// The service operations of ParadigmGateway.9.svc.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
using ECommerce.Business;
using ParadigmGateway.Business;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Script.Serialization;
using MobileApp.Model;
using MobileApp.Business;
using EMVRetail.TransactionBuilder;
using System.Reflection;
using System.Configuration;
using GiftCardTransaction.Model;
using GiftCardTransaction.Business;
using AdditionalAPI.BAL;
using AdditionalAPI.Model;
using System.ComponentModel.DataAnnotations;
using PayeezyTransaction.Model;
using Newtonsoft.Json;
using GooglePay.PaymentDataCryptography;
using System.Security.Cryptography;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// Further JSON POST operations of the same partial contract, each exposed at a path equal
        /// to its method name. Four of them take one request object that forms the whole body. The
        /// social-offers lookup is wrapped, so its three parameters arrive as named members of one
        /// JSON object.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        EcommThreeDsecureTransactionResponse CNPTransaction(EcommThreeDsecureTransactionRequest objThreeDRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TokenResp TokenforEcommerceTransaction(TokenReq tokenRequest);

        /// <summary>
        /// SetATHMovilToken and GetATHMovilToken share both the request and the response type, so
        /// the same JSON shape goes in and comes out of each.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        SetATHMovilResponse SetATHMovilToken(SetATHMovilRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        SetATHMovilResponse GetATHMovilToken(SetATHMovilRequest request);

        /// <summary>
        /// The wrapped body carries an extra numeric Id, for example
        /// {"RequestId":"r1","OfferType":"t","Id":5}. This keeps it a separate operation from the
        /// two-parameter offer lookup, because contract operation names may not repeat.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        MobileDigitalGiftCardDetailsResponse GetDigitalGiftCardSocialOffersDetails(string RequestId, string OfferType, int Id);
    }
}
