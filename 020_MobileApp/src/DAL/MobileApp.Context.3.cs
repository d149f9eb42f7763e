/*
 * Defines plain property classes that hold rows from merchant, configuration, inventory, tax,
 * sales history and recurring payment query results. When rows are materialized into them, columns
 * bind to properties by name, so each name and its nullability must match the column it receives.
 * Several classes are near-copies that differ by one or two members. They are still distinct
 * types, so moving values between them means copying member by member. Types for the same idea
 * also differ between classes: AutoHostTime is a string in the configuration rows but a TimeSpan?
 * in the merchant info row.
 */
namespace MobileApp.DAL {
    
    using System;
    
    public partial class USP_InsertReoccurringType_Result
    {
        /// <summary>
        /// UserID is a non-nullable int, so a NULL in that column makes materialization throw.
        /// Every other value-type member of this row is nullable and comes back as null instead.
        /// </summary>
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SEC_CODE { get; set; }
        public string FIRST_NAME { get; set; }
        public string LAST_NAME { get; set; }
        public string ADDRESS1 { get; set; }
        public string CITY { get; set; }
        public string STATE { get; set; }
        public string ZIP { get; set; }
        public string PHONE_NUMBER { get; set; }
        public string ACCOUNT_TYPE { get; set; }
        public string IDENTIFIER { get; set; }
        public string ACCOUNT_NUMBER { get; set; }
        public Nullable<decimal> AMOUNT { get; set; }
        public Nullable<bool> IsRecurring { get; set; }
        public string RecurringType { get; set; }
        /// <summary>
        /// Date, Enddate and Executiondate are nullable, and lifted comparisons return false when
        /// either side is null. With Enddate null, both Date &lt; Enddate and Date &gt;= Enddate
        /// are false, so a range check has to test HasValue first.
        /// </summary>
        public Nullable<System.DateTime> Date { get; set; }
        public Nullable<System.DateTime> Enddate { get; set; }
        public string ROUTINGNUMBER { get; set; }
        public string CHECK_NUMBER { get; set; }
        /// <summary>
        /// Column-style casings such as address2 and AcH_userId stay as they are because binding is
        /// by name. Renaming a property for neatness would break its match with the column.
        /// </summary>
        public string address2 { get; set; }
        public string DL_NUMBER { get; set; }
        public string COMPANY_NAME { get; set; }
        public string COURTESY_CARD_ID { get; set; }
        public Nullable<System.DateTime> Executiondate { get; set; }
        public Nullable<int> AcH_userId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string EmailId { get; set; }
        public string Invoice { get; set; }
        public string Description { get; set; }
    }
    
    public partial class USP_LargeSingletransaction_Result
    {
        /// <summary>
        /// This result carries only two identifier strings, with no amounts or dates.
        /// </summary>
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
    }
    
    public partial class Usp_MerchantList_Result
    {
        /// <summary>
        /// Most members of this merchant record are strings, including counts and volumes such as
        /// SellersTransactionCount and SellersChargeVolume. Numeric use needs parsing, for example
        /// int.TryParse, which returns false on null, empty or non-numeric text instead of
        /// throwing.
        /// </summary>
        public string RecordType { get; set; }
        /// <summary>
        /// RecordNumber and SEDetailStatusChangeDate are nullable decimals rather than int or
        /// DateTime, so they hold the column's numeric value exactly as returned.
        /// </summary>
        public Nullable<decimal> RecordNumber { get; set; }
        public string SellerID { get; set; }
        public string Industry_SE_Number { get; set; }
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
        /// <summary>
        /// SignificantOwner1DateofBirth is a string, while the date-of-birth members for the
        /// authorized signer and owners 2 to 4 are decimal?. Code that treats all owners alike must
        /// convert each one according to its own type.
        /// </summary>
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
        public string SellersChargeVolume { get; set; }
        public string SellersTransactionCount { get; set; }
        public string SellersChargebackCount { get; set; }
        public Nullable<decimal> SellersChargebackAmount { get; set; }
        public string SellerEmailAddress { get; set; }
        public string SellerURL { get; set; }
        public string JCBIndicator { get; set; }
        public string SEDetailStatusCode { get; set; }
        public Nullable<decimal> SEDetailStatusChangeDate { get; set; }
        public string SellerStreetAddress2 { get; set; }
        public string SellerStreetAddress3 { get; set; }
        public string SellerStreetAddress4 { get; set; }
        public string SellerStreetAddress5 { get; set; }
        /// <summary>
        /// Owner 1's second to fifth street lines sit apart from its first line and city. Apart
        /// from that and the date-of-birth type, all four owner blocks have the same members:
        /// names, identification number, five street lines, city, region, postal and country code.
        /// </summary>
        public string SignificantOwner1StreetAddress2 { get; set; }
        public string SignificantOwner1StreetAddress3 { get; set; }
        public string SignificantOwner1StreetAddress4 { get; set; }
        public string SignificantOwner1StreetAddress5 { get; set; }
        public string Filler { get; set; }
        public string ClientDefined { get; set; }
        public string MerchantId { get; set; }
        public Nullable<System.DateTime> ModifyOn { get; set; }
        /// <summary>
        /// IsVerified and Id are the only non-nullable value types in this record. A NULL in either
        /// column makes materialization throw, while NULLs elsewhere give null.
        /// </summary>
        public bool IsVerified { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// Authorized signer address members start here, far from the signer's names and title
        /// earlier in the class. Property order has no effect on name-based binding.
        /// </summary>
        public string AuthorizedSignerIdentificationNumber { get; set; }
        public Nullable<decimal> AuthorizedSignerDateofBirth { get; set; }
        public string AuthorizedSignerStreetAddress1 { get; set; }
        public string AuthorizedSignerStreetAddress2 { get; set; }
        public string AuthorizedSignerStreetAddress3 { get; set; }
        public string AuthorizedSignerStreetAddress4 { get; set; }
        public string AuthorizedSignerStreetAddress5 { get; set; }
        public string AuthorizedSignerCityName { get; set; }
        public string AuthorizedSignerRegionCode { get; set; }
        public string AuthorizedSignerPostalCode { get; set; }
        public string AuthorizedSignerCountryCode { get; set; }
        public string SignificantOwner2FirstName { get; set; }
        public string SignificantOwner2LastName { get; set; }
        public string SignificantOwner2IdentificationNumber { get; set; }
        public Nullable<decimal> SignificantOwner2DateofBirth { get; set; }
        public string SignificantOwner2StreetAddress1 { get; set; }
        public string SignificantOwner2StreetAddress2 { get; set; }
        public string SignificantOwner2StreetAddress3 { get; set; }
        public string SignificantOwner2StreetAddress4 { get; set; }
        public string SignificantOwner2StreetAddress5 { get; set; }
        public string SignificantOwner2CityName { get; set; }
        public string SignificantOwner2RegionCode { get; set; }
        public string SignificantOwner2PostalCode { get; set; }
        public string SignificantOwner2CountryCode { get; set; }
        public string SignificantOwner3FirstName { get; set; }
        public string SignificantOwner3LastName { get; set; }
        public string SignificantOwner3IdentificationNumber { get; set; }
        public Nullable<decimal> SignificantOwner3DateofBirth { get; set; }
        public string SignificantOwner3StreetAddress1 { get; set; }
        public string SignificantOwner3StreetAddress2 { get; set; }
        public string SignificantOwner3StreetAddress3 { get; set; }
        public string SignificantOwner3StreetAddress4 { get; set; }
        public string SignificantOwner3StreetAddress5 { get; set; }
        public string SignificantOwner3CityName { get; set; }
        public string SignificantOwner3RegionCode { get; set; }
        public string SignificantOwner3PostalCode { get; set; }
        public string SignificantOwner3CountryCode { get; set; }
        public string SignificantOwner4FirstName { get; set; }
        public string SignificantOwner4LastName { get; set; }
        public string SignificantOwner4IdentificationNumber { get; set; }
        public Nullable<decimal> SignificantOwner4DateofBirth { get; set; }
        public string SignificantOwner4StreetAddress1 { get; set; }
        public string SignificantOwner4StreetAddress2 { get; set; }
        public string SignificantOwner4StreetAddress3 { get; set; }
        public string SignificantOwner4StreetAddress4 { get; set; }
        public string SignificantOwner4StreetAddress5 { get; set; }
        public string SignificantOwner4CityName { get; set; }
        public string SignificantOwner4RegionCode { get; set; }
        public string SignificantOwner4PostalCode { get; set; }
        public string SignificantOwner4CountryCode { get; set; }
        /// <summary>
        /// Start and termination dates are strings, unlike ModifyOn, which is DateTime?. Comparing
        /// them as strings orders them by characters rather than by time, so they need parsing
        /// before any date comparison.
        /// </summary>
        public string SellersStartDate { get; set; }
        public string SellersTerminationDate { get; set; }
    }
    
    public partial class USP_MerchantMigration_Result
    {
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
    }
    
    public partial class USP_MIDTIDForZendesk_Result
    {
        public string username { get; set; }
        public string emailid { get; set; }
    }
    
    public partial class usp_MobileConfigurationByEmail_Result
    {
        /// <summary>
        /// This class has the same members and types as usp_MobileConfiguration_Result.
        /// IsCollectTips is a plain bool here but bool? in the Result1 variant, so copying from
        /// that variant needs GetValueOrDefault(), which maps null to false.
        /// </summary>
        public bool IsCollectTips { get; set; }
        public bool IsRoundedTip { get; set; }
        public bool IsSyncing { get; set; }
        public bool IsEnableInvoiceNumber { get; set; }
        public bool IsEnableFeedback { get; set; }
        public string CountryCode { get; set; }
        /// <summary>
        /// DiscountOnCash, ActualDiscount and IsDiscountApply are separate columns. Nothing in this
        /// class computes one from another.
        /// </summary>
        public Nullable<decimal> DiscountOnCash { get; set; }
        public bool IsDiscountApply { get; set; }
        public Nullable<bool> IsReducedStateTax { get; set; }
        public Nullable<decimal> ActualDiscount { get; set; }
        public Nullable<bool> IsAutoHostTrue { get; set; }
        /// <summary>
        /// AutoHostTime is text here. Turning it into the TimeSpan? used by the merchant info row
        /// needs TimeSpan.TryParse, which returns false on null or unparsable text.
        /// </summary>
        public string AutoHostTime { get; set; }
    }
    
    public partial class usp_MobileConfigurationByEmail_Result1
    {
        /// <summary>
        /// IsCollectTips is the only member whose type differs from
        /// usp_MobileConfigurationByEmail_Result. As bool? it accepts a NULL column, and if
        /// (IsCollectTips == true) treats null as off.
        /// </summary>
        public Nullable<bool> IsCollectTips { get; set; }
        public bool IsRoundedTip { get; set; }
        public bool IsSyncing { get; set; }
        public bool IsEnableInvoiceNumber { get; set; }
        public bool IsEnableFeedback { get; set; }
        public string CountryCode { get; set; }
        public Nullable<decimal> DiscountOnCash { get; set; }
        public bool IsDiscountApply { get; set; }
        public Nullable<bool> IsReducedStateTax { get; set; }
        public Nullable<decimal> ActualDiscount { get; set; }
        public Nullable<bool> IsAutoHostTrue { get; set; }
        public string AutoHostTime { get; set; }
    }
    
    public partial class usp_MobileConfiguration_Result
    {
        public bool IsCollectTips { get; set; }
        public bool IsRoundedTip { get; set; }
        public bool IsSyncing { get; set; }
        public bool IsEnableInvoiceNumber { get; set; }
        public bool IsEnableFeedback { get; set; }
        public string CountryCode { get; set; }
        public Nullable<decimal> DiscountOnCash { get; set; }
        public bool IsDiscountApply { get; set; }
        public Nullable<bool> IsReducedStateTax { get; set; }
        public Nullable<decimal> ActualDiscount { get; set; }
        public Nullable<bool> IsAutoHostTrue { get; set; }
        public string AutoHostTime { get; set; }
    }
    
    public partial class usp_MobileDashboardSalesHistoryDetails_Result
    {
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// DateDay is int? and every tender amount is double?. Summing tenders with + gives null as
        /// soon as one is null: Cash 10.5 plus a null Credit gives null, while GetValueOrDefault()
        /// on each gives 10.5.
        /// </summary>
        public Nullable<int> DateDay { get; set; }
        public Nullable<double> Cash { get; set; }
        public Nullable<double> Credit { get; set; }
        public Nullable<double> Debit { get; set; }
        public Nullable<double> Check { get; set; }
        public Nullable<double> GiftCard { get; set; }
    }
    
    public partial class usp_MobileEnableFeedback_Result
    {
        /// <summary>
        /// These three flags also appear, with the same non-nullable bool types, in the
        /// configuration rows above.
        /// </summary>
        public bool IsEnableInvoiceNumber { get; set; }
        public bool IsEnableFeedback { get; set; }
        public bool IsSyncing { get; set; }
    }
    
    public partial class usp_MobileInventoryDetails_BKP_Result
    {
        /// <summary>
        /// This shorter inventory row has no CloverID, ModifiedDate, price, cost or stock members.
        /// Code written against usp_MobileInventoryDetails_Result cannot take it without mapping.
        /// </summary>
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public string ItemDesc { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string UPCCode { get; set; }
        public bool IsTaxable { get; set; }
        public string ImagePath { get; set; }
        public string Category { get; set; }
    }
    
    public partial class usp_MobileInventoryDetails_Result
    {
        public int ItemId { get; set; }
        public string CloverID { get; set; }
        public string ItemName { get; set; }
        public string ItemDesc { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>
        /// ModifiedDate is a non-nullable DateTime while CreatedDate is nullable. A NULL modified
        /// date makes materialization throw, but a NULL created date just gives null.
        /// </summary>
        public System.DateTime ModifiedDate { get; set; }
        public string UPCCode { get; set; }
        public bool IsTaxable { get; set; }
        public string ImagePath { get; set; }
        public string PriceType { get; set; }
        public string PriceUnit { get; set; }
        /// <summary>
        /// TaxRates, TaxId, ModifierID and ModifierGroupID are strings, so any numeric use of them
        /// needs parsing first.
        /// </summary>
        public string TaxRates { get; set; }
        public Nullable<decimal> Cost { get; set; }
        public Nullable<int> Quantity { get; set; }
        public Nullable<int> ReOrder_Qty { get; set; }
        /// <summary>
        /// CategoryID is long while ItemId and PriceTypeID are int. Assigning CategoryID to an int
        /// needs an explicit cast, which in an unchecked context silently truncates values above
        /// int.MaxValue, 2,147,483,647.
        /// </summary>
        public long CategoryID { get; set; }
        public string ModifierID { get; set; }
        public string ModifierGroupID { get; set; }
        public int PriceTypeID { get; set; }
        public bool IsDeleted { get; set; }
        public string Category { get; set; }
        public bool IsDefaultTax { get; set; }
        public Nullable<decimal> Discount { get; set; }
        /// <summary>
        /// Discount and AmountAfterDiscount are read as separate nullable decimals. No member
        /// computes either one from Amount.
        /// </summary>
        public Nullable<decimal> AmountAfterDiscount { get; set; }
        public Nullable<bool> CashDiscountEnable { get; set; }
        public string TaxId { get; set; }
    }
    
    public partial class usp_MobileInventoryDetails_Result1
    {
        /// <summary>
        /// Same members as usp_MobileInventoryDetails_Result, plus LabelID and IsRegister.
        /// IsRegister is not nullable, so a NULL in that column makes materialization throw.
        /// </summary>
        public int ItemId { get; set; }
        public string CloverID { get; set; }
        public string ItemName { get; set; }
        public string ItemDesc { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string ModifiedBy { get; set; }
        public System.DateTime ModifiedDate { get; set; }
        public string UPCCode { get; set; }
        public bool IsTaxable { get; set; }
        public string ImagePath { get; set; }
        public string PriceType { get; set; }
        public string PriceUnit { get; set; }
        public string TaxRates { get; set; }
        public Nullable<decimal> Cost { get; set; }
        public Nullable<int> Quantity { get; set; }
        public Nullable<int> ReOrder_Qty { get; set; }
        public long CategoryID { get; set; }
        public string ModifierID { get; set; }
        public string ModifierGroupID { get; set; }
        public int PriceTypeID { get; set; }
        public bool IsDeleted { get; set; }
        public string Category { get; set; }
        public string LabelID { get; set; }
        public bool IsDefaultTax { get; set; }
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> AmountAfterDiscount { get; set; }
        public Nullable<bool> CashDiscountEnable { get; set; }
        public string TaxId { get; set; }
        public bool IsRegister { get; set; }
    }
    
    public partial class usp_MobileItemTaxDetails_Result
    {
        /// <summary>
        /// Percentage is decimal? but TotalTax is double?, so arithmetic combining them needs an
        /// explicit cast on one side.
        /// </summary>
        public Nullable<int> TaxId { get; set; }
        public string TaxName { get; set; }
        public Nullable<decimal> Percentage { get; set; }
        public Nullable<double> TotalTax { get; set; }
    }
    
    public partial class usp_MobileMerchantInfoByUserId_Result
    {
        /// <summary>
        /// UserId and Parent_UserId are non-nullable ints. IsSubuser is an int rather than a bool,
        /// and C# has no int to bool conversion, so a condition must compare it with a number.
        /// </summary>
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserFullName { get; set; }
        public string MiddleName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public string PhoneNumber { get; set; }
        public string MerchantName { get; set; }
        public string ControlNumber { get; set; }
        public string UpdatedCountryCode { get; set; }
        public string MerchantId { get; set; }
        public string TapMerchantId { get; set; }
        public string TerminalId { get; set; }
        public string Parent_MerchantId { get; set; }
        public int IsSubuser { get; set; }
        public int Parent_UserId { get; set; }
        public Nullable<bool> IsBelviriaGo { get; set; }
        public string CardType { get; set; }
        public string BackgroundImagePath { get; set; }
        public string ReceiptConfigurationLogoImagePath { get; set; }
        public string LogoImagePath { get; set; }
        /// <summary>
        /// OrderNoteEnable and IsOrderNoteEnable are two separate columns, and setting one does not
        /// change the other.
        /// </summary>
        public Nullable<bool> OrderNoteEnable { get; set; }
        public Nullable<bool> IsCashierNameEnable { get; set; }
        public Nullable<bool> QRCodeEnable { get; set; }
        public Nullable<bool> ModifierGroupNamesEnable { get; set; }
        public Nullable<bool> OnlineReceiptURLEnable { get; set; }
        public Nullable<bool> ItemEnable { get; set; }
        public Nullable<bool> LogoFlagEnable { get; set; }
        public string RcBusinessName { get; set; }
        public string RcAddress { get; set; }
        public string RcCity { get; set; }
        public string RcState { get; set; }
        public string RcPostalCode { get; set; }
        public string RcPhoneNumber { get; set; }
        public string RcCustomHeaderText { get; set; }
        public string RcCustomFooterText { get; set; }
        public string RcModifiers { get; set; }
        public Nullable<bool> IsCustomerInformationEnable { get; set; }
        public Nullable<bool> IsAddSpaceReceiptsEnable { get; set; }
        public Nullable<bool> IsOrderNoteEnable { get; set; }
        public Nullable<bool> Is_ELVIBEX_Processor { get; set; }
        public Nullable<bool> Is_ELVIBEX_OptBlue { get; set; }
        public string MerchantZipCode { get; set; }
        public string MerchantCategoryCode { get; set; }
        /// <summary>
        /// AutoHostTime is TimeSpan? here, unlike the string in the configuration rows, so values
        /// from the two need conversion before they can be compared.
        /// </summary>
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        /// <summary>
        /// These tax values are non-nullable doubles, and ReducedStateTax is a non-nullable
        /// decimal. A NULL in any of them, or in IsTaxesEnables, makes materialization throw.
        /// </summary>
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public double ServiceTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public bool IsTaxesEnables { get; set; }
        public Nullable<bool> IsSevenPercentSuri { get; set; }
        public string AlternateEmailId { get; set; }
        public Nullable<bool> IsNotification { get; set; }
        public string MerchantTimeZone { get; set; }
        public string BusinessPhone { get; set; }
        public string MStreet { get; set; }
        public string BusinessAddress { get; set; }
    }
}
