namespace GiactServices.GiactSandboxServices {
    using System.Diagnostics;
    using System.ComponentModel;
    using System;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GScanPostImages", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class GScanPostImagesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public GiactServices.GiactSandboxServices.GScanRequest_5_8 gScanRequest;
        
        public GScanPostImagesRequest() {
        }
        
        public GScanPostImagesRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, GiactServices.GiactSandboxServices.GScanRequest_5_8 gScanRequest) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.gScanRequest = gScanRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GScanGetResult", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class GScanGetResultRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public long GScanItemId;
        
        public GScanGetResultRequest() {
        }
        
        public GScanGetResultRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, long GScanItemId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.GScanItemId = GScanItemId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetActiveIdentityMonitorAlerts", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class GetActiveIdentityMonitorAlertsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public System.DateTime Start;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=1)]
        public System.DateTime End;
        
        public GetActiveIdentityMonitorAlertsRequest() {
        }
        
        public GetActiveIdentityMonitorAlertsRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, System.DateTime Start, System.DateTime End) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.Start = Start;
            this.End = End;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IgnoreAllAlertsForMonitoredEntity", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class IgnoreAllAlertsForMonitoredEntityRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string UniqueId;
        
        public IgnoreAllAlertsForMonitoredEntityRequest() {
        }
        
        public IgnoreAllAlertsForMonitoredEntityRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, string UniqueId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.UniqueId = UniqueId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GIdentifyForIdentityMonitorAlert", WrapperNamespace="http://api.giact.com/verificationservices/v5", IsWrapped=true)]
    public class GIdentifyForIdentityMonitorAlertRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.giact.com/verificationservices/v5")]
        public GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.giact.com/verificationservices/v5", Order=0)]
        public string UniqueId;
        
        public GIdentifyForIdentityMonitorAlertRequest() {
        }
        
        public GIdentifyForIdentityMonitorAlertRequest(GiactServices.GiactSandboxServices.AuthenticationHeader AuthenticationHeader, string UniqueId) {
            this.AuthenticationHeader = AuthenticationHeader;
            this.UniqueId = UniqueId;
        }
    }
}
