// The service operations of ParadigmGateway.10.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
using ECommerce.Business;
using ECommerce.Entities;
using EMVRetail.TransactionBuilder;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// A WCF POST operation whose URI is the method name, because no UriTemplate is set, with
        /// JSON in and out. The style is bare, so the body is the ApplePayDeviceRequest object
        /// itself.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        AppleDecryptedPayment DecryptApplePaymentToken(ApplePayDeviceRequest applePayRequest);

        /// <summary>
        /// Uses the same bare JSON POST form. A bare operation accepts only one body parameter, so
        /// adding a second would need WrappedRequest.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        EcommThreeDsecureTransactionResponse EcomTransaction(EcommThreeDsecureTransactionRequest objThreeDRequest);
    }
}
