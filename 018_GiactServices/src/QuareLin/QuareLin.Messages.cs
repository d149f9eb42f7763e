// Message contracts of the InquiriesWS-5-8 proxy that the generated files beside this one leave out (requests without a body member, and the responses).
namespace GiactServices.QuareLin {
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMobileConsentText", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetMobileConsentTextRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        /// <remarks/>
        public GetMobileConsentTextRequest() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RecordNewMobileConsent", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class RecordNewMobileConsentRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.GiactMobileConsent NewConsent;
        
        /// <remarks/>
        public RecordNewMobileConsentRequest() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTop10Descending", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetTop10DescendingRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        /// <remarks/>
        public GetTop10DescendingRequest() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetIdentityMonitorList", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetIdentityMonitorListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        /// <remarks/>
        public GetIdentityMonitorListRequest() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMobileConsentTextResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetMobileConsentTextResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string GetMobileConsentTextResult;
        
        /// <remarks/>
        public GetMobileConsentTextResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RecordNewMobileConsentResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class RecordNewMobileConsentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.MobileConsentResult RecordNewMobileConsentResult;
        
        /// <remarks/>
        public RecordNewMobileConsentResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckForMobileConsentResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class CheckForMobileConsentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.GiactMobileConsentRecord[] CheckForMobileConsentResult;
        
        /// <remarks/>
        public CheckForMobileConsentResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RevokeMobileConsentResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class RevokeMobileConsentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public bool RevokeMobileConsentResult;
        
        /// <remarks/>
        public RevokeMobileConsentResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PostInquiryResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class PostInquiryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.GiactResult_5_8 PostInquiryResult;
        
        /// <remarks/>
        public PostInquiryResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetByItemReferenceIdResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetByItemReferenceIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.GiactSearchResult_5_8 GetByItemReferenceIdResult;
        
        /// <remarks/>
        public GetByItemReferenceIdResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTop10DescendingResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetTop10DescendingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.GiactSearchResult_5_8[] GetTop10DescendingResult;
        
        /// <remarks/>
        public GetTop10DescendingResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByDateTimeRangeResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SearchByDateTimeRangeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.GiactSearchResult_5_8[] SearchByDateTimeRangeResult;
        
        /// <remarks/>
        public SearchByDateTimeRangeResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchAllInquiriesResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SearchAllInquiriesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.GiactSearchResult_5_8[] SearchAllInquiriesResult;
        
        /// <remarks/>
        public SearchAllInquiriesResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByWebsiteUsernameResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SearchByWebsiteUsernameResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.GiactSearchResult_5_8[] SearchByWebsiteUsernameResult;
        
        /// <remarks/>
        public SearchByWebsiteUsernameResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActivityReportResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetActivityReportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.GiactActivityReport_5_8 GetActivityReportResult;
        
        /// <remarks/>
        public GetActivityReportResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetErrorLogItemsResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetErrorLogItemsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.ErrorLogItem[] GetErrorLogItemsResult;
        
        /// <remarks/>
        public GetErrorLogItemsResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetErrorLogItemResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetErrorLogItemResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.ErrorLogItem GetErrorLogItemResult;
        
        /// <remarks/>
        public GetErrorLogItemResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFundsConfirmationResultsResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetFundsConfirmationResultsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.GiactSearchResult_5_8[] GetFundsConfirmationResultsResult;
        
        /// <remarks/>
        public GetFundsConfirmationResultsResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRtxFileResultsResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetRtxFileResultsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.GiactSearchResult_5_8[] GetRtxFileResultsResult;
        
        /// <remarks/>
        public GetRtxFileResultsResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddPrivateBadChecksItemResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class AddPrivateBadChecksItemResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public bool AddPrivateBadChecksItemResult;
        
        /// <remarks/>
        public AddPrivateBadChecksItemResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPrivateBadChecksItemResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetPrivateBadChecksItemResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.PrivateBadCheck GetPrivateBadChecksItemResult;
        
        /// <remarks/>
        public GetPrivateBadChecksItemResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPrivateBadChecksItemsResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetPrivateBadChecksItemsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.PrivateBadCheck[] GetPrivateBadChecksItemsResult;
        
        /// <remarks/>
        public GetPrivateBadChecksItemsResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchPrivateBadChecksResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SearchPrivateBadChecksResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.PrivateBadCheck[] SearchPrivateBadChecksResult;
        
        /// <remarks/>
        public SearchPrivateBadChecksResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetPrivateBadCheckStatusResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SetPrivateBadCheckStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public bool SetPrivateBadCheckStatusResult;
        
        /// <remarks/>
        public SetPrivateBadCheckStatusResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdatePrivateBadCheckRejectReasonResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class UpdatePrivateBadCheckRejectReasonResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public bool UpdatePrivateBadCheckRejectReasonResult;
        
        /// <remarks/>
        public UpdatePrivateBadCheckRejectReasonResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_Confirmation_SendRequestViaSmsResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_Confirmation_SendRequestViaSmsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.SecureLinkRequestResult SecureLink_Confirmation_SendRequestViaSmsResult;
        
        /// <remarks/>
        public SecureLink_Confirmation_SendRequestViaSmsResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_Confirmation_SendRequestViaIvrResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_Confirmation_SendRequestViaIvrResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.SecureLinkRequestResult SecureLink_Confirmation_SendRequestViaIvrResult;
        
        /// <remarks/>
        public SecureLink_Confirmation_SendRequestViaIvrResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_Confirmation_GetResultResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_Confirmation_GetResultResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.SecureLinkConfirmationResult SecureLink_Confirmation_GetResultResult;
        
        /// <remarks/>
        public SecureLink_Confirmation_GetResultResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_SecurityCode_SendViaSmsResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_SecurityCode_SendViaSmsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.SecureLinkRequestResult SecureLink_SecurityCode_SendViaSmsResult;
        
        /// <remarks/>
        public SecureLink_SecurityCode_SendViaSmsResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_SecurityCode_SendViaEmailResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_SecurityCode_SendViaEmailResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.SecureLinkRequestResult SecureLink_SecurityCode_SendViaEmailResult;
        
        /// <remarks/>
        public SecureLink_SecurityCode_SendViaEmailResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_SecurityCode_VerifyCodeResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_SecurityCode_VerifyCodeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.SecureLinkCodeVerificationResult SecureLink_SecurityCode_VerifyCodeResult;
        
        /// <remarks/>
        public SecureLink_SecurityCode_VerifyCodeResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_SecurityCode_HasBeenVerifiedResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_SecurityCode_HasBeenVerifiedResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.SecureLinkCodeVerificationResult SecureLink_SecurityCode_HasBeenVerifiedResult;
        
        /// <remarks/>
        public SecureLink_SecurityCode_HasBeenVerifiedResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_MobileLocation_SendRequestResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_MobileLocation_SendRequestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.SecureLinkRequestResult SecureLink_MobileLocation_SendRequestResult;
        
        /// <remarks/>
        public SecureLink_MobileLocation_SendRequestResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_MobileLocation_GetResultResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_MobileLocation_GetResultResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.SecureLinkLocationResult SecureLink_MobileLocation_GetResultResult;
        
        /// <remarks/>
        public SecureLink_MobileLocation_GetResultResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GScanPostImagesResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GScanPostImagesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.GScanResult_5_8 GScanPostImagesResult;
        
        /// <remarks/>
        public GScanPostImagesResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GScanGetResultResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GScanGetResultResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.GScanResult_5_8 GScanGetResultResult;
        
        /// <remarks/>
        public GScanGetResultResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetIdentityMonitorListResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetIdentityMonitorListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.IdMonitorListResponse GetIdentityMonitorListResult;
        
        /// <remarks/>
        public GetIdentityMonitorListResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActiveIdentityMonitorAlertsResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetActiveIdentityMonitorAlertsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.IdAlertResponse GetActiveIdentityMonitorAlertsResult;
        
        /// <remarks/>
        public GetActiveIdentityMonitorAlertsResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IgnoreAllAlertsForMonitoredEntityResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class IgnoreAllAlertsForMonitoredEntityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public bool IgnoreAllAlertsForMonitoredEntityResult;
        
        /// <remarks/>
        public IgnoreAllAlertsForMonitoredEntityResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GIdentifyForIdentityMonitorAlertResponse", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GIdentifyForIdentityMonitorAlertResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.GiactResult_5_8 GIdentifyForIdentityMonitorAlertResult;
        
        /// <remarks/>
        public GIdentifyForIdentityMonitorAlertResponse() {
        }
    }
}
