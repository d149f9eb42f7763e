// The service operations of ParadigmGateway.6.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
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
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// The request uses the wrapped body style, so the POST body must be one JSON object with
        /// the keys "objEbtRefundRequest" and "otherParameter", matched to the parameters by name.
        /// Renaming either parameter changes what clients must send. No UriTemplate is set, so the
        /// operation is reached at the endpoint address followed by "/EbtRefundApi", and renaming
        /// the method moves that address as well.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        EbtRefundResponse EbtRefundApi(EbtRefundRequest objEbtRefundRequest, OtherParameter otherParameter);

        /// <summary>
        /// The body style defaults to bare, so the whole JSON body is read straight into the single
        /// OTPRequest with no wrapper key around it. A bare request can carry only one body
        /// parameter, so adding a second parameter here also needs the wrapped body style.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        OTPResponse OTPRequestApi(OTPRequest objOTPRequest);

        /// <summary>
        /// The return type is written with its full namespace, which pins it to the
        /// PreAuthorizeResponse class under SolbeLix.PreAuthorize.PreAuthorizeResponse. The request
        /// body is the bare PreAuthorizeRequest object.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        SolbeLix.PreAuthorize.PreAuthorizeResponse.PreAuthorizeResponse PreAuthorizeApi(PreAuthorizeRequest objPreAuthorizeRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        PreAuthCaptureResponse PreAuthCaptureApi(PreAuthCaptureRequest objPreAuthCaptureRequest);

        /// <summary>
        /// There are no parameters, but clients must still use POST because that is the only verb
        /// declared, and the body may be empty. The list comes back as a JSON array, and an empty
        /// list comes back as [].
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        List<TortaNorRequestResponse> TortaNorRequestResponseApi();

        /// <summary>
        /// With a bare body and one primitive parameter, the body is the raw JSON number, for
        /// example 42, and not an object such as {"id":42}. The parameter name never appears on the
        /// wire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TortaNorRequestResponse TortaNorRequestResponseByIdApi(int id);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TortaNorPinLessDebitRequestModel TortaNorPinLessDebitRequestApi();

        /// <summary>
        /// With the wrapped body style, a call looks like {"id":5,"transactionStatus":"..."}. The
        /// int result comes back as a bare JSON number.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        int UpdateTortaNorTransactionStatusApi(int id, string transactionStatus);

        /// <summary>
        /// The card number arrives as a JSON number and is read into a long, which holds at most 19
        /// digits (up to 9,223,372,036,854,775,807), so a 16-digit number fits. Any leading zeros
        /// are lost once the value is numeric.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CardNumberDetailResponseModel GetCardNumbeDetailApi(long cardNumber);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        InitiateRequestModel TortaNorInitiateRequestApi();

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        IPDAuthorizeRequestModel TortaNorIPDAuthorizeRequestApi();

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ReverseRequestModel TortaNorReverseRequestApi();

        /// <summary>
        /// Wrapped body style: the keys "currentId" and "accuResponseCode" must match these
        /// parameter names exactly, including their case.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        int TortaNorUpdateAccuResponseCodeApi(int currentId, string accuResponseCode);

        /// <summary>
        /// The five wrapped strings are matched by exact key, so clients must send the underscore
        /// names "employee_id", "ticket_name" and "order_type_id", the lowercase "revctrid", and
        /// the camel-case "locationId".
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        Example CreateTicket(string locationId, string revctrid, string employee_id, string ticket_name, string order_type_id);

        /// <summary>
        /// The parameter is named Request, but with a bare body that name does not appear on the
        /// wire; the JSON body is the NorbeLor.Model.Request1.Request object itself.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        NorbeLor.Model.CreateTicket.AddMenuItem.RootObject AddItemToTicket(NorbeLor.Model.Request1.Request Request);

        /// <summary>
        /// Wrapped body with the keys "unique_location_id", "ticket_id" and "stan". Each value is a
        /// JSON string, even where it looks numeric.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        NorbeLor.Model.GetTicketDetails.RootObject GetTicketDetails(string unique_location_id, string ticket_id, string stan);

        /// <summary>
        /// The body is the bare AddExternalPaymentToTicketModel object, and the reply is a
        /// NorbeLor.Model.PayTickets.Rootobjects.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        NorbeLor.Model.PayTickets.Rootobjects AddExternalPaymentToTicket(AddExternalPaymentToTicketModel Request);

        /// <summary>
        /// Takes no input, so a POST with an empty body is enough to call it.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TestConnectionResponse TestConnection();

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TestCredentialsResponse TestCredentials(TestCredentialsRequest objTestCredentialRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        AuthenticateResponse Authenticate(AuthenticateReq objAuthenticateReq);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GetLocationsResponse GetLocations(GetLocationsRequest objGetLocationsRequest);

        /// <summary>
        /// The request type is spelled GetSettingsReqst, and the response type is
        /// GetSettingsResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GetSettingsResponse GetSettings(GetSettingsReqst objGetSettingsRequest);
    }
}
