/*
 * Plain data holders for flat rows of transaction, invoice, order, settlement, equipment and
 * merchant values. Every class here has only public auto-implemented properties, with no methods,
 * constructors, base types or validation. An instance holds exactly what its filler sets, one
 * property at a time, and no class converts to another. Properties typed Nullable<T> or string can
 * hold null for a missing value, while plain int, long, decimal, bool and DateTime read as their
 * defaults (0, false, DateTime.MinValue) when never assigned. The same concept is often typed
 * differently from class to class, so moving values between them needs explicit conversion.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Flat record of one transaction with its batch, merchant, card and bank fields. No property
    /// depends on another, so setting Amount or BatchStatus changes nothing else, and any agreement
    /// between fields such as IsPayOut and TransactionType must be kept by the code that fills the
    /// object.
    /// </summary>
    public class sp_BatchTransactionDetail_Result
    {
        /// <summary>
        /// RowNum and TotalCount are nullable and never compared here, so a row can hold RowNum 11
        /// with TotalCount 40, or RowNum null, without any check that RowNum lies between 1 and
        /// TotalCount.
        /// </summary>
        public Nullable<long> RowNum { get; set; }
        public Nullable<int> TotalCount { get; set; }
        /// <summary>
        /// ID is a non-nullable int, so an instance that was never given one reports 0, which
        /// cannot be told apart from a real 0; TransactionID is a string and stays null when unset.
        /// </summary>
        public int ID { get; set; }
        public string TransactionID { get; set; }
        public Nullable<int> UserId { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string TerminalID { get; set; }
        /// <summary>
        /// BatchID and MCCCode are value types with no Nullable wrapper, so an unset batch reads as
        /// 0L and an unset category as 0, unlike the nullable UserId or EntryModeID nearby.
        /// </summary>
        public long BatchID { get; set; }
        public int MCCCode { get; set; }
        public string IndustryType { get; set; }
        public Nullable<System.DateTime> BatchDateTime { get; set; }
        public string TransactionType { get; set; }
        public Nullable<int> EntryModeID { get; set; }
        /// <summary>
        /// IsKeyed and the later Keyed are both plain strings with no link between them; nothing
        /// here keeps them in agreement or limits them to particular values.
        /// </summary>
        public string IsKeyed { get; set; }
        public string PaymentMode { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Amount is decimal, which holds base-ten fractions exactly (0.10 stays 0.10), while
        /// several other classes here carry amounts as double; C# has no implicit conversion
        /// between decimal and double, so combining them needs an explicit cast such as
        /// (decimal)someDouble.
        /// </summary>
        public decimal Amount { get; set; }
        public string AuthCode { get; set; }
        public Nullable<System.DateTime> FundedDate { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string BatchRemarks { get; set; }
        public string BatchStatus { get; set; }
        /// <summary>
        /// IsPayOut and IsChargeback are non-nullable bool, so false is the value both for an
        /// explicit false and for a row where the field was never set.
        /// </summary>
        public bool IsPayOut { get; set; }
        public string PaymentType { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string CountryCode { get; set; }
        /// <summary>
        /// SystemTrace is a string here but an int in SP_GetDetailReport_Result and a
        /// Nullable&lt;int&gt; in sp_GetTransactionList_Result, so copying it across needs parsing
        /// or formatting; int.Parse("123") gives 123 and throws FormatException on non-digit text.
        /// </summary>
        public string SystemTrace { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<System.DateTime> ModifiedBy { get; set; }
        public string EventType_ACH { get; set; }
        public string AVS_Flag { get; set; }
        public string MerchantAddress { get; set; }
        public bool IsChargeback { get; set; }
        public string PhoneNumber { get; set; }
        public string SE_Number { get; set; }
        public string Zendesk_TicketID { get; set; }
        public string Source { get; set; }
        public string PlanCode { get; set; }
        public string ReasonCodeDescription { get; set; }
        public string PCTerminalCapability { get; set; }
        /// <summary>
        /// PinlessIndicator, Is3DSecure and IsApproved are Nullable&lt;bool&gt; and so have three
        /// states; a test written as x == true treats null the same as false, while x.Value throws
        /// InvalidOperationException when the value is null.
        /// </summary>
        public Nullable<bool> PinlessIndicator { get; set; }
        public string SettlementStatus_ACHPS { get; set; }
        public string Keyed { get; set; }
        public string NetworkID { get; set; }
        public string Non_SwipedIndicator_Tiler { get; set; }
        public Nullable<bool> Is3DSecure { get; set; }
        public Nullable<int> GiactId { get; set; }
        public string EncriptedAccNumber { get; set; }
        public string EncriptedRoutingNumber { get; set; }
        public Nullable<bool> IsApproved { get; set; }
        public string EmailID { get; set; }
    }


    /// <summary>
    /// Five string fields and no numeric or boolean types, so every value, including countrycode
    /// and the indicator fields, is held as text with no parsing or casing applied; the property
    /// names start in lowercase and, since C# names are case-sensitive, must be referenced exactly
    /// as written.
    /// </summary>
    public class sp_binTest_Result
    {
        public string detailCardproduct { get; set; }
        public string detailCardIndicator { get; set; }
        public string debitNetworkPinlessIndicator { get; set; }
        public string countrycode { get; set; }
        public string issuerBankName { get; set; }
    }


    /// <summary>
    /// Mixes numeric identifiers with prices kept as strings: BuyPrice, FinanceAmount, FinanceTerm,
    /// SaaSFee, EcommerceGatewayPrice and SetupFee are text, so any arithmetic on them needs
    /// decimal.Parse or TryParse first, and a value such as "N/A" makes Parse throw
    /// FormatException.
    /// </summary>
    public class SP_EquipmentDetails_Result
    {
        public long MerchantId { get; set; }
        public int PaymentCategoryId { get; set; }
        public string Name { get; set; }
        public string BuyPrice { get; set; }
        public string FinanceAmount { get; set; }
        public string FinanceTerm { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        public string ShortDescription { get; set; }
        public string PaymentCode { get; set; }
        public string Video { get; set; }
        /// <summary>
        /// Active and IsUSEquipment are plain bool, while the feature flags between them are
        /// Nullable&lt;bool&gt;; an unset feature flag is null, so readers must decide how to treat
        /// it, e.g. IsWifi.GetValueOrDefault() turns null into false.
        /// </summary>
        public bool Active { get; set; }
        public Nullable<bool> IsInventoryManageByPos { get; set; }
        public Nullable<bool> IsPrintKitchenBar { get; set; }
        public Nullable<bool> IsCashDrawer { get; set; }
        public Nullable<bool> IsPaperReciepts { get; set; }
        public Nullable<bool> IsInternet { get; set; }
        public Nullable<bool> IsWifi { get; set; }
        public Nullable<bool> IsFoodAndDrink { get; set; }
        public Nullable<bool> IsSimEnabled { get; set; }
        public string DeviceType { get; set; }
        public bool IsUSEquipment { get; set; }
        public string SaaSFee { get; set; }
        public string EcommerceGatewayPrice { get; set; }
        public string SetupFee { get; set; }
    }


    /// <summary>
    /// Terminal record that mixes required ints, bools and DateTimes with a few nullable fields.
    /// CreatedDate and UpdatedDate are non-nullable DateTime, so an instance built without them
    /// reads DateTime.MinValue rather than null, and UpdatedDate &gt; CreatedDate is then false for
    /// two unset values.
    /// </summary>
    public class SP_GetDatawireRegistrationTerminalData_Result
    {
        public int Id { get; set; }
        public string TerminalId { get; set; }
        public string CreditMerchantId { get; set; }
        public int UserId { get; set; }
        public bool Status { get; set; }
        public bool DatawireStatus { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public System.DateTime UpdatedDate { get; set; }
        /// <summary>
        /// AutoHostCloseTime is stored as a string, with IsAutoHostCloseTime as a separate
        /// Nullable&lt;bool&gt; and TimeZoneName as another string; nothing here parses the time or
        /// applies the zone, so interpreting a close time is left entirely to the reader.
        /// </summary>
        public string AutoHostCloseTime { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> PFACHierarchyID { get; set; }
        public bool IsCloverTID { get; set; }
        public Nullable<bool> IsAutoHostCloseTime { get; set; }
        public string TimeZoneName { get; set; }
    }


    /// <summary>
    /// Three-field summary row. TotalAmount is Nullable&lt;double&gt;, so LINQ Sum over several
    /// rows skips nulls (10.5, null and 4.5 give 15.0), whereas adding the same values with +
    /// yields null as soon as one operand is null.
    /// </summary>
    public class SP_GetDetailReport_Result
    {
        public Nullable<double> TotalAmount { get; set; }
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
    }


    /// <summary>
    /// Flat invoice row in which several concepts appear twice under different names, such as
    /// CreatedDate and Created_Date, DueDate and DueDates, IssueDate and Issue_Date, all
    /// Nullable&lt;DateTime&gt; with nothing keeping each pair equal.
    /// </summary>
    public class sp_GetInvoiceList_Result
    {
        public Nullable<long> RowNum { get; set; }
        public Nullable<int> TotalCount { get; set; }
        public string InvoiceNumber { get; set; }
        public string RecieptNumber { get; set; }
        public string TenderType { get; set; }
        public string CustomerName { get; set; }
        public string CustomerEmailId { get; set; }
        public string InvoiceType { get; set; }
        public bool IsSubUser { get; set; }
        public Nullable<int> userID { get; set; }
        public Nullable<int> Parent_UserID { get; set; }
        public string EmployeeName { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        /// <summary>
        /// TotalAmount is Nullable&lt;double&gt; while PaidAmount below is Nullable&lt;decimal&gt;,
        /// so an outstanding balance needs a cast, e.g. (decimal?)TotalAmount - PaidAmount, which
        /// for 100.0 and 40.00 gives 60.0 and gives null if either side is null.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public string MerchantId { get; set; }
        public string transactionID { get; set; }
        public Nullable<int> OverDueDate { get; set; }
        public string InvoicePaymentStatus { get; set; }
        /// <summary>
        /// IsDraft, IsInvoiceCanceled and IsRecurringPayment are non-nullable bool and always hold
        /// true or false, while InvoiceCanceledDate is a separate nullable field that nothing here
        /// ties to IsInvoiceCanceled.
        /// </summary>
        public bool IsDraft { get; set; }
        public bool IsInvoiceCanceled { get; set; }
        public Nullable<System.DateTime> InvoiceCanceledDate { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string AdditionalRecipients { get; set; }
        public string CustomerMobileNumber { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public Nullable<System.DateTime> Created_Date { get; set; }
        public Nullable<System.DateTime> DueDates { get; set; }
        public Nullable<System.DateTime> Issue_Date { get; set; }
        public string DisplayInvoiceType { get; set; }
        public Nullable<System.DateTime> InvoicePaidDate { get; set; }
    }


    /// <summary>
    /// Short item row; Amount is Nullable&lt;decimal&gt;, so an item with no price set reads null
    /// rather than 0, while ItemId is a plain int that reads 0 when unset.
    /// </summary>
    public class sp_GetMobileInventoryList_Result
    {
        public Nullable<long> RowNum { get; set; }
        public Nullable<int> TotalCount { get; set; }
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string UPCCode { get; set; }
        public string ItemDesc { get; set; }
    }


    /// <summary>
    /// Has exactly the same sixteen property names and types as sp_GetOrderHistoryList_Result
    /// below, but the two classes share no base type or interface, so an instance of one cannot be
    /// assigned or cast to the other and must be copied property by property.
    /// </summary>
    public class sp_GetMobileOrderList_Result
    {
        public Nullable<long> RowNum { get; set; }
        public Nullable<int> TotalCount { get; set; }
        public int InvoiceID { get; set; }
        public string InvoiceNumber { get; set; }
        public string EmployeeName { get; set; }
        public Nullable<int> UserID { get; set; }
        public bool IsSubUser { get; set; }
        public Nullable<int> ParentUserID { get; set; }
        /// <summary>
        /// TotalAmount, TaxAmount and TipAmount are Nullable&lt;double&gt; but PaidAmount is
        /// Nullable&lt;decimal&gt;; comparing PaidAmount with TotalAmount needs an explicit
        /// conversion on one side, since C# has no implicit conversion between double and decimal.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public string CardNumber { get; set; }
        public string TenderType { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public string OrderStatus { get; set; }
    }


    /// <summary>
    /// Same shape as sp_GetMobileOrderList_Result, yet declared separately, so a property added to
    /// or retyped in one is not reflected in the other.
    /// </summary>
    public class sp_GetOrderHistoryList_Result
    {
        public Nullable<long> RowNum { get; set; }
        public Nullable<int> TotalCount { get; set; }
        public int InvoiceID { get; set; }
        public string InvoiceNumber { get; set; }
        public string EmployeeName { get; set; }
        public Nullable<int> UserID { get; set; }
        public bool IsSubUser { get; set; }
        public Nullable<int> ParentUserID { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public string CardNumber { get; set; }
        public string TenderType { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public string OrderStatus { get; set; }
    }


    /// <summary>
    /// Row holding request and response text with fields describing one call. Amount is a string
    /// here rather than a number, and ReferenceId is a non-nullable int that reads 0 when unset,
    /// while UserID and TotalCount are nullable.
    /// </summary>
    public class SP_GetTortaNorRequestResponseData_Result
    {
        public int Id { get; set; }
        /// <summary>
        /// RequestData and ResponseData are free-form strings; nothing in this class parses them or
        /// keeps them consistent with the separate ResponseCode, Status or ErrorMessage fields.
        /// </summary>
        public string RequestData { get; set; }
        public string ResponseData { get; set; }
        public string FunctionName { get; set; }
        public string CardNumber { get; set; }
        public string Amount { get; set; }
        public string Status { get; set; }
        public Nullable<System.DateTime> CreationDate { get; set; }
        public string ResponseCode { get; set; }
        public string MerchantId { get; set; }
        public string UserName { get; set; }
        public string CardDataType { get; set; }
        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string Network { get; set; }
        public string ErrorMessage { get; set; }
        public string CardNumberLastDigit { get; set; }
        public string AccuResponseCode { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<int> UserID { get; set; }
        public string IndustryType { get; set; }
        public string TransactionStatus { get; set; }
        public int ReferenceId { get; set; }
        public string Flag { get; set; }
        public Nullable<int> TotalCount { get; set; }
    }


    /// <summary>
    /// Recurring-invoice row. CustomerName sits beside CustomerFirstname and CustomerLastName with
    /// no code combining them, and RepeatType, EndType and the two frequency message strings are
    /// plain text with no fixed set of allowed values.
    /// </summary>
    public class sp_GetRecurringList_Result
    {
        public Nullable<long> RowNum { get; set; }
        public Nullable<int> TotalCount { get; set; }
        public int InvoiceId { get; set; }
        public string InvoiceNumber { get; set; }
        public bool IsSubUser { get; set; }
        public Nullable<int> UserID { get; set; }
        public Nullable<int> Parent_UserID { get; set; }
        public string EmployeeName { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public string TenderType { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string CustomerFirstname { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerName { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string InvoiceTitle { get; set; }
        public string RepeatType { get; set; }
        /// <summary>
        /// RepeatCount is Nullable&lt;int&gt;, so a schedule with no count reads null, which
        /// differs from an explicit 0; RecurringID below is a plain int and reads 0 when unset.
        /// </summary>
        public Nullable<int> RepeatCount { get; set; }
        public string EndType { get; set; }
        public int RecurringID { get; set; }
        public bool IsActive { get; set; }
        public string FrequencyMessage { get; set; }
        public string FrequencyEndMessage { get; set; }
        public bool IsInvoiceCanceled { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public Nullable<System.DateTime> InvoiceCanceledDate { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// SearchFromDate and SearchToDate are carried on each row as nullable dates; nothing here
        /// checks that the from date comes before the to date.
        /// </summary>
        public Nullable<System.DateTime> SearchFromDate { get; set; }
        public Nullable<System.DateTime> SearchToDate { get; set; }
        public bool IsDraft { get; set; }
    }


    /// <summary>
    /// Settlement row with two non-nullable long identifiers, BDBatchId and BatchId, which are
    /// separate properties with no link between them, plus a nullable MerchantID of type long.
    /// </summary>
    public class sp_GetSettlementHistoryList_Result
    {
        public Nullable<long> RowNum { get; set; }
        public Nullable<int> TotalCount { get; set; }
        public long BDBatchId { get; set; }
        public string ATDPaymentMode { get; set; }
        public string ATDReferenceNumber { get; set; }
        public Nullable<System.DateTime> ATDCreateDate { get; set; }
        public string ATDBatchNo { get; set; }
        public string PHBatchNo { get; set; }
        public Nullable<System.DateTime> PHCreateDate { get; set; }
        public string PHTransactionId { get; set; }
        public bool BDIsverify { get; set; }
        public bool BDPayment { get; set; }
        public string ReferenceNumber { get; set; }
        public Nullable<System.DateTime> SattlementDateTime { get; set; }
        public string SettlementStatus { get; set; }
        public string PaymentMode { get; set; }
        public string SettlementMessage { get; set; }
        public Nullable<System.DateTime> SettlementReleaseDateTime { get; set; }
        public long BatchId { get; set; }
        /// <summary>
        /// AvgTransation, Sales, ReturnAmount and Net are Nullable&lt;decimal&gt; and not derived
        /// from each other here; recomputing an average, e.g. Sales 250.00 over NumberOfTransaction
        /// 4 giving 62.50, yields null when either is null but throws DivideByZeroException when
        /// the count is 0.
        /// </summary>
        public Nullable<decimal> AvgTransation { get; set; }
        public Nullable<int> NumberOfTransaction { get; set; }
        public Nullable<decimal> Sales { get; set; }
        public Nullable<decimal> ReturnAmount { get; set; }
        public Nullable<decimal> Net { get; set; }
        public int BDUserID { get; set; }
        public Nullable<long> MerchantID { get; set; }
        /// <summary>
        /// DailyDiscount is a string while MonthlyDiscount and CashAdvance are
        /// Nullable&lt;bool&gt;, so the three neighbouring fields are read and tested in different
        /// ways.
        /// </summary>
        public string DailyDiscount { get; set; }
        public Nullable<bool> MonthlyDiscount { get; set; }
        public Nullable<bool> CashAdvance { get; set; }
    }


    /// <summary>
    /// Two-field row: an int Id that reads 0 when unset and a MerchantId string that reads null
    /// when unset.
    /// </summary>
    public class SP_GetSingleMID_Result
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
    }


    /// <summary>
    /// Per-type totals row whose uppercase names COUNT, TOTAL, STATETAX and MUNICIPALTAX are
    /// ordinary property names. Summing the taxes with + is lifted over nulls, so STATETAX 1.50, a
    /// null MUNICIPALTAX and ServiceTax 0.25 give null, while GetValueOrDefault() on each gives
    /// 1.75.
    /// </summary>
    public class SP_GetTotalReportIxdara_Result
    {
        public string TransactionType { get; set; }
        public Nullable<int> COUNT { get; set; }
        public Nullable<double> TOTAL { get; set; }
        public Nullable<double> STATETAX { get; set; }
        public Nullable<double> MUNICIPALTAX { get; set; }
        public Nullable<double> ServiceTax { get; set; }
    }


    /// <summary>
    /// Broad transaction-list row in which several values appear in more than one form, such as
    /// CardNumber and Last4DigitCardNo, TenderType and Tender_Type, and TransInfoTotalAmount and
    /// InvoiceDetailsTotalAmount, with nothing here keeping them in step.
    /// </summary>
    public class sp_GetTransactionList_Result
    {
        public Nullable<long> RowNum { get; set; }
        public Nullable<int> TotalCount { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// TransactionID is a long here but a string in sp_BatchTransactionDetail_Result, so
        /// matching rows across the two types needs a conversion such as TransactionID.ToString()
        /// on this side.
        /// </summary>
        public long TransactionID { get; set; }
        public string AcquirerRefData { get; set; }
        public string DeviceModel { get; set; }
        public Nullable<int> InvoiceDetailsUserID { get; set; }
        public Nullable<int> TransactionInfoUserID { get; set; }
        /// <summary>
        /// IsSubUser is an int here, while other classes in this namespace declare it as bool; C#
        /// does not convert int to bool implicitly, so code treating it as a flag must compare it,
        /// e.g. IsSubUser != 0.
        /// </summary>
        public int IsSubUser { get; set; }
        public string CreatedBy { get; set; }
        public string RecieptNumber { get; set; }
        public string OrderNumber { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<bool> isTransactionFailed { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public Nullable<System.DateTime> InvoiceTransactionDate { get; set; }
        public Nullable<int> IsSplitPayment { get; set; }
        public string TenderType { get; set; }
        /// <summary>
        /// TransactionDate and TransactionTime are held apart as Nullable&lt;DateTime&gt; and
        /// Nullable&lt;TimeSpan&gt;; adding them with + is lifted, so a date at midnight plus
        /// 14:30:00 gives 14:30 on that date, and the sum is null if either part is null.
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
        /// TipAmount is a non-nullable double while TaxAmount and the totals are nullable, so an
        /// unset tip reads 0.0 and looks the same as no tip; IsTipApply is a separate string that
        /// nothing checks against it.
        /// </summary>
        public double TipAmount { get; set; }
        public string IsTipApply { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TransInfoTotalAmount { get; set; }
        public Nullable<double> InvoiceDetailsTotalAmount { get; set; }
        public string CardIssuer { get; set; }
        public string CardType { get; set; }
        public string IsVoidRefundText { get; set; }
        public string TypeOFRecord { get; set; }
        public string Type { get; set; }
        public Nullable<System.DateTime> ACH_LastDisputeDate { get; set; }
        /// <summary>
        /// LeftDisputedDays and Today_Date are stored values, not computed here, so they keep
        /// whatever they held when the instance was filled and do not change as time passes.
        /// </summary>
        public Nullable<int> LeftDisputedDays { get; set; }
        public Nullable<System.DateTime> Today_Date { get; set; }
        public string ACH_Current_Status { get; set; }
    }


    /// <summary>
    /// Role-assignment row where Id is the only non-nullable field; RoleId, UserId and IsActive are
    /// nullable, so an IsActive of null has to be handled apart from false.
    /// </summary>
    public class Sp_GetUserRole_Result
    {
        public int Id { get; set; }
        public Nullable<int> RoleId { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> CreatedBy { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }


    /// <summary>
    /// Every property except the int Id is a string, and most fields have a matching ErrorFlag
    /// string; the class never sets, compares or links a flag with its field, so filling both
    /// consistently is left to the code that builds it.
    /// </summary>
    public class sp_Get_GlobalSalesPerformanceReport_Result
    {
        public int Id { get; set; }
        public string DetailRecordType { get; set; }
        public string SellerID { get; set; }
        public string IndustrySENumber { get; set; }
        public string ClientDefined { get; set; }
        public string ElvibexSignDate { get; set; }
        public string SellerDBA { get; set; }
        public string Filler { get; set; }
        public string SellerRegionCode { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string Disposition { get; set; }
        public string SalesChannelIndicator { get; set; }
        public string SalesChannelName { get; set; }
        public string SalesRepresentativeID { get; set; }
        public string ISORegistrationNumber { get; set; }
        public string JCBOfferIndicator { get; set; }
        public string SellersCountryCode { get; set; }
        public string SellerIDErrorFlag { get; set; }
        public string ElvibexSignDateErrorFlag { get; set; }
        public string SellerDBAErrorFlag { get; set; }
        public string SellerRegionCodeErrorFlag { get; set; }
        public string SellerCountryCodeErrorFlag { get; set; }
        public string SellerMerchantCategoryCodeErrorFlag { get; set; }
        public string DispositionCodeErrorFlag { get; set; }
        public string SalesChannelIndicatorErrorFlag { get; set; }
        public string SalesChannelNameErrorFlag { get; set; }
        public string SalesRepresentativeIDErrorFlag { get; set; }
        public string ISORegistrationNumberErrorFlag { get; set; }
        public string JCBOfferIndicatorErrorFlag { get; set; }
        public string IndustrySENumberErrorFlag { get; set; }
        public string MerchantID { get; set; }
    }


    /// <summary>
    /// Wide record in which almost every value, including dates, counts, phone and postal numbers,
    /// is a string; only RecordNumber, SellersChargebackAmount and SEDetailStatusChangeDate are
    /// Nullable&lt;decimal&gt;. Most seller and owner fields have a matching ErrorFlag string, and
    /// nothing in the class ties a flag to its field.
    /// </summary>
    public class sp_Get_VelteLioedMerchantDetailOne1_Result
    {
        public string Address { get; set; }
        public string CreditMerchantID { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string CountryCode { get; set; }
        public string MerchantName { get; set; }
        public string MerchantState { get; set; }
        public string MerchantCity { get; set; }
        public string MerchantZip { get; set; }
        public string RecordType { get; set; }
        public Nullable<decimal> RecordNumber { get; set; }
        public string SellerID { get; set; }
        public string SellerLegalName { get; set; }
        public string SellerDBAName { get; set; }
        public string SellerBusinessRegistrationNumber { get; set; }
        public string SellerMCC { get; set; }
        public string SellerStreetAddress1 { get; set; }
        public string SellerCityName { get; set; }
        public string SellerRegionCode { get; set; }
        public string SellerPostalCode { get; set; }
        public string SellerCountryCode { get; set; }
        public string SellerBusinessPhoneNumber { get; set; }
        public string SellerCurrencyCode { get; set; }
        public string AuthorizedSignerFirstName { get; set; }
        public string AuthorizedSignerLastName { get; set; }
        public string Language { get; set; }
        public string SignificantOwner1FirstName { get; set; }
        public string SignificantOwner1LastName { get; set; }
        public string SignificantOwner1IdentificationNumber { get; set; }
        public string SignificantOwner1DateofBirth { get; set; }
        public string SignificantOwner1StreetAddress1 { get; set; }
        public string SignificantOwner1CityName { get; set; }
        public string SignificantOwner1RegionCode { get; set; }
        public string SignificantOwner1PostalCode { get; set; }
        public string SignificantOwner1CountryCode { get; set; }
        public string MarketingIndicator { get; set; }
        public string OwnershipTypeIndicator { get; set; }
        public string SellerTransactingIndicator { get; set; }
        public string AuthorizedSignerTitle { get; set; }
        public string SalesChannelIndicator { get; set; }
        public string SalesChannelName { get; set; }
        public string SalesRepresentativeID { get; set; }
        public string ISORegistrationNumber { get; set; }
        public string SellersStatus { get; set; }
        public string SellersStartDate { get; set; }
        /// <summary>
        /// SellersChargeVolume, SellersTransactionCount and SellersChargebackCount are text while
        /// SellersChargebackAmount is a decimal, so summing or comparing the counts needs parsing
        /// first, e.g. int.TryParse("12", out n) sets n to 12 and returns true.
        /// </summary>
        public string SellersChargeVolume { get; set; }
        public string SellersTransactionCount { get; set; }
        public string SellersChargebackCount { get; set; }
        public Nullable<decimal> SellersChargebackAmount { get; set; }
        public string SellerEmailAddress { get; set; }
        public string SellerURL { get; set; }
        public string JCBIndicator { get; set; }
        public string SEDetailStatusCode { get; set; }
        /// <summary>
        /// SEDetailStatusChangeDate is a Nullable&lt;decimal&gt; rather than a DateTime, so no date
        /// arithmetic or formatting applies to it without a conversion written by the reader.
        /// </summary>
        public Nullable<decimal> SEDetailStatusChangeDate { get; set; }
        public string SellerStreetAddress2 { get; set; }
        public string SellerStreetAddress3 { get; set; }
        public string SellerStreetAddress4 { get; set; }
        public string SellerStreetAddress5 { get; set; }
        public string SignificantOwner1StreetAddress2 { get; set; }
        public string SignificantOwner1StreetAddress3 { get; set; }
        public string SignificantOwner1StreetAddress4 { get; set; }
        public string SignificantOwner1StreetAddress5 { get; set; }
        public string Filler { get; set; }
        public string ClientDefined { get; set; }
        public string RecordTypeErrorFlag { get; set; }
        public string RecordNumberErrorFlag { get; set; }
        public string SellerIDErrorFlag { get; set; }
        public string SellerLegalNameErrorFlag { get; set; }
        public string SellerDBANameErrorFlag { get; set; }
        public string SellerBusinessRegistrationNumberErrorFlag { get; set; }
        public string SellerMerchantCategoryCodeErrorFlag { get; set; }
        public string SellerStreetAddress1ErrorFlag { get; set; }
        public string SellerCityNameErrorFlag { get; set; }
        public string SellerRegionCodeErrorFlag { get; set; }
        public string SellerPostalCodeErrorFlag { get; set; }
        public string SellerCountryCodeErrorFlag { get; set; }
        public string SellerBusinessPhoneNumberErrorFlag { get; set; }
        public string SellerEmailAddressErrorFlag { get; set; }
        public string SellerURLErrorFlag { get; set; }
        public string SellerCurrencyCodeErrorFlag { get; set; }
        public string AuthorizedSignerFirstNameErrorFlag { get; set; }
        public string AuthorizedSignerLastNameErrorFlag { get; set; }
        public string LanguageErrorFlag { get; set; }
        public string JCBErrorFlag { get; set; }
        public string SignificantOwner1FirstNameErrorFlag { get; set; }
        public string SignificantOwner1LastNameErrorFlag { get; set; }
        public string SignificantOwner1IdentificationNumberErrorFlag { get; set; }
        public string SignificantOwner1DateofBirthErrorFlag { get; set; }
        public string SignificantOwner1StreetAddress1ErrorFlag { get; set; }
        public string SignificantOwner1CityNameErrorFlag { get; set; }
        public string SignificantOwner1RegionCodeErrorFlag { get; set; }
        public string SignificantOwner1PostalCodeErrorFlag { get; set; }
        public string SignificantOwner1CountryCodeErrorFlag { get; set; }
        public string MarketingIndicatorErrorFlag { get; set; }
        public string OwnershipTypeIndicatorErrorFlag { get; set; }
        public string SellerTransactingIndicatorErrorFlag { get; set; }
        public string SEDetailStatusCodeErrorFlag { get; set; }
        public string SEDetailStatusChangeDateErrorFlag { get; set; }
        public string SellerStreetAddress2ErrorFlag { get; set; }
        public string SellerStreetAddress3ErrorFlag { get; set; }
        public string SellerStreetAddress4ErrorFlag { get; set; }
        public string SellerStreetAddress5ErrorFlag { get; set; }
        public string AuthorizedSignerTitleErrorFlag { get; set; }
        public string SignificantOwner1StreetAddress2ErrorFlag { get; set; }
        public string SignificantOwner1StreetAddress3ErrorFlag { get; set; }
        public string SignificantOwner1StreetAddress4ErrorFlag { get; set; }
        public string SignificantOwner1StreetAddress5ErrorFlag { get; set; }
        /// <summary>
        /// MerchantId at the end exists alongside CreditMerchantID at the top; the two are
        /// independent strings and nothing keeps them equal.
        /// </summary>
        public string MerchantId { get; set; }
    }
}
