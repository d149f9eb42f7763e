namespace GiactServices.QuareLin {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum AccountResponseCode {
        
        /// <remarks/>
        Null,
        
        /// <remarks/>
        GS01,
        
        /// <remarks/>
        GS02,
        
        /// <remarks/>
        GS03,
        
        /// <remarks/>
        GS04,
        
        /// <remarks/>
        GP01,
        
        /// <remarks/>
        RT00,
        
        /// <remarks/>
        RT01,
        
        /// <remarks/>
        RT02,
        
        /// <remarks/>
        RT03,
        
        /// <remarks/>
        RT04,
        
        /// <remarks/>
        RT05,
        
        /// <remarks/>
        _1111,
        
        /// <remarks/>
        _2222,
        
        /// <remarks/>
        _3333,
        
        /// <remarks/>
        _5555,
        
        /// <remarks/>
        _7777,
        
        /// <remarks/>
        _8888,
        
        /// <remarks/>
        _9999,
        
        /// <remarks/>
        GN01,
        
        /// <remarks/>
        GN05,
        
        /// <remarks/>
        ND00,
        
        /// <remarks/>
        ND01,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum AddressStatus {
        
        /// <remarks/>
        Current,
        
        /// <remarks/>
        Previous,
        
        /// <remarks/>
        SecondPrevious,
        
        /// <remarks/>
        Other,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum Advice {
        
        /// <remarks/>
        FraudReview,
        
        /// <remarks/>
        UnclearRisk,
        
        /// <remarks/>
        LowerFraudRisk,
        
        /// <remarks/>
        ModerateFraudRisk,
        
        /// <remarks/>
        DataEntryReview,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum AlternateIdType {
        
        /// <remarks/>
        UsaMilitaryId,
        
        /// <remarks/>
        UsaStateId,
        
        /// <remarks/>
        PassportUsa,
        
        /// <remarks/>
        PassportForeign,
        
        /// <remarks/>
        UsaResidentAlienId,
        
        /// <remarks/>
        StudentId,
        
        /// <remarks/>
        TribalId,
        
        /// <remarks/>
        DlCanada,
        
        /// <remarks/>
        DlMexico,
        
        /// <remarks/>
        OtherIdForeign,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum BankAccountType {
        
        /// <remarks/>
        Checking,
        
        /// <remarks/>
        Savings,
        
        /// <remarks/>
        Other,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum CustomerResponseCode {
        
        /// <remarks/>
        Null,
        
        /// <remarks/>
        CA01,
        
        /// <remarks/>
        CA11,
        
        /// <remarks/>
        CA21,
        
        /// <remarks/>
        CA22,
        
        /// <remarks/>
        CA23,
        
        /// <remarks/>
        CA24,
        
        /// <remarks/>
        CA25,
        
        /// <remarks/>
        CA30,
        
        /// <remarks/>
        CI01,
        
        /// <remarks/>
        CI02,
        
        /// <remarks/>
        CI11,
        
        /// <remarks/>
        CI21,
        
        /// <remarks/>
        CI22,
        
        /// <remarks/>
        CI23,
        
        /// <remarks/>
        CI24,
        
        /// <remarks/>
        CI25,
        
        /// <remarks/>
        CI30,
        
        /// <remarks/>
        ND02,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum DomainRiskLevel {
        
        /// <remarks/>
        VeryLow,
        
        /// <remarks/>
        Low,
        
        /// <remarks/>
        Moderate,
        
        /// <remarks/>
        High,
        
        /// <remarks/>
        VeryHigh,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum EntityType {
        
        /// <remarks/>
        UnknownNotApplicable,
        
        /// <remarks/>
        Person,
        
        /// <remarks/>
        Business,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum FraudType {
        
        /// <remarks/>
        CardNotPresentFraud,
        
        /// <remarks/>
        Chargeback,
        
        /// <remarks/>
        FirstPartyFraud,
        
        /// <remarks/>
        FirstPaymentDefault,
        
        /// <remarks/>
        IdentityTheft,
        
        /// <remarks/>
        SyntheticId,
        
        /// <remarks/>
        Other,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum FundsConfirmationResult {
        
        /// <remarks/>
        Null,
        
        /// <remarks/>
        NonParticipatingBank,
        
        /// <remarks/>
        InvalidAccountNumber,
        
        /// <remarks/>
        AccountClosed,
        
        /// <remarks/>
        InsufficientFunds,
        
        /// <remarks/>
        SufficientFunds,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Name="InquiriesWS-5-8Soap", Namespace="http://api.giact.com/verificationservices/v5", ConfigurationName="QuareLin.InquiriesWS58Soap")]
    public interface InquiriesWS58Soap {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetMobileConsentText", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetMobileConsentTextResponse GetMobileConsentText(GetMobileConsentTextRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetMobileConsentText", ReplyAction="*")]
        System.Threading.Tasks.Task<GetMobileConsentTextResponse> GetMobileConsentTextAsync(GetMobileConsentTextRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/RecordNewMobileConsent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RecordNewMobileConsentResponse RecordNewMobileConsent(RecordNewMobileConsentRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/RecordNewMobileConsent", ReplyAction="*")]
        System.Threading.Tasks.Task<RecordNewMobileConsentResponse> RecordNewMobileConsentAsync(RecordNewMobileConsentRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/CheckForMobileConsent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CheckForMobileConsentResponse CheckForMobileConsent(CheckForMobileConsentRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/CheckForMobileConsent", ReplyAction="*")]
        System.Threading.Tasks.Task<CheckForMobileConsentResponse> CheckForMobileConsentAsync(CheckForMobileConsentRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/RevokeMobileConsent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RevokeMobileConsentResponse RevokeMobileConsent(RevokeMobileConsentRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/RevokeMobileConsent", ReplyAction="*")]
        System.Threading.Tasks.Task<RevokeMobileConsentResponse> RevokeMobileConsentAsync(RevokeMobileConsentRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/PostInquiry", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostInquiryResponse PostInquiry(PostInquiryRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/PostInquiry", ReplyAction="*")]
        System.Threading.Tasks.Task<PostInquiryResponse> PostInquiryAsync(PostInquiryRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetByItemReferenceId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetByItemReferenceIdResponse GetByItemReferenceId(GetByItemReferenceIdRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetByItemReferenceId", ReplyAction="*")]
        System.Threading.Tasks.Task<GetByItemReferenceIdResponse> GetByItemReferenceIdAsync(GetByItemReferenceIdRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetTop10Descending", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetTop10DescendingResponse GetTop10Descending(GetTop10DescendingRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetTop10Descending", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTop10DescendingResponse> GetTop10DescendingAsync(GetTop10DescendingRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SearchByDateTimeRange", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SearchByDateTimeRangeResponse SearchByDateTimeRange(SearchByDateTimeRangeRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SearchByDateTimeRange", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchByDateTimeRangeResponse> SearchByDateTimeRangeAsync(SearchByDateTimeRangeRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SearchAllInquiries", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SearchAllInquiriesResponse SearchAllInquiries(SearchAllInquiriesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SearchAllInquiries", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchAllInquiriesResponse> SearchAllInquiriesAsync(SearchAllInquiriesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SearchByWebsiteUsername", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SearchByWebsiteUsernameResponse SearchByWebsiteUsername(SearchByWebsiteUsernameRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SearchByWebsiteUsername", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchByWebsiteUsernameResponse> SearchByWebsiteUsernameAsync(SearchByWebsiteUsernameRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetActivityReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetActivityReportResponse GetActivityReport(GetActivityReportRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetActivityReport", ReplyAction="*")]
        System.Threading.Tasks.Task<GetActivityReportResponse> GetActivityReportAsync(GetActivityReportRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetErrorLogItems", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetErrorLogItemsResponse GetErrorLogItems(GetErrorLogItemsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetErrorLogItems", ReplyAction="*")]
        System.Threading.Tasks.Task<GetErrorLogItemsResponse> GetErrorLogItemsAsync(GetErrorLogItemsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetErrorLogItem", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetErrorLogItemResponse GetErrorLogItem(GetErrorLogItemRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetErrorLogItem", ReplyAction="*")]
        System.Threading.Tasks.Task<GetErrorLogItemResponse> GetErrorLogItemAsync(GetErrorLogItemRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetFundsConfirmationResults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetFundsConfirmationResultsResponse GetFundsConfirmationResults(GetFundsConfirmationResultsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetFundsConfirmationResults", ReplyAction="*")]
        System.Threading.Tasks.Task<GetFundsConfirmationResultsResponse> GetFundsConfirmationResultsAsync(GetFundsConfirmationResultsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetRtxFileResults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRtxFileResultsResponse GetRtxFileResults(GetRtxFileResultsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetRtxFileResults", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRtxFileResultsResponse> GetRtxFileResultsAsync(GetRtxFileResultsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/AddPrivateBadChecksItem", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AddPrivateBadChecksItemResponse AddPrivateBadChecksItem(AddPrivateBadChecksItemRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/AddPrivateBadChecksItem", ReplyAction="*")]
        System.Threading.Tasks.Task<AddPrivateBadChecksItemResponse> AddPrivateBadChecksItemAsync(AddPrivateBadChecksItemRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetPrivateBadChecksItem", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPrivateBadChecksItemResponse GetPrivateBadChecksItem(GetPrivateBadChecksItemRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetPrivateBadChecksItem", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPrivateBadChecksItemResponse> GetPrivateBadChecksItemAsync(GetPrivateBadChecksItemRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetPrivateBadChecksItems", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPrivateBadChecksItemsResponse GetPrivateBadChecksItems(GetPrivateBadChecksItemsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetPrivateBadChecksItems", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPrivateBadChecksItemsResponse> GetPrivateBadChecksItemsAsync(GetPrivateBadChecksItemsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SearchPrivateBadChecks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SearchPrivateBadChecksResponse SearchPrivateBadChecks(SearchPrivateBadChecksRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SearchPrivateBadChecks", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchPrivateBadChecksResponse> SearchPrivateBadChecksAsync(SearchPrivateBadChecksRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SetPrivateBadCheckStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetPrivateBadCheckStatusResponse SetPrivateBadCheckStatus(SetPrivateBadCheckStatusRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SetPrivateBadCheckStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<SetPrivateBadCheckStatusResponse> SetPrivateBadCheckStatusAsync(SetPrivateBadCheckStatusRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/UpdatePrivateBadCheckRejectReason", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdatePrivateBadCheckRejectReasonResponse UpdatePrivateBadCheckRejectReason(UpdatePrivateBadCheckRejectReasonRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/UpdatePrivateBadCheckRejectReason", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdatePrivateBadCheckRejectReasonResponse> UpdatePrivateBadCheckRejectReasonAsync(UpdatePrivateBadCheckRejectReasonRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_Confirmation_SendRequestViaSms", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_Confirmation_SendRequestViaSmsResponse SecureLink_Confirmation_SendRequestViaSms(SecureLink_Confirmation_SendRequestViaSmsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_Confirmation_SendRequestViaSms", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_Confirmation_SendRequestViaSmsResponse> SecureLink_Confirmation_SendRequestViaSmsAsync(SecureLink_Confirmation_SendRequestViaSmsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_Confirmation_SendRequestViaIvr", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_Confirmation_SendRequestViaIvrResponse SecureLink_Confirmation_SendRequestViaIvr(SecureLink_Confirmation_SendRequestViaIvrRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_Confirmation_SendRequestViaIvr", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_Confirmation_SendRequestViaIvrResponse> SecureLink_Confirmation_SendRequestViaIvrAsync(SecureLink_Confirmation_SendRequestViaIvrRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_Confirmation_GetResult", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_Confirmation_GetResultResponse SecureLink_Confirmation_GetResult(SecureLink_Confirmation_GetResultRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_Confirmation_GetResult", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_Confirmation_GetResultResponse> SecureLink_Confirmation_GetResultAsync(SecureLink_Confirmation_GetResultRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_SecurityCode_SendViaSms", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_SecurityCode_SendViaSmsResponse SecureLink_SecurityCode_SendViaSms(SecureLink_SecurityCode_SendViaSmsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_SecurityCode_SendViaSms", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_SecurityCode_SendViaSmsResponse> SecureLink_SecurityCode_SendViaSmsAsync(SecureLink_SecurityCode_SendViaSmsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_SecurityCode_SendViaEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_SecurityCode_SendViaEmailResponse SecureLink_SecurityCode_SendViaEmail(SecureLink_SecurityCode_SendViaEmailRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_SecurityCode_SendViaEmail", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_SecurityCode_SendViaEmailResponse> SecureLink_SecurityCode_SendViaEmailAsync(SecureLink_SecurityCode_SendViaEmailRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_SecurityCode_VerifyCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_SecurityCode_VerifyCodeResponse SecureLink_SecurityCode_VerifyCode(SecureLink_SecurityCode_VerifyCodeRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_SecurityCode_VerifyCode", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_SecurityCode_VerifyCodeResponse> SecureLink_SecurityCode_VerifyCodeAsync(SecureLink_SecurityCode_VerifyCodeRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_SecurityCode_HasBeenVerified", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_SecurityCode_HasBeenVerifiedResponse SecureLink_SecurityCode_HasBeenVerified(SecureLink_SecurityCode_HasBeenVerifiedRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_SecurityCode_HasBeenVerified", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_SecurityCode_HasBeenVerifiedResponse> SecureLink_SecurityCode_HasBeenVerifiedAsync(SecureLink_SecurityCode_HasBeenVerifiedRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_MobileLocation_SendRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_MobileLocation_SendRequestResponse SecureLink_MobileLocation_SendRequest(SecureLink_MobileLocation_SendRequestRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_MobileLocation_SendRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_MobileLocation_SendRequestResponse> SecureLink_MobileLocation_SendRequestAsync(SecureLink_MobileLocation_SendRequestRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_MobileLocation_GetResult", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SecureLink_MobileLocation_GetResultResponse SecureLink_MobileLocation_GetResult(SecureLink_MobileLocation_GetResultRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/SecureLink_MobileLocation_GetResult", ReplyAction="*")]
        System.Threading.Tasks.Task<SecureLink_MobileLocation_GetResultResponse> SecureLink_MobileLocation_GetResultAsync(SecureLink_MobileLocation_GetResultRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GScanPostImages", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GScanPostImagesResponse GScanPostImages(GScanPostImagesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GScanPostImages", ReplyAction="*")]
        System.Threading.Tasks.Task<GScanPostImagesResponse> GScanPostImagesAsync(GScanPostImagesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GScanGetResult", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GScanGetResultResponse GScanGetResult(GScanGetResultRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GScanGetResult", ReplyAction="*")]
        System.Threading.Tasks.Task<GScanGetResultResponse> GScanGetResultAsync(GScanGetResultRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetIdentityMonitorList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetIdentityMonitorListResponse GetIdentityMonitorList(GetIdentityMonitorListRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetIdentityMonitorList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIdentityMonitorListResponse> GetIdentityMonitorListAsync(GetIdentityMonitorListRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetActiveIdentityMonitorAlerts", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetActiveIdentityMonitorAlertsResponse GetActiveIdentityMonitorAlerts(GetActiveIdentityMonitorAlertsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GetActiveIdentityMonitorAlerts", ReplyAction="*")]
        System.Threading.Tasks.Task<GetActiveIdentityMonitorAlertsResponse> GetActiveIdentityMonitorAlertsAsync(GetActiveIdentityMonitorAlertsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/IgnoreAllAlertsForMonitoredEntity", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IgnoreAllAlertsForMonitoredEntityResponse IgnoreAllAlertsForMonitoredEntity(IgnoreAllAlertsForMonitoredEntityRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/IgnoreAllAlertsForMonitoredEntity", ReplyAction="*")]
        System.Threading.Tasks.Task<IgnoreAllAlertsForMonitoredEntityResponse> IgnoreAllAlertsForMonitoredEntityAsync(IgnoreAllAlertsForMonitoredEntityRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GIdentifyForIdentityMonitorAlert", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GIdentifyForIdentityMonitorAlertResponse GIdentifyForIdentityMonitorAlert(GIdentifyForIdentityMonitorAlertRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.giact.com/verificationservices/v5/GIdentifyForIdentityMonitorAlert", ReplyAction="*")]
        System.Threading.Tasks.Task<GIdentifyForIdentityMonitorAlertResponse> GIdentifyForIdentityMonitorAlertAsync(GIdentifyForIdentityMonitorAlertRequest request);
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum IpAddressUserType {
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        Business,
        
        /// <remarks/>
        Cafe,
        
        /// <remarks/>
        Cellular,
        
        /// <remarks/>
        College,
        
        /// <remarks/>
        Government,
        
        /// <remarks/>
        Hosting,
        
        /// <remarks/>
        Library,
        
        /// <remarks/>
        Military,
        
        /// <remarks/>
        Residential,
        
        /// <remarks/>
        Router,
        
        /// <remarks/>
        School,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum MatchDataSource {
        
        /// <remarks/>
        Null,
        
        /// <remarks/>
        MobileNetwork,
        
        /// <remarks/>
        AlternateData,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum MatchLevel {
        
        /// <remarks/>
        Null,
        
        /// <remarks/>
        Exact,
        
        /// <remarks/>
        High,
        
        /// <remarks/>
        Conditional,
        
        /// <remarks/>
        NoMatch,
        
        /// <remarks/>
        Unknown,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
    public enum MobileAccountOwnerType {
        
        /// <remarks/>
        Null,
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Member,
        
        /// <remarks/>
        Manager,
        
        /// <remarks/>
        Owner,
    }
}
