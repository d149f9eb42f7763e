/*
 * Exposes the mobile app's database through an Entity Framework 6 DbContext: one DbSet per mapped
 * table or view, plus typed wrappers for store functions and stored procedures. Every wrapper uses
 * the same pattern. It turns each argument into an ObjectParameter, using the value when one is
 * present and a typed, valueless parameter when the argument is null, so the database still gets a
 * parameter of the right type set to NULL. Composable functions return a deferred IQueryable built
 * with CreateQuery. Procedures run at once through ExecuteFunction and return either an
 * ObjectResult or an affected-row count.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Linq;
    using System.Data.Entity.Infrastructure;
    using MobileDigitalGiftCardDetails = GiftCardTransaction.Entities.MobileDigitalGiftCardDetails;

    public partial class MobileApp_Entities : DbContext
    {
        /// <summary>
        /// The sets are virtual, so a subclass or test double can override any of them. The sets
        /// and the wrapper methods below all share this context's connection and change tracker.
        /// </summary>
        public virtual DbSet<MobileModuleGroup> MobileModuleGroup { get; set; }
    
    	/// <summary>
    	/// The entity type here comes from the using alias at the top of the file, which points
    	/// into GiftCardTransaction.Entities rather than into MobileApp.DAL, so this set is the
    	/// only one whose element type lives outside this namespace.
    	/// </summary>
    	public virtual DbSet<MobileDigitalGiftCardDetails> MobileDigitalGiftCardDetails { get; set; }
    	public virtual DbSet<UserNotificationSettings> UserNotificationSettings { get; set; }
    	public virtual DbSet<VRolePermission> VRolePermission { get; set; }
    	public virtual DbSet<MobileOrderDiscount> MobileOrderDiscount { get; set; }
    	public virtual DbSet<MerchantDocument> MerchantDocument { get; set; }
    	public virtual DbSet<MobileItemTaxInvoice> MobileItemTaxInvoice { get; set; }
    	public virtual DbSet<MobileItemDiscount> MobileItemDiscount { get; set; }
    	public virtual DbSet<MobileUserloginHistory> MobileUserloginHistory { get; set; }
    	public virtual DbSet<MerchantPaymentMode> MerchantPaymentMode { get; set; }
    	public virtual DbSet<MobileModifier> MobileModifier { get; set; }
    	public virtual DbSet<AppSetting> AppSetting { get; set; }
    	public virtual DbSet<TapMerchantDetails> TapMerchantDetails { get; set; }
    	public virtual DbSet<VOrderStatus> VOrderStatus { get; set; }
    	public virtual DbSet<TBL_WalletPaymentInfo> TBL_WalletPaymentInfo { get; set; }
    	public virtual DbSet<ViewAllTransactionInfo> ViewAllTransactionInfo { get; set; }
    	public virtual DbSet<ACHTransactionsInfo> ACHTransactionsInfo { get; set; }
    	public virtual DbSet<DatawireRegistrationTerminalId> DatawireRegistrationTerminalId { get; set; }
    	public virtual DbSet<MobileLabel> MobileLabel { get; set; }
    	public virtual DbSet<BatchDetail> BatchDetail { get; set; }
    	public virtual DbSet<BankDetails> BankDetails { get; set; }
    	public virtual DbSet<Risk_VMerchantInfo> Risk_VMerchantInfo { get; set; }
    	public virtual DbSet<MobileItemModifier> MobileItemModifier { get; set; }
    	public virtual DbSet<MobileSplitOrderDiscount> MobileSplitOrderDiscount { get; set; }
    	public virtual DbSet<BatchTransactionDetail> BatchTransactionDetail { get; set; }
    	public virtual DbSet<MobileRole> MobileRole { get; set; }
    	public virtual DbSet<MobileInventoryDetails> MobileInventoryDetails { get; set; }
    	public virtual DbSet<CashRegister> CashRegister { get; set; }
    	public virtual DbSet<CheckDetail> CheckDetail { get; set; }
    	public virtual DbSet<TipAdjustment> TipAdjustment { get; set; }
    	public virtual DbSet<tbl_CustomerInformation> tbl_CustomerInformation { get; set; }
    	public virtual DbSet<VRecurringScheduleForMobile> VRecurringScheduleForMobile { get; set; }
    	public virtual DbSet<RecurringHistory> RecurringHistory { get; set; }
    	public virtual DbSet<RecurringSchedule> RecurringSchedule { get; set; }
    	public virtual DbSet<CashRegisterRecords> CashRegisterRecords { get; set; }
    	public virtual DbSet<FinalCashRegister> FinalCashRegister { get; set; }
    	public virtual DbSet<AssignTable> AssignTable { get; set; }
    	public virtual DbSet<SeatingGroup> SeatingGroup { get; set; }
    	public virtual DbSet<VGetUserDashboardDetails> VGetUserDashboardDetails { get; set; }
    	public virtual DbSet<AddRegister> AddRegister { get; set; }
    	public virtual DbSet<Vgettableorderdetails> Vgettableorderdetails { get; set; }
    	/// <summary>
    	/// GiftCardOfferAds is a different CLR type from GiftCardOfferAd further down, each with
    	/// its own set, so code must pick the set whose type it actually works with.
    	/// </summary>
    	public virtual DbSet<GiftCardOfferAds> GiftCardOfferAds { get; set; }
    	public virtual DbSet<VGetDigitalGiftCardDetails> VGetDigitalGiftCardDetails { get; set; }
    	public virtual DbSet<User> User { get; set; }
    	public virtual DbSet<OrderConfiguration> OrderConfiguration { get; set; }
    	public virtual DbSet<MerchantSignatureStatus> MerchantSignatureStatus { get; set; }
    	public virtual DbSet<ATHMovilToken> ATHMovilToken { get; set; }
    	public virtual DbSet<TableDetails> TableDetails { get; set; }
    	public virtual DbSet<ACHMerchantChangeReport> ACHMerchantChangeReport { get; set; }
    	public virtual DbSet<ACHProfitStarReport> ACHProfitStarReport { get; set; }
    	public virtual DbSet<ElvibexLogDetails> ElvibexLogDetails { get; set; }
    	public virtual DbSet<GiftCard> GiftCard { get; set; }
    	public virtual DbSet<GiftCardOfferAd> GiftCardOfferAd { get; set; }
    	public virtual DbSet<MobileItemsDetails> MobileItemsDetails { get; set; }
    	public virtual DbSet<AllowedPaymentMethod> AllowedPaymentMethod { get; set; }
    	public virtual DbSet<SyncInfo> SyncInfo { get; set; }
    	public virtual DbSet<ElvibexServiceLog> ElvibexServiceLog { get; set; }
    	public virtual DbSet<ATHMovilData> ATHMovilData { get; set; }
    	public virtual DbSet<AthWebHookData> AthWebHookData { get; set; }
    	public virtual DbSet<GiactDetails> GiactDetails { get; set; }
    	public virtual DbSet<GuestDetails> GuestDetails { get; set; }
    	public virtual DbSet<TableLogsDetails> TableLogsDetails { get; set; }
    	public virtual DbSet<InvoiceDetails> InvoiceDetails { get; set; }
    	public virtual DbSet<MobilePaymentDetail> MobilePaymentDetail { get; set; }
    	public virtual DbSet<GetTenderReports> GetTenderReports { get; set; }
    	public virtual DbSet<BusinessDetail> BusinessDetail { get; set; }
    	public virtual DbSet<MerchantBasicInformation> MerchantBasicInformation { get; set; }
    	public virtual DbSet<MobileUserDetails> MobileUserDetails { get; set; }
    	public virtual DbSet<MobileUserVerification> MobileUserVerification { get; set; }
    	public virtual DbSet<CardONFileInfo> CardONFileInfo { get; set; }
    	public virtual DbSet<ReceiptConfiguration> ReceiptConfiguration { get; set; }
    
        /// <summary>
        /// DbFunction binds this method to the store function of the same name in the
        /// MobileApp_Entities namespace, so it can also appear inside LINQ to Entities queries and
        /// be translated there instead of being called directly.
        /// </summary>
        [DbFunction("MobileApp_Entities", "Payout_GetAvgTierELVIBEX")]
        public virtual IQueryable<Payout_GetAvgTierELVIBEX_Result> Payout_GetAvgTierELVIBEX(Nullable<int> feeClass)
        {
            // A null feeClass becomes a parameter typed as int with no value, which reaches the
            // function as NULL. The name "FeeClass" must match the @FeeClass placeholder in the
            // query text, or the parameter will not bind.
            var feeClassParameter = feeClass.HasValue ?
                new ObjectParameter("FeeClass", feeClass) :
                new ObjectParameter("FeeClass", typeof(int));
    
            // The cast to IObjectContextAdapter reaches the underlying ObjectContext. CreateQuery
            // only builds an Entity SQL expression, so nothing runs until the result is
            // enumerated, and any Where or Select added first is folded into the same SQL
            // statement.
            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<Payout_GetAvgTierELVIBEX_Result>("[MobileApp_Entities].[Payout_GetAvgTierELVIBEX](@FeeClass)", feeClassParameter);
        }

        /// <summary>
        /// Follows the same pattern as the average-tier function: same FeeClass parameter, same
        /// null handling and same deferred, composable result.
        /// </summary>
        [DbFunction("MobileApp_Entities", "Payout_GetFeeRangeELVIBEX")]
        public virtual IQueryable<Payout_GetFeeRangeELVIBEX_Result> Payout_GetFeeRangeELVIBEX(Nullable<int> feeClass)
        {
            var feeClassParameter = feeClass.HasValue ?
                new ObjectParameter("FeeClass", feeClass) :
                new ObjectParameter("FeeClass", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<Payout_GetFeeRangeELVIBEX_Result>("[MobileApp_Entities].[Payout_GetFeeRangeELVIBEX](@FeeClass)", feeClassParameter);
        }

        /// <summary>
        /// Also a composable table-valued function, so the rows can be joined or filtered in LINQ
        /// before the query is sent.
        /// </summary>
        [DbFunction("MobileApp_Entities", "SplitString")]
        public virtual IQueryable<SplitString_Result> SplitString(string strString)
        {
            // Only null turns into a typed NULL string. An empty string is not null, so it is
            // passed through as a real value.
            var strStringParameter = strString != null ?
                new ObjectParameter("strString", strString) :
                new ObjectParameter("strString", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<SplitString_Result>("[MobileApp_Entities].[SplitString](@strString)", strStringParameter);
        }
    
        /// <summary>
        /// The non-generic ExecuteFunction runs the procedure right away and returns the number of
        /// rows affected as the database reports it, not a new key. With SQL Server that count can
        /// be -1 if the procedure suppresses row counts.
        /// </summary>
        public virtual int AddCustomer(string name, string country)
        {
            // A null name and a null country each go out as a typed NULL string, so the procedure
            // receives both parameters every time.
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));
    
            var countryParameter = country != null ?
                new ObjectParameter("Country", country) :
                new ObjectParameter("Country", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("AddCustomer", nameParameter, countryParameter);
        }
    
        /// <summary>
        /// responseIds is sent as one string value, and this wrapper does no splitting or checking
        /// of its own. The userId and the two dates follow the nullable pattern, so leaving a date
        /// out sends NULL.
        /// </summary>
        public virtual ObjectResult<ElvibexDetailReportData_Result> ElvibexDetailReportData(Nullable<int> userId, string responseIds, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));
    
            var responseIdsParameter = responseIds != null ?
                new ObjectParameter("responseIds", responseIds) :
                new ObjectParameter("responseIds", typeof(string));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
    
            // ExecuteFunction<T> runs the procedure when this line executes, and the returned
            // ObjectResult can be enumerated only once. Callers that need the rows more than once
            // should materialize them, for example with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ElvibexDetailReportData_Result>("ElvibexDetailReportData", userIdParameter, responseIdsParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// The parameter order differs from ElvibexDetailReportData, with responseIds coming last.
        /// Callers that switch between the two reports must not rely on positional order.
        /// </summary>
        public virtual ObjectResult<ElvibexTotalReportData_Result> ElvibexTotalReportData(Nullable<int> userId, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string responseIds)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
    
            // As in the detail report, a null responseIds becomes a typed NULL string. Only its
            // position in the signature and in the ExecuteFunction argument list is different.
            var responseIdsParameter = responseIds != null ?
                new ObjectParameter("responseIds", responseIds) :
                new ObjectParameter("responseIds", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ElvibexTotalReportData_Result>("ElvibexTotalReportData", userIdParameter, startDateParameter, endDateParameter, responseIdsParameter);
        }
    
        /// <summary>
        /// Because the parameter is nullable, a missing isActive is sent as NULL and not as false,
        /// so the procedure sees three distinct states: true, false and NULL.
        /// </summary>
        public virtual ObjectResult<BindGiftCardDetail_Result> BindGiftCardDetail(Nullable<bool> isActive)
        {
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<BindGiftCardDetail_Result>("BindGiftCardDetail", isActiveParameter);
        }
    
        /// <summary>
        /// Takes no parameters, so only the function name is passed. Each call runs the procedure
        /// again and returns a fresh single-use result.
        /// </summary>
        public virtual ObjectResult<BindMerchantAccountPRofile_Result> BindMerchantAccountPRofile()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<BindMerchantAccountPRofile_Result>("BindMerchantAccountPRofile");
        }
    
        /// <summary>
        /// Builds five parameters in signature order. tokenStatus works like isActive above: null
        /// gives a typed NULL bool, which is different from false, while null strings give typed
        /// NULL strings.
        /// </summary>
        public virtual ObjectResult<CheckGiftCardUserByToken_Result> CheckGiftCardUserByToken(Nullable<int> userId, string merchantId, string token, Nullable<bool> tokenStatus, string category)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            var tokenParameter = token != null ?
                new ObjectParameter("Token", token) :
                new ObjectParameter("Token", typeof(string));
    
            var tokenStatusParameter = tokenStatus.HasValue ?
                new ObjectParameter("TokenStatus", tokenStatus) :
                new ObjectParameter("TokenStatus", typeof(bool));
    
            var categoryParameter = category != null ?
                new ObjectParameter("Category", category) :
                new ObjectParameter("Category", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CheckGiftCardUserByToken_Result>("CheckGiftCardUserByToken", userIdParameter, merchantIdParameter, tokenParameter, tokenStatusParameter, categoryParameter);
        }
    
        /// <summary>
        /// Returns the affected-row count from the non-generic ExecuteFunction rather than a result
        /// set. Any row the procedure selects is not passed back through this method. A null userId
        /// or stan goes out as a typed NULL int.
        /// </summary>
        public virtual int CheckInvoiceNumber(Nullable<int> userId, Nullable<int> stan)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var stanParameter = stan.HasValue ?
                new ObjectParameter("Stan", stan) :
                new ObjectParameter("Stan", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CheckInvoiceNumber", userIdParameter, stanParameter);
        }
    
        /// <summary>
        /// The result is a sequence of scalar nullable bools. Reading it with FirstOrDefault gives
        /// null both when no row comes back and when the row's value is NULL, so a caller cannot
        /// tell those two cases apart that way.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> CheckUserExists(string userName)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("CheckUserExists", userNameParameter);
        }
    
        /// <summary>
        /// Same shape as CheckUserExists, except each row materializes into a complex result type
        /// instead of a single scalar.
        /// </summary>
        public virtual ObjectResult<CheckUserNameAvailability_Result> CheckUserNameAvailability(string userName)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CheckUserNameAvailability_Result>("CheckUserNameAvailability", userNameParameter);
        }
    
        /// <summary>
        /// userId, userName and password each follow the nullable pattern, so any omitted argument
        /// still reaches the procedure as a typed NULL. The password string is passed exactly as
        /// received, with no change made here.
        /// </summary>
        public virtual ObjectResult<ChekUserForRetailandRestaurant_Result> ChekUserForRetailandRestaurant(Nullable<int> userId, string userName, string password)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ChekUserForRetailandRestaurant_Result>("ChekUserForRetailandRestaurant", userIdParameter, userNameParameter, passwordParameter);
        }
    
        /// <summary>
        /// Runs the delete at once and returns the affected-row count. A null customerId is sent as
        /// NULL, and what the procedure does with that is decided in the database, not here.
        /// </summary>
        public virtual int DeleteCustomer(Nullable<int> customerId)
        {
            var customerIdParameter = customerId.HasValue ?
                new ObjectParameter("customerId", customerId) :
                new ObjectParameter("customerId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeleteCustomer", customerIdParameter);
        }
    
        /// <summary>
        /// Same pattern as DeleteCustomer: UserId is sent as a typed int, or as NULL when missing,
        /// and the call returns the affected-row count.
        /// </summary>
        public virtual int DeleteUserDetails(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeleteUserDetails", userIdParameter);
        }
    
        /// <summary>
        /// Three string parameters plus a nullable bool. A null isPFACId is sent as NULL, which is
        /// different from passing false.
        /// </summary>
        public virtual ObjectResult<get_AssociatedMerchantwithAccountNumber_Result> get_AssociatedMerchantwithAccountNumber(string accountNumber, string merchantId, string merchantType, Nullable<bool> isPFACId)
        {
            var accountNumberParameter = accountNumber != null ?
                new ObjectParameter("AccountNumber", accountNumber) :
                new ObjectParameter("AccountNumber", typeof(string));
    
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            var isPFACIdParameter = isPFACId.HasValue ?
                new ObjectParameter("IsPFACId", isPFACId) :
                new ObjectParameter("IsPFACId", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<get_AssociatedMerchantwithAccountNumber_Result>("get_AssociatedMerchantwithAccountNumber", accountNumberParameter, merchantIdParameter, merchantTypeParameter, isPFACIdParameter);
        }
    
        /// <summary>
        /// The parameterless report procedures from here on all look alike: each call runs the
        /// procedure once on this context's connection and returns a single-use ObjectResult of its
        /// own result type.
        /// </summary>
        public virtual ObjectResult<Get_GlobalSalesPerformanceReport_Result> Get_GlobalSalesPerformanceReport()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_GlobalSalesPerformanceReport_Result>("Get_GlobalSalesPerformanceReport");
        }
    
        public virtual ObjectResult<Get_InqueryDataForImagingFile_Result> Get_InqueryDataForImagingFile()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_InqueryDataForImagingFile_Result>("Get_InqueryDataForImagingFile");
        }
    
        public virtual ObjectResult<Get_InqueryDataForImagingFileForChargeback_Result> Get_InqueryDataForImagingFileForChargeback()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_InqueryDataForImagingFileForChargeback_Result>("Get_InqueryDataForImagingFileForChargeback");
        }
    
        public virtual ObjectResult<Get_InqueryImagei2_Result> Get_InqueryImagei2()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_InqueryImagei2_Result>("Get_InqueryImagei2");
        }
    
        public virtual ObjectResult<Get_InqueryImagei3_Result> Get_InqueryImagei3()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_InqueryImagei3_Result>("Get_InqueryImagei3");
        }
    
        public virtual ObjectResult<Get_InqueryImageiComplite_Result> Get_InqueryImageiComplite()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_InqueryImageiComplite_Result>("Get_InqueryImageiComplite");
        }
    
        public virtual ObjectResult<Get_InqueryImagin_Result> Get_InqueryImagin()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_InqueryImagin_Result>("Get_InqueryImagin");
        }
    
        public virtual ObjectResult<Get_inqueryimagin1_Result> Get_inqueryimagin1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_inqueryimagin1_Result>("Get_inqueryimagin1");
        }
    
        public virtual ObjectResult<Get_SpecificMerchent_Result> Get_SpecificMerchent()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_SpecificMerchent_Result>("Get_SpecificMerchent");
        }
    
        /// <summary>
        /// Either end of the date range can be left out. For example, startDateTime null with
        /// endDateTime set sends StartDateTime as a typed NULL DateTime and EndDateTime as its
        /// value, and the procedure decides how an open range is read.
        /// </summary>
        public virtual ObjectResult<GetACHTransactionHistory_Result> GetACHTransactionHistory(Nullable<int> userID, Nullable<System.DateTime> startDateTime, Nullable<System.DateTime> endDateTime)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            var startDateTimeParameter = startDateTime.HasValue ?
                new ObjectParameter("StartDateTime", startDateTime) :
                new ObjectParameter("StartDateTime", typeof(System.DateTime));
    
            var endDateTimeParameter = endDateTime.HasValue ?
                new ObjectParameter("EndDateTime", endDateTime) :
                new ObjectParameter("EndDateTime", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetACHTransactionHistory_Result>("GetACHTransactionHistory", userIDParameter, startDateTimeParameter, endDateTimeParameter);
        }
    
        /// <summary>
        /// A null userId is sent as a typed NULL int rather than being rejected here, so whether
        /// that returns no customers or every customer depends on the procedure.
        /// </summary>
        public virtual ObjectResult<GetAllCustomer_Result> GetAllCustomer(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllCustomer_Result>("GetAllCustomer", userIdParameter);
        }
    
        /// <summary>
        /// Same single-parameter pattern as GetAllCustomer. The rows come back as
        /// GetAllInventory_Result objects, not as tracked entities from a DbSet, so changing them
        /// and calling SaveChanges does not write anything back.
        /// </summary>
        public virtual ObjectResult<GetAllInventory_Result> GetAllInventory(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllInventory_Result>("GetAllInventory", userIdParameter);
        }
    }
}
