/*
 * Holds one e-commerce transaction request: card and bank-account details, taxes and fees,
 * recurring-schedule settings, 3-D Secure values, and lists of Items, ItemTax and Item_Discount
 * entries. The class performs no logic. Its [Required] attributes apply only when a
 * DataAnnotations validator or model binder checks the object. Only IsLevel2 replaces null with a
 * default. Every other property keeps whatever the caller assigns, and reference-type properties
 * without an initializer start as null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace AdditionalAPI.Model
{
    public class EcommTransRequest
    {
        private string _isLevel2 = "";
        public int FunctionCode { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// Required cannot fail on a decimal because it is never null, so an omitted amount arrives
        /// as 0.
        /// </summary>
        [Required(ErrorMessage = "{0} is required")]
        public decimal TransactionAmount { get; set; }
        /// <summary>
        /// Null becomes an empty string, and the field starts as "", so IsLevel2 reads as non-null
        /// whether the caller omits it or sends null.
        /// </summary>
        public string IsLevel2 {
            get {
                return _isLevel2;
            }
            set {
                _isLevel2 = value ?? string.Empty;
            }
        }
        /// <summary>
        /// No initializer here, so PurchaseIdentifier stays null unless the caller sets it.
        /// </summary>
        public Nullable<int> PurchaseIdentifier { get; set; }
        public string HeaderToken { get; set; }
        public decimal SubTotal { get; set; }
        public decimal CashDiscount { get; set; }
        public decimal CashbackAmount { get; set; } = 0;
        public string CardNumber { get; set; }
        public string CardType { get; set; }
        public string ExpiryDate { get; set; }
        public string Month { get; set; }
        public string year { get; set; }
        public string CardCVV { get; set; }
        public string Track1Data { get; set; }
        public string Track2Data { get; set; }

        public int UserSystemTrace { get; set; } = 0;
        /// <summary>
        /// MessageType and InvoiceNumber are required strings, so null, empty or whitespace-only
        /// values fail validation.
        /// </summary>
        [Required(ErrorMessage = "{0} is required")]
        public string MessageType { get; set; }
        public string ZipCode { get; set; }
        public string StreetAddress { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string EncryptedPIN { get; set; }
        public string SMID { get; set; }
        public string AuthCode { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string InvoiceNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public bool AllowLotoGeneration { get; set; }
        public int RestSaleCompletion { get; set; }
        public decimal TipAmount { get; set; } = 0;
        /// <summary>
        /// StateTax and MunicipalTax are double while the other amounts are decimal. C# does not
        /// convert implicitly between these types, so mixing them in arithmetic needs an explicit
        /// cast.
        /// </summary>
        public double StateTax { get; set; }
        public double MunicipalTax { get; set; }
        public string IsReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; } = 0;
        public decimal TransAmtWithoutTax { get; set; } = 0;
        public string ManualTaxType { get; set; }
        public bool AllowServiceTax { get; set; }
        public decimal ServiceTax { get; set; } = 0;
        public decimal ReducestateTax { get; set; } = 0;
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
        [Required(ErrorMessage = "{0} is required")]
        public string TransactionCardType { get; set; }
        public string RequestType { get; set; }
        public string Category { get; set; }
        public int Type { get; set; }
        public int DeviceType { get; set; }
        public string IndustaryType { get; set; }
        public bool ControlNo { get; set; }
        /// <summary>
        /// Required on a bool always passes, because a bool is never null. An omitted IsCardOnFile
        /// arrives as false and is accepted.
        /// </summary>
        [Required(ErrorMessage = "{0} is required")]
        public bool IsCardOnFile { get; set; }
        public bool SaveAndSchedulePayment { get; set; }
        public bool ChargeAndSchedulePayment { get; set; }
        public string MobileNumber { get; set; }
        public string PrimaryAccountNumber { get; set; }
        public decimal CityTax { get; set; }
        public int IVULotoID { get; set; }
        public string AmmountType { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public decimal Amount { get; set; }
        public decimal TaxAmountDetails { get; set; }
        /// <summary>
        /// The schedule dates are strings, so Required checks only that they are non-blank. Their
        /// date format is not checked here.
        /// </summary>
        [Required(ErrorMessage = "{0} is required")]
        public string StartDate { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string EndDate { get; set; }

        [Required(ErrorMessage = "{0} is required")]
        public string NextTransactionDate { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string RecurringType { get; set; }

        /// <summary>
        /// As with IsCardOnFile, Required on IsRecurring and IsActive cannot fail, because both are
        /// non-nullable bools.
        /// </summary>
        [Required(ErrorMessage = "{0} is required")]
        public bool IsRecurring { get; set; }

        [Required(ErrorMessage = "{0} is required")]
        public bool IsActive { get; set; }
        public int CreatedBY { get; set; }
        public int ModifiedBy { get; set; }
        public int isComCardProcess { get; set; }
        public decimal TaxAmount { get; set; }
        public string CustomerReferenceNo { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal DutyAmount { get; set; }
        public decimal FreightAmount { get; set; }
        public string ShipFromZip { get; set; }
        public bool IScardonfilepopulate { get; set; }
        public int CofId { get; set; }
        public string postacode { get; set; }
        public string PaymentMode { get; set; }
        public string DebitPinlessIndicator { get; set; }
        public string CardIssuer { get; set; }
        public string Cavv { get; set; }
        public string Eci { get; set; }
        public string UCAF { get; set; }
        public string Xid { get; set; }
        public string Indicator { get; set; }
        public string Version { get; set; }
        public string AuthenticationId { get; set; }
        public string TransactionId { get; set; }
        /// <summary>
        /// TenderType, PaymentStatus, PaymentMethod, SendVia and MerchantId must each be non-blank
        /// text for validation to pass.
        /// </summary>
        [Required(ErrorMessage = "{0} is required")]
        public string TenderType { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string PaymentStatus { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string PaymentMethod { get; set; }
        public bool IsSavedForFuture { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string SendVia { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public string JWTContainer { get; set; }
        public string OrderNumber { get; set; }
        public string ReferenceId { get; set; }
        public bool IsTap { get; set; } = false;
        public string JWTId { get; set; }
        public string cvCode { get; set; }
        public string SessionId { get; set; }
        public string RecieptNumber { get; set; }
        public string payerAuthEnrollReply_authenticationTransactionID { get; set; }
        public string directoryServerTransactionId { get; set; }
        public string payerAuthEnrollReply_acsURL { get; set; }
        public string payerAuthEnrollReply_paReq { get; set; }
        public bool IsPaymentValidated { get; set; }
        public bool IsACSUrlValidated { get; set; }
        public string ACSData { get; set; }
        public string ACSJwt { get; set; }
        public string token { get; set; }
        public string authRequest { get; set; }
        public string AuthResponseData { get; set; }
        public string validationrequest { get; set; }
        public string validationResponse { get; set; }
        public string CardTypeValue { get; set; }
        public string MerchantName { get; set; }
        public string UCAFIndicator { get; set; }
        public string MccCode { get; set; }
        public string PayMethod { get; set; }
        public string LevelFlag { get; set; }
        public decimal L2TaxAmount { get; set; }
        public string L2CustomerReferenceNo { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        /// <summary>
        /// Like the other required bools, IsBusinessPayment passes validation whether or not it was
        /// sent.
        /// </summary>
        [Required(ErrorMessage = "{0} is required")]
        public bool IsBusinessPayment { get; set; }
        public string NameOnAccount { get; set; }
        public string BusinessName { get; set; }
        public string AccountType { get; set; }
        public string OperationType { get; set; }
        public string Is3DSecure { get; set; }
        public string IsAuthCapture { get; set; }
        /// <summary>
        /// The list properties have no initializer and start null, so code reading them must handle
        /// a missing list as well as an empty one. ItemDiscount and OrderLevelDiscount share the
        /// Item_Discount type, and itemTaxes and OrderLevelTax share ItemTax. Only the property
        /// holding a list tells them apart.
        /// </summary>
        public List<Items> Items { get; set; }
        public List<ItemTax> itemTaxes { get; set; }
        public List<Item_Discount> ItemDiscount { get; set; }
        public List<Item_Discount> OrderLevelDiscount { get; set; }
        public List<ItemTax> OrderLevelTax { get; set; }
        public string InvoiceMessage { get; set; }
        public string CardHolderName { get; set; }
        public string ApproveDeclinedMessage { get; set; }
        /// <summary>
        /// Here these are plain bools defaulting to false, unlike the nullable, null-coalescing
        /// ELVIBEX flags of Ecomm3DSecureTransRequest.
        /// </summary>
        public bool IsOptBlueMerchant { get; set; } = false;
        public string RequestFrom { get; set; }
        public bool IsElvibexProcessor { get; set; } = false;
        /// <summary>
        /// RemainingCaptureDays is nullable with no default, so null and 0 stay distinct.
        /// IsCaptureOnlyTransaction is an int starting at 0, not a bool.
        /// </summary>
        public int? RemainingCaptureDays { get; set; }
        public int IsCaptureOnlyTransaction { get; set; } = 0;

        [Required(ErrorMessage = "{0} is required")]
        public string CustomerID { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public string CreateInvoiceFrom { get; set; }
        public bool IsDefaultCard { get; set; }
        /// <summary>
        /// RecurringEndType must be non-blank text. RecurringDuration is an int, so Required
        /// accepts its default of 0.
        /// </summary>
        [Required(ErrorMessage = "{0} is required")]
        public string RecurringEndType { get; set; }
        [Required(ErrorMessage = "{0} is required")]
        public int RecurringDuration { get; set; }
        public string CardCountryCode { get; set; }
        public string InitalFlagForCOF { get; set; }
        public string COFValidateData { get; set; }
        public bool IsSevenPercentSuri { get; set; } = false;
        public int EmployeeID { get; set; }
        public string PayMode { get; set; }
        /// <summary>
        /// The four fee amounts start at 0. This class does not add them into TransactionAmount or
        /// Amount.
        /// </summary>
        public decimal CarDent { get; set; } = 0;
        public decimal CarWash { get; set; } = 0;
        public decimal SmokingFee { get; set; } = 0;
        public decimal Gasoline { get; set; } = 0;
        public bool IsOfferRedeem { get; set; }
    }
}
