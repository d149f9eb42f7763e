/*
 * Declares plain data classes made only of auto-implemented get/set properties, with no methods,
 * constructors or checks, so every rule about valid values, formats and links between records
 * lives in whatever code fills and reads them. Many values that carry numbers, dates or flags are
 * held as strings and must be parsed before any arithmetic or comparison. Nullable<T> marks values
 * that may be absent. Bare value types always hold something and default to 0, false or
 * DateTime.MinValue when never set. The only property typed as another entity is the virtual
 * BatchDetail on SendPayout.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    /// <summary>
    /// Flat merchant record in which nearly every value is a string, including amounts,
    /// percentages, counts, dates and yes/no answers. Only ID and the two category ids are typed,
    /// so any format or range rule for the rest must be applied by callers.
    /// </summary>
    public class SalesForceMerchant1
    {
        /// <summary>
        /// The only long-typed key here. An instance whose ID was never assigned reads as 0, not
        /// null.
        /// </summary>
        public long ID { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string Location { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
        public string BusinessTechnicalInformation { get; set; }
        public string BusinessContactInformation { get; set; }
        /// <summary>
        /// SSN and DOB are free text with no enforced format. DOB is not a DateTime, so any age or
        /// date comparison needs parsing first.
        /// </summary>
        public string SSN { get; set; }
        public string DOB { get; set; }
        public string MoreinfoforIDM_Upload_DL_Passport_SSN { get; set; }
        public string BusinessID { get; set; }
        public string BusinessOwnerName { get; set; }
        public string BusinessCertificateOfIncorporation { get; set; }
        public string BusinessHeirarchyInformation { get; set; }
        public string BusinessPlan { get; set; }
        public string CardHolderBreachInformation { get; set; }
        public string CardHolderTimeOfCharge { get; set; }
        public string OwnersDriversLicenseOrPassport { get; set; }
        public string EducationInformation { get; set; }
        public string PCIComplianceStatus { get; set; }
        public string OwnerUtilityBill { get; set; }
        public string PaymentMethods { get; set; }
        public string RegisteredAsAPaymentfacilitator { get; set; }
        public string USDomicility { get; set; }
        public string ViolationNoticeFromCardBrand { get; set; }
        public string BankReference { get; set; }
        public string BusinessFinancialContact { get; set; }
        public string BusinessTechnicalContact { get; set; }
        public string BankStatements3Months { get; set; }
        public string BusinessFinancials { get; set; }
        public string ProcessingStatements3Months { get; set; }
        public string ProfessionalLicenseCheck { get; set; }
        public string MATCHReview { get; set; }
        public string OFACcheck { get; set; }
        public string TransactionMaximumNumberPerCard { get; set; }
        public string TransactionRefundRatio { get; set; }
        public string NumberOfOutlets { get; set; }
        public string BbbRating { get; set; }
        public string Complaints12Months { get; set; }
        public string OFACReviewPassed { get; set; }
        public string TotalDocumentsNumber { get; set; }
        public string SiteVisitation { get; set; }
        public string OnSiteVisitPerformed { get; set; }
        public string ProductsandServicesSold { get; set; }
        public string Mcc { get; set; }
        /// <summary>
        /// AnnualVolume, AverageTicket and HighestTicket are text, so ordering them as strings is
        /// wrong for numbers: "900" sorts after "1000". Parse to decimal before comparing or
        /// summing.
        /// </summary>
        public string AnnualVolume { get; set; }
        public string AverageTicket { get; set; }
        public string HighestTicket { get; set; }
        public string Category { get; set; }
        public string ContactType { get; set; }
        public string PostalCode { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Url { get; set; }
        public string Province { get; set; }
        public string TimeframeforDelivery { get; set; }
        /// <summary>
        /// The delivery percentages are separate strings with no rule tying them together. Nothing
        /// here makes them numeric or makes them add up to 100.
        /// </summary>
        public string PercentDelivered0Days { get; set; }
        public string PercentDelivered7Days { get; set; }
        public string PercentDelivered14Days { get; set; }
        public string PercentDelivered30Days { get; set; }
        public string FaceToFace { get; set; }
        public string PercentTransactionsOverPhoneorEmail { get; set; }
        public string PercentTransactionsOverInternet { get; set; }
        public string PercentTransactionsOverInternetMyProperty { get; set; }
        public string StateOfIncorporation { get; set; }
        public string TaxFilingName { get; set; }
        public string IstheBusinessaForeignEntity { get; set; }
        public string TinRequestedGuid { get; set; }
        public string DbaName { get; set; }
        public string LegalName { get; set; }
        public string EmployeeIdentificationNumber { get; set; }
        public string YearsInBusiness { get; set; }
        public string YearsAtLocation { get; set; }
        public string OrganizationType { get; set; }
        public string Obtained { get; set; }
        public string Type { get; set; }
        public string EndDate { get; set; }
        public string Cash { get; set; }
        public string NumberOfMonths { get; set; }
        public string TotalRevenue { get; set; }
        public string NetIncome { get; set; }
        public string TotalAssetsnetIncome { get; set; }
        public string TotalLiabilities { get; set; }
        public string TangibleNetWorth { get; set; }
        public string WorkingCapital { get; set; }
        /// <summary>
        /// Financial figures and ratios are stored as text like the rest, so a ratio must be parsed
        /// and cannot be recomputed from the other fields without parsing them too.
        /// </summary>
        public string CurrentRation { get; set; }
        public string DebtToTNWRatio { get; set; }
        public string EcommerceIndicator { get; set; }
        public string CityUrlPhone { get; set; }
        public string ClientRegion { get; set; }
        public string ResidentStatus { get; set; }
        public string SalesChannel { get; set; }
        public string SalesCurrency { get; set; }
        public string PricingType { get; set; }
        public string YearIncorporated { get; set; }
        public string Visa { get; set; }
        public string Mc { get; set; }
        public string Discover { get; set; }
        public string Elvibex { get; set; }
        public string ContactName { get; set; }
        public string ContractSignDate { get; set; }
        public string legalContactName { get; set; }
        public string IrsSparkExclusion { get; set; }
        public string BusinessToBusiness { get; set; }
        public string BusinessToConsumer { get; set; }
        public string PercentageOfTotalAnnualVolume { get; set; }
        /// <summary>
        /// Bank numbers kept as strings keep their leading zeros. As a long, "012345678" would
        /// become 12345678 and lose a digit.
        /// </summary>
        public string AbaNumber { get; set; }
        public string AccountNumber { get; set; }
        public string InstName { get; set; }
        public string AccountType { get; set; }
        public string NationalId { get; set; }
        public string NationalIdType { get; set; }
        public string Title { get; set; }
        public string TaxId { get; set; }
        public string PercentageOwnership { get; set; }
        /// <summary>
        /// Though named like flags, IsPrimary and IsCreditBureauReportAvailable are strings.
        /// "true", "1", "Y" or an empty string all pass unchecked, so every reader must agree on
        /// one form.
        /// </summary>
        public string IsPrimary { get; set; }
        public string IsCreditBureauReportAvailable { get; set; }
        public string BureauScore { get; set; }
        public string GovernmentDocumentVerified { get; set; }
        public string GovernmentDocument { get; set; }
        public string Gender { get; set; }
        public string ThirdPartyDatabaseVerified { get; set; }
        public string ThirdPartyDatabaseType { get; set; }
        public string ProductId { get; set; }
        public string DefaultAmt { get; set; }
        public string FeeDefault { get; set; }
        public string RateDefault { get; set; }
        public string Quantity { get; set; }
        /// <summary>
        /// The only int-typed values in the class. They are null when no category is set, so check
        /// HasValue before using them as keys.
        /// </summary>
        public Nullable<int> BusinessCategoryId { get; set; }
        public Nullable<int> BusinessSubCategoryId { get; set; }
    }
    
    public class SalesRepUser
    {
        public long ID { get; set; }
        public string Email { get; set; }
        public string SalesRepCode { get; set; }
        public string SalesRepName { get; set; }
    }
    
    /// <summary>
    /// LoginTime and LogoutTime are separate nullables, so a row can lack either one. Computing a
    /// session length needs both HasValue checks before subtracting.
    /// </summary>
    public class SaveUserLogoutInfo_Result
    {
        public int ID { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public Nullable<System.DateTime> LoginTime { get; set; }
        public Nullable<System.DateTime> LogoutTime { get; set; }
    }
    
    public class ScannerMake
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
    
    /// <summary>
    /// Columns ending in Header, Detail and Trailer group three record parts into one object. Every
    /// part is a string, including record numbers, counts and dates, so each must be parsed before
    /// use.
    /// </summary>
    public class SCDNO
    {
        public int Id { get; set; }
        public string RecordTypeHeader { get; set; }
        public string RecordNumberHeader { get; set; }
        public string FillerHeader { get; set; }
        public string SubmitterIDHeader { get; set; }
        public string ParticipantNameHeader { get; set; }
        public string ParticipantSENumberHeader { get; set; }
        public string Filler2Header { get; set; }
        public string ParticipantCountryCodeHeader { get; set; }
        public string Filler3Header { get; set; }
        public string FileSequenceNumberHeader { get; set; }
        public string FileCreationDateHeader { get; set; }
        public string FileCreationTimeHeader { get; set; }
        public string FileTransmissionDateHeader { get; set; }
        public string FileTransmissionTimeHeader { get; set; }
        public string Filler4Header { get; set; }
        public string RecordTypeDetail { get; set; }
        public string RecordNumberDetail { get; set; }
        public string SellerIDDetail { get; set; }
        public string ParticipantSENumberDetail { get; set; }
        public string MessageDetail { get; set; }
        public string FillerDetail { get; set; }
        public string RecordTypeTrailer { get; set; }
        public string RecordNumberTrailer { get; set; }
        /// <summary>
        /// TotalRecordCountTrailer is text. To check it against the number of detail rows, parse it
        /// first, for example "00012" parses to 12.
        /// </summary>
        public string TotalRecordCountTrailer { get; set; }
        public string FillerTrailer { get; set; }
        /// <summary>
        /// Only the two timestamps are typed, and both are nullable, so a row can have neither.
        /// </summary>
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
    }
    
    /// <summary>
    /// IsUsed is a non-nullable bool, so a new instance starts as false until something sets it.
    /// </summary>
    public class SecurityCode
    {
        public int Id { get; set; }
        /// <summary>
        /// The property cannot be named SecurityCode because C# forbids a member with the same name
        /// as its enclosing type. The suffix is needed for the class to compile.
        /// </summary>
        public string SecurityCode1 { get; set; }
        public bool IsUsed { get; set; }
    }
    
    /// <summary>
    /// Names mix snake_case and PascalCase across its properties. Amount and fee are
    /// Nullable&lt;int&gt;, while TotalAmount and HappyMoneyAmount are Nullable&lt;decimal&gt;, so
    /// code that combines them must convert types and handle null on both sides.
    /// </summary>
    public class SendPayout
    {
        public int id { get; set; }
        public string merchantid { get; set; }
        public long BatchId { get; set; }
        public string SendPayoutId { get; set; }
        public Nullable<int> Amount { get; set; }
        public string order_number { get; set; }
        public string state { get; set; }
        public string trace_id { get; set; }
        public string currency { get; set; }
        public string application { get; set; }
        public string source { get; set; }
        public string destination { get; set; }
        /// <summary>
        /// ready_to_settle_at is a string, unlike created_at and updated_at, so it must be parsed
        /// before it can be compared with them.
        /// </summary>
        public string ready_to_settle_at { get; set; }
        public Nullable<int> fee { get; set; }
        public string statement_descriptor { get; set; }
        public string type { get; set; }
        public string messages { get; set; }
        public string raw { get; set; }
        /// <summary>
        /// created_at and updated_at are non-nullable, so a row whose dates were never set reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime created_at { get; set; }
        public System.DateTime updated_at { get; set; }
        public string idempotency_id { get; set; }
        public string merchant_identity { get; set; }
        public string subtype { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        public Nullable<decimal> HappyMoneyAmount { get; set; }
        public Nullable<bool> IsHappyMoney { get; set; }
        public string CardNumber { get; set; }
    
        /// <summary>
        /// Declared virtual so a derived type can override it. The object it holds and the BatchId
        /// value are separate properties, and nothing here keeps them in step.
        /// </summary>
        public virtual BatchDetail BatchDetail { get; set; }
    }
    
    /// <summary>
    /// Each row carries its own TotalRecord, so a page's total count is read from any one row. An
    /// empty result has no row and so no total to read.
    /// </summary>
    public class SerialNumberPaging_Result
    {
        public Nullable<int> TotalRecord { get; set; }
        public int Id { get; set; }
        public string SerialNumber { get; set; }
        public string DeviceName { get; set; }
        public bool IsUsed { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public bool IsUsa { get; set; }
    }
    
    /// <summary>
    /// TipAmount is a double, so binary rounding applies. For example, 0.1 + 0.2 gives
    /// 0.30000000000000004. Round it before comparing it with decimal amounts used elsewhere.
    /// </summary>
    public class ServerTransactionDetail
    {
        public int ID { get; set; }
        public string ServerId { get; set; }
        public int TransactionId { get; set; }
        public double TipAmount { get; set; }
        public System.DateTime TransactionDateTime { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// Nullable, unlike the required int TransactionId, so a row may carry only the first id.
        /// </summary>
        public Nullable<int> UaTransactionId { get; set; }
    }
    
    /// <summary>
    /// IsErrorOccured has three states: true, false and null. StartDateTime and EndDateTime are
    /// independent nullables, so a duration needs both.
    /// </summary>
    public class ServiceLogDetail
    {
        public int Id { get; set; }
        public string ServiceType { get; set; }
        public Nullable<System.DateTime> StartDateTime { get; set; }
        public Nullable<System.DateTime> EndDateTime { get; set; }
        public Nullable<bool> IsErrorOccured { get; set; }
        public string LogDetail { get; set; }
    }
    
    public class ServiceType
    {
        public int ID { get; set; }
        public string ServiceTypeName { get; set; }
    }
    
    public class SiteDetail
    {
        public int ID { get; set; }
        public string SiteName { get; set; }
        public string HeaderLogo { get; set; }
        public string PhoneNumber { get; set; }
        public string LogoIcon { get; set; }
    }
    
    /// <summary>
    /// Has the same module, group and role columns as SPRolesWithPermissions_Result, plus RoleID
    /// and RolePermissionId. Only this shape lets a row be matched back to a specific role
    /// permission.
    /// </summary>
    public class SPGetListRolesPermissions_Result
    {
        public int ModuleID { get; set; }
        public string ModuleName { get; set; }
        public int ModuleGroupID { get; set; }
        public string ModuleGroupName { get; set; }
        public int RoleID { get; set; }
        public string RoleName { get; set; }
        public Nullable<int> UserId { get; set; }
        /// <summary>
        /// IsAllow is required, so it is always true or false. IsRetail is nullable and can be
        /// unknown.
        /// </summary>
        public bool IsAllow { get; set; }
        public Nullable<bool> IsRetail { get; set; }
        public int RolePermissionId { get; set; }
    }
    
    /// <summary>
    /// IsRecurring is an int, not a bool, so callers test its value against a number. RecurringID
    /// and RepeatCount are nullable, while TotalInvoice is always set.
    /// </summary>
    public class SpInvoiceReminderDetails_Result
    {
        public int InvoiceID { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public string ReminderType { get; set; }
        /// <summary>
        /// Start and EndValue are strings, not dates. Their content has to be parsed by the reader,
        /// who decides how to do it.
        /// </summary>
        public string Start { get; set; }
        public string RepeatType { get; set; }
        public Nullable<int> RepeatCount { get; set; }
        public string EndType { get; set; }
        public string EndValue { get; set; }
        public int TotalInvoice { get; set; }
        public Nullable<int> RecurringID { get; set; }
        public int IsRecurring { get; set; }
        public Nullable<System.DateTime> Reminderdate { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerEmailId { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<System.DateTime> issuedate { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<int> UserId { get; set; }
        /// <summary>
        /// TotalAmount is Nullable&lt;double&gt; here, unlike the decimal amounts in the split
        /// payment types, so mixing them needs an explicit conversion.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public string RecieptNumber { get; set; }
        public string Message { get; set; }
        public string Type { get; set; }
    }
    
    /// <summary>
    /// SplitCloverId_Result, SplitId_Result, SplitId__Result and SplitStringType_Result each hold a
    /// single string Item. A value can be copied between them field for field.
    /// </summary>
    public class SplitCloverId_Result
    {
        public string Item { get; set; }
    }
    
    public class SplitId_Result
    {
        public string Item { get; set; }
    }
    
    public class SplitId__Result
    {
        public string Item { get; set; }
    }
    
    /// <summary>
    /// Every amount and tax is a nullable decimal. Summing them with + follows C# lifted operators,
    /// so one null part makes the total null: 10.00m + null is null, while 10.00m + 0m is 10.00m.
    /// </summary>
    public class SplitPaymentDetail
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public string OrderId { get; set; }
        public Nullable<int> Guests { get; set; }
        public Nullable<decimal> TransactionAmount { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        public Nullable<decimal> GuestAmount { get; set; }
        public Nullable<decimal> StateTax { get; set; }
        public Nullable<decimal> MunicipalTax { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public Nullable<decimal> ServiceTax { get; set; }
        public Nullable<decimal> GuestStateTaxA { get; set; }
        public Nullable<decimal> GuestMunicipalTaxA { get; set; }
        public Nullable<decimal> GuestReducedStateTaxA { get; set; }
        public Nullable<decimal> GuestServiceTaxA { get; set; }
        public string TaxType { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<decimal> TipAmount { get; set; }
        public Nullable<decimal> GuestTipAmount { get; set; }
        public Nullable<decimal> GuestTransactionAmount { get; set; }
        public Nullable<decimal> FoodAmount { get; set; }
        public Nullable<decimal> GuestFoodAmount { get; set; }
        /// <summary>
        /// Person, PersonTipAmount and IsFullTip are non-nullable. They always hold a value and
        /// default to 0, 0m and false rather than reading as missing.
        /// </summary>
        public int Person { get; set; }
        public decimal PersonTipAmount { get; set; }
        public bool IsFullTip { get; set; }
    }
    
    /// <summary>
    /// Has the same order, guest, tax and food columns as SplitPaymentDetail but no tip or
    /// per-person fields. Copying between the two types drops those values.
    /// </summary>
    public class SplitPaymentDetailsRetail
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public string OrderId { get; set; }
        public Nullable<int> Guests { get; set; }
        public Nullable<decimal> TransactionAmount { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        public Nullable<decimal> GuestAmount { get; set; }
        public Nullable<decimal> StateTax { get; set; }
        public Nullable<decimal> MunicipalTax { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public Nullable<decimal> ServiceTax { get; set; }
        public Nullable<decimal> GuestStateTaxA { get; set; }
        public Nullable<decimal> GuestMunicipalTaxA { get; set; }
        public Nullable<decimal> GuestReducedStateTaxA { get; set; }
        public Nullable<decimal> GuestServiceTaxA { get; set; }
        public string TaxType { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<decimal> GuestTransactionAmount { get; set; }
        public Nullable<decimal> FoodAmount { get; set; }
        public Nullable<decimal> GuestFoodAmount { get; set; }
    }
    
    public class SplitStringType_Result
    {
        public string Item { get; set; }
    }
    
    /// <summary>
    /// Its one property is named Value, not Item as in the other split result types, so code
    /// written for those does not fit this one.
    /// </summary>
    public class SplitString_Result
    {
        public string Value { get; set; }
    }
    
    /// <summary>
    /// ErrorNumber is nullable, so a row can carry a message with no number. Check HasValue before
    /// comparing it.
    /// </summary>
    public class spManualMerchantEntry_Result
    {
        public Nullable<int> ErrorNumber { get; set; }
        public string ErrorMessage { get; set; }
    }


    /// <summary>
    /// AllTableId is the row's own key. The separate nullable Id is a different value, so the two
    /// must not be swapped.
    /// </summary>
    public class Spos_AllTable
    {
        public int AllTableId { get; set; }
        public Nullable<int> Code { get; set; }
        public string Message { get; set; }
        public Nullable<int> Id { get; set; }
        public string Name { get; set; }
        public Nullable<int> PosTableId { get; set; }
        public Nullable<int> RevenueCenterId { get; set; }
        public string RevenueCenterName { get; set; }
        public string Status { get; set; }
    }
    
    /// <summary>
    /// Code, Message and Status repeat across these types. Here Status is lowercase and
    /// ResponseBody keeps the whole reply as one string.
    /// </summary>
    public class Spos_CreateTicket
    {
        public int CreateTicketId { get; set; }
        public Nullable<int> Code { get; set; }
        public string Message { get; set; }
        public string ResponseBody { get; set; }
        public string status { get; set; }
    }
    
    public class SPOs_Discount
    {
        public int Id { get; set; }
        public Nullable<int> Code { get; set; }
        public string Message { get; set; }
        public Nullable<int> DiscountId { get; set; }
        public string DiscountName { get; set; }
        public Nullable<decimal> DiscountRate { get; set; }
        public string DiscountStatus { get; set; }
        public string Status { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
    
    /// <summary>
    /// EmpId is an int key, while the lowercase id is a string. They are distinct values, and only
    /// EmpId is required.
    /// </summary>
    public class Spos_Employees
    {
        public int EmpId { get; set; }
        public Nullable<int> Code { get; set; }
        public string Message { get; set; }
        public string FirstName { get; set; }
        public string id { get; set; }
        public string LastName { get; set; }
        public string PosId { get; set; }
        public string Status { get; set; }
    }
    
    public class SPOs_ItemsToTicket
    {
        public int Id { get; set; }
        public Nullable<int> Code { get; set; }
        public string Message { get; set; }
        public string ResponseBody { get; set; }
        public string Status { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
    
    /// <summary>
    /// Quantities and sequences are nullable ints, and prices are nullable decimals. A line total
    /// from price and quantity is null whenever either is missing.
    /// </summary>
    public class SPOS_Items_Details
    {
        public int Id { get; set; }
        public Nullable<int> dtl_id { get; set; }
        public Nullable<int> item_id { get; set; }
        public Nullable<int> item_seq { get; set; }
        public Nullable<int> ticketDetail_id { get; set; }
        public Nullable<decimal> menu_price { get; set; }
        public string name { get; set; }
        public Nullable<int> parent_item_seq { get; set; }
        public Nullable<decimal> price { get; set; }
        public string price_level { get; set; }
        public Nullable<int> quantity { get; set; }
        public Nullable<System.DateTime> Datetimestamp { get; set; }
        /// <summary>
        /// void_flag is required, so it reads false unless set.
        /// </summary>
        public bool void_flag { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
    
    public class SPOs_OpenTicketId
    {
        public int Id { get; set; }
        public Nullable<int> Code { get; set; }
        public string Message { get; set; }
        public string OpenTicketId { get; set; }
        public string Status { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
    
    public class SPOs_OrderType
    {
        public int Id { get; set; }
        public Nullable<int> Code { get; set; }
        public string Message { get; set; }
        public Nullable<bool> IsAavailable { get; set; }
        public Nullable<int> OrderTypeId { get; set; }
        public string OrderTypeName { get; set; }
        public Nullable<int> OrderTypeSequence { get; set; }
        public string Status { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
    
    /// <summary>
    /// Unlike most of these types, it has no Code value, only Message and Status.
    /// </summary>
    public class SPOs_RevenueCenters
    {
        public int RevenueId { get; set; }
        public string Message { get; set; }
        public Nullable<int> Id { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
    
    /// <summary>
    /// The key here is SPOId, not Id. Obj_num is Nullable&lt;int&gt;, but SPOS_tender_type stores
    /// obj_num as a string, so moving it between the two needs parsing.
    /// </summary>
    public class SPOs_TenderTypesDetails
    {
        public int SPOId { get; set; }
        public Nullable<int> Code { get; set; }
        public string Message { get; set; }
        public Nullable<bool> Allows_tips { get; set; }
        public string Name { get; set; }
        public Nullable<int> Obj_num { get; set; }
        public Nullable<int> Tmed_Seq { get; set; }
        public string Type { get; set; }
        public string Status { get; set; }
    }
    
    /// <summary>
    /// allows_tips is a required bool here, while SPOs_TenderTypesDetails has Allows_tips as
    /// Nullable&lt;bool&gt;. Copying the other way must decide what a null becomes.
    /// </summary>
    public class SPOS_tender_type
    {
        public int Id { get; set; }
        public bool allows_tips { get; set; }
        public Nullable<int> payment_Id { get; set; }
        public Nullable<int> TicketDetail_id { get; set; }
        public string name { get; set; }
        public string obj_num { get; set; }
        public Nullable<int> tmed_seq { get; set; }
        public string Ttype { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
    
    /// <summary>
    /// check_id, check_number and check_sequence are strings. S_Open is a required bool, and both
    /// ticket times are nullable, so a row can have no close time.
    /// </summary>
    public class SPOS_TicketDetails
    {
        public int Id { get; set; }
        public Nullable<int> code { get; set; }
        public string message { get; set; }
        public string check_id { get; set; }
        public string check_number { get; set; }
        public string check_sequence { get; set; }
        public Nullable<System.DateTime> closed_datetime { get; set; }
        public Nullable<int> guest_count { get; set; }
        public bool S_Open { get; set; }
        public Nullable<System.DateTime> opened_datetime { get; set; }
        public string order_type { get; set; }
        public string Tstatus { get; set; }
        public Nullable<System.DateTime> CreatedDateTime { get; set; }
    }
    
    /// <summary>
    /// TicketDetailId and dtl_id are separate nullable ints. A discount row may carry either one,
    /// both or neither.
    /// </summary>
    public class SPOS_TicketDetailsDiscount
    {
        public int Id { get; set; }
        public Nullable<int> TicketDetailId { get; set; }
        public Nullable<decimal> discount_amount { get; set; }
        public Nullable<int> discount_id { get; set; }
        public string discount_name { get; set; }
        public Nullable<int> dtl_id { get; set; }
        public string reference { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
    
    public class SPOS_TicketDetails_Payments
    {
        public int Id { get; set; }
        public string account_last_four { get; set; }
        public Nullable<decimal> amount { get; set; }
        public Nullable<int> ticketDetail_id { get; set; }
        public Nullable<int> dtl_id { get; set; }
        public Nullable<System.DateTime> Datetimestamp { get; set; }
        public Nullable<decimal> tip { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
    
    /// <summary>
    /// Rev_Id is this row's key, and the nullable Id is a separate value.
    /// </summary>
    public class SPOS_TicketDetails_revenue_center
    {
        public int Rev_Id { get; set; }
        public Nullable<int> Id { get; set; }
        public string name { get; set; }
        public Nullable<int> TicketDetail_id { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
    
    /// <summary>
    /// serverId is the key, and the lowercase nullable id is a separate value.
    /// </summary>
    public class SPOS_TicketDetails_Server
    {
        public int serverId { get; set; }
        public Nullable<int> id { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public Nullable<int> TicketDetail_id { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
    
    /// <summary>
    /// All totals are nullable decimals. Recomputing amount_due from the parts follows C# lifted
    /// operators, so subtotal + tax with tax null yields null. Use GetValueOrDefault when a missing
    /// part should count as 0.
    /// </summary>
    public class SPOS_TicketDetails_Totals
    {
        public int Id { get; set; }
        public Nullable<decimal> amount_due { get; set; }
        public Nullable<decimal> discount_total { get; set; }
        public Nullable<decimal> other_charges { get; set; }
        public Nullable<decimal> payment_total { get; set; }
        public Nullable<decimal> service_charges { get; set; }
        public Nullable<decimal> subtotal { get; set; }
        public Nullable<decimal> tax { get; set; }
        public Nullable<int> TicketDetail_id { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
    
    /// <summary>
    /// It has Message, ResponseBody and Status but no Code, unlike SPOs_ItemsToTicket.
    /// </summary>
    public class SPOs_VoidTicket
    {
        public int Id { get; set; }
        public string Message { get; set; }
        public string ResponseBody { get; set; }
        public string Status { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
    
    /// <summary>
    /// It lacks RoleID and RolePermissionId, so rows are told apart only by module, group, role
    /// name and user.
    /// </summary>
    public class SPRolesWithPermissions_Result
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
}
