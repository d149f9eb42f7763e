using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.ServiceModel;

#pragma warning disable 1591

namespace GiactServices.QuareLin {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckForMobileConsent", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class CheckForMobileConsentRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string MobileNumber;
        
        /// <remarks/>
        public CheckForMobileConsentRequest() {
        }
        
        /// <remarks/>
        public CheckForMobileConsentRequest(GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader, string MobileNumber) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.MobileNumber = MobileNumber;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RevokeMobileConsent", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class RevokeMobileConsentRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string MobileNumber;
        
        /// <remarks/>
        public RevokeMobileConsentRequest() {
        }
        
        /// <remarks/>
        public RevokeMobileConsentRequest(GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader, string MobileNumber) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.MobileNumber = MobileNumber;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PostInquiry", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class PostInquiryRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.GiactInquiry_5_8 Inquiry;
        
        /// <remarks/>
        public PostInquiryRequest() {
        }
        
        /// <remarks/>
        public PostInquiryRequest(GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader, GiactServices.QuareLin.GiactInquiry_5_8 Inquiry) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.Inquiry = Inquiry;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetByItemReferenceId", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetByItemReferenceIdRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long ItemReferenceId;
        
        /// <remarks/>
        public GetByItemReferenceIdRequest() {
        }
        
        /// <remarks/>
        public GetByItemReferenceIdRequest(GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader, long ItemReferenceId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.ItemReferenceId = ItemReferenceId;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByDateTimeRange", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SearchByDateTimeRangeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public System.DateTime Start;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public System.DateTime End;
        
        /// <remarks/>
        public SearchByDateTimeRangeRequest() {
        }
        
        /// <remarks/>
        public SearchByDateTimeRangeRequest(GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader, System.DateTime Start, System.DateTime End) {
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
    public partial class SearchAllInquiriesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string UniqueId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public GiactServices.QuareLin.CheckInformation_5_8 Check;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=2)]
        public GiactServices.QuareLin.CustomerInformation_5_8 Customer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Start;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> End;
        
        /// <remarks/>
        public SearchAllInquiriesRequest() {
        }
        
        /// <remarks/>
        public SearchAllInquiriesRequest(GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader, string UniqueId, GiactServices.QuareLin.CheckInformation_5_8 Check, GiactServices.QuareLin.CustomerInformation_5_8 Customer, System.Nullable<System.DateTime> Start, System.Nullable<System.DateTime> End) {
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
    public partial class SearchByWebsiteUsernameRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string WebsiteUsername;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public System.DateTime Start;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=2)]
        public System.DateTime End;
        
        /// <remarks/>
        public SearchByWebsiteUsernameRequest() {
        }
        
        /// <remarks/>
        public SearchByWebsiteUsernameRequest(GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader, string WebsiteUsername, System.DateTime Start, System.DateTime End) {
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
    public partial class GetActivityReportRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public System.DateTime Start;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public System.DateTime End;
        
        /// <remarks/>
        public GetActivityReportRequest() {
        }
        
        /// <remarks/>
        public GetActivityReportRequest(GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader, System.DateTime Start, System.DateTime End) {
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
    public partial class GetErrorLogItemsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public System.DateTime Start;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public System.DateTime End;
        
        /// <remarks/>
        public GetErrorLogItemsRequest() {
        }
        
        /// <remarks/>
        public GetErrorLogItemsRequest(GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader, System.DateTime Start, System.DateTime End) {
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
    public partial class GetErrorLogItemRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long errorLogItemId;
        
        /// <remarks/>
        public GetErrorLogItemRequest() {
        }
        
        /// <remarks/>
        public GetErrorLogItemRequest(GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader, long errorLogItemId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.errorLogItemId = errorLogItemId;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFundsConfirmationResults", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetFundsConfirmationResultsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public System.DateTime ResultsDate;
        
        /// <remarks/>
        public GetFundsConfirmationResultsRequest() {
        }
        
        /// <remarks/>
        public GetFundsConfirmationResultsRequest(GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader, System.DateTime ResultsDate) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.ResultsDate = ResultsDate;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRtxFileResults", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetRtxFileResultsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public System.DateTime ResultsDate;
        
        /// <remarks/>
        public GetRtxFileResultsRequest() {
        }
        
        /// <remarks/>
        public GetRtxFileResultsRequest(GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader, System.DateTime ResultsDate) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.ResultsDate = ResultsDate;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddPrivateBadChecksItem", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class AddPrivateBadChecksItemRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.QuareLin.PrivateBadCheck NewPrivateBadCheck;
        
        /// <remarks/>
        public AddPrivateBadChecksItemRequest() {
        }
        
        /// <remarks/>
        public AddPrivateBadChecksItemRequest(GiactServices.QuareLin.AuthenticationHeader AuthenticationHeader, GiactServices.QuareLin.PrivateBadCheck NewPrivateBadCheck) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.NewPrivateBadCheck = NewPrivateBadCheck;
        }
    }
}
