// The service operations of ParadigmGateway.6.svc.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using Newtonsoft.Json;
using ECommerce.Entities;
using EMVRetail.Business;
using EMVRetail.Entities;
using MobileApp.Model;
using EMVRestaurant.Entities;
using EMVTalrivik.Entities;
using MobileApp.Business;
using MobileApp.Utility;
using System.Configuration;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ServiceModel.Channels;
using ElvaDor.Utility;
using ACHProfitStar.BAL;
using ACHProfitStar.ModelAch;
using System.ServiceModel.Web;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// Every operation in this part except GetCustomer uses the default bare body style, so
        /// each request body is the single request object itself.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        RemainItemsResponse GetRemainItemsByUserPin(RemainItemsRequest remainItemRequest);

        /// <summary>
        /// Both types are fully qualified under DatawireIDRegistration.Models. The
        /// RegistrationResponse here is therefore that namespace's class, not any other
        /// RegistrationResponse in scope.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        DatawireIDRegistration.Models.RegistrationResponse RegisterDatawire(DatawireIDRegistration.Models.DataWireRegistration ObjDataWireRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GetDataFieldResponse GetDataFields(GetDataFieldsRequest objGetDataFieldsRequest);

        /// <summary>
        /// Takes and returns the same type names as GetHistoricalEventsACHWithEidAndLid below. The
        /// only thing on the wire that separates the two operations is their URI, which defaults to
        /// the method name.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        List<GetHistoricalEventsResponse> GetHistoricalEventsACH(GetHistoricalEventsReq objGetHistoricalEventsReq);

        /// <summary>
        /// Shares its request and response types with GetHistoricalEventsACH, so a client switches
        /// between the two only by posting to the other operation name.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        List<GetHistoricalEventsResponse> GetHistoricalEventsACHWithEidAndLid(GetHistoricalEventsReq objGetHistoricalEventsReq);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TapRewardSignUpResponse TapRewardSignUp(TapRewardSignUpRequest objSignupRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TapRewardCheckActiveStatusResponse TapRewardCheckActiveStatus(TapRewardCheckActiveStatusRequest objcheckstatusRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TapRewardCreateCustomerByPhoneNumberOfferResponse TapRewardCreateCustomerByPhoneNumberOffer(TapRewardCreateCustomerByPhoneNumberOfferRequest objcreatecustomerRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TapRewardUpdateTimeZoneResponse TapRewardUpdateTimeZone(TapRewardUpdateTimeZoneRequest objupdatetimezoneRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TapRewardUpdateCustomerInfoResponse TapRewardUpdateCustomerInfo(TapRewardUpdateCustomerInfoRequest objupdatecreatecustomerRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TapRewardCreateMerchantResponse TapRewardCreateMerchant(TapRewardCreateMerchantRequest objCreateMerchantRequest);

        /// <summary>
        /// The string result is written as a JSON string literal. A client therefore receives
        /// quoted, escaped text and not a nested JSON object, even if the text itself holds JSON.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        string IxdaraCheckActiveStatus(IxdaraTapRequest objrequest);

        /// <summary>
        /// Returns the same IxdaraTapOptinResponse type as IxdaraUpdateOptinStatus, so clients can
        /// parse both replies the same way.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        IxdaraTapOptinResponse IxdaraOptinStatus(IxdaraTapOptinRequest objrequest);

        /// <summary>
        /// Takes the same TapRewardOrderRequest as IxdaraOrders but answers with
        /// TapRewardSimpleOrderResponse, so clients must pick the response shape by which operation
        /// they call.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TapRewardSimpleOrderResponse IxdaraSimpleOrder(TapRewardOrderRequest objrequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TapRewardOrderResponse IxdaraOrders(TapRewardOrderRequest objrequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        IxdaraCreateMerchantResponse IxdaraCreateMerchant(IxdaraCreateMerchantRequest objCreateMerchantRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        IxdaraTapOptinResponse IxdaraUpdateOptinStatus(IxdaraUpdateOptinStatusRequest objRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        IxdaraGetMerchantOfferResponse IxdaraGetMerchant(IxdaraGetMerchantOfferRequest objrequest);

        /// <summary>
        /// Uses the same OrderVoidRequest and OrderVoidResponse types as ACHVoidOrder in another
        /// part of this interface.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        OrderVoidResponse VoidOrder(OrderVoidRequest orderVoidRequest);

        /// <summary>
        /// Wrapped body style, so a call looks like
        /// {"CustomerId":1,"LoggedInUserName":"...","ParentUserId":2}. The keys are case-sensitive,
        /// and both ints are JSON numbers.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        AddUpdateCustomerResponse GetCustomer(int CustomerId, string LoggedInUserName, int ParentUserId);

        /// <summary>
        /// The same FileUploadRequest type is both the request body and the reply.
        /// DeleteObjectFromS3Bucket and DownloadObjectFromS3Bucket follow the same pattern.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        FileUploadRequest S3BucketUpload(FileUploadRequest fileUploadRequest);
    }
}
