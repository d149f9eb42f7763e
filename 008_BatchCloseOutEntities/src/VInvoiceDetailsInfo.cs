/*
 * Plain data classes for the batch close-out code. Every class is a flat set of public
 * auto-implemented get/set properties, with no constructors, methods or checks. Any value its type
 * allows can be assigned, in any order, and no property is computed from another. Value-type
 * properties declared without Nullable start at 0, false or DateTime.MinValue, while Nullable
 * properties and strings start as null. The only reference between the types is the virtual
 * MerchantBasicInformation property on VisaCredit and VisaDebit, which nothing here keeps in step
 * with their long MerchantID. Money is typed as double in some properties and decimal in others,
 * and C# will not mix the two without an explicit cast.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Invoice record that carries customer, payment, cancellation and recurrence fields. Several
    /// values appear twice under near-identical names, and each copy is its own independent
    /// auto-property.
    /// </summary>
    public class VInvoiceDetailsInfo
    {
        public int ID { get; set; }
        public string InvoiceNumber { get; set; }
        public string RecieptNumber { get; set; }
        public string TenderType { get; set; }
        public string CustomerName { get; set; }
        public string CustomerEmailId { get; set; }
        public string DisplayInvoiceType { get; set; }
        public string InvoiceType { get; set; }
        /// <summary>
        /// IsSubUser is a plain bool, so it reads false when never assigned, while the two user ids
        /// beside it stay null until set.
        /// </summary>
        public Boolean IsSubUser { get; set; }
        public Nullable<int> userID { get; set; }
        public Nullable<int> Parent_UserID { get; set; }
        public string EmployeeName { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// IssueDate and Issue_Date have separate storage, so assigning one leaves the other null.
        /// DueDate/DueDates and CreatedDate/Created_Date behave the same way, so code must fill
        /// whichever name it later reads.
        /// </summary>
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> Issue_Date { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public Nullable<System.DateTime> DueDates { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> Created_Date { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        /// <summary>
        /// TotalAmount is double? while PaidAmount is decimal?, so a balance needs a cast and a
        /// null check. For example, (decimal)TotalAmount.Value - PaidAmount.Value with 100.0 and
        /// 40m gives 60m, and .Value throws InvalidOperationException when either is null.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public string MerchantId { get; set; }
        public string transactionID { get; set; }
        /// <summary>
        /// OverDueDate is typed int?, so it holds a number or null, never a DateTime.
        /// </summary>
        public Nullable<int> OverDueDate { get; set; }
        public string InvoicePaymentStatus { get; set; }
        /// <summary>
        /// IsDraft and IsInvoiceCanceled default to false. Nothing requires InvoiceCanceledDate to
        /// be set when IsInvoiceCanceled is true, or to be cleared when it is false.
        /// </summary>
        public Boolean IsDraft { get; set; }
        public Boolean IsInvoiceCanceled { get; set; }
        public Nullable<System.DateTime> InvoiceCanceledDate { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public Boolean IsRecurringPayment { get; set; }
        /// <summary>
        /// No splitting or validation of this string's content happens here.
        /// </summary>
        public string AdditionalRecipients { get; set; }
        public string CustomerMobileNumber { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public Nullable<DateTime> InvoicePaidDate { get; set; }
        /// <summary>
        /// WhatsappNumber and CountryCodeKeyValue are kept as separate strings, and nothing here
        /// joins them into one number.
        /// </summary>
        public string WhatsappNumber { get; set; }
        public string CountryCodeKeyValue { get; set; }
    }


    /// <summary>
    /// Reminder record using the T? shorthand, which is the same type as the Nullable&lt;T&gt; used
    /// by the other classes.
    /// </summary>
    public class VInvoiceReminderDetail
    {
        public int InvoiceID { get; set; }
        public DateTime? DueDate { get; set; }
        public string ReminderType { get; set; }
        /// <summary>
        /// Start, RepeatType, EndType and EndValue are free strings, so a schedule must be parsed
        /// by its reader, which also has to handle unparseable input.
        /// </summary>
        public string Start { get; set; }
        public string RepeatType { get; set; }
        public int? RepeatCount { get; set; }
        public string EndType { get; set; }
        public string EndValue { get; set; }
        /// <summary>
        /// TotalInvoice is a non-nullable int and reads 0 when unset, unlike RepeatCount and
        /// RecurringID, which stay null.
        /// </summary>
        public int TotalInvoice { get; set; }
        public int? RecurringID { get; set; }
        /// <summary>
        /// IsRecurring is an int rather than a bool, so any integer is accepted. Code testing it
        /// has to choose its own rule, such as IsRecurring != 0.
        /// </summary>
        public int IsRecurring { get; set; }
        /// <summary>
        /// Reminderdate is stored independently of DueDate and issuedate; no date here is derived
        /// from another.
        /// </summary>
        public DateTime? Reminderdate { get; set; }

        /// <summary>
        /// First and last name are separate. In C#, string concatenation treats null as empty, so
        /// "A" + " " + null yields "A " with a trailing space.
        /// </summary>
        public string CustomerFirstName { get; set; }

        public string CustomerLastName { get; set; }
        public string CustomerEmailId { get; set; }

        public string CustomerMobileNumber { get; set; }
        public string PaymentStatus { get; set; }
        public DateTime? issuedate { get; set; }
        public string InvoiceNumber { get; set; }
        public int? UserId { get; set; }
        /// <summary>
        /// TotalAmount is double? here too, matching the invoice record rather than the decimal
        /// paid amounts elsewhere.
        /// </summary>
        public double? TotalAmount { get; set; }
        public string RecieptNumber { get; set; }
        public string Message { get; set; }
        public string Type { get; set; }
    }


    /// <summary>
    /// Credit pricing fields keyed by a long ID and a long MerchantID.
    /// </summary>
    public class VisaCredit
    {
        public long ID { get; set; }
        public long MerchantID { get; set; }
        public string VisaCreditPricingType { get; set; }
        public string VisaCreditFeeClass { get; set; }
        /// <summary>
        /// The two grid strings are independent; setting one does not affect the other.
        /// </summary>
        public string VisaCreditMerchantPricingGrid { get; set; }
        public string VisaCreditMerchantPricingGrid1 { get; set; }
        /// <summary>
        /// Discount and DiscountPercent are both decimal?, and no rule here ties one to the other.
        /// </summary>
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> DiscountPercent { get; set; }
        public Nullable<decimal> MPGTXNFee { get; set; }
        public Nullable<decimal> VisaQualCredit { get; set; }
        public Nullable<decimal> VisaNonQualFeesPercentERR { get; set; }
        public Nullable<decimal> VisaOtherItemRate { get; set; }
        public Nullable<decimal> VisaOtherValumePercent { get; set; }
        /// <summary>
        /// Being virtual, this reference can be overridden by a derived type. Assigning it does not
        /// update MerchantID, and assigning MerchantID does not update it.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }

    
    /// <summary>
    /// Same layout as VisaCredit with Debit-named fields. There is no shared base class, so a
    /// change to one layout is not carried to the other.
    /// </summary>
    public class VisaDebit
    {
        public long ID { get; set; }
        public long MerchantID { get; set; }
        public string VisaDebitPricingType { get; set; }
        public string VisaDebitFeeClass { get; set; }
        public string VisaDebitMerchantPricingGrid { get; set; }
        public string VisaDebitMerchantPricingGrid1 { get; set; }
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> DiscountPercent { get; set; }
        public Nullable<decimal> MPGTXNFee { get; set; }
        /// <summary>
        /// VisaQualDebit takes the place that VisaQualCredit fills in VisaCredit.
        /// </summary>
        public Nullable<decimal> VisaQualDebit { get; set; }
        public Nullable<decimal> VisaNonQualFeesPercentERR { get; set; }
        public Nullable<decimal> VisaOtherItemRate { get; set; }
        public Nullable<decimal> VisaOtherValumePercent { get; set; }
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }

    
    /// <summary>
    /// Fraud alert record in which every field is a string, apart from Id (int) and CreatedOn
    /// (DateTime?).
    /// </summary>
    public class VisaFraudAlertTransactionDetail
    {
        public int Id { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string LocationCity { get; set; }
        public string LocationStateProvince { get; set; }
        public string LocationCountry { get; set; }
        public string LocationZipPostalCode { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string SourceBIN { get; set; }
        public string DestinationBIN { get; set; }
        public string CardNumber { get; set; }
        public string PanExtension { get; set; }
        public string AcquirerReferenceNumber { get; set; }
        public string AcquirerBusinessID { get; set; }
        public string ResponseCode { get; set; }
        /// <summary>
        /// PurchaseDate and VisaProcessDate are strings, so readers need DateTime.TryParse or
        /// similar and must decide what to do on failure.
        /// </summary>
        public string PurchaseDate { get; set; }
        /// <summary>
        /// FraudAmountSign is held apart from FraudAmount, and nothing here combines them or parses
        /// either one into a number.
        /// </summary>
        public string FraudAmountSign { get; set; }
        public string FraudAmount { get; set; }
        public string FraudCurrencyCode { get; set; }
        public string VisaProcessDate { get; set; }
        public string IssuerGeneratedAuthorization { get; set; }
        public string NotificationCode { get; set; }
        public string AccountSequence { get; set; }
        public string VisaFraudTypeCode { get; set; }
        public string CardExpDate { get; set; }
        public string FraudInvestmentStatus { get; set; }
        public string ReimbAttribute { get; set; }
        public string TransactionID { get; set; }
        public string ExcludeTranIDReason { get; set; }
        public string MultipleClearingSequence { get; set; }
        public string TerminalID { get; set; }
        public string TravelAgencyId { get; set; }
        public string CashbackIndicator { get; set; }
        public string AuthorizationCode { get; set; }
        public string CardholderIDMethod { get; set; }
        public string TransactionPOSEntryMode { get; set; }
        public string POSTeamCapability { get; set; }
        public string CardCapability { get; set; }
        public string IssuerBinNumber { get; set; }
        /// <summary>
        /// The cashback sign and amount follow the same split-string pattern as the fraud amount
        /// above.
        /// </summary>
        public string CashbackAmountSign { get; set; }
        public string CashbackAmount { get; set; }
        public string CardActivatedTerminalIndicator { get; set; }
        public string MotoEcomIndicator { get; set; }
        public string AgentUniqueId { get; set; }
        public string PaymentAccountReference { get; set; }
        public string PanToken { get; set; }
        public string PanTokenExtension { get; set; }
        public string NetworkCode { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        /// <summary>
        /// CardNumber and EncryptedCardNumber are independent strings; neither is computed from the
        /// other here.
        /// </summary>
        public string EncryptedCardNumber { get; set; }
    }
    
    /// <summary>
    /// Sold-item row with a required int ItemId and an optional InventoryID.
    /// </summary>
    public class VItemSoldReport
    {
        public string InvoiceNumber { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// Quantity and TotalAmount are nullable, so totals need null handling, such as rows.Sum(r
        /// =&gt; r.Quantity ?? 0), which turns rows holding 2, null and 3 into 5.
        /// </summary>
        public Nullable<int> Quantity { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<int> UserId { get; set; }
        public Boolean IsSubUser { get; set; }
        public Nullable<int> Parent_UserID { get; set; }
        public int ItemId { get; set; }
        public Nullable<int> InventoryID { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
    }
    
    /// <summary>
    /// Merchant record that flattens user, business address, document, time zone and payout fields
    /// into one object.
    /// </summary>
    public class VMerchantBusinessDetail
    {
        /// <summary>
        /// UserId is required while Merchant_UserID is nullable, and nothing here links their
        /// values.
        /// </summary>
        public int UserId { get; set; }
        public Nullable<int> Merchant_UserID { get; set; }
        public long MerchantID { get; set; }
        public string UserName { get; set; }
        public string BusinessName { get; set; }
        public string Street { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZIP { get; set; }
        public string BusinessPhoneNumber { get; set; }
        public string UserPhoneNumber { get; set; }
        public string MerchantEmailID { get; set; }
        public string UserEmailID { get; set; }
        public string BusinessURL { get; set; }
        public long BusinessDetailID { get; set; }
        /// <summary>
        /// TimeZoneID is a non-nullable int defaulting to 0, held apart from the nullable
        /// MasterTimeZoneId and MasterTimeZoneName.
        /// </summary>
        public int TimeZoneID { get; set; }
        public string CreditMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public string DocumentsName { get; set; }
        public string FilePath { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> DocumentUploadDate { get; set; }
        public Nullable<System.DateTime> DocumentAvailableDate { get; set; }
        public string LogoImagePath { get; set; }
        public Nullable<int> MasterTimeZoneId { get; set; }
        public string MasterTimeZoneName { get; set; }
        /// <summary>
        /// AutoHostTime is a TimeSpan? with no date part; null means it was never set.
        /// </summary>
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public Boolean IsPushToCard { get; set; }
        public string CardName { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        /// <summary>
        /// FastFundcharge is a string while MinimumFee is a non-nullable decimal that reads 0 when
        /// unset, so comparing the two needs parsing first.
        /// </summary>
        public string FastFundcharge { get; set; }
        public decimal MinimumFee { get; set; }
        public Boolean IsTaxAutoCalculate { get; set; }
    }
    
    /// <summary>
    /// Score row holding three decimal? level values and a LevelID; nothing here orders the levels
    /// or checks that they are consistent.
    /// </summary>
    public class VMerchantScoreDetail
    {
        public string BusinessName { get; set; }
        public string MerchantCategory { get; set; }
        /// <summary>
        /// MerchantID is a string here but a long in VisaCredit and VisaDebit, so matching records
        /// across these classes needs a conversion that can fail.
        /// </summary>
        public string MerchantID { get; set; }
        public Nullable<decimal> HighLevel { get; set; }
        public Nullable<decimal> MediumLevel { get; set; }
        public Nullable<decimal> LowLevel { get; set; }
        public int LevelID { get; set; }
        public int Userid { get; set; }
        public long MerchantUniqueID { get; set; }
    }
    
    /// <summary>
    /// Score and Level are stored side by side, and nothing maps a Score value to a Level string.
    /// </summary>
    public class VMerchantScoreLevel
    {
        public int LevelID { get; set; }
        public string MerchantCategory { get; set; }
        public string MerchantID { get; set; }
        public Nullable<decimal> Score { get; set; }
        public string Level { get; set; }
    }
    
    /// <summary>
    /// Flat user row with five properties, including both the id and login fields.
    /// </summary>
    public class VMergeUserSubUser
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string PhoneNumber { get; set; }
        public string EmailId { get; set; }
    }
    
    /// <summary>
    /// Order listing row that mixes double? amounts with a decimal? PaidAmount.
    /// </summary>
    public class VOrderList
    {
        public int InvoiceID { get; set; }
        public string InvoiceNumber { get; set; }
        public bool IsIxdaraInvoice { get; set; }
        public string SendVia { get; set; }
        public string OrderStatus { get; set; }
        public Nullable<int> UserID { get; set; }
        public Boolean IsSubUser { get; set; }
        public Nullable<int> ParentUserID { get; set; }
        public string EmployeeName { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Boolean IsSplitPayment { get; set; }
        public string TenderType { get; set; }
        /// <summary>
        /// Nothing checks that TotalAmount equals SubTotalAmount plus TaxAmount plus TipAmount.
        /// Each value holds whatever was assigned.
        /// </summary>
        public Nullable<double> SubTotalAmount { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public string CardNumber { get; set; }
    }
    
    /// <summary>
    /// Order status totals. TotalAmount is double? while the paid, virtual, refund and voided
    /// totals are decimal?, so arithmetic across them needs casts.
    /// </summary>
    public class VOrderStatu
    {
        public int InvoiceID { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<decimal> TotalPaidAmount { get; set; }
        public Nullable<decimal> VirtualPaidAmount { get; set; }
        public Nullable<decimal> TotalRefundPaidAmount { get; set; }
        public Nullable<decimal> TotalVoidedPaidAmount { get; set; }
        public string OrderStatus { get; set; }
        public string InvoicePaymentStatus { get; set; }
        /// <summary>
        /// IsRefundByAmount is bool?, so null is a third state distinct from false, and a plain if
        /// on it does not compile without ?? or .Value.
        /// </summary>
        public Nullable<bool> IsRefundByAmount { get; set; }
        public Nullable<double> TotalTipAmount { get; set; }
        public string TenderType { get; set; }
    }
    
    /// <summary>
    /// parariskscore_id is nullable while parameter_id is a required int that reads 0 when unset.
    /// </summary>
    public class VParameter_RiskScore
    {
        public Nullable<int> parariskscore_id { get; set; }
        public int parameter_id { get; set; }
        public string MerchantID { get; set; }
        public string MerchantType { get; set; }
        public Nullable<decimal> Risk_Score { get; set; }
    }
    
    /// <summary>
    /// Recurring schedule record covering timing, generated-invoice, customer and marketing fields.
    /// </summary>
    public class VRecurringSchedule
    {
        public int RecurringID { get; set; }
        public int InvoiceID { get; set; }
        /// <summary>
        /// Start, RepeatType, EndType and EndValue are strings, with RepeatCount nullable, so any
        /// schedule arithmetic happens in code that reads them.
        /// </summary>
        public string Start { get; set; }
        public Nullable<int> RepeatCount { get; set; }
        public string RepeatType { get; set; }
        public string EndType { get; set; }
        public string EndValue { get; set; }
        public Nullable<int> EachInvoiceDue { get; set; }
        public Boolean IsAutoPayment { get; set; }
        /// <summary>
        /// IsActive and IsDelete are independent bools, and nothing prevents both from being true
        /// at once.
        /// </summary>
        public Boolean IsActive { get; set; }
        public Boolean IsDelete { get; set; }
        /// <summary>
        /// Each generation and due-date property is a separate DateTime?; none is derived from
        /// EachInvoiceDue or NumberOfDays here.
        /// </summary>
        public Nullable<System.DateTime> GenerateInvoiceDate { get; set; }
        public Nullable<System.DateTime> GenerateFutureInvoiceDate { get; set; }
        public Nullable<int> NumberOfDays { get; set; }
        public int TotalInvoice { get; set; }
        public string InvoiceNumber { get; set; }
        public string NextInvoiceNumber { get; set; }
        public string ReplicateInvoiceNumber { get; set; }
        public Boolean DeletedInvoice { get; set; }
        public Boolean InvoiceInDraft { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerEmailId { get; set; }
        public string CustomerMobileNumber { get; set; }
        public Boolean IsRecurringPayment { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<System.DateTime> NextDueDate { get; set; }
        public Nullable<System.DateTime> NextTransactionDate { get; set; }
        public Nullable<System.DateTime> CustomerLiveDate { get; set; }
        public Boolean IsMarketing { get; set; }
        public Boolean IsLiveDateUpdate { get; set; }
        /// <summary>
        /// IsYext and isYextInvoice are two distinct properties that differ only in spelling and
        /// case, and each holds its own value.
        /// </summary>
        public bool IsYext { get; set; }
        public Nullable<System.DateTime> MarketingStartDate { get; set; }

        public Boolean isYextInvoice { get; set; }
        public Nullable<System.DateTime> YextSecondInvoiceDueDate { get; set; }
        public Nullable<System.DateTime> YextRegularInvoiceDueDate { get; set; }
        public Nullable<System.DateTime> GenerateInvoiceDueDate { get; set; }
        public Nullable<System.DateTime> UpdateMarketingDateForYext { get; set; }
    }
    
    /// <summary>
    /// Result row whose ids are all nullable, so a missing user or merchant id reads as null rather
    /// than 0.
    /// </summary>
    public class VRisk_Merchant_RiskLevel_Test_Result
    {
        public Nullable<int> userid { get; set; }
        public Nullable<long> merchantuniqueid { get; set; }
        public string Level { get; set; }
    }
    
    /// <summary>
    /// HasAccess defaults to false, so a row built without setting it reads as no access.
    /// </summary>
    public class VRoleAccess
    {
        public int RoleId { get; set; }
        public string RoleName { get; set; }
        public int RoleAccessID { get; set; }
        public string Module { get; set; }
        public bool HasAccess { get; set; }
    }
    
    /// <summary>
    /// IsAllow defaults to false, while IsRetail is bool? and can be null as well as true or false.
    /// </summary>
    public class VRolePermission
    {
        public int ID { get; set; }
        public int RoleID { get; set; }
        public string RoleName { get; set; }
        public int ModuleID { get; set; }
        public Nullable<int> ModuleGroupID { get; set; }
        public Nullable<bool> IsRetail { get; set; }
        public string ModuleName { get; set; }
        public string ModuleGroupName { get; set; }
        public bool IsAllow { get; set; }
        public Nullable<int> UserId { get; set; }
    }
    
    /// <summary>
    /// ModuleGroupID is a required int here but int? in VRolePermission. Copying across needs a
    /// choice for null, such as GetValueOrDefault(), which gives 0.
    /// </summary>
    public class VRolesWithPermission
    {
        public int ModuleID { get; set; }
        public string ModuleName { get; set; }
        public int ModuleGroupID { get; set; }
        public string ModuleGroupName { get; set; }
        public string RoleName { get; set; }
        public bool IsAllow { get; set; }
        public Nullable<bool> IsRetail { get; set; }
        public Nullable<int> UserId { get; set; }
    }
    
    /// <summary>
    /// Settlement record that mixes batch, payment-history and settlement-outcome fields.
    /// </summary>
    public class VSettlementHistory
    {
        /// <summary>
        /// BDBatchId and BatchId are separate long properties; nothing keeps them equal.
        /// </summary>
        public long BDBatchId { get; set; }
        public string ATDPaymentMode { get; set; }
        public string PaymentMode { get; set; }
        public string ATDReferenceNumber { get; set; }
        public Nullable<System.DateTime> ATDCreateDate { get; set; }
        public string ATDBatchNo { get; set; }
        public string PHBatchNo { get; set; }
        public Nullable<System.DateTime> PHCreateDate { get; set; }
        public string PHTransactionId { get; set; }
        public Boolean BDIsverify { get; set; }
        public Boolean BDPayment { get; set; }
        public string ReferenceNumber { get; set; }
        /// <summary>
        /// Unlike the other dates, SattlementDateTime is non-nullable, so an unset value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime SattlementDateTime { get; set; }
        public string SettlementStatus { get; set; }
        public string SettlementMessage { get; set; }
        public Nullable<System.DateTime> SettlementReleaseDateTime { get; set; }
        public long BatchId { get; set; }
        /// <summary>
        /// None of these figures is computed from the others. With Sales 500 and ReturnAmount 50,
        /// Net stays whatever was assigned, and AvgTransation is not Net divided by
        /// NumberOfTransaction.
        /// </summary>
        public Nullable<decimal> AvgTransation { get; set; }
        public Nullable<int> NumberOfTransaction { get; set; }
        public Nullable<decimal> Sales { get; set; }
        public Nullable<decimal> ReturnAmount { get; set; }
        public Nullable<decimal> Net { get; set; }
        public int BDUserID { get; set; }
        public Nullable<long> MerchantID { get; set; }
        /// <summary>
        /// DailyDiscount is a string while MonthlyDiscount and CashAdvance are bool?, so the two
        /// discount fields cannot be compared directly.
        /// </summary>
        public string DailyDiscount { get; set; }
        public Nullable<bool> MonthlyDiscount { get; set; }
        public Nullable<bool> CashAdvance { get; set; }
        public string DefaultPaymentMode { get; set; }
        public string EmailId { get; set; }
    }

    /// <summary>
    /// Customer record with billing and shipping address fields, opt-in flags and group strings.
    /// </summary>
    public class VTapCustomer
    {
        public int customerid { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string MobileNumber { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// IsCardOnFile and IsActive are bool? and may be null, while IsDeleted is a plain bool
        /// that defaults to false.
        /// </summary>
        public Nullable<bool> IsCardOnFile { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public string CompanyName { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string State { get; set; }
        public string ShippingAddress { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingState { get; set; }
        public string ShippingZipCode { get; set; }
        public string ShippingCountry { get; set; }
        /// <summary>
        /// Setting IsSameAddress to true does not copy the billing fields into the shipping fields;
        /// both sets keep their own values.
        /// </summary>
        public Boolean IsSameAddress { get; set; }
        public string Notes { get; set; }
        public string TaxExemption { get; set; }
        public Boolean IsDeleted { get; set; }
        public string Street { get; set; }
        public string Suite { get; set; }
        public string ShippingStreet { get; set; }
        public string ShippingSuite { get; set; }
        public Nullable<int> UserId { get; set; }
        public string TapMerchantID { get; set; }
        public Nullable<int> TapCustomerID { get; set; }
        public string OptedStatus { get; set; }
        public bool agreetcpa { get; set; }
        public string CustomerCreatedType { get; set; }
        public bool IsRewardProgram { get; set; }
        public bool IsSignupDiscountReedem { get; set; }
        /// <summary>
        /// OptinRewardInvoiceId is a non-nullable long and reads 0 when unset, unlike the nullable
        /// TapCustomerID.
        /// </summary>
        public long OptinRewardInvoiceId { get; set; }
        public bool IsOptinTextSent { get; set; }
        /// <summary>
        /// Groups and GroupsID are single strings with no splitting here, so readers decide how to
        /// separate any multiple values.
        /// </summary>
        public string Groups { get; set; }
        public string GroupsID { get; set; }
        public string WhatsappNumber { get; set; }

        public string WhatsappCountryCode { get; set; }
    }

    /// <summary>
    /// Binding row whose CustomerId and GroupId are nullable, so a row can exist with either side
    /// missing.
    /// </summary>
    public class VTapCustomerGroupBinding
    {
        public int Id { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public Nullable<int> GroupId { get; set; }
        public string Group { get; set; }
        public string Description { get; set; }
        public string TapMerchantID { get; set; }
        public Nullable<int> TapGroupID { get; set; }
    }

    /// <summary>
    /// Transaction record joined with invoice fields; several values appear under more than one
    /// name.
    /// </summary>
    public class VTransactionInfo
    {
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// TransactionID is an int here but transactionID is a string in VInvoiceDetailsInfo, so
        /// matching them needs a conversion.
        /// </summary>
        public int TransactionID { get; set; }
        /// <summary>
        /// TransactionInfoUserID is required while InvoiceDetailsUserID and UserID are nullable,
        /// and nothing here relates the three.
        /// </summary>
        public int TransactionInfoUserID { get; set; }
        public Nullable<int> InvoiceDetailsUserID { get; set; }
        public Boolean IsSubUser { get; set; }
        public Nullable<int> UserID { get; set; }
        public string EmployeeName { get; set; }
        public string CreatedBy { get; set; }
        public string RecieptNumber { get; set; }
        public string OrderNumber { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        public Boolean isTransactionFailed { get; set; }
        /// <summary>
        /// Dates and the time are held apart. TransactionDate.Value.Date + TransactionTime.Value
        /// joins them, so a date at midnight plus 14:30 gives 14:30 on that day, and either .Value
        /// throws InvalidOperationException when null.
        /// </summary>
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public Nullable<System.DateTime> InvoiceTransactionDate { get; set; }
        public Nullable<System.DateTime> TransactionDate { get; set; }
        public Nullable<System.TimeSpan> TransactionTime { get; set; }
        public Boolean IsSplitPayment { get; set; }
        /// <summary>
        /// TenderType and Tender_Type are separate properties that differ only by the underscore.
        /// </summary>
        public string TenderType { get; set; }
        public string Tender_Type { get; set; }
        public string PaymentType { get; set; }
        /// <summary>
        /// The five card-number strings below are all independent, and none is derived from
        /// another.
        /// </summary>
        public string CardNumber { get; set; }
        public string Last4DigitCardNo { get; set; }
        public string Last4DigitCardNumber { get; set; }
        public string TransactionInfoTblCardNo { get; set; }
        public string TransactionInfoTblLast4CardNumber { get; set; }
        public string CardExpiryDate { get; set; }
        /// <summary>
        /// SystemTrace is a required int that reads 0 when unset.
        /// </summary>
        public int SystemTrace { get; set; }
        public string AuthCode { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        /// <summary>
        /// The transaction total and the invoice total are both double?, and nothing checks that
        /// they match.
        /// </summary>
        public Nullable<double> TransInfoTotalAmount { get; set; }
        public Nullable<double> InvoiceDetailsTotalAmount { get; set; }
        public string CardIssuer { get; set; }
        public string CardType { get; set; }
    }
    
    /// <summary>
    /// Role is a nullable int stored beside RoleName, and nothing here looks one up from the other.
    /// </summary>
    public class VUser
    {
        public int ID { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public Nullable<int> Role { get; set; }
        public string RoleName { get; set; }
        public string RiskGroup { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// IsActive, IsDelete and ResetMerchantPassword all default to false when a VUser is built
        /// without them.
        /// </summary>
        public Boolean IsActive { get; set; }
        public string Password { get; set; }
        public Boolean IsDelete { get; set; }
        public Boolean ResetMerchantPassword { get; set; }
    }
    
    public class VUserDetail
    {
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailID { get; set; }
        public string PhoneNumber { get; set; }
        public string Address { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public Boolean isActive { get; set; }
        public Boolean IsAdmin { get; set; }
        /// <summary>
        /// The three tax rates are non-nullable doubles, so an unset rate reads 0 rather than null.
        /// </summary>
        public double MunicipalTaxs { get; set; }
        public double Saletax { get; set; }
        public double Servicetax { get; set; }
        public string MerchantName { get; set; }
        public string MerchantCity { get; set; }
        public string MerchantState { get; set; }
        public string DevicePIN { get; set; }
        /// <summary>
        /// CreatedBy is a string here but int? in VTapCustomer, so the two cannot be compared
        /// directly.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
    }
}
