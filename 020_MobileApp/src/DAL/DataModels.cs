/*
 * Defines plain data classes made only of public auto-properties, with no methods, constructors,
 * validation or shared state, so nothing here needs a call order. Each class is a flat row shape.
 * Nullable types such as double?, int? and bool? mark values that may be absent. Non-nullable
 * value types fall back to 0, false or DateTime.MinValue on a new instance left unset. Several
 * classes repeat nearly the same property set, but none derives from another, so a change to one
 * is never carried over to its look-alikes.
 */
namespace MobileApp.DAL
{
    /// <summary>
    /// One transaction row. TransactionID, SystemTrace and UserID are plain ints, so an unset
    /// instance reads 0 for them, while the amount and date properties are nullable and read null.
    /// </summary>
    public class GetAPITransactionHistory_Result
    {
        public string ResponseCode { get; set; }
        public int TransactionID { get; set; }
        public double? TransactionAmount { get; set; }
        public System.DateTime? TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public int SystemTrace { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// IVULotoID is int?, so a row without one holds null rather than 0, and comparing it with
        /// 0 does not detect that case.
        /// </summary>
        public int? IVULotoID { get; set; }
        public string CardNumber { get; set; }
        public string CardIssuer { get; set; }
        public string ActualCardIssuer { get; set; }
        public string PaymentMode { get; set; }
        /// <summary>
        /// Total, SalesTax and MuncipalTax are independent nullable doubles; nothing here derives
        /// Total from the others. C# lifted arithmetic makes any sum with a null operand null, e.g.
        /// 10.0 + null gives null, so callers that add them must handle null first.
        /// </summary>
        public double? Total { get; set; }
        public double? SalesTax { get; set; }
        public double? MuncipalTax { get; set; }
        public string DeviceSerialNo { get; set; }
        public int UserID { get; set; }
    }

    /// <summary>
    /// Merchant identity row: all text except the int UserId, which is 0 when unset.
    /// </summary>
    public class getBelviriaMerchantDetails_Result
    {
        public string UserName { get; set; }
        public int UserId { get; set; }
        public string CreditMerchantID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BusinessName { get; set; }
        public string Address { get; set; }
    }

    /// <summary>
    /// Per-merchant tax settings. ServiceTax, SaleTax and MunicipalTaxs are double but
    /// ReducedStateTax is decimal, so C# will not combine them without an explicit cast, e.g.
    /// SaleTax + (double)ReducedStateTax. The double values can also carry binary rounding that the
    /// decimal one does not.
    /// </summary>
    public class GetBelviriaUserDetailByIndustry_Result
    {
        public int userid { get; set; }
        public string Merchantname { get; set; }
        public string MID { get; set; }
        /// <summary>
        /// IsTaxesEnables and IsServiceTax are plain bools, so a new instance starts with both
        /// false and all rates at 0.
        /// </summary>
        public bool IsTaxesEnables { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public double SaleTax { get; set; }
        public double MunicipalTaxs { get; set; }
        public decimal ReducedStateTax { get; set; }
        /// <summary>
        /// IsTaxAutoCalculate is a three-state bool?, so a test written as IsTaxAutoCalculate ==
        /// true treats null the same as false, while GetValueOrDefault() gives false for null.
        /// </summary>
        public bool? IsTaxAutoCalculate { get; set; }
    }

    /// <summary>
    /// One key record: CapkeyRequestID is long? and may be null, CapkeySeqNumber is a plain int
    /// defaulting to 0, and the key material itself is kept as text in CapkeyData.
    /// </summary>
    public class GetCAPkeyData_Result
    {
        public long? CapkeyRequestID { get; set; }
        public int CapkeySeqNumber { get; set; }
        public string CapkeyData { get; set; }
        public string BlockStatusCode { get; set; }
    }

    /// <summary>
    /// Minimal customer row of id, name and country.
    /// </summary>
    public class Getcustomerdetails_Result
    {
        public int CustomerId { get; set; }
        public string Name { get; set; }
        public string Country { get; set; }
    }

    /// <summary>
    /// Pairs a local CustomerId with a QuickBooksCustomerId; both are non-nullable ints, so a
    /// missing mapping reads as 0, not null.
    /// </summary>
    public class GetCustomerReference_Result
    {
        public int CustomerId { get; set; }
        public int QuickBooksCustomerId { get; set; }
    }

    /// <summary>
    /// Transaction list row. Total is double? while SystemTrace and UserId are plain ints.
    /// </summary>
    public class GetEcommercecreTransactionList_Result
    {
        public int TransactionID { get; set; }
        public string EMailId { get; set; }
        public string CardNumber { get; set; }
        public int UserId { get; set; }
        public System.DateTime? TransactionDateTime { get; set; }
        public string TerminalID { get; set; }
        public int SystemTrace { get; set; }
        public double? Total { get; set; }
        public string PaymentMode { get; set; }
        public string CustomerReferenceNumber { get; set; }
        /// <summary>
        /// Level2Tax is stored as a string, not a number, so any arithmetic on it needs parsing
        /// first.
        /// </summary>
        public string Level2Tax { get; set; }
        /// <summary>
        /// IsVoidedRefunded is a string rather than a bool, so reading it as a flag takes a string
        /// comparison.
        /// </summary>
        public string IsVoidedRefunded { get; set; }
    }

    /// <summary>
    /// Same properties as GetEcommercecreTransactionList_Result plus TransactionType. The two are
    /// unrelated types, so one cannot be assigned to the other, and data must be copied property by
    /// property.
    /// </summary>
    public class GetEcommercecreTransactionList_Test_Result
    {
        public int TransactionID { get; set; }
        public string EMailId { get; set; }
        public string CardNumber { get; set; }
        public int UserId { get; set; }
        public System.DateTime? TransactionDateTime { get; set; }
        public string TerminalID { get; set; }
        public int SystemTrace { get; set; }
        public double? Total { get; set; }
        public string PaymentMode { get; set; }
        public string CustomerReferenceNumber { get; set; }
        public string Level2Tax { get; set; }
        public string TransactionType { get; set; }
        public string IsVoidedRefunded { get; set; }
    }

    /// <summary>
    /// Two text columns: FormatCode and ELVIBEXMerchantCategoryIndustry.
    /// </summary>
    public class GetFormartCode_Result
    {
        public string FormatCode { get; set; }
        public string ELVIBEXMerchantCategoryIndustry { get; set; }
    }

    /// <summary>
    /// Gift card user row. TokenStatus and TokenCreatedDate are both nullable and independent, so
    /// one can be set while the other is null.
    /// </summary>
    public class GetGiftCradUserDetails_Result
    {
        /// <summary>
        /// Property names here keep lower-case forms such as userid, password and username. C#
        /// names are case-sensitive, so these do not match UserId- or UserName-style properties in
        /// the other classes.
        /// </summary>
        public int userid { get; set; }
        public string Merchantname { get; set; }
        public string MerchantLastname { get; set; }
        public string Phonenumber { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Address { get; set; }
        public string MID { get; set; }
        public string MerchantType { get; set; }
        public string PrimaryAccountNumber { get; set; }
        public string SecondaryAccountNumber { get; set; }
        public bool? TokenStatus { get; set; }
        public System.DateTime? TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public string password { get; set; }
        public string TerminalId { get; set; }
        public string BusinessName { get; set; }
        public string username { get; set; }
        /// <summary>
        /// SystemTrace is a plain int and reads 0 on an unset instance.
        /// </summary>
        public int SystemTrace { get; set; }
    }

    /// <summary>
    /// Inquiry row mixing types: DISPUTED_AMOUNT and DATE_OF_CHARGE are strings, while
    /// TransactionAmount is double?, so comparing the disputed amount with the transaction amount
    /// needs parsing first.
    /// </summary>
    public class GetInqueryDetails_Result
    {
        public int TransactionID { get; set; }
        public string CASE_TYPE { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public string DISPUTED_AMOUNT { get; set; }
        public string DATE_OF_CHARGE { get; set; }
        public double? TransactionAmount { get; set; }
    }

    /// <summary>
    /// LastUpdatedDate is a non-nullable DateTime, so an unset instance reads DateTime.MinValue
    /// rather than null.
    /// </summary>
    public class GetLogHistory_Result
    {
        public int Id { get; set; }
        public string Merchant { get; set; }
        public string UpdateDetails { get; set; }
        public string UserName { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }
    }

    /// <summary>
    /// Two text columns naming a merchant and its ELVIBEX_Seller_ID.
    /// </summary>
    public class GetMerchantForManageAccountPRofile_Result
    {
        public string MerchantName { get; set; }
        public string ELVIBEX_Seller_ID { get; set; }
    }

    /// <summary>
    /// Wide receipt row whose properties are grouped by prefix (MPD, IDS, ACH, ATI, TI, GC, GT,
    /// PSR). Most values outside the MPD and IDS groups are nullable, so each can be absent
    /// independently. Money types are mixed: MPDPaidAmount and OrderDiscount are decimal?, while
    /// IDSAmountChanges, IDSAmountTender and TipAmount are double and TaxAmount is double?.
    /// Combining them needs casts, e.g. MPDPaidAmount - (decimal)TipAmount, which yields decimal?
    /// and is null whenever MPDPaidAmount is null.
    /// </summary>
    public class GetReceiptData_Result
    {
        public long MPDID { get; set; }
        public string MPDOrderNumber { get; set; }
        public string MPDTenderType { get; set; }
        public decimal? MPDPaidAmount { get; set; }
        public System.DateTime? MPDCreatedDate { get; set; }
        public int? MPDCreatedOn { get; set; }
        /// <summary>
        /// MPDIsSubUser, MPDIsCaptured and MPDIsTipAdjusted are plain bools, so an unset instance
        /// reads false for each, and MPDParentUSerId reads 0.
        /// </summary>
        public bool MPDIsSubUser { get; set; }
        public int MPDParentUSerId { get; set; }
        public bool MPDIsCaptured { get; set; }
        public double IDSAmountChanges { get; set; }
        public double IDSAmountTender { get; set; }
        public string IDSCardNumber { get; set; }
        public string MPDReceiptNumber { get; set; }
        public bool MPDIsTipAdjusted { get; set; }
        public string ACHAccNum { get; set; }
        public string ACHRoutingNumber { get; set; }
        public string ACHTransactionNumber { get; set; }
        public string ACHReferenceNumber { get; set; }
        public string ACHAccountType { get; set; }
        /// <summary>
        /// leftDisputedDays is typed DateTime?, so it holds a point in time or null, not a number.
        /// </summary>
        public System.DateTime? leftDisputedDays { get; set; }
        public long? AchId { get; set; }
        public long? ATISystemTrace { get; set; }
        public string ATIAchStatus { get; set; }
        public string ATIReasonMsg { get; set; }
        public string ATIStatusCode { get; set; }
        public string ATIRequestId { get; set; }
        public string ACH_STATUS { get; set; }
        public string TICardNumber { get; set; }
        public string TIAID { get; set; }
        public string TIAuthCode { get; set; }
        public int? TIIVULotoID { get; set; }
        public int? TISystemTrace { get; set; }
        public string TITransactionType { get; set; }
        public int? TransactionID { get; set; }
        public string TICardType { get; set; }
        public string TICardIssuer { get; set; }
        public string TIFullCardNumber { get; set; }
        /// <summary>
        /// RecordType and PaymentMode are free text; nothing in this class restricts their values.
        /// </summary>
        public string RecordType { get; set; }
        public string GCControlnumber { get; set; }
        public string GCCardNumber { get; set; }
        public int? GCSystemTrace { get; set; }
        public int? GTTransactionId { get; set; }
        public int? PSRSystemTrace { get; set; }
        public int? PSRIVULotoID { get; set; }
        public string PSRCardType { get; set; }
        public string PSRCardIssuer { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        public double TipAmount { get; set; }
        public decimal? OrderDiscount { get; set; }
        public double? TaxAmount { get; set; }
        /// <summary>
        /// ItemIds and SplitItemIds are single strings, so any list they carry has to be split by
        /// the reader.
        /// </summary>
        public string ItemIds { get; set; }
        public string OrderType { get; set; }
        public string SplitItemIds { get; set; }
        /// <summary>
        /// IsRefundedByAmount is bool?, so null is distinct from false.
        /// </summary>
        public bool? IsRefundedByAmount { get; set; }
        public long? MrdcId { get; set; }
        public string ReceiptShortUrl { get; set; }
        public int? InvoiceId { get; set; }
        public string ItemReference { get; set; }
    }

    /// <summary>
    /// Table row whose names mix PascalCase and snake_case, kept as written. Code, Id, pos_table_id
    /// and revenue_center_id are int? and may be null, while SpecificTableId is a plain int
    /// defaulting to 0.
    /// </summary>
    public class GetSpecificTable
    {
        public int SpecificTableId { get; set; }
        public int? Code { get; set; }
        public string Message { get; set; }
        public int? Id { get; set; }
        public string Name { get; set; }
        public string open_tickets { get; set; }
        public int? pos_table_id { get; set; }
        public int? revenue_center_id { get; set; }
        public string revenue_center_name { get; set; }
        public string status { get; set; }
        public System.DateTime? CreatedDate { get; set; }
    }

    /// <summary>
    /// Tender type setting per MerchantId and TerminalId. IsActive is bool?, so a test written as
    /// IsActive == true excludes rows whose value is null.
    /// </summary>
    public class GetTenderReports
    {
        public int id { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public string TenderType { get; set; }
        public bool? IsActive { get; set; }
        public System.DateTime? CreateDate { get; set; }
        public System.DateTime? ModifiedDate { get; set; }
    }

    /// <summary>
    /// Payout row per user with name split into FirstName and LastName. TLRR_ROC_AMOUNT,
    /// Mediator_Charged_Fee and TOTAL_PAY_AMOUNT are separate nullable doubles; nothing here
    /// computes one from the others.
    /// </summary>
    public class GetJalrazoDataAmouForElvibexPayOutToday_Result
    {
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string PhoneNumber { get; set; }
        public string CountryCode { get; set; }
        public string CreditTerminalID { get; set; }
        public string ElvibexSellerId { get; set; }
        public string TLRR_ELVIBEX_SE_NUMBER { get; set; }
        public double? TLRR_ROC_AMOUNT { get; set; }
        public double? Mediator_Charged_Fee { get; set; }
        public double? TOTAL_PAY_AMOUNT { get; set; }
        /// <summary>
        /// CreatedOn is a string, not a DateTime, so sorting or comparing on it orders by text, not
        /// by time.
        /// </summary>
        public string CreatedOn { get; set; }
    }

    /// <summary>
    /// Same shape as GetJalrazoDataAmouForElvibexPayOutToday_Result except that it carries UserName
    /// instead of FirstName and LastName. The two classes are unrelated types.
    /// </summary>
    public class GetJalrazoDataAmountForPay_Result
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string EmailId { get; set; }
        public string PhoneNumber { get; set; }
        public string CountryCode { get; set; }
        public string CreditTerminalID { get; set; }
        public string ElvibexSellerId { get; set; }
        public string TLRR_ELVIBEX_SE_NUMBER { get; set; }
        public double? TLRR_ROC_AMOUNT { get; set; }
        public double? Mediator_Charged_Fee { get; set; }
        public double? TOTAL_PAY_AMOUNT { get; set; }
        public string CreatedOn { get; set; }
    }

    /// <summary>
    /// Transaction row keyed by merchant tax id. It holds two distinct amount properties,
    /// TransacationAmount and TransactionAmount, which are set independently. TIME is text kept
    /// apart from TransactionDateTime.
    /// </summary>
    public class GetTransactionInfoByMerchantTaxId_Result
    {
        public int UserId { get; set; }
        public System.DateTime? TransactionDateTime { get; set; }
        public string TIME { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public double? TransacationAmount { get; set; }
        public double? SalesTax { get; set; }
        public double? MuncipalTax { get; set; }
        public double? Total { get; set; }
        public string MerchantTaxID { get; set; }
        public string MerchantNumber { get; set; }
        public string MerchantName { get; set; }
        public string MerchantState { get; set; }
        public string MerchantCity { get; set; }
        public string PaymentMode { get; set; }
        public int SystemTrace { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string IVUNumber { get; set; }
        public string AuthCode { get; set; }
        public string TransactionType { get; set; }
        public double? TransactionAmount { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        /// <summary>
        /// AdditionalAmount is a non-nullable double defaulting to 0, while ReducedStateTax is
        /// decimal?, so adding it to the double tax values needs a cast and yields null when it is
        /// absent.
        /// </summary>
        public double AdditionalAmount { get; set; }
        public decimal? ReducedStateTax { get; set; }
    }

    /// <summary>
    /// Refund list row: the ecommerce list shape without PaymentMode, CustomerReferenceNumber,
    /// Level2Tax or IsVoidedRefunded.
    /// </summary>
    public class GetTransactionRefundList_Result
    {
        public int TransactionID { get; set; }
        public string EMailId { get; set; }
        public string CardNumber { get; set; }
        public int UserId { get; set; }
        public System.DateTime? TransactionDateTime { get; set; }
        public string TerminalID { get; set; }
        public int SystemTrace { get; set; }
        public double? Total { get; set; }
    }

    /// <summary>
    /// Summary row per TransactionType. Counts are int? and amounts double?, so a group with no
    /// data can come back as null rather than 0. It has the same properties as
    /// GetTransactionReortAmount_TORRETEC_Result.
    /// </summary>
    public class GetTransactionReortAmountNew_Result
    {
        public int? TransactionCount { get; set; }
        public double? Total { get; set; }
        public double? TotalAmount { get; set; }
        public double? MunicipalTax { get; set; }
        public double? StateTax { get; set; }
        public double? ServiceTax { get; set; }
        public double? NonTaxableTransAmount { get; set; }
        public int? SalesCount { get; set; }
        public string TransactionType { get; set; }
    }

    /// <summary>
    /// Reduced summary shape with no TotalAmount, ServiceTax or NonTaxableTransAmount; it matches
    /// GetTransactionReortAmount_Test_Result property for property.
    /// </summary>
    public class GetTransactionReortAmounttest_Result
    {
        public int? TransactionCount { get; set; }
        public double? Total { get; set; }
        public double? MunicipalTax { get; set; }
        public double? StateTax { get; set; }
        public int? SalesCount { get; set; }
        public string TransactionType { get; set; }
    }

    /// <summary>
    /// Same properties and types as GetTransactionReortAmountNew_Result, declared separately.
    /// </summary>
    public class GetTransactionReortAmount_TORRETEC_Result
    {
        public int? TransactionCount { get; set; }
        public double? Total { get; set; }
        public double? TotalAmount { get; set; }
        public double? MunicipalTax { get; set; }
        public double? StateTax { get; set; }
        public double? ServiceTax { get; set; }
        public double? NonTaxableTransAmount { get; set; }
        public int? SalesCount { get; set; }
        public string TransactionType { get; set; }
    }

    /// <summary>
    /// The widest summary shape: the properties of GetTransactionReortAmountNew_Result plus
    /// ReducedStateTax as decimal?, so summing it with the double? taxes needs a cast.
    /// </summary>
    public class GetTransactionReortAmount_Result
    {
        public int? TransactionCount { get; set; }
        public double? Total { get; set; }
        public double? TotalAmount { get; set; }
        public double? MunicipalTax { get; set; }
        public double? StateTax { get; set; }
        public double? ServiceTax { get; set; }
        public double? NonTaxableTransAmount { get; set; }
        public decimal? ReducedStateTax { get; set; }
        public int? SalesCount { get; set; }
        public string TransactionType { get; set; }
    }

    /// <summary>
    /// Same properties as GetTransactionReortAmounttest_Result, declared as its own type.
    /// </summary>
    public class GetTransactionReortAmount_Test_Result
    {
        public int? TransactionCount { get; set; }
        public double? Total { get; set; }
        public double? MunicipalTax { get; set; }
        public double? StateTax { get; set; }
        public int? SalesCount { get; set; }
        public string TransactionType { get; set; }
    }

    /// <summary>
    /// Paged transaction row. RowNumber is long? and TransactionID is int? here, unlike the plain
    /// int TransactionID in GetAPITransactionHistory_Result, so code moving values between them
    /// must handle null.
    /// </summary>
    public class GetTransactionReortDataTest_Result
    {
        public long? RowNumber { get; set; }
        public int? TransactionID { get; set; }
        public double? TransactionAmount { get; set; }
        public System.DateTime? TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public int SystemTrace { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string AuthCode { get; set; }
        public int? IVULotoID { get; set; }
        public string CardNumber { get; set; }
        public string CardIssuer { get; set; }
        public string ActualCardIssuer { get; set; }
        public string PaymentMode { get; set; }
        public double? Total { get; set; }
        public double? SalesTax { get; set; }
        public double? MuncipalTax { get; set; }
        public string DeviceSerialNo { get; set; }
    }

    /// <summary>
    /// The test row shape plus ServiceTax and NonTaxableTransAmount as double?.
    /// </summary>
    public class GetTransactionReortData_TORRETEC_Result
    {
        public long? RowNumber { get; set; }
        public int? TransactionID { get; set; }
        public double? TransactionAmount { get; set; }
        public System.DateTime? TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public int SystemTrace { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string AuthCode { get; set; }
        public int? IVULotoID { get; set; }
        public string CardNumber { get; set; }
        public string CardIssuer { get; set; }
        public string ActualCardIssuer { get; set; }
        public string PaymentMode { get; set; }
        public double? Total { get; set; }
        public double? SalesTax { get; set; }
        public double? MuncipalTax { get; set; }
        public double? ServiceTax { get; set; }
        public double? NonTaxableTransAmount { get; set; }
        public string DeviceSerialNo { get; set; }
    }

    /// <summary>
    /// The widest row shape: TORRETEC's properties plus ReducedStateTax as decimal? and the text
    /// ElvibexTransType. Mixing its decimal? with the double? taxes needs casts, and a null in
    /// either gives a null result.
    /// </summary>
    public class GetTransactionReortData_Result
    {
        public long? RowNumber { get; set; }
        public int? TransactionID { get; set; }
        public double? TransactionAmount { get; set; }
        public System.DateTime? TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public int SystemTrace { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string AuthCode { get; set; }
        public int? IVULotoID { get; set; }
        public string CardNumber { get; set; }
        public string CardIssuer { get; set; }
        public string ActualCardIssuer { get; set; }
        public string PaymentMode { get; set; }
        public double? Total { get; set; }
        public double? SalesTax { get; set; }
        public double? MuncipalTax { get; set; }
        public double? ServiceTax { get; set; }
        public double? NonTaxableTransAmount { get; set; }
        public decimal? ReducedStateTax { get; set; }
        public string DeviceSerialNo { get; set; }
        public string ElvibexTransType { get; set; }
    }

    /// <summary>
    /// Four text columns per merchant, including PricingType as free text.
    /// </summary>
    public class GetUniqueMerchantForTodayJalrazoData_Result
    {
        public string ElvibexSellerId { get; set; }
        public string TLRR_ELVIBEX_SE_NUMBER { get; set; }
        public string CreditTerminalID { get; set; }
        public string PricingType { get; set; }
    }

    /// <summary>
    /// Full user profile. Every property of GetUserDetails_Result also appears here with the same
    /// name and type, so values can be copied one by one, but the two classes share no base type.
    /// Tax settings follow the same bool-plus-rate pattern as
    /// GetBelviriaUserDetailByIndustry_Result, with ReducedStateTax as decimal and the other rates
    /// as double.
    /// </summary>
    public class GetUserDetailsByID_Result
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTime? ModifiedOn { get; set; }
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
        /// <summary>
        /// SystemTrace and RetrievalRefNo are plain ints, so an unset instance reads 0 for both.
        /// </summary>
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public System.DateTime? PasswordResetOn { get; set; }
        public bool IsTaxesEnables { get; set; }
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public bool? IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        public bool? IsAllowLotoGeneration { get; set; }
        public bool? TokenStatus { get; set; }
        public System.DateTime? TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public int? CardType { get; set; }
        public bool? IsBelviriaGo { get; set; }
        public string PhoneNumber { get; set; }
        public string BackgroundImagePath { get; set; }
        public string LogoImagePath { get; set; }
        public bool? isAutoHost { get; set; }
        /// <summary>
        /// AutoHostTime is TimeSpan? and sits beside the bool? isAutoHost; either may be null
        /// independently of the other.
        /// </summary>
        public System.TimeSpan? AutoHostTime { get; set; }
        public bool? IsOptBlue { get; set; }
        public string SessionPINKeyCheckValue { get; set; }
        public string SessionMACKeyCheckValue { get; set; }
        public string SessionDATAKeyCheckValue { get; set; }
        public string ZPK { get; set; }
        public long? ElvibexMID { get; set; }
        public string SENumber { get; set; }
        public bool IsBarred { get; set; }
        public System.DateTime? BarredDate { get; set; }
        public bool? IsPending { get; set; }
        public bool? Logout { get; set; }
        public string DevicePIN { get; set; }
        public bool? IsDevicePINVerified { get; set; }
        public bool IsReducedStateTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public bool? IsPinGenerate { get; set; }
        public System.DateTime? DateOfBirth { get; set; }
        /// <summary>
        /// isComCardProcess is an int, not a bool, so reading it as a flag takes an explicit
        /// comparison. TimeZoneID is also a plain int and defaults to 0.
        /// </summary>
        public int isComCardProcess { get; set; }
        public int TimeZoneID { get; set; }
        public bool IsPFACId { get; set; }
        public string VISAMVV { get; set; }
        public string MasterCardAssignedID { get; set; }
        public string LocationID { get; set; }
        public bool? IsRetail { get; set; }
    }

    /// <summary>
    /// Narrower user profile: a strict subset of GetUserDetailsByID_Result's properties with
    /// identical types, lacking fields such as CardType, DateOfBirth, TimeZoneID, LocationID and
    /// IsRetail.
    /// </summary>
    public class GetUserDetails_Result
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTime? ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public bool IsActive { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        public string PhoneNumber { get; set; }
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public System.DateTime? PasswordResetOn { get; set; }
        public bool IsTaxesEnables { get; set; }
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public bool? IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        public bool? IsAllowLotoGeneration { get; set; }
        public bool? TokenStatus { get; set; }
        public System.DateTime? TokenCreatedDate { get; set; }
        public string Token { get; set; }
        /// <summary>
        /// ReducedStateTax is decimal while SaleTax and MunicipalTaxs are double, so combining them
        /// needs an explicit cast; IsReducedStateTax defaults to false.
        /// </summary>
        public decimal ReducedStateTax { get; set; }
        public bool IsReducedStateTax { get; set; }
        public bool IsPFACId { get; set; }
        public string VISAMVV { get; set; }
        public string MasterCardAssignedID { get; set; }
    }

    /// <summary>
    /// Pairs a UserName with a MerchantID, both as text.
    /// </summary>
    public class GetUserDetailWithQuery_Result
    {
        public string UserName { get; set; }
        public string MerchantID { get; set; }
    }

    /// <summary>
    /// Holds only FirstName and LastName.
    /// </summary>
    public class GetUserProfileRetailRestaurant_Result
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
