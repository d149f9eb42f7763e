namespace GiactServices.GiactSandboxServices {
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckForMobileConsent", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class CheckForMobileConsentRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string MobileNumber;
        
        public CheckForMobileConsentRequest() {
        }
        
        public CheckForMobileConsentRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, string MobileNumber) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.MobileNumber = MobileNumber;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RevokeMobileConsent", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class RevokeMobileConsentRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string MobileNumber;
        
        public RevokeMobileConsentRequest() {
        }
        
        public RevokeMobileConsentRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, string MobileNumber) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.MobileNumber = MobileNumber;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PostInquiry", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class PostInquiryRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.GiactSandboxServices.GiactInquiry_5_8 Inquiry;
        
        public PostInquiryRequest() {
        }
        
        public PostInquiryRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, GiactServices.GiactSandboxServices.GiactInquiry_5_8 Inquiry) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.Inquiry = Inquiry;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetByItemReferenceId", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class GetByItemReferenceIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long ItemReferenceId;
        
        public GetByItemReferenceIdRequest() {
        }
        
        public GetByItemReferenceIdRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, long ItemReferenceId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.ItemReferenceId = ItemReferenceId;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByDateTimeRange", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class SearchByDateTimeRangeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public System.DateTime Start;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public System.DateTime End;
        
        public SearchByDateTimeRangeRequest() {
        }
        
        public SearchByDateTimeRangeRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, System.DateTime Start, System.DateTime End) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.Start = Start;
            this.End = End;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchAllInquiries", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class SearchAllInquiriesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string UniqueId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public GiactServices.GiactSandboxServices.CheckInformation_5_8 Check;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=2)]
        public GiactServices.GiactSandboxServices.CustomerInformation_5_8 Customer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Start;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> End;
        
        public SearchAllInquiriesRequest() {
        }
        
        public SearchAllInquiriesRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, string UniqueId, GiactServices.GiactSandboxServices.CheckInformation_5_8 Check, GiactServices.GiactSandboxServices.CustomerInformation_5_8 Customer, System.Nullable<System.DateTime> Start, System.Nullable<System.DateTime> End) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.UniqueId = UniqueId;
            this.Check = Check;
            this.Customer = Customer;
            this.Start = Start;
            this.End = End;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByWebsiteUsername", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class SearchByWebsiteUsernameRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string WebsiteUsername;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public System.DateTime Start;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=2)]
        public System.DateTime End;
        
        public SearchByWebsiteUsernameRequest() {
        }
        
        public SearchByWebsiteUsernameRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, string WebsiteUsername, System.DateTime Start, System.DateTime End) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.WebsiteUsername = WebsiteUsername;
            this.Start = Start;
            this.End = End;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActivityReport", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class GetActivityReportRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public System.DateTime Start;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public System.DateTime End;
        
        public GetActivityReportRequest() {
        }
        
        public GetActivityReportRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, System.DateTime Start, System.DateTime End) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.Start = Start;
            this.End = End;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetErrorLogItems", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class GetErrorLogItemsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public System.DateTime Start;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public System.DateTime End;
        
        public GetErrorLogItemsRequest() {
        }
        
        public GetErrorLogItemsRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, System.DateTime Start, System.DateTime End) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.Start = Start;
            this.End = End;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetErrorLogItem", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class GetErrorLogItemRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long errorLogItemId;
        
        public GetErrorLogItemRequest() {
        }
        
        public GetErrorLogItemRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, long errorLogItemId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.errorLogItemId = errorLogItemId;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFundsConfirmationResults", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class GetFundsConfirmationResultsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public System.DateTime ResultsDate;
        
        public GetFundsConfirmationResultsRequest() {
        }
        
        public GetFundsConfirmationResultsRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, System.DateTime ResultsDate) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.ResultsDate = ResultsDate;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRtxFileResults", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class GetRtxFileResultsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public System.DateTime ResultsDate;
        
        public GetRtxFileResultsRequest() {
        }
        
        public GetRtxFileResultsRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, System.DateTime ResultsDate) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.ResultsDate = ResultsDate;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddPrivateBadChecksItem", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class AddPrivateBadChecksItemRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.GiactSandboxServices.PrivateBadCheck NewPrivateBadCheck;
        
        public AddPrivateBadChecksItemRequest() {
        }
        
        public AddPrivateBadChecksItemRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, GiactServices.GiactSandboxServices.PrivateBadCheck NewPrivateBadCheck) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.NewPrivateBadCheck = NewPrivateBadCheck;
        }
    }
}
