namespace ACHProfitStar.com.ProfitStarwsdlReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSTransaction", Namespace="https://ssl.selectpayment.com/PV")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WSTransaction2))]
    public class WSTransaction : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int EntityIdField;
        
        private int LocationIdField;
        
        private WSPaymentOrigin PaymentOriginField;
        
        private WSAccountType AccountTypeField;
        
        private WSOperationType OperationTypeField;
        
        private WSSettlementType SettlementTypeField;
        
        private WSTransactionStatus TransactionStatusField;
        
        private WSSettlementStatus SettlementStatusField;
        
        private System.DateTime EffectiveDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        private decimal TotalAmountField;
        
        private decimal TaxAmountField;
        
        private decimal ShippingAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConvenienceFeeAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BatchNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TerminalNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransactionNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Field1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Field2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Field3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CheckMICRLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CheckMICRSymbolSetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoutingNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CheckNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SwipeTrack1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SwipeTrack2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SwipeTrack3Field;
        
        private byte CardExpiresMonthField;
        
        private short CardExpiresYearField;
        
        private int CVVNumberField;
        
        private bool IsBusinessPaymentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameOnAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillingAddress1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillingAddress2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillingCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillingStateRegionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillingPostalCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillingCountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillingPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IpAddressOfOriginatorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SSNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DLStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DLNumberField;
        
        private WSNotificationMethod NotificationMethodField;
        
        private WSFaceFeeType FaceFeeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] CheckFrontImageBytes_TiffG4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] CheckRearImageBytes_TiffG4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] OptionalThirdImageBytes_TiffG4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OptionalThirdImageDescriptionField;
        
        private int PresentmentNumberField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WSPaymentOrigin PaymentOrigin {
            get {
                return this.PaymentOriginField;
            }
            set {
                if ((this.PaymentOriginField.Equals(value) != true)) {
                    this.PaymentOriginField = value;
                    this.RaisePropertyChanged("PaymentOrigin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public WSAccountType AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                if ((this.AccountTypeField.Equals(value) != true)) {
                    this.AccountTypeField = value;
                    this.RaisePropertyChanged("AccountType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public WSOperationType OperationType {
            get {
                return this.OperationTypeField;
            }
            set {
                if ((this.OperationTypeField.Equals(value) != true)) {
                    this.OperationTypeField = value;
                    this.RaisePropertyChanged("OperationType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public WSSettlementType SettlementType {
            get {
                return this.SettlementTypeField;
            }
            set {
                if ((this.SettlementTypeField.Equals(value) != true)) {
                    this.SettlementTypeField = value;
                    this.RaisePropertyChanged("SettlementType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public WSTransactionStatus TransactionStatus {
            get {
                return this.TransactionStatusField;
            }
            set {
                if ((this.TransactionStatusField.Equals(value) != true)) {
                    this.TransactionStatusField = value;
                    this.RaisePropertyChanged("TransactionStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public WSSettlementStatus SettlementStatus {
            get {
                return this.SettlementStatusField;
            }
            set {
                if ((this.SettlementStatusField.Equals(value) != true)) {
                    this.SettlementStatusField = value;
                    this.RaisePropertyChanged("SettlementStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public System.DateTime EffectiveDate {
            get {
                return this.EffectiveDateField;
            }
            set {
                if ((this.EffectiveDateField.Equals(value) != true)) {
                    this.EffectiveDateField = value;
                    this.RaisePropertyChanged("EffectiveDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public decimal TaxAmount {
            get {
                return this.TaxAmountField;
            }
            set {
                if ((this.TaxAmountField.Equals(value) != true)) {
                    this.TaxAmountField = value;
                    this.RaisePropertyChanged("TaxAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public decimal ShippingAmount {
            get {
                return this.ShippingAmountField;
            }
            set {
                if ((this.ShippingAmountField.Equals(value) != true)) {
                    this.ShippingAmountField = value;
                    this.RaisePropertyChanged("ShippingAmount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string Sale {
            get {
                return this.SaleField;
            }
            set {
                if ((object.ReferenceEquals(this.SaleField, value) != true)) {
                    this.SaleField = value;
                    this.RaisePropertyChanged("Sale");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string ConvenienceFeeAmount {
            get {
                return this.ConvenienceFeeAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.ConvenienceFeeAmountField, value) != true)) {
                    this.ConvenienceFeeAmountField = value;
                    this.RaisePropertyChanged("ConvenienceFeeAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string TerminalNumber {
            get {
                return this.TerminalNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.TerminalNumberField, value) != true)) {
                    this.TerminalNumberField = value;
                    this.RaisePropertyChanged("TerminalNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string CheckMICRLine {
            get {
                return this.CheckMICRLineField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckMICRLineField, value) != true)) {
                    this.CheckMICRLineField = value;
                    this.RaisePropertyChanged("CheckMICRLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string CheckMICRSymbolSet {
            get {
                return this.CheckMICRSymbolSetField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckMICRSymbolSetField, value) != true)) {
                    this.CheckMICRSymbolSetField = value;
                    this.RaisePropertyChanged("CheckMICRSymbolSet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string SwipeTrack1 {
            get {
                return this.SwipeTrack1Field;
            }
            set {
                if ((object.ReferenceEquals(this.SwipeTrack1Field, value) != true)) {
                    this.SwipeTrack1Field = value;
                    this.RaisePropertyChanged("SwipeTrack1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string SwipeTrack2 {
            get {
                return this.SwipeTrack2Field;
            }
            set {
                if ((object.ReferenceEquals(this.SwipeTrack2Field, value) != true)) {
                    this.SwipeTrack2Field = value;
                    this.RaisePropertyChanged("SwipeTrack2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public string SwipeTrack3 {
            get {
                return this.SwipeTrack3Field;
            }
            set {
                if ((object.ReferenceEquals(this.SwipeTrack3Field, value) != true)) {
                    this.SwipeTrack3Field = value;
                    this.RaisePropertyChanged("SwipeTrack3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=29)]
        public byte CardExpiresMonth {
            get {
                return this.CardExpiresMonthField;
            }
            set {
                if ((this.CardExpiresMonthField.Equals(value) != true)) {
                    this.CardExpiresMonthField = value;
                    this.RaisePropertyChanged("CardExpiresMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=30)]
        public short CardExpiresYear {
            get {
                return this.CardExpiresYearField;
            }
            set {
                if ((this.CardExpiresYearField.Equals(value) != true)) {
                    this.CardExpiresYearField = value;
                    this.RaisePropertyChanged("CardExpiresYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=31)]
        public int CVVNumber {
            get {
                return this.CVVNumberField;
            }
            set {
                if ((this.CVVNumberField.Equals(value) != true)) {
                    this.CVVNumberField = value;
                    this.RaisePropertyChanged("CVVNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=32)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string BillingAddress1 {
            get {
                return this.BillingAddress1Field;
            }
            set {
                if ((object.ReferenceEquals(this.BillingAddress1Field, value) != true)) {
                    this.BillingAddress1Field = value;
                    this.RaisePropertyChanged("BillingAddress1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string BillingAddress2 {
            get {
                return this.BillingAddress2Field;
            }
            set {
                if ((object.ReferenceEquals(this.BillingAddress2Field, value) != true)) {
                    this.BillingAddress2Field = value;
                    this.RaisePropertyChanged("BillingAddress2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public string BillingCity {
            get {
                return this.BillingCityField;
            }
            set {
                if ((object.ReferenceEquals(this.BillingCityField, value) != true)) {
                    this.BillingCityField = value;
                    this.RaisePropertyChanged("BillingCity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public string BillingStateRegion {
            get {
                return this.BillingStateRegionField;
            }
            set {
                if ((object.ReferenceEquals(this.BillingStateRegionField, value) != true)) {
                    this.BillingStateRegionField = value;
                    this.RaisePropertyChanged("BillingStateRegion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public string BillingPostalCode {
            get {
                return this.BillingPostalCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BillingPostalCodeField, value) != true)) {
                    this.BillingPostalCodeField = value;
                    this.RaisePropertyChanged("BillingPostalCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=39)]
        public string BillingCountry {
            get {
                return this.BillingCountryField;
            }
            set {
                if ((object.ReferenceEquals(this.BillingCountryField, value) != true)) {
                    this.BillingCountryField = value;
                    this.RaisePropertyChanged("BillingCountry");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=40)]
        public string BillingPhone {
            get {
                return this.BillingPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.BillingPhoneField, value) != true)) {
                    this.BillingPhoneField = value;
                    this.RaisePropertyChanged("BillingPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=41)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=42)]
        public string EmailAddress {
            get {
                return this.EmailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailAddressField, value) != true)) {
                    this.EmailAddressField = value;
                    this.RaisePropertyChanged("EmailAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=43)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=44)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=45)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=46)]
        public WSNotificationMethod NotificationMethod {
            get {
                return this.NotificationMethodField;
            }
            set {
                if ((this.NotificationMethodField.Equals(value) != true)) {
                    this.NotificationMethodField = value;
                    this.RaisePropertyChanged("NotificationMethod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=47)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=48)]
        public byte[] CheckFrontImageBytes_TiffG4 {
            get {
                return this.CheckFrontImageBytes_TiffG4Field;
            }
            set {
                if ((object.ReferenceEquals(this.CheckFrontImageBytes_TiffG4Field, value) != true)) {
                    this.CheckFrontImageBytes_TiffG4Field = value;
                    this.RaisePropertyChanged("CheckFrontImageBytes_TiffG4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=49)]
        public byte[] CheckRearImageBytes_TiffG4 {
            get {
                return this.CheckRearImageBytes_TiffG4Field;
            }
            set {
                if ((object.ReferenceEquals(this.CheckRearImageBytes_TiffG4Field, value) != true)) {
                    this.CheckRearImageBytes_TiffG4Field = value;
                    this.RaisePropertyChanged("CheckRearImageBytes_TiffG4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=50)]
        public byte[] OptionalThirdImageBytes_TiffG4 {
            get {
                return this.OptionalThirdImageBytes_TiffG4Field;
            }
            set {
                if ((object.ReferenceEquals(this.OptionalThirdImageBytes_TiffG4Field, value) != true)) {
                    this.OptionalThirdImageBytes_TiffG4Field = value;
                    this.RaisePropertyChanged("OptionalThirdImageBytes_TiffG4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=51)]
        public string OptionalThirdImageDescription {
            get {
                return this.OptionalThirdImageDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.OptionalThirdImageDescriptionField, value) != true)) {
                    this.OptionalThirdImageDescriptionField = value;
                    this.RaisePropertyChanged("OptionalThirdImageDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=52)]
        public int PresentmentNumber {
            get {
                return this.PresentmentNumberField;
            }
            set {
                if ((this.PresentmentNumberField.Equals(value) != true)) {
                    this.PresentmentNumberField = value;
                    this.RaisePropertyChanged("PresentmentNumber");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="WSTransaction2", Namespace="https://ssl.selectpayment.com/PV")]
    public class WSTransaction2 : WSTransaction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferenceNumberField;
        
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
    }
    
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
}
