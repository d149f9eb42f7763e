namespace GiactServices.GiactSandboxServices {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPrivateBadChecksItem", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetPrivateBadChecksItemRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long BadCheckId;
        
        public GetPrivateBadChecksItemRequest() {
        }
        
        public GetPrivateBadChecksItemRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, long BadCheckId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.BadCheckId = BadCheckId;
        }

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPrivateBadChecksItems", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class GetPrivateBadChecksItemsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Active;
        
        public GetPrivateBadChecksItemsRequest() {
        }
        
        public GetPrivateBadChecksItemsRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, System.Nullable<bool> Active) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.Active = Active;
        }

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchPrivateBadChecks", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SearchPrivateBadChecksRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string RoutingNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public string AccountNumber;
        
        public SearchPrivateBadChecksRequest() {
        }
        
        public SearchPrivateBadChecksRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, string RoutingNumber, string AccountNumber) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.RoutingNumber = RoutingNumber;
            this.AccountNumber = AccountNumber;
        }

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetPrivateBadCheckStatus", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SetPrivateBadCheckStatusRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long BadCheckId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public bool Active;
        
        public SetPrivateBadCheckStatusRequest() {
        }
        
        public SetPrivateBadCheckStatusRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, long BadCheckId, bool Active) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.BadCheckId = BadCheckId;
            this.Active = Active;
        }

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdatePrivateBadCheckRejectReason", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class UpdatePrivateBadCheckRejectReasonRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long BadCheckId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public string CheckRejectReason;
        
        public UpdatePrivateBadCheckRejectReasonRequest() {
        }
        
        public UpdatePrivateBadCheckRejectReasonRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, long BadCheckId, string CheckRejectReason) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.BadCheckId = BadCheckId;
            this.CheckRejectReason = CheckRejectReason;
        }

    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_Confirmation_SendRequestViaSms", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_Confirmation_SendRequestViaSmsRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://api.giact.com/verificationservices/v5", Order = 0)]
        public string PhoneNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://api.giact.com/verificationservices/v5", Order = 1)]
        public string ConfirmationQuestion;

        public SecureLink_Confirmation_SendRequestViaSmsRequest()
        {
        }

        public SecureLink_Confirmation_SendRequestViaSmsRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, string PhoneNumber, string ConfirmationQuestion)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.PhoneNumber = PhoneNumber;
            this.ConfirmationQuestion = ConfirmationQuestion;
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_Confirmation_SendRequestViaIvr", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_Confirmation_SendRequestViaIvrRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string PhoneNumber;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://api.giact.com/verificationservices/v5", Order = 1)]
        public string ConfirmationQuestion;

        public SecureLink_Confirmation_SendRequestViaIvrRequest()
        {
        }

        public SecureLink_Confirmation_SendRequestViaIvrRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, string PhoneNumber, string ConfirmationQuestion)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.PhoneNumber = PhoneNumber;
            this.ConfirmationQuestion = ConfirmationQuestion;
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_Confirmation_GetResult", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_Confirmation_GetResultRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long RequestId;

        public SecureLink_Confirmation_GetResultRequest()
        {
        }

        public SecureLink_Confirmation_GetResultRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, long RequestId)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.RequestId = RequestId;
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_SecurityCode_SendViaSms", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_SecurityCode_SendViaSmsRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string PhoneNumber;

        public SecureLink_SecurityCode_SendViaSmsRequest()
        {
        }

        public SecureLink_SecurityCode_SendViaSmsRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, string PhoneNumber)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.PhoneNumber = PhoneNumber;
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_SecurityCode_SendViaEmail", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_SecurityCode_SendViaEmailRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string EmailAddress;

        public SecureLink_SecurityCode_SendViaEmailRequest()
        {
        }

        public SecureLink_SecurityCode_SendViaEmailRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, string EmailAddress)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EmailAddress = EmailAddress;
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_SecurityCode_VerifyCode", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_SecurityCode_VerifyCodeRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long RequestId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public string SecurityCode;

        public SecureLink_SecurityCode_VerifyCodeRequest()
        {
        }

        public SecureLink_SecurityCode_VerifyCodeRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, long RequestId, string SecurityCode)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.RequestId = RequestId;
            this.SecurityCode = SecurityCode;
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_SecurityCode_HasBeenVerified", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_SecurityCode_HasBeenVerifiedRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long RequestId;

        public SecureLink_SecurityCode_HasBeenVerifiedRequest()
        {
        }

        public SecureLink_SecurityCode_HasBeenVerifiedRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, long RequestId)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.RequestId = RequestId;
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_MobileLocation_SendRequest", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_MobileLocation_SendRequestRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string PhoneNumber;

        public SecureLink_MobileLocation_SendRequestRequest()
        {
        }

        public SecureLink_MobileLocation_SendRequestRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, string PhoneNumber)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.PhoneNumber = PhoneNumber;
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_MobileLocation_GetResult", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public partial class SecureLink_MobileLocation_GetResultRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long RequestId;

        public SecureLink_MobileLocation_GetResultRequest()
        {
        }

        public SecureLink_MobileLocation_GetResultRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, long RequestId)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.RequestId = RequestId;
        }

    }

}
