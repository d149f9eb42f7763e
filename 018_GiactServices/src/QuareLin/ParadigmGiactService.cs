using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace GiactServices.QuareLin
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "GScanPostImages", WrapperNamespace = "http://api.giact.com/verificationservices/v5", IsWrapped = true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GScanPostImagesRequest
    {
        [MessageHeader(Namespace = "http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageBodyMember(Namespace = "http://api.giact.com/verificationservices/v5", Order = 0)]
        public GScanRequest_5_8 gScanRequest;

        public GScanPostImagesRequest()
        {
        }

        public GScanPostImagesRequest(AuthenticationHeader AuthenticationHeader, GScanRequest_5_8 gScanRequest)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.gScanRequest = gScanRequest;
        }
    }
}

namespace GiactServices.QuareLin
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "GScanGetResult", WrapperNamespace = "http://api.giact.com/verificationservices/v5", IsWrapped = true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GScanGetResultRequest
    {
        [MessageHeader(Namespace = "http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageBodyMember(Namespace = "http://api.giact.com/verificationservices/v5", Order = 0)]
        public long GScanItemId;

        public GScanGetResultRequest()
        {
        }

        public GScanGetResultRequest(AuthenticationHeader AuthenticationHeader, long GScanItemId)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.GScanItemId = GScanItemId;
        }
    }
}

namespace GiactServices.QuareLin
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "GetActiveIdentityMonitorAlerts", WrapperNamespace = "http://api.giact.com/verificationservices/v5", IsWrapped = true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GetActiveIdentityMonitorAlertsRequest
    {
        [MessageHeader(Namespace = "http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageBodyMember(Namespace = "http://api.giact.com/verificationservices/v5", Order = 0)]
        public System.DateTime Start;

        [MessageBodyMember(Namespace = "http://api.giact.com/verificationservices/v5", Order = 1)]
        public System.DateTime End;

        public GetActiveIdentityMonitorAlertsRequest()
        {
        }

        public GetActiveIdentityMonitorAlertsRequest(AuthenticationHeader AuthenticationHeader, System.DateTime Start, System.DateTime End)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.Start = Start;
            this.End = End;
        }
    }
}

namespace GiactServices.QuareLin
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "IgnoreAllAlertsForMonitoredEntity", WrapperNamespace = "http://api.giact.com/verificationservices/v5", IsWrapped = true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class IgnoreAllAlertsForMonitoredEntityRequest
    {
        [MessageHeader(Namespace = "http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageBodyMember(Namespace = "http://api.giact.com/verificationservices/v5", Order = 0)]
        public string UniqueId;

        public IgnoreAllAlertsForMonitoredEntityRequest()
        {
        }

        public IgnoreAllAlertsForMonitoredEntityRequest(AuthenticationHeader AuthenticationHeader, string UniqueId)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.UniqueId = UniqueId;
        }
    }
}

namespace GiactServices.QuareLin
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "GIdentifyForIdentityMonitorAlert", WrapperNamespace = "http://api.giact.com/verificationservices/v5", IsWrapped = true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GIdentifyForIdentityMonitorAlertRequest
    {
        [MessageHeader(Namespace = "http://api.giact.com/verificationservices/v5")]
        public AuthenticationHeader AuthenticationHeader;

        [MessageBodyMember(Namespace = "http://api.giact.com/verificationservices/v5", Order = 0)]
        public string UniqueId;

        public GIdentifyForIdentityMonitorAlertRequest()
        {
        }

        public GIdentifyForIdentityMonitorAlertRequest(AuthenticationHeader AuthenticationHeader, string UniqueId)
        {
            this.AuthenticationHeader = AuthenticationHeader;
            this.UniqueId = UniqueId;
        }
    }
}
