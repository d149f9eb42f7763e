namespace GiactServices.GiactSandboxServices {
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Name="InquiriesWS-5-8Soap", Namespace="http://api.giact.com/verificationservices/v5", ConfigurationName="GiactSandboxServices.InquiriesWS58Soap")]
    public interface InquiriesWS58Soap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetMobileConsentText", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetMobileConsentTextResponse GetMobileConsentText(GetMobileConsentTextRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetMobileConsentText", ReplyAction="*")]
        System.Threading.Tasks.Task<GetMobileConsentTextResponse> GetMobileConsentTextAsync(GetMobileConsentTextRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/RecordNewMobileConsent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RecordNewMobileConsentResponse RecordNewMobileConsent(RecordNewMobileConsentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/RecordNewMobileConsent", ReplyAction="*")]
        System.Threading.Tasks.Task<RecordNewMobileConsentResponse> RecordNewMobileConsentAsync(RecordNewMobileConsentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/CheckForMobileConsent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CheckForMobileConsentResponse CheckForMobileConsent(CheckForMobileConsentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/CheckForMobileConsent", ReplyAction="*")]
        System.Threading.Tasks.Task<CheckForMobileConsentResponse> CheckForMobileConsentAsync(CheckForMobileConsentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/RevokeMobileConsent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RevokeMobileConsentResponse RevokeMobileConsent(RevokeMobileConsentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/RevokeMobileConsent", ReplyAction="*")]
        System.Threading.Tasks.Task<RevokeMobileConsentResponse> RevokeMobileConsentAsync(RevokeMobileConsentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/PostInquiry", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostInquiryResponse PostInquiry(PostInquiryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/PostInquiry", ReplyAction="*")]
        System.Threading.Tasks.Task<PostInquiryResponse> PostInquiryAsync(PostInquiryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetByItemReferenceId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetByItemReferenceIdResponse GetByItemReferenceId(GetByItemReferenceIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetByItemReferenceId", ReplyAction="*")]
        System.Threading.Tasks.Task<GetByItemReferenceIdResponse> GetByItemReferenceIdAsync(GetByItemReferenceIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetTop10Descending", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetTop10DescendingResponse GetTop10Descending(GetTop10DescendingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetTop10Descending", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTop10DescendingResponse> GetTop10DescendingAsync(GetTop10DescendingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SearchByDateTimeRange", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SearchByDateTimeRangeResponse SearchByDateTimeRange(SearchByDateTimeRangeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SearchByDateTimeRange", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchByDateTimeRangeResponse> SearchByDateTimeRangeAsync(SearchByDateTimeRangeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SearchAllInquiries", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SearchAllInquiriesResponse SearchAllInquiries(SearchAllInquiriesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SearchAllInquiries", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchAllInquiriesResponse> SearchAllInquiriesAsync(SearchAllInquiriesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SearchByWebsiteUsername", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SearchByWebsiteUsernameResponse SearchByWebsiteUsername(SearchByWebsiteUsernameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SearchByWebsiteUsername", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchByWebsiteUsernameResponse> SearchByWebsiteUsernameAsync(SearchByWebsiteUsernameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetActivityReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetActivityReportResponse GetActivityReport(GetActivityReportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetActivityReport", ReplyAction="*")]
        System.Threading.Tasks.Task<GetActivityReportResponse> GetActivityReportAsync(GetActivityReportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetErrorLogItems", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetErrorLogItemsResponse GetErrorLogItems(GetErrorLogItemsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetErrorLogItems", ReplyAction="*")]
        System.Threading.Tasks.Task<GetErrorLogItemsResponse> GetErrorLogItemsAsync(GetErrorLogItemsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetErrorLogItem", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetErrorLogItemResponse GetErrorLogItem(GetErrorLogItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetErrorLogItem", ReplyAction="*")]
        System.Threading.Tasks.Task<GetErrorLogItemResponse> GetErrorLogItemAsync(GetErrorLogItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetFundsConfirmationResults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetFundsConfirmationResultsResponse GetFundsConfirmationResults(GetFundsConfirmationResultsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetFundsConfirmationResults", ReplyAction="*")]
        System.Threading.Tasks.Task<GetFundsConfirmationResultsResponse> GetFundsConfirmationResultsAsync(GetFundsConfirmationResultsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetRtxFileResults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRtxFileResultsResponse GetRtxFileResults(GetRtxFileResultsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetRtxFileResults", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRtxFileResultsResponse> GetRtxFileResultsAsync(GetRtxFileResultsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/AddPrivateBadChecksItem", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AddPrivateBadChecksItemResponse AddPrivateBadChecksItem(AddPrivateBadChecksItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/AddPrivateBadChecksItem", ReplyAction="*")]
        System.Threading.Tasks.Task<AddPrivateBadChecksItemResponse> AddPrivateBadChecksItemAsync(AddPrivateBadChecksItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetPrivateBadChecksItem", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPrivateBadChecksItemResponse GetPrivateBadChecksItem(GetPrivateBadChecksItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetPrivateBadChecksItem", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPrivateBadChecksItemResponse> GetPrivateBadChecksItemAsync(GetPrivateBadChecksItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetPrivateBadChecksItems", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPrivateBadChecksItemsResponse GetPrivateBadChecksItems(GetPrivateBadChecksItemsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetPrivateBadChecksItems", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPrivateBadChecksItemsResponse> GetPrivateBadChecksItemsAsync(GetPrivateBadChecksItemsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SearchPrivateBadChecks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SearchPrivateBadChecksResponse SearchPrivateBadChecks(SearchPrivateBadChecksRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SearchPrivateBadChecks", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchPrivateBadChecksResponse> SearchPrivateBadChecksAsync(SearchPrivateBadChecksRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SetPrivateBadCheckStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetPrivateBadCheckStatusResponse SetPrivateBadCheckStatus(SetPrivateBadCheckStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SetPrivateBadCheckStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<SetPrivateBadCheckStatusResponse> SetPrivateBadCheckStatusAsync(SetPrivateBadCheckStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/UpdatePrivateBadCheckRejectReason", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdatePrivateBadCheckRejectReasonResponse UpdatePrivateBadCheckRejectReason(UpdatePrivateBadCheckRejectReasonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/UpdatePrivateBadCheckRejectReason", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdatePrivateBadCheckRejectReasonResponse> UpdatePrivateBadCheckRejectReasonAsync(UpdatePrivateBadCheckRejectReasonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_Confirmation_SendRequestViaS" +
            "ms", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_Confirmation_SendRequestViaSmsResponse SecureLink_Confirmation_SendRequestViaSms(SecureLink_Confirmation_SendRequestViaSmsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_Confirmation_SendRequestViaS" +
            "ms", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_Confirmation_SendRequestViaSmsResponse> SecureLink_Confirmation_SendRequestViaSmsAsync(SecureLink_Confirmation_SendRequestViaSmsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_Confirmation_SendRequestViaI" +
            "vr", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_Confirmation_SendRequestViaIvrResponse SecureLink_Confirmation_SendRequestViaIvr(SecureLink_Confirmation_SendRequestViaIvrRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_Confirmation_SendRequestViaI" +
            "vr", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_Confirmation_SendRequestViaIvrResponse> SecureLink_Confirmation_SendRequestViaIvrAsync(SecureLink_Confirmation_SendRequestViaIvrRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_Confirmation_GetResult", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_Confirmation_GetResultResponse SecureLink_Confirmation_GetResult(SecureLink_Confirmation_GetResultRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_Confirmation_GetResult", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_Confirmation_GetResultResponse> SecureLink_Confirmation_GetResultAsync(SecureLink_Confirmation_GetResultRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_SecurityCode_SendViaSms", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_SecurityCode_SendViaSmsResponse SecureLink_SecurityCode_SendViaSms(SecureLink_SecurityCode_SendViaSmsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_SecurityCode_SendViaSms", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_SecurityCode_SendViaSmsResponse> SecureLink_SecurityCode_SendViaSmsAsync(SecureLink_SecurityCode_SendViaSmsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_SecurityCode_SendViaEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_SecurityCode_SendViaEmailResponse SecureLink_SecurityCode_SendViaEmail(SecureLink_SecurityCode_SendViaEmailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_SecurityCode_SendViaEmail", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_SecurityCode_SendViaEmailResponse> SecureLink_SecurityCode_SendViaEmailAsync(SecureLink_SecurityCode_SendViaEmailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_SecurityCode_VerifyCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_SecurityCode_VerifyCodeResponse SecureLink_SecurityCode_VerifyCode(SecureLink_SecurityCode_VerifyCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_SecurityCode_VerifyCode", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_SecurityCode_VerifyCodeResponse> SecureLink_SecurityCode_VerifyCodeAsync(SecureLink_SecurityCode_VerifyCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_SecurityCode_HasBeenVerifi" +
            "ed", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_SecurityCode_HasBeenVerifiedResponse SecureLink_SecurityCode_HasBeenVerified(SecureLink_SecurityCode_HasBeenVerifiedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_SecurityCode_HasBeenVerifi" +
            "ed", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_SecurityCode_HasBeenVerifiedResponse> SecureLink_SecurityCode_HasBeenVerifiedAsync(SecureLink_SecurityCode_HasBeenVerifiedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_MobileLocation_SendReques" +
            "t", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_MobileLocation_SendRequestResponse SecureLink_MobileLocation_SendRequest(SecureLink_MobileLocation_SendRequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_MobileLocation_SendReques" +
            "t", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_MobileLocation_SendRequestResponse> SecureLink_MobileLocation_SendRequestAsync(SecureLink_MobileLocation_SendRequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_MobileLocation_GetResult" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_MobileLocation_GetResultResponse SecureLink_MobileLocation_GetResult(SecureLink_MobileLocation_GetResultRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_MobileLocation_GetResult" +
            "", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_MobileLocation_GetResultResponse> SecureLink_MobileLocation_GetResultAsync(SecureLink_MobileLocation_GetResultRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GScanPostImages", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GScanPostImagesResponse GScanPostImages(GScanPostImagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GScanPostImages", ReplyAction="*")]
        System.Threading.Tasks.Task<GScanPostImagesResponse> GScanPostImagesAsync(GScanPostImagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GScanGetResult", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GScanGetResultResponse GScanGetResult(GScanGetResultRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GScanGetResult", ReplyAction="*")]
        System.Threading.Tasks.Task<GScanGetResultResponse> GScanGetResultAsync(GScanGetResultRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetIdentityMonitorList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetIdentityMonitorListResponse GetIdentityMonitorList(GetIdentityMonitorListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetIdentityMonitorList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIdentityMonitorListResponse> GetIdentityMonitorListAsync(GetIdentityMonitorListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetActiveIdentityMonitorAlerts", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetActiveIdentityMonitorAlertsResponse GetActiveIdentityMonitorAlerts(GetActiveIdentityMonitorAlertsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetActiveIdentityMonitorAlerts", ReplyAction="*")]
        System.Threading.Tasks.Task<GetActiveIdentityMonitorAlertsResponse> GetActiveIdentityMonitorAlertsAsync(GetActiveIdentityMonitorAlertsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/IgnoreAllAlertsForMonitoredEntity", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IgnoreAllAlertsForMonitoredEntityResponse IgnoreAllAlertsForMonitoredEntity(IgnoreAllAlertsForMonitoredEntityRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/IgnoreAllAlertsForMonitoredEntity", ReplyAction="*")]
        System.Threading.Tasks.Task<IgnoreAllAlertsForMonitoredEntityResponse> IgnoreAllAlertsForMonitoredEntityAsync(IgnoreAllAlertsForMonitoredEntityRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GIdentifyForIdentityMonitorAlert", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GIdentifyForIdentityMonitorAlertResponse GIdentifyForIdentityMonitorAlert(GIdentifyForIdentityMonitorAlertRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GIdentifyForIdentityMonitorAlert", ReplyAction="*")]
        System.Threading.Tasks.Task<GIdentifyForIdentityMonitorAlertResponse> GIdentifyForIdentityMonitorAlertAsync(GIdentifyForIdentityMonitorAlertRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum VerificationResponse_5_8 {
        
        Error,
        
        PrivateBadChecksList,
        
        Declined,
        
        RejectItem,
        
        AcceptWithRisk,
        
        RiskAlert,
        
        Pass,
        
        PassNdd,
        
        NegativeData,
        
        NoData,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum IpAddressUserType {
        
        Other,
        
        Business,
        
        Cafe,
        
        Cellular,
        
        College,
        
        Government,
        
        Hosting,
        
        Library,
        
        Military,
        
        Residential,
        
        Router,
        
        School,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum NetworkSpeed {
        
        Other,
        
        Dialup,
        
        CableDsl,
        
        Corporate,
        
        Cellular,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum PhoneNumberType {
        
        Null,
        
        Mobile,
        
        LandLine,
        
        VOIP,
        
        Other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum NumberClassification {
        
        Personal,
        
        Business,
        
        ResidentialBusiness,
        
        Government,
        
        Other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum MobileAccountOwnerType {
        
        Null,
        
        Unknown,
        
        Member,
        
        Manager,
        
        Owner,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum MobileAccountPaymentType {
        
        Null,
        
        Unknown,
        
        Prepaid,
        
        Hybrid,
        
        Postpaid,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum MobileAccountStatus {
        
        Null,
        
        Unknown,
        
        Deactivated,
        
        Suspended,
        
        Absent,
        
        Active,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum MobileAccountStatusEventType {
        
        Null,
        
        MSISDNChange,
        
        NetworkStatusChange,
        
        Ported,
        
        DeviceChange,
        
        SIMSwap,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum MobileAccountUserType {
        
        Null,
        
        Unknown,
        
        Wholesale,
        
        Personal,
        
        Employee,
        
        Business,
        
        Government,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum MobileIdentityAge {
        
        Null,
        
        LessThanWeek,
        
        From8To30Days,
        
        From31To90Days,
        
        From91To180Days,
        
        From181To365Days,
        
        From1To2Years,
        
        From2To4Years,
        
        From4To6Years,
        
        GreaterThan6Years,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum MatchLevel {
        
        Null,
        
        Exact,
        
        High,
        
        Conditional,
        
        NoMatch,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum MatchDataSource {
        
        Null,
        
        MobileNetwork,
        
        AlternateData,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum MobileNetworkOperator {
        
        Null,
        
        ASM,
        
        ATT,
        
        BST,
        
        SPR,
        
        TMU,
        
        VZW,
        
        VMU,
    }
}
