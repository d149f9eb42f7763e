namespace GiactServices.QuareLin {
    
    
    #pragma warning disable 1591

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPrivateBadChecksItem", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetPrivateBadChecksItemRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long BadCheckId;
        
        public GetPrivateBadChecksItemRequest()
        {
        }
        
        public GetPrivateBadChecksItemRequest(AuthenticationHeader AuthenticationHeader, long BadCheckId)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.BadCheckId = BadCheckId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPrivateBadChecksItems", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetPrivateBadChecksItemsRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Active;
        
        public GetPrivateBadChecksItemsRequest()
        {
        }
        
        public GetPrivateBadChecksItemsRequest(AuthenticationHeader AuthenticationHeader, System.Nullable<bool> Active)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.Active = Active;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchPrivateBadChecks", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SearchPrivateBadChecksRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string RoutingNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public string AccountNumber;
        
        public SearchPrivateBadChecksRequest()
        {
        }
        
        public SearchPrivateBadChecksRequest(AuthenticationHeader AuthenticationHeader, string RoutingNumber, string AccountNumber)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.RoutingNumber = RoutingNumber;
            this.AccountNumber = AccountNumber;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SetPrivateBadCheckStatus", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SetPrivateBadCheckStatusRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long BadCheckId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public bool Active;
        
        public SetPrivateBadCheckStatusRequest()
        {
        }
        
        public SetPrivateBadCheckStatusRequest(AuthenticationHeader AuthenticationHeader, long BadCheckId, bool Active)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.BadCheckId = BadCheckId;
            this.Active = Active;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdatePrivateBadCheckRejectReason", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class UpdatePrivateBadCheckRejectReasonRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long BadCheckId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public string CheckRejectReason;
        
        public UpdatePrivateBadCheckRejectReasonRequest()
        {
        }
        
        public UpdatePrivateBadCheckRejectReasonRequest(AuthenticationHeader AuthenticationHeader, long BadCheckId, string CheckRejectReason)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.BadCheckId = BadCheckId;
            this.CheckRejectReason = CheckRejectReason;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_Confirmation_SendRequestViaSms", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SecureLink_Confirmation_SendRequestViaSmsRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string PhoneNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public string ConfirmationQuestion;
        
        public SecureLink_Confirmation_SendRequestViaSmsRequest()
        {
        }
        
        public SecureLink_Confirmation_SendRequestViaSmsRequest(AuthenticationHeader AuthenticationHeader, string PhoneNumber, string ConfirmationQuestion)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.PhoneNumber = PhoneNumber;
            this.ConfirmationQuestion = ConfirmationQuestion;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_Confirmation_SendRequestViaIvr", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SecureLink_Confirmation_SendRequestViaIvrRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string PhoneNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public string ConfirmationQuestion;
        
        public SecureLink_Confirmation_SendRequestViaIvrRequest()
        {
        }
        
        public SecureLink_Confirmation_SendRequestViaIvrRequest(AuthenticationHeader AuthenticationHeader, string PhoneNumber, string ConfirmationQuestion)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.PhoneNumber = PhoneNumber;
            this.ConfirmationQuestion = ConfirmationQuestion;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_Confirmation_GetResult", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SecureLink_Confirmation_GetResultRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long RequestId;
        
        public SecureLink_Confirmation_GetResultRequest()
        {
        }
        
        public SecureLink_Confirmation_GetResultRequest(AuthenticationHeader AuthenticationHeader, long RequestId)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.RequestId = RequestId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_SecurityCode_SendViaSms", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SecureLink_SecurityCode_SendViaSmsRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string PhoneNumber;
        
        public SecureLink_SecurityCode_SendViaSmsRequest()
        {
        }
        
        public SecureLink_SecurityCode_SendViaSmsRequest(AuthenticationHeader AuthenticationHeader, string PhoneNumber)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.PhoneNumber = PhoneNumber;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_SecurityCode_SendViaEmail", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SecureLink_SecurityCode_SendViaEmailRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string EmailAddress;
        
        public SecureLink_SecurityCode_SendViaEmailRequest()
        {
        }
        
        public SecureLink_SecurityCode_SendViaEmailRequest(AuthenticationHeader AuthenticationHeader, string EmailAddress)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.EmailAddress = EmailAddress;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_SecurityCode_VerifyCode", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SecureLink_SecurityCode_VerifyCodeRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long RequestId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public string SecurityCode;
        
        public SecureLink_SecurityCode_VerifyCodeRequest()
        {
        }
        
        public SecureLink_SecurityCode_VerifyCodeRequest(AuthenticationHeader AuthenticationHeader, long RequestId, string SecurityCode)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.RequestId = RequestId;
            this.SecurityCode = SecurityCode;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_SecurityCode_HasBeenVerified", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SecureLink_SecurityCode_HasBeenVerifiedRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long RequestId;
        
        public SecureLink_SecurityCode_HasBeenVerifiedRequest()
        {
        }
        
        public SecureLink_SecurityCode_HasBeenVerifiedRequest(AuthenticationHeader AuthenticationHeader, long RequestId)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.RequestId = RequestId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_MobileLocation_SendRequest", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SecureLink_MobileLocation_SendRequestRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string PhoneNumber;
        
        public SecureLink_MobileLocation_SendRequestRequest()
        {
        }
        
        public SecureLink_MobileLocation_SendRequestRequest(AuthenticationHeader AuthenticationHeader, string PhoneNumber)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.PhoneNumber = PhoneNumber;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SecureLink_MobileLocation_GetResult", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SecureLink_MobileLocation_GetResultRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long RequestId;
        
        public SecureLink_MobileLocation_GetResultRequest()
        {
        }
        
        public SecureLink_MobileLocation_GetResultRequest(AuthenticationHeader AuthenticationHeader, long RequestId)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.RequestId = RequestId;
        }
    }
}

#pragma warning restore 1591
