/*
 * Declares plain data classes. Each holds only public auto-properties, with no constructors,
 * methods or validation, so a new instance has null in its strings and nullable members, 0 in its
 * numbers and false in its bools until something assigns them. No class refers to another, and no
 * class shares state with another. Any pairing of rows by InvoiceNumber, UserId or a transaction
 * id must be done by the code that fills or reads them. Many classes reuse a member name with a
 * different CLR type or casing, so values cannot be copied between classes member by member
 * without conversion.
 */
using System;

namespace MobileApp.DAL
{
    #region V_InvoiceDetails
    /// <summary>
    /// Invoice row in which every id, amount and date is nullable except IsSubUser, so a missing
    /// value reads as null, not zero. Money mixes double (totals, tax, tip) and decimal (DIscount,
    /// PaidAmount). C# has no implicit conversion between these two types, so TotalAmount -
    /// PaidAmount needs an explicit cast on one side.
    /// </summary>
    public class VInvoiceDetails
    {
        public string InvoiceNumber { get; set; }
        public string TransactionID { get; set; }
        public Nullable<int> UserId { get; set; }
        public bool IsSubUser { get; set; }
        /// <summary>
        /// C# names are case-sensitive, so Parent_USerID and the Parent_UserID of the other classes
        /// here are distinct names.
        /// </summary>
        public Nullable<int> Parent_USerID { get; set; }
        public string TenderType { get; set; }
        public string PaymentStatus { get; set; }
        public string PaymentMode { get; set; }
        /// <summary>
        /// Nullable arithmetic propagates null: SubTotalAmount 10.0 plus TaxAmount null gives null,
        /// not 10.0. Sums over these members need ?? 0 or HasValue checks.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        /// <summary>
        /// Spelled Duedate here but DueDate in the reprint and void results, so exact-name matching
        /// will not pair them.
        /// </summary>
        public Nullable<System.DateTime> Duedate { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TipAmount { get; set; }
        /// <summary>
        /// With DIscount null, both DIscount &gt; 0m and DIscount &lt;= 0m evaluate to false,
        /// because lifted comparisons against null are false. A null discount therefore falls
        /// through both branches of such tests.
        /// </summary>
        public Nullable<decimal> DIscount { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
    }
    #endregion
    #region ViewAllTransactionInfo
    /// <summary>
    /// Wide row that places invoice-side and transaction-side fields together. Several values exist
    /// twice: InvoiceDetailsUserID, TransactionInfoUserID and UserID; TransInfoTotalAmount and
    /// InvoiceDetailsTotalAmount; TenderType and Tender_Type; TransactionDateTime beside
    /// TransactionDate plus TransactionTime. Nothing here keeps the copies equal.
    /// </summary>
    public class ViewAllTransactionInfo
    {
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// A non-nullable long here, while VInvoiceDetails and the reprint result hold the id as a
        /// string. Comparing 1234L with "1234" needs parsing or ToString first.
        /// </summary>
        public long TransactionID { get; set; }
        public string AcquirerRefData { get; set; }
        public string DeviceModel { get; set; }
        public System.Nullable<int> InvoiceDetailsUserID { get; set; }
        public System.Nullable<int> TransactionInfoUserID { get; set; }
        /// <summary>
        /// An int rather than a bool, so any int value can be stored. Testing it as a flag needs an
        /// explicit comparison such as IsSubUser != 0, because C# will not convert int to bool.
        /// </summary>
        public int IsSubUser { get; set; }
        public string CreatedBy { get; set; }
        public string RecieptNumber { get; set; }
        public string OrderNumber { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        /// <summary>
        /// A bool? cannot be used directly as an if condition. Write isTransactionFailed == true,
        /// which treats null as not failed, or != false, which treats null as failed.
        /// </summary>
        public System.Nullable<bool> isTransactionFailed { get; set; }
        public System.Nullable<System.DateTime> TransactionDateTime { get; set; }
        public System.Nullable<System.DateTime> InvoiceTransactionDate { get; set; }
        public Nullable<int> IsSplitPayment { get; set; }
        public string TenderType { get; set; }
        /// <summary>
        /// Date and time are split. A TransactionDate at midnight plus a TransactionTime of
        /// 14:30:00 gives that day at 14:30, but only when both HasValue.
        /// </summary>
        public Nullable<System.DateTime> TransactionDate { get; set; }
        public Nullable<System.TimeSpan> TransactionTime { get; set; }
        public Nullable<int> UserID { get; set; }
        public string EmployeeName { get; set; }
        public string Tender_Type { get; set; }
        public string PaymentType { get; set; }
        public string CardNumber { get; set; }
        public string Last4DigitCardNo { get; set; }
        public string CardExpiryDate { get; set; }
        public Nullable<int> SystemTrace { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// Non-nullable, unlike TaxAmount, so a missing tip and a zero tip both read as 0.
        /// </summary>
        public double TipAmount { get; set; }
        /// <summary>
        /// Held as text, not bool, so a tip check compares strings.
        /// </summary>
        public string IsTipApply { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TransInfoTotalAmount { get; set; }
        public Nullable<double> InvoiceDetailsTotalAmount { get; set; }
        /// <summary>
        /// These two subtotals are non-nullable doubles and default to 0, while the totals above
        /// are nullable.
        /// </summary>
        public double InvoiceSubTotalAmount { get; set; }
        public double TransSubTotalAmountWithoutInvTax { get; set; }
        public string CardIssuer { get; set; }
        public string CardType { get; set; }
        public string IsVoidRefundText { get; set; }
        public string TypeOFRecord { get; set; }
        public string Type { get; set; }
        public Nullable<System.DateTime> ACH_LastDisputeDate { get; set; }
        /// <summary>
        /// Stored alongside ACH_LastDisputeDate and Today_Date; this class derives nothing from
        /// those two dates.
        /// </summary>
        public Nullable<int> LeftDisputedDays { get; set; }
        public Nullable<System.DateTime> Today_Date { get; set; }
        public string ACH_Current_Status { get; set; }
        public string ACH_Msg { get; set; }
        /// <summary>
        /// Kept beside TransactionDateTime with no conversion between them in this class.
        /// </summary>
        public Nullable<System.DateTime> UTCTransactionDateTime { get; set; }
        public Nullable<int> EmployeeId { get; set; }
        public string EmailId { get; set; }
        public string CardHolderName { get; set; }
        /// <summary>
        /// A nullable int rather than a bool, so null, 0 and other values are all possible.
        /// </summary>
        public Nullable<int> IsRetail { get; set; }
    }
    #endregion
    #region Vgettableorderdetails
    /// <summary>
    /// Flattened row that joins table fields (TableName, Capacity, SeatingGroupId), invoice fields
    /// and the fields of a single item. Because one instance holds one ItemId, a table with several
    /// items needs several instances that repeat the table and invoice values.
    /// </summary>
    public class Vgettableorderdetails
    {
        /// <summary>
        /// Id is int? while ItemId is a non-nullable int, so an unset ItemId reads 0, not null.
        /// </summary>
        public Nullable<int> Id { get; set; }
        public string MerchantId { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<int> UserId { get; set; }
        public string TableName { get; set; }
        public Nullable<int> Capacity { get; set; }
        /// <summary>
        /// These four flags are bool? and have three states. With IsDeleted null, IsDeleted == true
        /// is false but IsDeleted != false is true, so the chosen test decides how unknown rows are
        /// treated.
        /// </summary>
        public Nullable<bool> IsSubUser { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsAssigned { get; set; }
        public Nullable<bool> IsDeleted { get; set; }
        public Nullable<int> SeatingGroupId { get; set; }
        public string SendVia { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public string PaymentStatus { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string M_Language { get; set; }
        public string TenderType { get; set; }
        public Nullable<int> Parent_UserID { get; set; }
        public Nullable<bool> IsTableAssigned { get; set; }
        public Nullable<bool> IsTableOrder { get; set; }
        public string AssignedTo { get; set; }
        /// <summary>
        /// Lower-case int? id held beside the string InvoiceNumber; the class does not keep the two
        /// consistent.
        /// </summary>
        public Nullable<int> invoiceid { get; set; }
        public string GuestName { get; set; }
        public Nullable<bool> IsWholeTable { get; set; }
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// Amount and ItemTaxAmount are double? while QuantityRefunded is decimal?, so Amount *
        /// QuantityRefunded does not compile without a cast.
        /// </summary>
        public Nullable<double> Amount { get; set; }
        /// <summary>
        /// Quantity (int?) minus QuantityRefunded (decimal?) yields decimal? through the implicit
        /// int-to-decimal conversion, e.g. 3 - 1.0m = 2.0m. Storing that in LeftQuantityAfterRefund
        /// (int?) needs an explicit cast. Nothing here keeps LeftQuantityAfterRefund equal to that
        /// difference.
        /// </summary>
        public Nullable<int> Quantity { get; set; }
        public Nullable<double> ItemTaxAmount { get; set; }
        public bool IsRefunded { get; set; }
        public Nullable<int> LeftQuantityAfterRefund { get; set; }
        public string Category { get; set; }
        public bool IsInventoryItem { get; set; }
        public Nullable<int> InventoryID { get; set; }
        public Nullable<decimal> QuantityRefunded { get; set; }
        public string Label { get; set; }
        public string GuestId { get; set; }
    }
    #endregion
    #region USP_IxdaRaGetUserDetailsByID_Result
    /// <summary>
    /// Result shape for one user's profile, terminal, tax and token settings.
    /// USP_IxdaraGetUserDetail_Result repeats every member here with the same names and types, then
    /// adds more. The two are unrelated classes with no inheritance, so copying between them is
    /// member by member. Their names also differ in the casing of IxdaRa and Ixdara.
    /// </summary>
    public class USP_IxdaRaGetUserDetailsByID_Result
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public bool IsActive { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        /// <summary>
        /// LaneNumber, SystemTrace and RetrievalRefNo are non-nullable ints, so an unset value is
        /// indistinguishable from 0.
        /// </summary>
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        /// <summary>
        /// The tax flags and the rates MunicipalTaxs, SaleTax and ServiceTax are independent
        /// members. Turning a flag off does not zero its rate here, so readers must check both.
        /// </summary>
        public bool IsTaxesEnables { get; set; }
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        public Nullable<bool> IsAllowLotoGeneration { get; set; }
        /// <summary>
        /// TokenStatus, TokenCreatedDate and Token match the names and types in
        /// ValidateTokenForGiftCard_Result, except that its UserId is int? where this one is int.
        /// </summary>
        public Nullable<bool> TokenStatus { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public string Token { get; set; }
        /// <summary>
        /// An int? here but a string in ViewAllTransactionInfo, so CardType values do not transfer
        /// directly.
        /// </summary>
        public Nullable<int> CardType { get; set; }
        public Nullable<bool> IsBelviriaGo { get; set; }
        public string PhoneNumber { get; set; }
        public string BackgroundImagePath { get; set; }
        public string LogoImagePath { get; set; }
    }
    /// <summary>
    /// Superset of USP_IxdaRaGetUserDetailsByID_Result: the first forty-six members are identical
    /// in name and type. The extras add auto-host, key check value and barring members.
    /// </summary>
    public class USP_IxdaraGetUserDetail_Result
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public bool IsActive { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        public bool IsTaxesEnables { get; set; }
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        public Nullable<bool> IsAllowLotoGeneration { get; set; }
        public Nullable<bool> TokenStatus { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public Nullable<int> CardType { get; set; }
        public Nullable<bool> IsBelviriaGo { get; set; }
        public string PhoneNumber { get; set; }
        public string BackgroundImagePath { get; set; }
        public string LogoImagePath { get; set; }
        public Nullable<bool> isAutoHost { get; set; }
        /// <summary>
        /// A TimeSpan with no date part. TimeSpan allows negative values and values over 24 hours,
        /// and nothing here limits it to a time of day.
        /// </summary>
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public Nullable<bool> IsOptBlue { get; set; }
        public string SessionPINKeyCheckValue { get; set; }
        public string SessionMACKeyCheckValue { get; set; }
        public string SessionDATAKeyCheckValue { get; set; }
        public string ZPK { get; set; }
        /// <summary>
        /// A long? while CreditMerchantID and DebitMerchantID are strings, so comparing merchant
        /// ids across them needs conversion.
        /// </summary>
        public Nullable<long> ElvibexMID { get; set; }
        public string SENumber { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as false.
        /// </summary>
        public bool IsBarred { get; set; }
    }
    #endregion
    #region USP_IxdaraGetTransactionInfo_Result
    /// <summary>
    /// Transaction detail result. Date and Time are strings while TransactionDateTime and
    /// DateLocalTransaction are DateTime?, so any comparison needs parsing, and this class fixes no
    /// format. TransactionID is an int here, against a long and a string elsewhere.
    /// </summary>
    public class USP_IxdaraGetTransactionInfo_Result
    {
        public int TransactionID { get; set; }
        public int UserId { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// Total is stored, not computed from TransactionAmount, SalesTax, MuncipalTax, ServiceTax
        /// or AdditionalAmount. This class enforces no sum between them.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> Total { get; set; }
        public string OrderNumber { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public Nullable<int> IVULotoID { get; set; }
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        public double AdditionalAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string InvoiceNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// The three percents are non-nullable decimals while the tax amounts are double?, so
        /// applying a percent to TransactionAmount needs a cast. Whether 10 or 0.10 means ten
        /// percent is not fixed by this class.
        /// </summary>
        public decimal StateTaxPercent { get; set; }
        public decimal MunicipalTaxPercent { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        /// <summary>
        /// Non-nullable double, defaulting to 0, unlike the nullable TransactionAmount.
        /// </summary>
        public double NonTaxableTransAmount { get; set; }
        public Nullable<bool> IsSettled { get; set; }
        public string DeviceSerialNo { get; set; }
        public string DeviceModel { get; set; }
        public string ActualCardType { get; set; }
        public string ActualCardIssuer { get; set; }
        public string AccountNumber { get; set; }
        public string CardExpiryDate { get; set; }
        public string CardEntryMode { get; set; }
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        public Nullable<int> PinFlag { get; set; }
        public string ApplicationType { get; set; }
        public string DebitType { get; set; }
        public Nullable<int> CardBinRange { get; set; }
        public Nullable<int> MerchantTypeId { get; set; }
        public string IPAddress { get; set; }
        /// <summary>
        /// BatchNo and BatchDate are both nullable and independent, so one may be set without the
        /// other.
        /// </summary>
        public Nullable<int> BatchNo { get; set; }
        public Nullable<System.DateTime> BatchDate { get; set; }
        public string CountryCode { get; set; }
        public string ElvibexTranscionId { get; set; }
        public string ApprovalCode { get; set; }
        public string Posdata { get; set; }
        public string AdditionalResponseData { get; set; }
        public string ProcessingCode { get; set; }
        public string MessageTypeID { get; set; }
        public Nullable<System.DateTime> DateLocalTransaction { get; set; }
        public string RetrievalReferenceNumber { get; set; }
        public string EmvData { get; set; }
        /// <summary>
        /// bool?: test with == true or ?? false, as a plain if will not compile.
        /// </summary>
        public Nullable<bool> IsElvibex { get; set; }
    }
    #endregion
    #region USP_IxdaRaReprint_Result
    /// <summary>
    /// Reprint result. It shares MerchantId through RFNNumber with
    /// USP_IxdaraVoidGetInvoiceDetails_Result in the same order. It differs in lacking Id, in
    /// adding AuthCode, SystemTrace and TransactionAmount, and in making TaxPercentage, TaxAmount
    /// and Discount non-nullable where the void result makes them nullable.
    /// </summary>
    public class USP_IxdaRaReprint_Result
    {
        public string AuthCode { get; set; }
        public int SystemTrace { get; set; }
        /// <summary>
        /// Non-nullable doubles, so an absent amount or rate reads as 0.0, not null.
        /// </summary>
        public double TransactionAmount { get; set; }
        public double TaxPercentage { get; set; }
        public double TaxAmount { get; set; }
        public string MerchantId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string CustomerEmailId { get; set; }
        public string SendVia { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string M_Language { get; set; }
        public string TenderType { get; set; }
        public string PaymentMode { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public string RecieptNumber { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        /// <summary>
        /// AmountTender and AmountChanges are stored separately; nothing here derives the change
        /// from the tender and TotalAmount.
        /// </summary>
        public Nullable<double> AmountTender { get; set; }
        public Nullable<double> AmountChanges { get; set; }
        public bool IsRefundedTip { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public string Reason { get; set; }
        /// <summary>
        /// A string, unlike the int ItemId of Vgettableorderdetails, so matching refunded items
        /// needs conversion.
        /// </summary>
        public string RefundedItemId { get; set; }
        public bool IsRefundable { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string CardNumber { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsDeleted { get; set; }
        public string ImagePath { get; set; }
        /// <summary>
        /// TransactionId is a string here, and differs in casing from the TransactionID members
        /// elsewhere.
        /// </summary>
        public string TransactionId { get; set; }
        public bool IsTransactionFailed { get; set; }
        public bool IsSubUser { get; set; }
        /// <summary>
        /// A non-nullable decimal here, so copying from the void result's decimal? Discount needs
        /// ?? 0m or .Value.
        /// </summary>
        public decimal Discount { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public bool IsIxdaraInvoice { get; set; }
        public string RFNNumber { get; set; }
    }
    #endregion
    #region USP_IxdaraVoidGetInvoiceDetails_Result
    /// <summary>
    /// Void lookup result, the same shape as the reprint result minus AuthCode, SystemTrace and
    /// TransactionAmount, plus a non-nullable int Id that defaults to 0.
    /// </summary>
    public class USP_IxdaraVoidGetInvoiceDetails_Result
    {
        public int Id { get; set; }
        public Nullable<double> TaxPercentage { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public string MerchantId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string CustomerEmailId { get; set; }
        public string SendVia { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string M_Language { get; set; }
        public string TenderType { get; set; }
        public string PaymentMode { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public string RecieptNumber { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public Nullable<double> AmountTender { get; set; }
        public Nullable<double> AmountChanges { get; set; }
        public bool IsRefundedTip { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public string Reason { get; set; }
        public string RefundedItemId { get; set; }
        public bool IsRefundable { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string CardNumber { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsDeleted { get; set; }
        public string ImagePath { get; set; }
        public string TransactionId { get; set; }
        public bool IsTransactionFailed { get; set; }
        public bool IsSubUser { get; set; }
        /// <summary>
        /// decimal? here, so a missing discount stays null instead of becoming 0.
        /// </summary>
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public bool IsIxdaraInvoice { get; set; }
        public string RFNNumber { get; set; }
    }
    #endregion
    #region ValidateTokenForGiftCard_Result
    /// <summary>
    /// Three-member token result. UserId is int?, while the user-detail results hold UserId as a
    /// non-nullable int.
    /// </summary>
    public class ValidateTokenForGiftCard_Result
    {
        public Nullable<int> UserId { get; set; }
        public string Token { get; set; }
        public Nullable<bool> TokenStatus { get; set; }
    }
    #endregion
    #region Usp_Zerobatch_Result
    /// <summary>
    /// Two strings only; terminalid is lower-case, unlike the TerminalID members elsewhere.
    /// </summary>
    public class Usp_Zerobatch_Result
    {
        public string MerchantID { get; set; }
        public string terminalid { get; set; }
    }
    #endregion
    #region usp_voidFromDigitsReportRetail_Result
    /// <summary>
    /// Six-member row. AmountOfTransaction is double? while SystemTrace is a non-nullable int
    /// defaulting to 0.
    /// </summary>
    public class usp_voidFromDigitsReportRetail_Result
    {
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        public int SystemTrace { get; set; }
        public Nullable<double> AmountOfTransaction { get; set; }
    }
    #endregion
    #region VGetUserDashboardDetails
    /// <summary>
    /// User summary row with three separate merchant id strings: UserMerchantID, CreditMerchantID
    /// and TapMerchantID. The class does not relate them. IsParentLogin is a bool while other
    /// classes mark sub-users with IsSubUser.
    /// </summary>
    public class VGetUserDashboardDetails
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string UserMerchantID { get; set; }
        public string CountryCode { get; set; }
        public bool IsParentLogin { get; set; }
        public string DevicePIN { get; set; }
        public string CreditTerminalID { get; set; }
        public string CreditMerchantID { get; set; }
        public string EncryptedPassword { get; set; }
        /// <summary>
        /// IsUSBased is a non-nullable bool, while IsApproved and IsPayment are bool? and can be
        /// unknown.
        /// </summary>
        public bool IsUSBased { get; set; }
        public Nullable<bool> IsApproved { get; set; }
        public string TapMerchantID { get; set; }
        public Nullable<bool> IsPayment { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string ELVIBEXMerchantCategoryIndustry { get; set; }
    }
    #endregion
    #region VGetDigitalGiftCardDetails
    /// <summary>
    /// Gift card row. Latitude and Longitude are strings, so numeric use needs double.Parse.
    /// Parsing "12.5" under a culture whose decimal separator is a comma does not give 12.5, so an
    /// invariant culture matters.
    /// </summary>
    public class VGetDigitalGiftCardDetails
    {
        /// <summary>
        /// ID is a non-nullable int, while UserId is int?.
        /// </summary>
        public int ID { get; set; }
        public string GiftCardNumber { get; set; }
        public string PhoneNumber { get; set; }
        public string EmailId { get; set; }
        public string QRCode { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string RequestId { get; set; }
        public string MerchantId { get; set; }
        public Nullable<int> UserId { get; set; }
        public string IndustryTypes { get; set; }
        public string GiftCardObjectId { get; set; }
        public string MerchantName { get; set; }
        public string AppleNotificationMsg { get; set; }
        public string WOMHeader { get; set; }
        public string WOMMessage { get; set; }
        public string BusinessName { get; set; }
        public string GiftCardBackgroundImage { get; set; }
    }
    #endregion
    #region VGiftCardTransactionInfo
    /// <summary>
    /// Gift card transaction row. UserId is long? and Parent_UserID is int?; comparing them widens
    /// the int implicitly, so 42L == 42 is true and null on either side makes == false. IsSubUser
    /// is an int here.
    /// </summary>
    public class VGiftCardTransactionInfo
    {
        public string OrderID { get; set; }
        /// <summary>
        /// DateTime? named Date, so a missing date is null rather than DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> Date { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> Amount { get; set; }
        public string Status { get; set; }
        public int IsSubUser { get; set; }
        public Nullable<long> UserId { get; set; }
        public Nullable<int> Parent_UserID { get; set; }
        public string Employee { get; set; }
        public string GiftCardNumber { get; set; }
        public string GiftCardTransactionType { get; set; }
    }
    #endregion
    #region VDiscountReport
    /// <summary>
    /// Discount report row. Discount is a string while Price is decimal?, so totalling discounts
    /// means parsing text first. Parent_UserID is int? here, matching the casing used in
    /// Vgettableorderdetails.
    /// </summary>
    public class VDiscountReport
    {

        public string Discount { get; set; }
        public Nullable<Decimal> Price { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public string PaymentStatus { get; set; }
        public string TenderType { get; set; }
        public Nullable<int> UserId { get; set; }
        public bool IsSubUser { get; set; }
        public Nullable<int> Parent_UserID { get; set; }
        /// <summary>
        /// Nullable, so date filters over these rows must decide how null IssueDate rows are
        /// treated.
        /// </summary>
        public Nullable<System.DateTime> IssueDate { get; set; }
    }
    #endregion
}
