// The service operations of ParadigmGateway.11.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Configuration;
using System.Xml.Serialization;
using System.Reflection;
using System.Web.Script.Serialization;
using System.ServiceModel.Web;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// Bare JSON POST: the request body is the profile request object itself, and the URI ends
        /// in the method name.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        AdditionalAPI.Model.CreateCustomerProfileResponse AddMultipleCOFAndAOH(AdditionalAPI.CreateCustomerProfileRequest ObjcreateCustProfileRequest);

        /// <summary>
        /// Takes its request from AdditionalAPI.Model, while the operation above takes its request
        /// type from AdditionalAPI directly. The two are different namespaces.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        AdditionalAPI.Model.GetCustomerProfileResponse GetCustomerDetail(AdditionalAPI.Model.GetCustomerProfileRequest ObjGetCustomerProfileRequest);

        /// <summary>
        /// Although it is named SaveRecurringDetail, the contract takes and returns the EcommTrans
        /// request and response types.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        AdditionalAPI.Model.EcommTransResponse SaveRecurringDetail(AdditionalAPI.Model.EcommTransRequest ObjEcommTransRequest);

        /// <summary>
        /// String in and string out. Under bare JSON the body is one quoted JSON string, and the
        /// returned string is sent quoted and escaped, not as raw JSON.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        string GiftCardRedemptionTransaction(string Request);

        /// <summary>
        /// Bare JSON POST that takes one listing request object as the entire body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        AdditionalAPI.Model.GetTransactionListingResponse GetTransactionListing(AdditionalAPI.Model.GetTransactionListingRequest ObjGetTransactionListingRequest);

        /// <summary>
        /// Takes no parameters, so callers POST with no body fields. The reply is a
        /// TokenJWTResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        AdditionalAPI.Model.TokenJWTResponse GenerateJWTToken();

        /// <summary>
        /// The lower-case v is part of the operation name and the default URI, so clients must
        /// spell Paymentvalidate exactly that way.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        AdditionalAPI.Model.Ecomm3DSecureTransResponse Paymentvalidate(AdditionalAPI.Model.Ecomm3DSecureTransRequest model);

        /// <summary>
        /// Takes and returns MobileApp.Model types, unlike the AdditionalAPI operations before it.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.ATHDataResponse GetATHData(MobileApp.Model.ATHDataRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        DraviVex.Models.CloseTalriVikResponse CloseTalriVik(DraviVex.Models.CloseTalriVikRequest closeRequest);

        /// <summary>
        /// Returns a plain string, which is serialized as a quoted JSON string rather than as an
        /// object.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        string GetReauthorizationDay(EMVTalrivik.Business.GetReauthorizationDayRequest getReauthorizationDayRequest);

        /// <summary>
        /// Takes a SplitPaymentTicketRequest but returns a TotalAmountTicketResponse. Both types
        /// come from EMVTalrivik.Business.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        EMVTalrivik.Business.TotalAmountTicketResponse CalculateTotalTalriVik(EMVTalrivik.Business.SplitPaymentTicketRequest objsplitRequest);

        /// <summary>
        /// GetServerReport and GetBatchDetailReport accept the same BatchReportRequest but answer
        /// with different response types.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.BatchReportResponse GetServerReport(MobileApp.Model.BatchReportRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.BatchDetailResponse GetBatchDetailReport(MobileApp.Model.BatchReportRequest request);

        /// <summary>
        /// Although it is named GetMerchantVACData, it returns a CreateMerchantProfileResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        VisaAcceptanceCloud.Model.CreateMerchantProfileResponse GetMerchantVACData(VisaAcceptanceCloud.Model.VisaAcceptanceCloudRequest ObjMerchantProfileRequest);

        /// <summary>
        /// One enrollment request object forms the whole bare JSON body.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        VisaAcceptanceCloud.Model.VACDeviceEnrollmentResponse VACDeviceEnrollment(VisaAcceptanceCloud.Model.VACDeviceEnrollmentRequest ObjVACDeviceEnrollmentRequest);

        /// <summary>
        /// GetTenderReport and UpdateGetTenderReport both reply with GetTenderTypeResponse but take
        /// different request types.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.GetTenderTypeResponse GetTenderReport(MobileApp.Model.GetTenderTypeRequest request);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        MobileApp.Model.GetTenderTypeResponse UpdateGetTenderReport(MobileApp.Model.GetUpdateTenderTypeRequest request);

        /// <summary>
        /// WrappedRequest: the body is one JSON object whose keys are spelled and cased like the
        /// parameters, e.g. {"OfferId":"12","SavedStatus":"1"}. The bool reply comes back bare as
        /// true or false.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        bool UpdateRecordinGiftCardofferad(string OfferId, string SavedStatus);
    }
}
