namespace ACHProfitStar.com.ProfitStarTransactionReporting {
    using System.Data.SqlTypes;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WSEventReport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WSEventWithTransactionDetailReport))]
    public partial class WSTransactionReport : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string transactionStatusField;
        
        private string paymentTypeField;
        
        private string nameOnAccountField;
        
        private string transactionNumberField;
        
        private string referenceNumberField;
        
        private string customerNumberField;
        
        private string operationTypeField;
        
        private string locationNameField;
        
        private System.DateTime transactionDateTimeField;
        
        private decimal totalAmountField;
        
        private string authResponseField;
        
        private string paymentOriginField;
        
        private string settlementStatusField;
        
        private string accountNumberField;
        
        private string checkNumberField;
        
        private string customerField1Field;
        
        private string customerField2Field;
        
        private string customerField3Field;
        
        private string transactionField1Field;
        
        private string transactionField2Field;
        
        private string transactionField3Field;
        
        private string thirdPartyReferenceNumberField;
        
        private string auditUserNameField;
        
        private string ownerApplicationField;
        
        private string receivingApplicationField;
        
        private long ownerAppReferenceIdField;
        
        private string returnCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TransactionStatus {
            get {
                return this.transactionStatusField;
            }
            set {
                this.transactionStatusField = value;
                this.RaisePropertyChanged("TransactionStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PaymentType {
            get {
                return this.paymentTypeField;
            }
            set {
                this.paymentTypeField = value;
                this.RaisePropertyChanged("PaymentType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string NameOnAccount {
            get {
                return this.nameOnAccountField;
            }
            set {
                this.nameOnAccountField = value;
                this.RaisePropertyChanged("NameOnAccount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TransactionNumber {
            get {
                return this.transactionNumberField;
            }
            set {
                this.transactionNumberField = value;
                this.RaisePropertyChanged("TransactionNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
                this.RaisePropertyChanged("ReferenceNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string CustomerNumber {
            get {
                return this.customerNumberField;
            }
            set {
                this.customerNumberField = value;
                this.RaisePropertyChanged("CustomerNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string OperationType {
            get {
                return this.operationTypeField;
            }
            set {
                this.operationTypeField = value;
                this.RaisePropertyChanged("OperationType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string LocationName {
            get {
                return this.locationNameField;
            }
            set {
                this.locationNameField = value;
                this.RaisePropertyChanged("LocationName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime TransactionDateTime {
            get {
                return this.transactionDateTimeField;
            }
            set {
                this.transactionDateTimeField = value;
                this.RaisePropertyChanged("TransactionDateTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public decimal TotalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
                this.RaisePropertyChanged("TotalAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string AuthResponse {
            get {
                return this.authResponseField;
            }
            set {
                this.authResponseField = value;
                this.RaisePropertyChanged("AuthResponse");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string PaymentOrigin {
            get {
                return this.paymentOriginField;
            }
            set {
                this.paymentOriginField = value;
                this.RaisePropertyChanged("PaymentOrigin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string SettlementStatus {
            get {
                return this.settlementStatusField;
            }
            set {
                this.settlementStatusField = value;
                this.RaisePropertyChanged("SettlementStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string AccountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
                this.RaisePropertyChanged("AccountNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string CheckNumber {
            get {
                return this.checkNumberField;
            }
            set {
                this.checkNumberField = value;
                this.RaisePropertyChanged("CheckNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string CustomerField1 {
            get {
                return this.customerField1Field;
            }
            set {
                this.customerField1Field = value;
                this.RaisePropertyChanged("CustomerField1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string CustomerField2 {
            get {
                return this.customerField2Field;
            }
            set {
                this.customerField2Field = value;
                this.RaisePropertyChanged("CustomerField2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string CustomerField3 {
            get {
                return this.customerField3Field;
            }
            set {
                this.customerField3Field = value;
                this.RaisePropertyChanged("CustomerField3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string TransactionField1 {
            get {
                return this.transactionField1Field;
            }
            set {
                this.transactionField1Field = value;
                this.RaisePropertyChanged("TransactionField1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string TransactionField2 {
            get {
                return this.transactionField2Field;
            }
            set {
                this.transactionField2Field = value;
                this.RaisePropertyChanged("TransactionField2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string TransactionField3 {
            get {
                return this.transactionField3Field;
            }
            set {
                this.transactionField3Field = value;
                this.RaisePropertyChanged("TransactionField3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string ThirdPartyReferenceNumber {
            get {
                return this.thirdPartyReferenceNumberField;
            }
            set {
                this.thirdPartyReferenceNumberField = value;
                this.RaisePropertyChanged("ThirdPartyReferenceNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string AuditUserName {
            get {
                return this.auditUserNameField;
            }
            set {
                this.auditUserNameField = value;
                this.RaisePropertyChanged("AuditUserName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string OwnerApplication {
            get {
                return this.ownerApplicationField;
            }
            set {
                this.ownerApplicationField = value;
                this.RaisePropertyChanged("OwnerApplication");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string ReceivingApplication {
            get {
                return this.receivingApplicationField;
            }
            set {
                this.receivingApplicationField = value;
                this.RaisePropertyChanged("ReceivingApplication");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public long OwnerAppReferenceId {
            get {
                return this.ownerAppReferenceIdField;
            }
            set {
                this.ownerAppReferenceIdField = value;
                this.RaisePropertyChanged("OwnerAppReferenceId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string ReturnCode {
            get {
                return this.returnCodeField;
            }
            set {
                this.returnCodeField = value;
                this.RaisePropertyChanged("ReturnCode");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class WSCollectionAttempt : object, System.ComponentModel.INotifyPropertyChanged {
        
        private byte attemptField;
        
        private string collectionStatusField;
        
        private string originallyScheduledField;
        
        private string referenceNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public byte Attempt {
            get {
                return this.attemptField;
            }
            set {
                this.attemptField = value;
                this.RaisePropertyChanged("Attempt");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CollectionStatus {
            get {
                return this.collectionStatusField;
            }
            set {
                this.collectionStatusField = value;
                this.RaisePropertyChanged("CollectionStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string OriginallyScheduled {
            get {
                return this.originallyScheduledField;
            }
            set {
                this.originallyScheduledField = value;
                this.RaisePropertyChanged("OriginallyScheduled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
                this.RaisePropertyChanged("ReferenceNumber");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class WSCollectionItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string collectionItemTypeField;
        
        private string amountField;
        
        private string statusField;
        
        private byte currentAttemptField;
        
        private byte attemptsRemainingField;
        
        private WSCollectionAttempt[] wsCollectionAttemptsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CollectionItemType {
            get {
                return this.collectionItemTypeField;
            }
            set {
                this.collectionItemTypeField = value;
                this.RaisePropertyChanged("CollectionItemType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
                this.RaisePropertyChanged("Amount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public byte CurrentAttempt {
            get {
                return this.currentAttemptField;
            }
            set {
                this.currentAttemptField = value;
                this.RaisePropertyChanged("CurrentAttempt");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public byte AttemptsRemaining {
            get {
                return this.attemptsRemainingField;
            }
            set {
                this.attemptsRemainingField = value;
                this.RaisePropertyChanged("AttemptsRemaining");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        public WSCollectionAttempt[] WsCollectionAttempts {
            get {
                return this.wsCollectionAttemptsField;
            }
            set {
                this.wsCollectionAttemptsField = value;
                this.RaisePropertyChanged("WsCollectionAttempts");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class WSCollectionDetail : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string returnDateField;
        
        private string collectionAmountField;
        
        private string referenceNumberField;
        
        private string transactionNumberField;
        
        private string originalAmountField;
        
        private string nameOnAccountField;
        
        private string effectiveDateField;
        
        private string field1Field;
        
        private string field2Field;
        
        private string field3Field;
        
        private WSCollectionItem[] wsCollectionItemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ReturnDate {
            get {
                return this.returnDateField;
            }
            set {
                this.returnDateField = value;
                this.RaisePropertyChanged("ReturnDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CollectionAmount {
            get {
                return this.collectionAmountField;
            }
            set {
                this.collectionAmountField = value;
                this.RaisePropertyChanged("CollectionAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
                this.RaisePropertyChanged("ReferenceNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TransactionNumber {
            get {
                return this.transactionNumberField;
            }
            set {
                this.transactionNumberField = value;
                this.RaisePropertyChanged("TransactionNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string OriginalAmount {
            get {
                return this.originalAmountField;
            }
            set {
                this.originalAmountField = value;
                this.RaisePropertyChanged("OriginalAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string NameOnAccount {
            get {
                return this.nameOnAccountField;
            }
            set {
                this.nameOnAccountField = value;
                this.RaisePropertyChanged("NameOnAccount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
                this.RaisePropertyChanged("EffectiveDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Field1 {
            get {
                return this.field1Field;
            }
            set {
                this.field1Field = value;
                this.RaisePropertyChanged("Field1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Field2 {
            get {
                return this.field2Field;
            }
            set {
                this.field2Field = value;
                this.RaisePropertyChanged("Field2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Field3 {
            get {
                return this.field3Field;
            }
            set {
                this.field3Field = value;
                this.RaisePropertyChanged("Field3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        public WSCollectionItem[] WsCollectionItems {
            get {
                return this.wsCollectionItemsField;
            }
            set {
                this.wsCollectionItemsField = value;
                this.RaisePropertyChanged("WsCollectionItems");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class WSCollection : object, System.ComponentModel.INotifyPropertyChanged {
        
        private long collectionIdField;
        
        private string locationField;
        
        private string returnDateField;
        
        private string nameOnAccountField;
        
        private string transactionNumberField;
        
        private string field1Field;
        
        private string field2Field;
        
        private string field3Field;
        
        private string referenceNumberField;
        
        private string faceAmountField;
        
        private string collectionAmountField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long CollectionId {
            get {
                return this.collectionIdField;
            }
            set {
                this.collectionIdField = value;
                this.RaisePropertyChanged("CollectionId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("Location");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ReturnDate {
            get {
                return this.returnDateField;
            }
            set {
                this.returnDateField = value;
                this.RaisePropertyChanged("ReturnDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string NameOnAccount {
            get {
                return this.nameOnAccountField;
            }
            set {
                this.nameOnAccountField = value;
                this.RaisePropertyChanged("NameOnAccount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string TransactionNumber {
            get {
                return this.transactionNumberField;
            }
            set {
                this.transactionNumberField = value;
                this.RaisePropertyChanged("TransactionNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Field1 {
            get {
                return this.field1Field;
            }
            set {
                this.field1Field = value;
                this.RaisePropertyChanged("Field1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Field2 {
            get {
                return this.field2Field;
            }
            set {
                this.field2Field = value;
                this.RaisePropertyChanged("Field2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Field3 {
            get {
                return this.field3Field;
            }
            set {
                this.field3Field = value;
                this.RaisePropertyChanged("Field3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
                this.RaisePropertyChanged("ReferenceNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string FaceAmount {
            get {
                return this.faceAmountField;
            }
            set {
                this.faceAmountField = value;
                this.RaisePropertyChanged("FaceAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string CollectionAmount {
            get {
                return this.collectionAmountField;
            }
            set {
                this.collectionAmountField = value;
                this.RaisePropertyChanged("CollectionAmount");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class WSCollectionSetting : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string processingSystemField;
        
        private string locationField;
        
        private string collectionSettingsNameField;
        
        private bool enabledField;
        
        private byte principalAttemptsField;
        
        private string timeFinalPresentmentField;
        
        private string feeAttemptsField;
        
        private string stateFeeOverrideAmountField;
        
        private string minDaysFirstPresentmentField;
        
        private string minDaysLastPresentmentField;
        
        private string manualRepresentmentField;
        
        private byte daysBeforeClearField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ProcessingSystem {
            get {
                return this.processingSystemField;
            }
            set {
                this.processingSystemField = value;
                this.RaisePropertyChanged("ProcessingSystem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("Location");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CollectionSettingsName {
            get {
                return this.collectionSettingsNameField;
            }
            set {
                this.collectionSettingsNameField = value;
                this.RaisePropertyChanged("CollectionSettingsName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
                this.RaisePropertyChanged("Enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public byte PrincipalAttempts {
            get {
                return this.principalAttemptsField;
            }
            set {
                this.principalAttemptsField = value;
                this.RaisePropertyChanged("PrincipalAttempts");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string TimeFinalPresentment {
            get {
                return this.timeFinalPresentmentField;
            }
            set {
                this.timeFinalPresentmentField = value;
                this.RaisePropertyChanged("TimeFinalPresentment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string FeeAttempts {
            get {
                return this.feeAttemptsField;
            }
            set {
                this.feeAttemptsField = value;
                this.RaisePropertyChanged("FeeAttempts");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string StateFeeOverrideAmount {
            get {
                return this.stateFeeOverrideAmountField;
            }
            set {
                this.stateFeeOverrideAmountField = value;
                this.RaisePropertyChanged("StateFeeOverrideAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string MinDaysFirstPresentment {
            get {
                return this.minDaysFirstPresentmentField;
            }
            set {
                this.minDaysFirstPresentmentField = value;
                this.RaisePropertyChanged("MinDaysFirstPresentment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string MinDaysLastPresentment {
            get {
                return this.minDaysLastPresentmentField;
            }
            set {
                this.minDaysLastPresentmentField = value;
                this.RaisePropertyChanged("MinDaysLastPresentment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string ManualRepresentment {
            get {
                return this.manualRepresentmentField;
            }
            set {
                this.manualRepresentmentField = value;
                this.RaisePropertyChanged("ManualRepresentment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public byte DaysBeforeClear {
            get {
                return this.daysBeforeClearField;
            }
            set {
                this.daysBeforeClearField = value;
                this.RaisePropertyChanged("DaysBeforeClear");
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
