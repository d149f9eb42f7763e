/*
 * Holds the data for one e-commerce card payment request and its reply, including 3-D Secure
 * values such as Cavv, Eci and Xid. Ecomm3DSecureTransRequest carries card, billing, customer,
 * tax, recurring, surcharge and authentication fields, and Ecomm3DSecureTransResponse carries
 * authentication values and a ResponseMessage back. The request does no checking itself. Its
 * [Required] attributes take effect only when a DataAnnotations validator or model binder checks
 * the object. A few properties sit on private backing fields whose setters replace null with a
 * fixed default, so reading them never gives null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace AdditionalAPI.Model
{
   
    /// <summary>
    /// Members fall into two groups. Auto-properties accept null, even those that start as an empty
    /// string. Properties backed by the private fields below coalesce null in their setters, so
    /// their getters never return null.
    /// </summary>
    public class Ecomm3DSecureTransRequest
    {
        private string _isLevel2 = "";
        private string _isLevel3 = "";
        private string _CardClass = "";
        private double? _SurchargePercentage = Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["SurchargePercentage"]);
        private double? _SurchargeAmount = 0;
        /// <summary>
        /// Surcharge is on by default. The IsApplySurcharge setter also maps null back to true, so
        /// only an explicit false turns it off.
        /// </summary>
        private bool? _IsApplySurcharge = true;
        /// <summary>
        /// Both flags start false, which matches what their setters store for null, so an omitted
        /// flag and a null flag read the same.
        /// </summary>
        private bool? _Is_ELVIBEX_OptBlue = false;
        private bool? _Is_ELVIBEX_Processor = false;
        private decimal? _GiftCardOfferAdDiscount=0.00M;
        public int FunctionCode { get; set; }
        public int UserID { get; set; }
        public int CustomerId { get; set; }
        /// <summary>
        /// Because decimal is a value type and never null, Required is always satisfied here: an
        /// omitted amount arrives as 0 and passes.
        /// </summary>
        [Required(ErrorMessage = "{0} is required")]
        public decimal TransactionAmount { get; set; }
        public decimal CashbackAmount { get; set; }
        /// <summary>
        /// For strings, [Required] rejects null, empty and whitespace-only values, and {0} in the
        /// message is filled with the property's display name, which is the property name here.
        /// </summary>
        [Required(ErrorMessage = "{0} is required")]
        public string CardNumber { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string CardHolderName { get; set; }
        public string CardType { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string ExpiryDate { get; set; }
        public string CardFirstName { get; set; }
        public string CardLastName { get; set; }
        public string Month { get; set; }
        public string year { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string CardCVV { get; set; }
        public string Track1Data { get; set; }
        public string Track2Data { get; set; }
        public int UserSystemTrace { get; set; }
        public string MessageType { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string ZipCode { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string CardZipCode { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string StreetAddress { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }

        /// <summary>
        /// These strings start empty, but as auto-properties they still accept null, unlike the
        /// coalescing properties further down.
        /// </summary>
        public string EncryptedPIN { get; set; } = "";
        public string SMID { get; set; } = "";
        public string AuthCode { get; set; } = "";
        public string InvoiceNumber { get; set; } = "";
        public string FirstName { get; set; } = "";
        public string LastName { get; set; } = "";
        public string EMailId { get; set; } = "";
        public string Description { get; set; } = "";
        public string CompanyName { get; set; } = "";
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        /// <summary>
        /// Only the email and mobile number of the customer are required; the customer name fields
        /// may be left null.
        /// </summary>
        [Required(ErrorMessage = "{0} is required")]
        public string CustomerEmailId { get; set; }
        public bool AllowLotoGeneration { get; set; }
        public int RestSaleCompletion { get; set; }
        public decimal TipAmount { get; set; }
        public decimal StateTax { get; set; }
        public decimal MunicipalTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
        public decimal TransAmtWithoutTax { get; set; }
        public string ManualTaxType { get; set; }
        public bool AllowServiceTax { get; set; }
        public decimal ServiceTax { get; set; }
        public decimal ReducestateTax { get; set; }
        public string MID { get; set; }
        public string TID { get; set; }
        public string DeviceSerialNo { get; set; }
        public string DeviceModel { get; set; }
        public string ChipInfo { get; set; }
        public string ChipType { get; set; }
        public string ActualCardType { get; set; }
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        public int PinFlag { get; set; }
        public string TransactionCardType { get; set; }
        public string RequestType { get; set; }
        public string Category { get; set; }
        public int Type { get; set; }
        public int DeviceType { get; set; }
        public string IndustaryType { get; set; }
        public bool ControlNo { get; set; }
        public bool IsCardOnFile { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string CustomerMobileNumber { get; set; }
        public string PrimaryAccountNumber { get; set; }
        public decimal CityTax { get; set; }
        public int IVULotoID { get; set; }
        public string AmmountType { get; set; }
        public decimal Amount { get; set; }
        public decimal TaxAmountDetails { get; set; }
        /// <summary>
        /// These DateTime values default to DateTime.MinValue when the caller does not supply them.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime NextTransactionDate { get; set; }
        public string RecurringType { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string IsSubsequentRecurring { get; set; }
        public bool IsActiva { get; set; }
        public int CreatedBY { get; set; }
        public int ModifiedBy { get; set; }
        public decimal TaxAmount { get; set; }
        public string CustomerReferenceNo { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal DutyAmount { get; set; }
        public decimal FreightAmount { get; set; }
        public string ShipFromZip { get; set; }
        public bool IScardonfilepopulate { get; set; }
        public int CofId { get; set; }
        public string Cavv { get; set; } = "";
        public string Eci { get; set; } = "";
        public string UCAF { get; set; } = "";
        public string Xid { get; set; } = "";
        public string Indicator { get; set; } = "";
        public string Version { get; set; } = "";
        public string AuthenticationId { get; set; } = "";
        public string PostalCode { get; set; }
        public string PaymentMode { get; set; }
        public string CardIssuer { get; set; }
        public string TransactionId { get; set; } = "";
        public bool IsSavedForFuture { get; set; }
        public string TenderType { get; set; } = "";
        public string PaymentStatus { get; set; } = "";
        public string PaymentMethod { get; set; } = "";
        public string TerminalId { get; set; } = "";

        /// <summary>
        /// All six of these are required, so a request without a non-blank MerchantId, JWT,
        /// OrderNumber, ReferenceId, JWTId and SessionId fails validation.
        /// </summary>
        [Required(ErrorMessage = "{0} is required")]
        public string MerchantId { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string JWT { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string OrderNumber { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string ReferenceId { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string JWTId { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string SessionId { get; set; }
        public string cvCode { get; set; } = "";
        public string payerAuthEnrollReply_authenticationTransactionID { get; set; } = "";
        public bool IsPaymentValidated { get; set; }
        public bool IsACSUrlValidated { get; set; }
        public string payerAuthEnrollReply_acsURL { get; set; } = "";
        public string payerAuthEnrollReply_paReq { get; set; } = "";
        [Required(ErrorMessage = "{0} is required")]
        public string MerchantName { get; set; }
        public string UCAFIndicator { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string MccCode { get; set; }
        public string ACHType { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string DebitType { get; set; }
        /// <summary>
        /// Is3DSecure is a string, not a bool, so Required accepts any non-blank text here.
        /// </summary>
        [Required(ErrorMessage = "{0} is required")]
        public string Is3DSecure { get; set; }
        public bool IsBusinessPayment { get; set; }
        public string ACSData { get; set; } = "";
        public string ACSJwt { get; set; } = "";
        public string token { get; set; } = "";
        public string authRequest { get; set; } = "";
        public string AuthResponseData { get; set; } = "";
        public string AppName { get; set; }
        public string CardCountryCode { get; set; }
        public string validationrequest { get; set; } = "";
        public string validationResponse { get; set; } = "";
        public bool IsSignupDiscountRedeem { get; set; }
        public decimal SignupDiscountAmount { get; set; }
        public bool AllowAutomaticPayment { get; set; }
        public bool IsAutoPayment { get; set; }
        public string CardTypeValue { get; set; } = "";
        public string COFType { get; set; } = "";
        public string directoryServerTransactionId { get; set; }
        public string AuthMethod { get; set; }
        public int EmployeeId { get; set; }
        /// <summary>
        /// CardClass, IsLevel2 and IsLevel3 store an empty string for null, so callers can compare
        /// or concatenate them without a null check. For example, IsLevel2 = null followed by a
        /// read gives "".
        /// </summary>
        public string CardClass {
            get {
                return _CardClass;
            }
            set {
                _CardClass = value ?? string.Empty;
            }
        }
        public string IsLevel2 {
            get {
                return _isLevel2;
            }
            set {
                _isLevel2 = value ?? string.Empty;
            }
        }
        public string IsLevel3 {
            get {
                return _isLevel3;
            }
            set {
                _isLevel3 = value ?? string.Empty;
            }
        }
        /// <summary>
        /// Starts at 0, but as an auto-property it holds null if a caller assigns null. The
        /// EcommTransRequest class in this document leaves the same property null by default.
        /// </summary>
        public System.Nullable<int> PurchaseIdentifier { get; set; } = 0;
        public bool IsInvoiceParentRecurring { get; set; }
        public string CountryCode { get; set; } = "";
        public string WhatsappNumber { get; set; } = "";
        public string WhatsappCoountryCode { get; set; } = "";
        public System.Nullable<bool> IsApplySurcharge {
            get {
                return _IsApplySurcharge;
            }
            set {
                _IsApplySurcharge = value ?? true;
            }
        }
        /// <summary>
        /// Assigning null resets the percentage to 0, not to the configured app setting, so a null
        /// assignment after construction discards the value read from configuration.
        /// </summary>
        public System.Nullable<double> SurchargePercentage {
            get {
                return _SurchargePercentage;
            }
            set {
                _SurchargePercentage = value ?? 0d;
            }
        }
        /// <summary>
        /// The amount is only stored here; nothing in this class derives it from TransactionAmount
        /// and SurchargePercentage.
        /// </summary>
        public System.Nullable<double> SurchargeAmount {
            get {
                return _SurchargeAmount;
            }
            set {
                _SurchargeAmount = value ?? 0d;
            }
        }
        public bool IsIxdaraInvoice { get; set; }
        public string InvoiceDeviceType { get; set; } = "";
        /// <summary>
        /// BillingAddress, BillingState and BillingCity start as empty strings, which [Required]
        /// rejects, so a request fails validation until each is set to non-blank text.
        /// </summary>
        [Required(ErrorMessage = "{0} is required")]
        public string BillingAddress { get; set; } = "";
        [Required(ErrorMessage = "{0} is required")]
        public string BillingState { get; set; } = "";
        [Required(ErrorMessage = "{0} is required")]
        public string BillingCity { get; set; } = "";
        public string BillingCountry { get; set; } = "";
        /// <summary>
        /// Null maps to false for both ELVIBEX flags. An omitted or null flag is treated as not
        /// OptBlue and not an ELVIBEX processor.
        /// </summary>
        public System.Nullable<bool> Is_ELVIBEX_OptBlue {
            get {
                return _Is_ELVIBEX_OptBlue;
            }
            set {
                _Is_ELVIBEX_OptBlue = value ?? false;
            }
        }
        public System.Nullable<bool> Is_ELVIBEX_Processor {
            get {
                return _Is_ELVIBEX_Processor;
            }
            set {
                _Is_ELVIBEX_Processor = value ?? false;
            }
        }
        /// <summary>
        /// Null becomes 0.00M, so the value is always usable in arithmetic. The return type is
        /// still decimal?, so callers need .Value or a cast to get a plain decimal.
        /// </summary>
        public System.Nullable<decimal> GiftCardOfferAdDiscount {
            get {
                return _GiftCardOfferAdDiscount;
            }
            set {
                _GiftCardOfferAdDiscount = value ?? 0.00M;
            }
        }
        /// <summary>
        /// Being a non-nullable bool, it needs no null handling and starts false.
        /// </summary>
        private bool _IsPendingPayment;

        public bool IsPendingPayment {
            get {
                return _IsPendingPayment;
            }
            set {
                _IsPendingPayment = value;
            }
        }
        public int GatewayUserId { get; set; }
    }

    /// <summary>
    /// All members are plain auto-properties: strings start null and IsPaymentValidated starts
    /// false, so a consumer must treat an unset field as null rather than empty.
    /// </summary>
    public class Ecomm3DSecureTransResponse
    {
        public string Cavv { get; set; }
        public string Eci { get; set; }
        public string UCAF { get; set; }
        public string Xid { get; set; }
        public string directoryServerTransactionId { get; set; }
        public string Version { get; set;}
        public string CardType {  get; set;}
        public string Indicator {  get; set;}
        public string AuthenticationId { get; set;}
        public string payerAuthEnrollReply_authenticationTransactionID { get; set;}
        public string payerAuthEnrollReply_paReq {  get; set;}
        public string token {  get; set;}
        public bool IsPaymentValidated {  get; set;}
        public string payerAuthEnrollReply_acsURL { get; set;}
        public string ResponseMessage {  get; set;}
    }
}
