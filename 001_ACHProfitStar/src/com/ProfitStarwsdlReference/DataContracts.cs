#pragma warning disable 1591

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace ACHProfitStar.com.ProfitStarwsdlReference {
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="WSCustomer", Namespace="https://ssl.selectpayment.com/PV")]
    [Serializable()]
    public class WSCustomer : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int EntityIdField;
        
        private bool IsCompanyField;
        
        [OptionalFieldAttribute()]
        private string CustomerNumberField;
        
        [OptionalFieldAttribute()]
        private string Field1Field;
        
        [OptionalFieldAttribute()]
        private string Field2Field;
        
        [OptionalFieldAttribute()]
        private string Field3Field;
        
        [OptionalFieldAttribute()]
        private string FirstNameField;
        
        [OptionalFieldAttribute()]
        private string LastNameField;
        
        [OptionalFieldAttribute()]
        private string EmailField;
        
        [OptionalFieldAttribute()]
        private string OtherEmailField;
        
        [OptionalFieldAttribute()]
        private string Address1Field;
        
        [OptionalFieldAttribute()]
        private string Address2Field;
        
        [OptionalFieldAttribute()]
        private string CityField;
        
        [OptionalFieldAttribute()]
        private string StateRegionField;
        
        [OptionalFieldAttribute()]
        private string PostalCodeField;
        
        [OptionalFieldAttribute()]
        private string CountryField;
        
        [OptionalFieldAttribute()]
        private string EveningPhoneField;
        
        [OptionalFieldAttribute()]
        private string EveningExtField;
        
        [OptionalFieldAttribute()]
        private string DaytimePhoneField;
        
        [OptionalFieldAttribute()]
        private string DaytimeExtField;
        
        [OptionalFieldAttribute()]
        private string FaxField;
        
        [OptionalFieldAttribute()]
        private string SSNField;
        
        [OptionalFieldAttribute()]
        private string DLStateField;
        
        [OptionalFieldAttribute()]
        private string DLNumberField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMemberAttribute(IsRequired=true)]
        public int EntityId {
            get {
                return this.EntityIdField;
            }
            set {
                if ((this.EntityIdField.Equals(value) != true)) {
                    this.EntityIdField = value;
                    this.RaisePropertyChanged("EntityId");
                }
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public bool IsCompany {
            get {
                return this.IsCompanyField;
            }
            set {
                if ((this.IsCompanyField.Equals(value) != true)) {
                    this.IsCompanyField = value;
                    this.RaisePropertyChanged("IsCompany");
                }
            }
        }

        [DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string CustomerNumber {
            get {
                return this.CustomerNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerNumberField, value) != true)) {
                    this.CustomerNumberField = value;
                    this.RaisePropertyChanged("CustomerNumber");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Field1 {
            get {
                return this.Field1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Field1Field, value) != true)) {
                    this.Field1Field = value;
                    this.RaisePropertyChanged("Field1");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Field2 {
            get {
                return this.Field2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Field2Field, value) != true)) {
                    this.Field2Field = value;
                    this.RaisePropertyChanged("Field2");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Field3 {
            get {
                return this.Field3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Field3Field, value) != true)) {
                    this.Field3Field = value;
                    this.RaisePropertyChanged("Field3");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstNameField, value) != true)) {
                    this.FirstNameField = value;
                    this.RaisePropertyChanged("FirstName");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LastNameField, value) != true)) {
                    this.LastNameField = value;
                    this.RaisePropertyChanged("LastName");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailField, value) != true)) {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string OtherEmail {
            get {
                return this.OtherEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherEmailField, value) != true)) {
                    this.OtherEmailField = value;
                    this.RaisePropertyChanged("OtherEmail");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string Address1 {
            get {
                return this.Address1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address1Field, value) != true)) {
                    this.Address1Field = value;
                    this.RaisePropertyChanged("Address1");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string Address2 {
            get {
                return this.Address2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address2Field, value) != true)) {
                    this.Address2Field = value;
                    this.RaisePropertyChanged("Address2");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string City {
            get {
                return this.CityField;
            }
            set {
                if ((object.ReferenceEquals(this.CityField, value) != true)) {
                    this.CityField = value;
                    this.RaisePropertyChanged("City");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string StateRegion {
            get {
                return this.StateRegionField;
            }
            set {
                if ((object.ReferenceEquals(this.StateRegionField, value) != true)) {
                    this.StateRegionField = value;
                    this.RaisePropertyChanged("StateRegion");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string PostalCode {
            get {
                return this.PostalCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PostalCodeField, value) != true)) {
                    this.PostalCodeField = value;
                    this.RaisePropertyChanged("PostalCode");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string Country {
            get {
                return this.CountryField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryField, value) != true)) {
                    this.CountryField = value;
                    this.RaisePropertyChanged("Country");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string EveningPhone {
            get {
                return this.EveningPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.EveningPhoneField, value) != true)) {
                    this.EveningPhoneField = value;
                    this.RaisePropertyChanged("EveningPhone");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string EveningExt {
            get {
                return this.EveningExtField;
            }
            set {
                if ((object.ReferenceEquals(this.EveningExtField, value) != true)) {
                    this.EveningExtField = value;
                    this.RaisePropertyChanged("EveningExt");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string DaytimePhone {
            get {
                return this.DaytimePhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.DaytimePhoneField, value) != true)) {
                    this.DaytimePhoneField = value;
                    this.RaisePropertyChanged("DaytimePhone");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string DaytimeExt {
            get {
                return this.DaytimeExtField;
            }
            set {
                if ((object.ReferenceEquals(this.DaytimeExtField, value) != true)) {
                    this.DaytimeExtField = value;
                    this.RaisePropertyChanged("DaytimeExt");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string Fax {
            get {
                return this.FaxField;
            }
            set {
                if ((object.ReferenceEquals(this.FaxField, value) != true)) {
                    this.FaxField = value;
                    this.RaisePropertyChanged("Fax");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string SSN {
            get {
                return this.SSNField;
            }
            set {
                if ((object.ReferenceEquals(this.SSNField, value) != true)) {
                    this.SSNField = value;
                    this.RaisePropertyChanged("SSN");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string DLState {
            get {
                return this.DLStateField;
            }
            set {
                if ((object.ReferenceEquals(this.DLStateField, value) != true)) {
                    this.DLStateField = value;
                    this.RaisePropertyChanged("DLState");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string DLNumber {
            get {
                return this.DLNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DLNumberField, value) != true)) {
                    this.DLNumberField = value;
                    this.RaisePropertyChanged("DLNumber");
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
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSUpdateResult", Namespace="https://ssl.selectpayment.com/PV")]
    public class WSUpdateResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ReturnValue returnValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string messageField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ReturnValue returnValue {
            get {
                return this.returnValueField;
            }
            set {
                if ((this.returnValueField.Equals(value) != true)) {
                    this.returnValueField = value;
                    this.RaisePropertyChanged("returnValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                if ((object.ReferenceEquals(this.messageField, value) != true)) {
                    this.messageField = value;
                    this.RaisePropertyChanged("message");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSBatch", Namespace="https://ssl.selectpayment.com/PV")]
    [System.SerializableAttribute()]
    public class WSBatch : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int EntityIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BatchNumberField;
        
        private WSBatchStatus BatchStatusField;
        
        private System.DateTime CreateDateTimeField;
        
        private System.DateTime ClosedDateTimeField;
        
        private int DebitCountField;
        
        private decimal DebitAmountField;
        
        private int CreditCountField;
        
        private decimal CreditAmountField;
        
        private int AuthorizedCountField;
        
        private int DeclinedCountField;
        
        private int VoidCountField;
        
        private long CreatedByUserIdField;
        
        private long ClosedByUserIdField;
        
        private System.DateTime AutoCloseDateTimeField;

        /// <summary>
        /// Contains information otherwise sent to this object that is not captured within this schema.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int EntityId {
            get {
                return this.EntityIdField;
            }
            set {
                if ((this.EntityIdField.Equals(value) != true)) {
                    this.EntityIdField = value;
                    this.RaisePropertyChanged("EntityId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string BatchNumber {
            get {
                return this.BatchNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BatchNumberField, value) != true)) {
                    this.BatchNumberField = value;
                    this.RaisePropertyChanged("BatchNumber");
                }
            }
        }
        
        /// <summary>
        /// The current status of the batch.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public WSBatchStatus BatchStatus {
            get {
                return this.BatchStatusField;
            }
            set {
                if ((this.BatchStatusField.Equals(value) != true)) {
                    this.BatchStatusField = value;
                    this.RaisePropertyChanged("BatchStatus");
                }
            }
        }
        
        /// <summary>
        /// The date and time the batch was opened.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.DateTime CreateDateTime {
            get {
                return this.CreateDateTimeField;
            }
            set {
                if ((this.CreateDateTimeField.Equals(value) != true)) {
                    this.CreateDateTimeField = value;
                    this.RaisePropertyChanged("CreateDateTime");
                }
            }
        }
        
        /// <summary>
        /// The date and time the batch was closed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.DateTime ClosedDateTime {
            get {
                return this.ClosedDateTimeField;
            }
            set {
                if ((this.ClosedDateTimeField.Equals(value) != true)) {
                    this.ClosedDateTimeField = value;
                    this.RaisePropertyChanged("ClosedDateTime");
                }
            }
        }
        
        /// <summary>
        /// The total number of debits in the batch.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int DebitCount {
            get {
                return this.DebitCountField;
            }
            set {
                if ((this.DebitCountField.Equals(value) != true)) {
                    this.DebitCountField = value;
                    this.RaisePropertyChanged("DebitCount");
                }
            }
        }
        
        /// <summary>
        /// The total dollar amount of all debits in the batch.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public decimal DebitAmount {
            get {
                return this.DebitAmountField;
            }
            set {
                if ((this.DebitAmountField.Equals(value) != true)) {
                    this.DebitAmountField = value;
                    this.RaisePropertyChanged("DebitAmount");
                }
            }
        }
        
        /// <summary>
        /// Total number of credits in the batch.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public int CreditCount {
            get {
                return this.CreditCountField;
            }
            set {
                if ((this.CreditCountField.Equals(value) != true)) {
                    this.CreditCountField = value;
                    this.RaisePropertyChanged("CreditCount");
                }
            }
        }
        
        /// <summary>
        /// The total dollar amount of all credits in the batch.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public decimal CreditAmount {
            get {
                return this.CreditAmountField;
            }
            set {
                if ((this.CreditAmountField.Equals(value) != true)) {
                    this.CreditAmountField = value;
                    this.RaisePropertyChanged("CreditAmount");
                }
            }
        }
        
        /// <summary>
        /// The total number of transactions that have been authorized.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public int AuthorizedCount {
            get {
                return this.AuthorizedCountField;
            }
            set {
                if ((this.AuthorizedCountField.Equals(value) != true)) {
                    this.AuthorizedCountField = value;
                    this.RaisePropertyChanged("AuthorizedCount");
                }
            }
        }
        
        /// <summary>
        /// The total number of transactions that have been declined.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public int DeclinedCount {
            get {
                return this.DeclinedCountField;
            }
            set {
                if ((this.DeclinedCountField.Equals(value) != true)) {
                    this.DeclinedCountField = value;
                    this.RaisePropertyChanged("DeclinedCount");
                }
            }
        }
        
        /// <summary>
        /// The total number of transactions that have been voided.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public int VoidCount {
            get {
                return this.VoidCountField;
            }
            set {
                if ((this.VoidCountField.Equals(value) != true)) {
                    this.VoidCountField = value;
                    this.RaisePropertyChanged("VoidCount");
                }
            }
        }
        
        /// <summary>
        /// The user that created the batch.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public long CreatedByUserId {
            get {
                return this.CreatedByUserIdField;
            }
            set {
                if ((this.CreatedByUserIdField.Equals(value) != true)) {
                    this.CreatedByUserIdField = value;
                    this.RaisePropertyChanged("CreatedByUserId");
                }
            }
        }
        
        /// <summary>
        /// The user that closed the batch.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public long ClosedByUserId {
            get {
                return this.ClosedByUserIdField;
            }
            set {
                if ((this.ClosedByUserIdField.Equals(value) != true)) {
                    this.ClosedByUserIdField = value;
                    this.RaisePropertyChanged("ClosedByUserId");
                }
            }
        }
        
        /// <summary>
        /// If not closed by the merchant, the batch will be closed at this date and time.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public System.DateTime AutoCloseDateTime {
            get {
                return this.AutoCloseDateTimeField;
            }
            set {
                if ((this.AutoCloseDateTimeField.Equals(value) != true)) {
                    this.AutoCloseDateTimeField = value;
                    this.RaisePropertyChanged("AutoCloseDateTime");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSRecurringTransaction", Namespace="https://ssl.selectpayment.com/PV")]
    [System.SerializableAttribute()]
    public partial class WSRecurringTransaction : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int EntityIdField;
        
        private int LocationIdField;
        
        private WSRecurringPaymentOrigin RecurringPaymentOriginField;
        
        private decimal TotalAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BatchNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransactionNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Field1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Field2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Field3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoutingNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CheckNumberField;
        
        private bool IsBusinessPaymentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameOnAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IpAddressOfOriginatorField;
        
        private WSFaceFeeType FaceFeeTypeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EntityId {
            get {
                return this.EntityIdField;
            }
            set {
                if ((this.EntityIdField.Equals(value) != true)) {
                    this.EntityIdField = value;
                    this.RaisePropertyChanged("EntityId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LocationId {
            get {
                return this.LocationIdField;
            }
            set {
                if ((this.LocationIdField.Equals(value) != true)) {
                    this.LocationIdField = value;
                    this.RaisePropertyChanged("LocationId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WSRecurringPaymentOrigin RecurringPaymentOrigin {
            get {
                return this.RecurringPaymentOriginField;
            }
            set {
                if ((this.RecurringPaymentOriginField.Equals(value) != true)) {
                    this.RecurringPaymentOriginField = value;
                    this.RaisePropertyChanged("RecurringPaymentOrigin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalAmount {
            get {
                return this.TotalAmountField;
            }
            set {
                if ((this.TotalAmountField.Equals(value) != true)) {
                    this.TotalAmountField = value;
                    this.RaisePropertyChanged("TotalAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BatchNumber {
            get {
                return this.BatchNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BatchNumberField, value) != true)) {
                    this.BatchNumberField = value;
                    this.RaisePropertyChanged("BatchNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string TransactionNumber {
            get {
                return this.TransactionNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.TransactionNumberField, value) != true)) {
                    this.TransactionNumberField = value;
                    this.RaisePropertyChanged("TransactionNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Field1 {
            get {
                return this.Field1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Field1Field, value) != true)) {
                    this.Field1Field = value;
                    this.RaisePropertyChanged("Field1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Field2 {
            get {
                return this.Field2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Field2Field, value) != true)) {
                    this.Field2Field = value;
                    this.RaisePropertyChanged("Field2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Field3 {
            get {
                return this.Field3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Field3Field, value) != true)) {
                    this.Field3Field = value;
                    this.RaisePropertyChanged("Field3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string RoutingNumber {
            get {
                return this.RoutingNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.RoutingNumberField, value) != true)) {
                    this.RoutingNumberField = value;
                    this.RaisePropertyChanged("RoutingNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AccountNumber {
            get {
                return this.AccountNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountNumberField, value) != true)) {
                    this.AccountNumberField = value;
                    this.RaisePropertyChanged("AccountNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CheckNumber {
            get {
                return this.CheckNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckNumberField, value) != true)) {
                    this.CheckNumberField = value;
                    this.RaisePropertyChanged("CheckNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBusinessPayment {
            get {
                return this.IsBusinessPaymentField;
            }
            set {
                if ((this.IsBusinessPaymentField.Equals(value) != true)) {
                    this.IsBusinessPaymentField = value;
                    this.RaisePropertyChanged("IsBusinessPayment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string NameOnAccount {
            get {
                return this.NameOnAccountField;
            }
            set {
                if ((object.ReferenceEquals(this.NameOnAccountField, value) != true)) {
                    this.NameOnAccountField = value;
                    this.RaisePropertyChanged("NameOnAccount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string IpAddressOfOriginator {
            get {
                return this.IpAddressOfOriginatorField;
            }
            set {
                if ((object.ReferenceEquals(this.IpAddressOfOriginatorField, value) != true)) {
                    this.IpAddressOfOriginatorField = value;
                    this.RaisePropertyChanged("IpAddressOfOriginator");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WSFaceFeeType FaceFeeType {
            get {
                return this.FaceFeeTypeField;
            }
            set {
                if ((this.FaceFeeTypeField.Equals(value) != true)) {
                    this.FaceFeeTypeField = value;
                    this.RaisePropertyChanged("FaceFeeType");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSAddendaTransaction", Namespace="https://ssl.selectpayment.com/PV")]
    [System.SerializableAttribute()]
    public partial class WSAddendaTransaction : WSTransaction {
        
    }
    
}
#pragma warning restore 1591
