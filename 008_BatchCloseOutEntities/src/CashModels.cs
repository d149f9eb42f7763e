/*
 * Declares plain data-holder classes whose members are all public auto-implemented properties,
 * with no logic, validation or computed values, so each property returns only what a caller last
 * assigned. Every class except the first is partial, so other declarations of the same class may
 * add members. Value-type properties declared without Nullable<> can't hold null and read as their
 * defaults (0, false, DateTime.MinValue) until set, while Nullable<> properties start as null. The
 * same kind of value often has different CLR types across classes, so copying between classes can
 * need explicit conversion.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class USP_IxdaraVoidGetInvoiceDetails_Result
    {
        /// <summary>
        /// Id is a non-nullable int, so an instance built without assigning it reads 0, and a check
        /// for a missing value has to compare against 0 rather than null.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// TaxPercentage and TaxAmount are separate Nullable&lt;double&gt; values; nothing here
        /// computes one from the other, so either may be null independently.
        /// </summary>
        public Nullable<double> TaxPercentage { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public string MerchantId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string CustomerEmailId { get; set; }
        public string SendVia { get; set; }
        /// <summary>
        /// Adding these Nullable&lt;double&gt; amounts uses C#'s lifted operators: if any operand
        /// is null the result is null, so SubTotalAmount 10.0 plus a null TaxAmount gives null, not
        /// 10.0; GetValueOrDefault() on each term yields 10.0 instead.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public string PaymentStatus { get; set; }
        /// <summary>
        /// Reading UserId.Value when it is null throws InvalidOperationException, so HasValue
        /// should be checked first.
        /// </summary>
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
        /// <summary>
        /// IsRefundedTip, IsRefundable, IsRecurringPayment, IsDeleted, IsTransactionFailed and
        /// IsSubUser are plain bools, so they can't express an unknown state and read false when
        /// unset.
        /// </summary>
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
        /// Discount and PaidAmount are Nullable&lt;decimal&gt; while the other amounts here are
        /// Nullable&lt;double&gt;; C# has no implicit conversion between the two, and casting a
        /// double to decimal throws OverflowException for NaN, infinity or values beyond decimal's
        /// range.
        /// </summary>
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public bool IsIxdaraInvoice { get; set; }
        public string RFNNumber { get; set; }
    }

    public partial class usp_voidFromDigitsReportRetail_Result
    {
        /// <summary>
        /// VBatchTransactionDetail has a TransactionDateTime of non-nullable DateTime, so copying
        /// this value there needs a fallback; GetValueOrDefault() yields DateTime.MinValue for
        /// null.
        /// </summary>
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// SystemTrace is an int here, a string in VBatchTransactionDetail and Nullable&lt;int&gt;
        /// in the ViewAllTransaction classes; int.Parse("000123") returns 123, but 123 formats back
        /// as "123", so a text comparison with "000123" fails.
        /// </summary>
        public int SystemTrace { get; set; }
        /// <summary>
        /// VBatchTransactionDetail.Amount is a non-nullable decimal, so moving this value there
        /// needs both a null fallback and an explicit double-to-decimal cast.
        /// </summary>
        public Nullable<double> AmountOfTransaction { get; set; }
    }

    public partial class Usp_Zerobatch_Result
    {
        /// <summary>
        /// Both members are unvalidated strings, so null, empty or whitespace values pass through
        /// unchanged.
        /// </summary>
        public string MerchantID { get; set; }
        public string terminalid { get; set; }
    }

    public partial class VACHTransactionDetail
    {
        /// <summary>
        /// MID is a long, MerchantId a string and UserID and ID are ints; nothing here keeps these
        /// values consistent with one another.
        /// </summary>
        public long MID { get; set; }
        public int UserID { get; set; }
        public string MerchantId { get; set; }
        public string TerminalID { get; set; }
        public string BatchNo { get; set; }
        public int ID { get; set; }
        /// <summary>
        /// ActualDate is text, so ordering or comparing it compares characters rather than times
        /// unless it is parsed first; CreateDate reads DateTime.MinValue when never set.
        /// </summary>
        public string ActualDate { get; set; }
        public string Error { get; set; }
        public string OriginatedAs { get; set; }
        public string ReferenceNumber { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
        public string Status { get; set; }
        public System.DateTime CreateDate { get; set; }
        /// <summary>
        /// LINQ's Sum over Nullable&lt;decimal&gt; skips nulls, so payouts {5.00, null} sum to
        /// 5.00, whereas adding the same two values with + gives null.
        /// </summary>
        public Nullable<decimal> TotalPayoutAmt { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string PaymentMode { get; set; }
    }

    public partial class ValidateTokenForGiftCard_Result
    {
        public Nullable<int> UserId { get; set; }
        public string Token { get; set; }
        /// <summary>
        /// TokenStatus has three states; TokenStatus == true is false for both null and false,
        /// while TokenStatus.Value throws when null.
        /// </summary>
        public Nullable<bool> TokenStatus { get; set; }
    }

    public partial class VAllUser
    {
        /// <summary>
        /// Only the parent link can be absent here: ParentUserID is nullable, while UserId is a
        /// non-nullable int that reads 0 when unset.
        /// </summary>
        public Nullable<int> ParentUserID { get; set; }
        public int UserId { get; set; }
        public string FullName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// IsSubUser is an int here but a bool in USP_IxdaraVoidGetInvoiceDetails_Result and
        /// VDiscountReport; C# does not convert between int and bool, so copying needs an explicit
        /// comparison.
        /// </summary>
        public int IsSubUser { get; set; }
        public string EmailId { get; set; }
        public string DevicePin { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// RoleID and RoleName are not tied together, so an instance may carry a name with a null
        /// id or the reverse.
        /// </summary>
        public Nullable<int> RoleID { get; set; }
        public string RoleName { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// IsActive and the string Status are separate fields and neither is derived from the
        /// other.
        /// </summary>
        public bool IsActive { get; set; }
        public Nullable<int> ServerId { get; set; }
    }

    public partial class VAspNetRolesMenu
    {
        /// <summary>
        /// SNo, RoleID, MenuID and ParentID are non-nullable ints, so a menu entry without a parent
        /// can only be expressed by an int value (0 when unset), never by null.
        /// </summary>
        public int SNo { get; set; }
        public int RoleID { get; set; }
        public string RoleName { get; set; }
        public int MenuID { get; set; }
        public int ParentID { get; set; }
        public string MenuName { get; set; }
        public string IconClass { get; set; }
        /// <summary>
        /// IsLink and IsActive read false when unset, so a freshly built instance counts as a
        /// non-link, inactive entry to any code testing these flags.
        /// </summary>
        public bool IsLink { get; set; }
        public string MenuType { get; set; }
        public string Controller { get; set; }
        public string Action { get; set; }
        public bool IsActive { get; set; }
        public System.DateTime CreatedOn { get; set; }
        /// <summary>
        /// CreatedBy is an int here but a string in several other classes of this file, so values
        /// can't be copied across without conversion.
        /// </summary>
        public int CreatedBy { get; set; }
        public string Area { get; set; }
        public string AppType { get; set; }
        public string TargetPage { get; set; }
    }

    public partial class VBatchDetail
    {
        public int ID { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// BatchID is a long while ID and UserID are ints; passing BatchID where an int is expected
        /// needs a cast, and a value above 2,147,483,647 does not fit.
        /// </summary>
        public long BatchID { get; set; }
        public int MCCCode { get; set; }
        public string IndustryType { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string MerchantAddress { get; set; }
        public string TerminalID { get; set; }
        /// <summary>
        /// SaleAmount, RefundAmount and TotalAmount are independent Nullable&lt;decimal&gt; fields;
        /// nothing here computes TotalAmount, so it need not equal any combination of the other
        /// two.
        /// </summary>
        public Nullable<decimal> SaleAmount { get; set; }
        public Nullable<decimal> RefundAmount { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        /// <summary>
        /// IsVerify, IsPayOut and IsChargeback read false when unset, whereas IsWorked,
        /// IsPartialApprove and ischargemonthendfee below are Nullable&lt;bool&gt; and can also be
        /// null.
        /// </summary>
        public bool IsVerify { get; set; }
        public bool IsPayOut { get; set; }
        public string ApprovalRemarks { get; set; }
        /// <summary>
        /// BatchDateTime and CreatedDate can't be null and read DateTime.MinValue when unset, while
        /// Auth_on, ModifiedDate and Merchant_ApprovalDate are nullable.
        /// </summary>
        public System.DateTime BatchDateTime { get; set; }
        public Nullable<int> AuthBy { get; set; }
        public Nullable<System.DateTime> Auth_on { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<System.DateTime> ModifiedBy { get; set; }
        public bool IsChargeback { get; set; }
        public string PhoneNumber { get; set; }
        public string SE_Number { get; set; }
        public string Zendesk_TicketID { get; set; }
        public string EmailID { get; set; }
        public string ownername { get; set; }
        public Nullable<System.DateTime> Merchant_ApprovalDate { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Zipcode { get; set; }
        /// <summary>
        /// Account and routing numbers are kept as strings, so leading zeros survive; parsing them
        /// into numeric types would drop those zeros.
        /// </summary>
        public string Account_Number { get; set; }
        public string Routing_Number { get; set; }
        public string BankName { get; set; }
        public string CardName { get; set; }
        public string CardNumber { get; set; }
        public string Country { get; set; }
        public Nullable<bool> IsWorked { get; set; }
        public Nullable<System.DateTime> ZendeskModifiedOn { get; set; }
        public string HierarchyID { get; set; }
        public Nullable<bool> IsPartialApprove { get; set; }
        public string DefaultPaymentMode { get; set; }
        public Nullable<bool> ischargemonthendfee { get; set; }
    }

    public partial class VBatchTransactionDetail
    {
        public int ID { get; set; }
        /// <summary>
        /// TransactionID is a string here but a long in the ViewAllTransaction classes;
        /// long.Parse("00123") gives 123, which formats back as "123", so a round trip need not
        /// reproduce the original text.
        /// </summary>
        public string TransactionID { get; set; }
        public Nullable<int> UserId { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string TerminalID { get; set; }
        public long BatchID { get; set; }
        public int MCCCode { get; set; }
        public string IndustryType { get; set; }
        public System.DateTime BatchDateTime { get; set; }
        public string TransactionType { get; set; }
        public Nullable<int> EntryModeID { get; set; }
        /// <summary>
        /// IsKeyed, IsKeyedPlan and Keyed are strings, not bools, so they are tested by text
        /// comparison and may hold null, empty or any other text.
        /// </summary>
        public string IsKeyed { get; set; }
        public string IsKeyedPlan { get; set; }
        public string PaymentMode { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Amount is a non-nullable decimal, so an unset amount reads 0m and can't be told apart
        /// from a genuine zero.
        /// </summary>
        public decimal Amount { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// FundedDate, TransactionDateTime and CreatedOn are non-nullable, so an instance without a
        /// funding date holds DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime FundedDate { get; set; }
        public System.DateTime TransactionDateTime { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string BatchRemarks { get; set; }
        public string BatchStatus { get; set; }
        public bool IsPayOut { get; set; }
        public string PaymentType { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string CountryCode { get; set; }
        public string SystemTrace { get; set; }
        public System.DateTime CreatedOn { get; set; }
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
        /// The Nullable&lt;bool&gt; flags in this class are three-valued: == true treats null as
        /// false, while != false treats null as true.
        /// </summary>
        public Nullable<bool> PinlessIndicator { get; set; }
        public string SettlementStatus_ACHPS { get; set; }
        public string Keyed { get; set; }
        public string NetworkID { get; set; }
        public string Non_SwipedIndicator_Tiler { get; set; }
        public Nullable<bool> Is3DSecure { get; set; }
        public Nullable<int> GiactId { get; set; }
        /// <summary>
        /// EncriptedAccNumber and EncriptedRoutingNumber are stored beside AccountNumber and
        /// RoutingNumber; nothing here derives either of a pair from the other.
        /// </summary>
        public string EncriptedAccNumber { get; set; }
        public string EncriptedRoutingNumber { get; set; }
        public Nullable<bool> IsApproved { get; set; }
        public string EmailID { get; set; }
        public Nullable<bool> IsPinDebitFlag { get; set; }
        public Nullable<bool> IsSignatureDebit { get; set; }
        public Nullable<bool> IsHappyMoney { get; set; }
    }

    public partial class VCustomerInformation
    {
        /// <summary>
        /// customerid is non-nullable while createdby and isactive are nullable; Isdeleted is a
        /// plain bool, so an unset instance reads as not deleted.
        /// </summary>
        public int customerid { get; set; }
        public Nullable<int> createdby { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string MobileNumber { get; set; }
        public string Address { get; set; }
        public string CompanyName { get; set; }
        public string TaxExemption { get; set; }
        /// <summary>
        /// CardOnFile, TaxExemption and OptedStatus are strings, not flags, so any text can appear
        /// in them.
        /// </summary>
        public string CardOnFile { get; set; }
        public string OptedStatus { get; set; }
        public bool IsRewardProgram { get; set; }
        public Nullable<bool> isactive { get; set; }
        public bool Isdeleted { get; set; }
        public string WhatsappNumber { get; set; }
        public string WhatsappCountryCode { get; set; }
    }

    public partial class VDFM_ColumnName
    {
        public int ID { get; set; }
        public int TableID { get; set; }
        public string TableName { get; set; }
        public string RecordType { get; set; }
        public string ColumnName { get; set; }
        /// <summary>
        /// StartIndex and TotalLength are unchecked ints: nothing enforces StartIndex &gt;= 0 or
        /// TotalLength &gt; 0, and an unset pair reads 0 and 0.
        /// </summary>
        public int StartIndex { get; set; }
        public int TotalLength { get; set; }
    }

    public partial class VDFM_UniqueColumn
    {
        public int TableID { get; set; }
        public string TableName { get; set; }
        public string ColumnName { get; set; }
        /// <summary>
        /// ColumnID is nullable while TableID is not, so an instance may carry a table without a
        /// column id.
        /// </summary>
        public Nullable<int> ColumnID { get; set; }
    }

    public partial class VDiscountReport
    {
        /// <summary>
        /// Discount is text while Price is Nullable&lt;decimal&gt;; arithmetic needs parsing first,
        /// e.g. decimal.Parse("5.50") gives 5.50m, but null throws ArgumentNullException,
        /// non-numeric text throws FormatException, and parsing follows the current culture unless
        /// one is supplied.
        /// </summary>
        public string Discount { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public string PaymentStatus { get; set; }
        public string TenderType { get; set; }
        public Nullable<int> UserId { get; set; }
        public bool IsSubUser { get; set; }
        public Nullable<int> Parent_UserID { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
    }

    public partial class VEmployeesWithRole
    {
        /// <summary>
        /// RoleID and MRUserID are nullable while UserId is not; MRActive is Nullable&lt;bool&gt;
        /// and can be null as well as true or false.
        /// </summary>
        public Nullable<int> RoleID { get; set; }
        public string RoleName { get; set; }
        public int UserId { get; set; }
        public string SubUserName { get; set; }
        public Nullable<bool> MRActive { get; set; }
        public Nullable<int> MRUserID { get; set; }
    }

    public partial class VerifyPaymentCard
    {
        public int id { get; set; }
        public string merchantid { get; set; }
        public long BatchId { get; set; }
        /// <summary>
        /// A C# member can't share its enclosing type's name, so renaming this property to
        /// VerifyPaymentCard would not compile.
        /// </summary>
        public string VerifyPaymentCard1 { get; set; }
        public string messages { get; set; }
        public string systemsTraceAudit_number { get; set; }
        public string transaction_identifier { get; set; }
        public string action_code { get; set; }
        public string response_code { get; set; }
        public string addressVerificationResults { get; set; }
        public string validation_details_systems_trace_audit_number { get; set; }
        public string ppgs_network_info { get; set; }
        public string visa_network_info_card_type_code { get; set; }
        /// <summary>
        /// The currency and issuer-country codes are Nullable&lt;int&gt; while country_code is a
        /// string; nothing here links the numeric and text codes.
        /// </summary>
        public Nullable<int> billingCurrencyCode { get; set; }
        public Nullable<int> billing_currency_minor_digits { get; set; }
        public string visa_network_info_issuer_name { get; set; }
        public Nullable<int> card_issuer_country_code { get; set; }
        public string fast_funds_indicator { get; set; }
        public string push_funds_block_indicator { get; set; }
        public string online_gambing_block_indicator { get; set; }
        public string inquiry_details_systems_trace_audit_number { get; set; }
        public string card_product_id { get; set; }
        public string card_product_name { get; set; }
        public string card_product_subtype_code { get; set; }
        public string card_product_subtype_description { get; set; }
        public string general_inquiry_details_card_type_code { get; set; }
        public string card_subtype_code { get; set; }
        public string card_platform_code { get; set; }
        public string general_inquiry_issuer_name { get; set; }
        public string bin { get; set; }
        public string country_code { get; set; }
        public string status_code { get; set; }
        public string status_description { get; set; }
        public string processor { get; set; }
        public string state { get; set; }
        /// <summary>
        /// created_at and updated_at read DateTime.MinValue when unset, and nothing here enforces
        /// updated_at &gt;= created_at.
        /// </summary>
        public System.DateTime created_at { get; set; }
        public System.DateTime updated_at { get; set; }
        public string trace_id { get; set; }
        public string payment_instrument { get; set; }
        public string merchant { get; set; }
        public string identity { get; set; }
        public string FINIX_FullResponse { get; set; }
        /// <summary>
        /// BatchDetail is a virtual reference, so a subclass may override its accessors; it is null
        /// until assigned, and nothing keeps it in step with BatchId.
        /// </summary>
        public virtual BatchDetail BatchDetail { get; set; }
    }

    public partial class VTelnotorinfo
    {
        public string MerchantName { get; set; }
        public string MerchantNumber { get; set; }
        public int UserID { get; set; }
        public string SE_Number { get; set; }
        /// <summary>
        /// UserID is a non-nullable int and Is_ELVIBEX_OptBlue a bool, so an unset instance reads 0
        /// and false.
        /// </summary>
        public bool Is_ELVIBEX_OptBlue { get; set; }
    }

    public partial class VGetDigitalGiftCardDetail
    {
        public int ID { get; set; }
        public string GiftCardNumber { get; set; }
        public string PhoneNumber { get; set; }
        public string EmailId { get; set; }
        public string QRCode { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string RequestId { get; set; }
        public string MerchantId { get; set; }
        /// <summary>
        /// ID is non-nullable while UserId is Nullable&lt;int&gt;; GiftCardNumber and MerchantId
        /// are strings, so leading zeros in them are kept as given.
        /// </summary>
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

    public partial class VGetRolesPermission
    {
        public int ModuleID { get; set; }
        public string ModuleName { get; set; }
        public int ModuleGroupID { get; set; }
        public string ModuleGroupName { get; set; }
        public int RoleID { get; set; }
        public string RoleName { get; set; }
        public Nullable<int> UserId { get; set; }
        /// <summary>
        /// IsAllow reads false when unset, so an instance built without setting it counts as not
        /// allowed; UserId and IsRetail are the only nullable members here.
        /// </summary>
        public bool IsAllow { get; set; }
        public Nullable<bool> IsRetail { get; set; }
        public int RolePermissionId { get; set; }
    }

    public partial class VGiftCardTransactionInfo
    {
        public string OrderID { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// Amount is a double, unlike the decimal amounts in the batch classes; double can't hold
        /// most decimal fractions exactly, so 0.1 + 0.2 evaluates to 0.30000000000000004 and
        /// equality checks against decimal values need rounding.
        /// </summary>
        public Nullable<double> Amount { get; set; }
        public string Status { get; set; }
        public int IsSubUser { get; set; }
        /// <summary>
        /// UserId is Nullable&lt;long&gt; while Parent_UserID is Nullable&lt;int&gt;; an int
        /// converts implicitly to long for comparison, but long to int needs a cast.
        /// </summary>
        public Nullable<long> UserId { get; set; }
        public Nullable<int> Parent_UserID { get; set; }
        public string Employee { get; set; }
        public string GiftCardNumber { get; set; }
        public string GiftCardTransactionType { get; set; }
    }

    public partial class ViewAllTransactionByBatch
    {
        /// <summary>
        /// BatchID and VBTDUserID are nullable here, whereas VBatchTransactionDetail holds BatchID
        /// as a non-nullable long.
        /// </summary>
        public Nullable<long> BatchID { get; set; }
        public Nullable<int> VBTDUserID { get; set; }
        public string InvoiceNumber { get; set; }
        public long TransactionID { get; set; }
        public string AcquirerRefData { get; set; }
        public string DeviceModel { get; set; }
        public Nullable<int> InvoiceDetailsUserID { get; set; }
        public Nullable<long> TransactionInfoUserID { get; set; }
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
        public Nullable<System.DateTime> TransactionDate { get; set; }
        /// <summary>
        /// TransactionDate + TransactionTime uses the lifted + operator: a midnight DateTime plus a
        /// 14:30 TimeSpan gives the same day at 14:30, and if either side is null the result is
        /// null.
        /// </summary>
        public Nullable<System.TimeSpan> TransactionTime { get; set; }
        /// <summary>
        /// UserID and TransactionInfoUserID are Nullable&lt;long&gt; here but Nullable&lt;int&gt;
        /// in ViewAllTransactionInfo; copying across needs a cast, which in an unchecked context
        /// silently truncates values above int's range.
        /// </summary>
        public Nullable<long> UserID { get; set; }
        public string EmployeeName { get; set; }
        public string Tender_Type { get; set; }
        public string PaymentType { get; set; }
        public string CardNumber { get; set; }
        public string Last4DigitCardNo { get; set; }
        public string CardExpiryDate { get; set; }
        public Nullable<int> SystemTrace { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// TipAmount, InvoiceSubTotalAmount and TransSubTotalAmountWithoutInvTax are non-nullable
        /// doubles while TaxAmount and both totals are nullable; no total is recomputed from its
        /// parts here.
        /// </summary>
        public double TipAmount { get; set; }
        /// <summary>
        /// IsTipApply and IsVoidRefundText are strings rather than bools and are compared as text.
        /// </summary>
        public string IsTipApply { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TransInfoTotalAmount { get; set; }
        public Nullable<double> InvoiceDetailsTotalAmount { get; set; }
        public double InvoiceSubTotalAmount { get; set; }
        public double TransSubTotalAmountWithoutInvTax { get; set; }
        public string CardIssuer { get; set; }
        public string CardType { get; set; }
        public string IsVoidRefundText { get; set; }
        public string TypeOFRecord { get; set; }
        public string Type { get; set; }
        public Nullable<System.DateTime> ACH_LastDisputeDate { get; set; }
        /// <summary>
        /// LeftDisputedDays is stored, not derived from ACH_LastDisputeDate and Today_Date, so
        /// nothing here keeps the count consistent with those two dates.
        /// </summary>
        public Nullable<int> LeftDisputedDays { get; set; }
        public Nullable<System.DateTime> Today_Date { get; set; }
        public string ACH_Current_Status { get; set; }
        public string ACH_Msg { get; set; }
    }

    public partial class ViewAllTransactionInfo
    {
        /// <summary>
        /// Matches ViewAllTransactionByBatch in most names and types, but lacks BatchID and
        /// VBTDUserID, holds UserID and TransactionInfoUserID as Nullable&lt;int&gt;, and adds
        /// UTCTransactionDateTime, EmployeeId, EmailId, IsRetail and CardHolderName.
        /// </summary>
        public string InvoiceNumber { get; set; }
        public long TransactionID { get; set; }
        public string AcquirerRefData { get; set; }
        public string DeviceModel { get; set; }
        public Nullable<int> InvoiceDetailsUserID { get; set; }
        public Nullable<int> TransactionInfoUserID { get; set; }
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
        public double TipAmount { get; set; }
        public string IsTipApply { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TransInfoTotalAmount { get; set; }
        public Nullable<double> InvoiceDetailsTotalAmount { get; set; }
        public double InvoiceSubTotalAmount { get; set; }
        public double TransSubTotalAmountWithoutInvTax { get; set; }
        public string CardIssuer { get; set; }
        public string CardType { get; set; }
        public string IsVoidRefundText { get; set; }
        public string TypeOFRecord { get; set; }
        public string Type { get; set; }
        public Nullable<System.DateTime> ACH_LastDisputeDate { get; set; }
        public Nullable<int> LeftDisputedDays { get; set; }
        public Nullable<System.DateTime> Today_Date { get; set; }
        public string ACH_Current_Status { get; set; }
        public string ACH_Msg { get; set; }
        /// <summary>
        /// UTCTransactionDateTime is stored independently of TransactionDateTime, and the property
        /// keeps whatever DateTime.Kind the assigned value carries.
        /// </summary>
        public Nullable<System.DateTime> UTCTransactionDateTime { get; set; }
        public Nullable<int> EmployeeId { get; set; }
        public string EmailId { get; set; }
        /// <summary>
        /// IsRetail is Nullable&lt;int&gt; here but Nullable&lt;bool&gt; in VGetRolesPermission, so
        /// the two can't be assigned to each other directly.
        /// </summary>
        public Nullable<int> IsRetail { get; set; }
        public string CardHolderName { get; set; }
    }

    public partial class VInstantFundingDetail
    {
        public long MPMID { get; set; }
        /// <summary>
        /// MerchantId is a non-nullable long here but a string elsewhere in this file; parsing
        /// "000123" gives 123, so leading zeros are lost when moving a value into this property.
        /// </summary>
        public long MerchantId { get; set; }
        public Nullable<int> UserID { get; set; }
        public string MerchantName { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public bool IsPushToCard { get; set; }
        public string CardName { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string BankName { get; set; }
        public string MPMStatus { get; set; }
        public Nullable<long> MBIID { get; set; }
        public string EmailAddress { get; set; }
        public string Country { get; set; }
        public string MerchantPhoneNumber { get; set; }
        public string MerchantBusinessPhoneNumber { get; set; }
        public string MerchantIdExt { get; set; }
        public Nullable<bool> IsMerchantRegistered { get; set; }
        public Nullable<bool> IsUSBased { get; set; }
        public Nullable<bool> IsBusiness { get; set; }
        public string BusinessLegalName { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        /// <summary>
        /// IsPushToCard and IsAccount_RoutingVerify read false when unset, while
        /// IsMerchantRegistered, IsUSBased and IsBusiness can also be null.
        /// </summary>
        public bool IsAccount_RoutingVerify { get; set; }
        public Nullable<System.DateTime> SubmittedDate { get; set; }
        public string FastFundcharge { get; set; }
        /// <summary>
        /// FastFundcharge is text while MinimumFee is a decimal reading 0m when unset; combining
        /// them needs decimal.Parse or TryParse on FastFundcharge first.
        /// </summary>
        public decimal MinimumFee { get; set; }
    }

    public partial class VInvoiceDetail
    {
        public string InvoiceNumber { get; set; }
        public string TransactionID { get; set; }
        public Nullable<int> UserId { get; set; }
        public bool IsSubUser { get; set; }
        /// <summary>
        /// Parent_USerID, DIscount and Duedate differ in casing from similarly named properties in
        /// other classes; reflection's GetProperty is case-sensitive by default, so a lookup by
        /// another class's spelling returns null.
        /// </summary>
        public Nullable<int> Parent_USerID { get; set; }
        public string TenderType { get; set; }
        public string PaymentStatus { get; set; }
        public string PaymentMode { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        /// <summary>
        /// DIscount and PaidAmount are Nullable&lt;decimal&gt; while SubTotalAmount, TaxAmount,
        /// TipAmount and TotalAmount are Nullable&lt;double&gt;, so adding them together needs
        /// explicit casts.
        /// </summary>
        public Nullable<decimal> DIscount { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> Duedate { get; set; }
    }
}
