#pragma warning disable 1591

namespace ACHProfitStar.com.ProfitStarPaymentValtwsdlReference {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSResponseMessage", Namespace="https://ssl.selectpayment.com/PV")]
    public class WSResponseMessage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferenceNumberField;
        
        private bool SuccessField;
        
        private bool ErrorField;
        
        private AuthResponseCode ResponseCodeField;
        
        private System.DateTime ActualDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResponseMessageField;
        
        private SettlementType OriginatedAsField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ReferenceNumber {
            get {
                return this.ReferenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferenceNumberField, value) != true)) {
                    this.ReferenceNumberField = value;
                    this.RaisePropertyChanged("ReferenceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                if ((this.SuccessField.Equals(value) != true)) {
                    this.SuccessField = value;
                    this.RaisePropertyChanged("Success");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public bool Error {
            get {
                return this.ErrorField;
            }
            set {
                if ((this.ErrorField.Equals(value) != true)) {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public AuthResponseCode ResponseCode {
            get {
                return this.ResponseCodeField;
            }
            set {
                if ((this.ResponseCodeField.Equals(value) != true)) {
                    this.ResponseCodeField = value;
                    this.RaisePropertyChanged("ResponseCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.DateTime ActualDate {
            get {
                return this.ActualDateField;
            }
            set {
                if ((this.ActualDateField.Equals(value) != true)) {
                    this.ActualDateField = value;
                    this.RaisePropertyChanged("ActualDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string ResponseMessage {
            get {
                return this.ResponseMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponseMessageField, value) != true)) {
                    this.ResponseMessageField = value;
                    this.RaisePropertyChanged("ResponseMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public SettlementType OriginatedAs {
            get {
                return this.OriginatedAsField;
            }
            set {
                if ((this.OriginatedAsField.Equals(value) != true)) {
                    this.OriginatedAsField = value;
                    this.RaisePropertyChanged("OriginatedAs");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthResponseCode", Namespace="https://ssl.selectpayment.com/PV")]
    public enum AuthResponseCode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Validated = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Funds_Available = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Duplicate_Transaction = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Declined = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Data_Not_Valid = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NSF = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Uncollected = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fraud_Multiple = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fraud_Single = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Stop_Payment = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Non_Participant = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Velocity_Count = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Velocity_Amount = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Law_Prohibits = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Customer_Opt_Out_All = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Customer_Opt_Out_Conversion = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Merchant_Opt_Out_Customer = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AVS_Declined = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CCVS_Declined = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Expired = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Authorizer_Supressed_Data = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Closed = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Invalid = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Not_ACHable = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Holder_Deceased = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Frozen = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Not_DDA = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Invalid_Routing = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_New = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Unknown = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_No_Debits = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Manager_Approval_Required = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Processor_Approval_Required = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __ERROR_BEGIN = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Invalid_Format = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Timeout = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Internal = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Connection = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Not_Supported = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Not_Subscribed = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Batch_Closed = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Invalid_Batch = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Invalid_Terminal = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Transaction_Not_Found = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Terminal_Disabled = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Invalid_State = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_MaxData_Exceeded = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Unspecified = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __NONE = 49,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FaceFeeType", Namespace="https://ssl.selectpayment.com/PV")]
    public enum FaceFeeType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __None,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Face,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bill_Convenience_Face,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Custom1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Custom2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Custom3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NSF_Fee,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Convenience_Fee,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Late_Fee,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bill_Convenience_Fee,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSAccount", Namespace="https://ssl.selectpayment.com/PV")]
    [System.SerializableAttribute()]
    public partial class WSAccount : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSRecurring", Namespace="https://ssl.selectpayment.com/PV")]
    [System.SerializableAttribute()]
    public partial class WSRecurring : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
}
#pragma warning restore 1591
