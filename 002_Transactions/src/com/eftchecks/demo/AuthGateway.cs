// Client for the EFT Checks AuthGateway SOAP service, written in svcutil style from the calls Transaction.cs makes (the WSDL is not in the repository).
namespace ACHTransactions.com.eftchecks.demo
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/", IsNullable = false)]
    public partial class AuthGatewayHeader
    {

        private string userNameField;

        private string passwordField;

        private int terminalIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string UserName
        {
            get
            {
                return this.userNameField;
            }
            set
            {
                this.userNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Password
        {
            get
            {
                return this.passwordField;
            }
            set
            {
                this.passwordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public int TerminalID
        {
            get
            {
                return this.terminalIDField;
            }
            set
            {
                this.terminalIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://tempuri.org/", ConfigurationName = "com.eftchecks.demo.AuthGatewaySoap")]
    public interface AuthGatewaySoap
    {

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/GetTerminalSettings", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ACHTransactions.com.eftchecks.demo.GetTerminalSettingsResponse GetTerminalSettings(ACHTransactions.com.eftchecks.demo.GetTerminalSettingsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ProcessSingleCheck", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ACHTransactions.com.eftchecks.demo.ProcessSingleCheckResponse ProcessSingleCheck(ACHTransactions.com.eftchecks.demo.ProcessSingleCheckRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ProcessSingleCheckWithToken", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        ACHTransactions.com.eftchecks.demo.ProcessSingleCheckWithTokenResponse ProcessSingleCheckWithToken(ACHTransactions.com.eftchecks.demo.ProcessSingleCheckWithTokenRequest request);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetTerminalSettings", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetTerminalSettingsRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public ACHTransactions.com.eftchecks.demo.AuthGatewayHeader AuthGatewayHeader;

        public GetTerminalSettingsRequest()
        {
        }

        public GetTerminalSettingsRequest(ACHTransactions.com.eftchecks.demo.AuthGatewayHeader AuthGatewayHeader)
        {
            this.AuthGatewayHeader = AuthGatewayHeader;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetTerminalSettingsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetTerminalSettingsResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string GetTerminalSettingsResult;

        public GetTerminalSettingsResponse()
        {
        }

        public GetTerminalSettingsResponse(string GetTerminalSettingsResult)
        {
            this.GetTerminalSettingsResult = GetTerminalSettingsResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ProcessSingleCheck", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ProcessSingleCheckRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public ACHTransactions.com.eftchecks.demo.AuthGatewayHeader AuthGatewayHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string xml;

        public ProcessSingleCheckRequest()
        {
        }

        public ProcessSingleCheckRequest(ACHTransactions.com.eftchecks.demo.AuthGatewayHeader AuthGatewayHeader, string xml)
        {
            this.AuthGatewayHeader = AuthGatewayHeader;
            this.xml = xml;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ProcessSingleCheckResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ProcessSingleCheckResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string ProcessSingleCheckResult;

        public ProcessSingleCheckResponse()
        {
        }

        public ProcessSingleCheckResponse(string ProcessSingleCheckResult)
        {
            this.ProcessSingleCheckResult = ProcessSingleCheckResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ProcessSingleCheckWithToken", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ProcessSingleCheckWithTokenRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public ACHTransactions.com.eftchecks.demo.AuthGatewayHeader AuthGatewayHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string xml;

        public ProcessSingleCheckWithTokenRequest()
        {
        }

        public ProcessSingleCheckWithTokenRequest(ACHTransactions.com.eftchecks.demo.AuthGatewayHeader AuthGatewayHeader, string xml)
        {
            this.AuthGatewayHeader = AuthGatewayHeader;
            this.xml = xml;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ProcessSingleCheckWithTokenResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ProcessSingleCheckWithTokenResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string ProcessSingleCheckWithTokenResult;

        public ProcessSingleCheckWithTokenResponse()
        {
        }

        public ProcessSingleCheckWithTokenResponse(string ProcessSingleCheckWithTokenResult)
        {
            this.ProcessSingleCheckWithTokenResult = ProcessSingleCheckWithTokenResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface AuthGatewaySoapChannel : ACHTransactions.com.eftchecks.demo.AuthGatewaySoap, System.ServiceModel.IClientChannel
    {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AuthGateway : System.ServiceModel.ClientBase<ACHTransactions.com.eftchecks.demo.AuthGatewaySoap>, ACHTransactions.com.eftchecks.demo.AuthGatewaySoap
    {

        public AuthGateway()
        {
        }

        public AuthGateway(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public AuthGateway(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public AuthGateway(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public AuthGateway(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// The SOAP header sent with every call of this client.
        /// </summary>
        public ACHTransactions.com.eftchecks.demo.AuthGatewayHeader AuthGatewayHeaderValue { get; set; }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHTransactions.com.eftchecks.demo.GetTerminalSettingsResponse ACHTransactions.com.eftchecks.demo.AuthGatewaySoap.GetTerminalSettings(ACHTransactions.com.eftchecks.demo.GetTerminalSettingsRequest request)
        {
            return base.Channel.GetTerminalSettings(request);
        }

        public string GetTerminalSettings()
        {
            ACHTransactions.com.eftchecks.demo.GetTerminalSettingsRequest inValue = new ACHTransactions.com.eftchecks.demo.GetTerminalSettingsRequest();
            inValue.AuthGatewayHeader = this.AuthGatewayHeaderValue;
            ACHTransactions.com.eftchecks.demo.GetTerminalSettingsResponse retVal = ((ACHTransactions.com.eftchecks.demo.AuthGatewaySoap)(this)).GetTerminalSettings(inValue);
            return retVal.GetTerminalSettingsResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHTransactions.com.eftchecks.demo.ProcessSingleCheckResponse ACHTransactions.com.eftchecks.demo.AuthGatewaySoap.ProcessSingleCheck(ACHTransactions.com.eftchecks.demo.ProcessSingleCheckRequest request)
        {
            return base.Channel.ProcessSingleCheck(request);
        }

        public string ProcessSingleCheck(string xml)
        {
            ACHTransactions.com.eftchecks.demo.ProcessSingleCheckRequest inValue = new ACHTransactions.com.eftchecks.demo.ProcessSingleCheckRequest();
            inValue.AuthGatewayHeader = this.AuthGatewayHeaderValue;
            inValue.xml = xml;
            ACHTransactions.com.eftchecks.demo.ProcessSingleCheckResponse retVal = ((ACHTransactions.com.eftchecks.demo.AuthGatewaySoap)(this)).ProcessSingleCheck(inValue);
            return retVal.ProcessSingleCheckResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHTransactions.com.eftchecks.demo.ProcessSingleCheckWithTokenResponse ACHTransactions.com.eftchecks.demo.AuthGatewaySoap.ProcessSingleCheckWithToken(ACHTransactions.com.eftchecks.demo.ProcessSingleCheckWithTokenRequest request)
        {
            return base.Channel.ProcessSingleCheckWithToken(request);
        }

        public string ProcessSingleCheckWithToken(string xml)
        {
            ACHTransactions.com.eftchecks.demo.ProcessSingleCheckWithTokenRequest inValue = new ACHTransactions.com.eftchecks.demo.ProcessSingleCheckWithTokenRequest();
            inValue.AuthGatewayHeader = this.AuthGatewayHeaderValue;
            inValue.xml = xml;
            ACHTransactions.com.eftchecks.demo.ProcessSingleCheckWithTokenResponse retVal = ((ACHTransactions.com.eftchecks.demo.AuthGatewaySoap)(this)).ProcessSingleCheckWithToken(inValue);
            return retVal.ProcessSingleCheckWithTokenResult;
        }
    }
}
