/*
 * Entity Framework database-first context for the e-commerce database. The constructor binds it to
 * the connection string named ECommerceEntities, the DbSet properties give LINQ access to the
 * mapped tables, and the other methods call stored-procedure function imports. Each function
 * wrapper follows the same path: it wraps each argument in an ObjectParameter, using a typed null
 * parameter when the argument is missing, then reaches the underlying ObjectContext through
 * IObjectContextAdapter and calls ExecuteFunction. Wrappers with a result type return an
 * ObjectResult of rows, mapped to the matching _Result class or to string. Wrappers without one
 * return the int that ExecuteFunction reports.
 */
namespace ECommerce.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class ECommerceEntities : DbContext
    {
        /// <summary>
        /// The name= form makes Entity Framework look the connection string up in the application's
        /// configuration file, and fail if no entry has that name, instead of treating the text as
        /// a database name. That entry has to carry the model metadata, because no model is built
        /// from code here.
        /// </summary>
        public ECommerceEntities()
            : base("name=ECommerceEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Building a model by convention is blocked, because the mapping comes from the model
            // metadata named in the connection string. This method runs, and throws, only if the
            // context is given a plain connection string that would otherwise start a code-first
            // model.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Each set is virtual so a test double or proxy can replace it. A LINQ query written
        /// against a set is translated to SQL and runs when it is enumerated. Added or changed
        /// entities reach the database only when SaveChanges is called.
        /// </summary>
        public virtual DbSet<ActualIssuerMerchantMapping> ActualIssuerMerchantMapping { get; set; }
        public virtual DbSet<BusinessDetail> BusinessDetail { get; set; }
        public virtual DbSet<DatawireInfo> DatawireInfo { get; set; }
        public virtual DbSet<FirstDataDatawire> FirstDataDatawire { get; set; }
        public virtual DbSet<GlobalBinFile> GlobalBinFile { get; set; }
        public virtual DbSet<InvoiceDetails> InvoiceDetails { get; set; }
        public virtual DbSet<IVULoto> IVULoto { get; set; }
        public virtual DbSet<LastBatchTotalUpdateDetail> LastBatchTotalUpdateDetail { get; set; }
        public virtual DbSet<LogDetails> LogDetails { get; set; }
        public virtual DbSet<MCCInfo> MCCInfo { get; set; }
        public virtual DbSet<MerchantBasicInformation> MerchantBasicInformation { get; set; }
        public virtual DbSet<MerchantTransaction> MerchantTransaction { get; set; }
        public virtual DbSet<MobilePaymentDetail> MobilePaymentDetail { get; set; }
        public virtual DbSet<NoSurchargeZipcode> NoSurchargeZipcode { get; set; }
        public virtual DbSet<ServerTransactionDetail> ServerTransactionDetail { get; set; }
        public virtual DbSet<TBL_WalletPaymentInfo> TBL_WalletPaymentInfo { get; set; }
        public virtual DbSet<TelnoTorInfo> TelnoTorInfo { get; set; }
        public virtual DbSet<TransactionInfo> TransactionInfo { get; set; }
        public virtual DbSet<TransactionResponse> TransactionResponse { get; set; }
        public virtual DbSet<UnadjustedServerDetail> UnadjustedServerDetail { get; set; }
        public virtual DbSet<USISSUERTRANSACTIONMAPPING> USISSUERTRANSACTIONMAPPING { get; set; }
        public virtual DbSet<User> User { get; set; }
        public virtual DbSet<UserFirstdata> UserFirstdata { get; set; }
        public virtual DbSet<UserPermissionSetting> UserPermissionSetting { get; set; }
    
        /// <summary>
        /// Passes ten values to the ELMAH_LogError function import. A call with no result type runs
        /// as a non-query, so the int returned is the affected-row count that ExecuteFunction
        /// reports. Nothing is read back, so the error row's id is whatever the caller passes in
        /// errorId.
        /// </summary>
        public virtual int ELMAH_LogError(Nullable<System.Guid> errorId, string application, string host, string type, string source, string message, string user, string allXml, Nullable<int> statusCode, Nullable<System.DateTime> timeUtc)
        {
            // HasValue picks one of two forms: a parameter holding the value, or a parameter given
            // only its CLR type, which sends a typed NULL. For example, a null errorId gives an
            // ErrorId parameter of type Guid with no value, while a set Guid is sent as is. The
            // type is needed because a bare null carries none to map from.
            var errorIdParameter = errorId.HasValue ?
                new ObjectParameter("ErrorId", errorId) :
                new ObjectParameter("ErrorId", typeof(System.Guid));
    
            // Reference-type arguments use a null check instead of HasValue. An empty string is
            // not null, so it is sent as an empty value rather than NULL.
            var applicationParameter = application != null ?
                new ObjectParameter("Application", application) :
                new ObjectParameter("Application", typeof(string));
    
            var hostParameter = host != null ?
                new ObjectParameter("Host", host) :
                new ObjectParameter("Host", typeof(string));
    
            var typeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));
    
            var sourceParameter = source != null ?
                new ObjectParameter("Source", source) :
                new ObjectParameter("Source", typeof(string));
    
            var messageParameter = message != null ?
                new ObjectParameter("Message", message) :
                new ObjectParameter("Message", typeof(string));
    
            var userParameter = user != null ?
                new ObjectParameter("User", user) :
                new ObjectParameter("User", typeof(string));
    
            var allXmlParameter = allXml != null ?
                new ObjectParameter("AllXml", allXml) :
                new ObjectParameter("AllXml", typeof(string));
    
            var statusCodeParameter = statusCode.HasValue ?
                new ObjectParameter("StatusCode", statusCode) :
                new ObjectParameter("StatusCode", typeof(int));
    
            var timeUtcParameter = timeUtc.HasValue ?
                new ObjectParameter("TimeUtc", timeUtc) :
                new ObjectParameter("TimeUtc", typeof(System.DateTime));
    
            // DbContext has no method for function imports, so the cast reaches the wrapped
            // ObjectContext. The function name and each parameter name string must match the
            // function import declared in the model.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("ELMAH_LogError", errorIdParameter, applicationParameter, hostParameter, typeParameter, sourceParameter, messageParameter, userParameter, allXmlParameter, statusCodeParameter, timeUtcParameter);
        }
    
        /// <summary>
        /// Returns the fee class rows for one MCCCodeID. For example, 42 is sent as an int
        /// parameter, while null sends a typed int NULL. Which rows match is decided by the
        /// procedure, not here.
        /// </summary>
        public virtual ObjectResult<GetElvibexFeeClass_Result> GetElvibexFeeClass(Nullable<int> mCCCodeID)
        {
            var mCCCodeIDParameter = mCCCodeID.HasValue ?
                new ObjectParameter("MCCCodeID", mCCCodeID) :
                new ObjectParameter("MCCCodeID", typeof(int));
    
            // The ObjectResult reads rows from an open data reader and can be enumerated only
            // once. Call ToList to keep the rows, and finish reading them before another command
            // runs on the same connection, unless multiple active result sets are enabled.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetElvibexFeeClass_Result>("GetElvibexFeeClass", mCCCodeIDParameter);
        }
    
        /// <summary>
        /// Same pattern with a long merchant id. A null id reaches the procedure as a typed long
        /// NULL rather than being skipped.
        /// </summary>
        public virtual ObjectResult<GetElvibexResponseDetails_Result> GetElvibexResponseDetails(Nullable<long> merchantId)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetElvibexResponseDetails_Result>("GetElvibexResponseDetails", merchantIdParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so ExecuteFunction is called with the function name alone. Every row
        /// the procedure yields comes back as a GetBuisnessListData_Result.
        /// </summary>
        public virtual ObjectResult<GetBuisnessListData_Result> GetBuisnessListData()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetBuisnessListData_Result>("GetBuisnessListData");
        }
    
        /// <summary>
        /// Returns the business detail rows for one long merchant id. A null id is sent as a typed
        /// NULL.
        /// </summary>
        public virtual ObjectResult<GetBusinessDetails_Result> GetBusinessDetails(Nullable<long> merchantID)
        {
            var merchantIDParameter = merchantID.HasValue ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetBusinessDetails_Result>("GetBusinessDetails", merchantIDParameter);
        }
    
        /// <summary>
        /// The merchant id is sent under the lower-case name merchantId, while the other two
        /// parameters keep capitalized names. Each string mirrors the parameter name in the
        /// function import, so keep the spelling as it is when editing.
        /// </summary>
        public virtual ObjectResult<GetBusinessTaxResponse_Result> GetBusinessTaxResponse(Nullable<long> merchantId, Nullable<int> ownershipCount, Nullable<int> locationNumber)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("merchantId", merchantId) :
                new ObjectParameter("merchantId", typeof(long));
    
            var ownershipCountParameter = ownershipCount.HasValue ?
                new ObjectParameter("OwnershipCount", ownershipCount) :
                new ObjectParameter("OwnershipCount", typeof(int));
    
            var locationNumberParameter = locationNumber.HasValue ?
                new ObjectParameter("LocationNumber", locationNumber) :
                new ObjectParameter("LocationNumber", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetBusinessTaxResponse_Result>("GetBusinessTaxResponse", merchantIdParameter, ownershipCountParameter, locationNumberParameter);
        }
    
        /// <summary>
        /// Sends a merchant id and a location number. For example, merchantId 1001 with
        /// locationNumber null sends 1001 as a long and LocationNumber as a typed int NULL.
        /// </summary>
        public virtual ObjectResult<GetManageInterest_Result> GetManageInterest(Nullable<long> merchantId, Nullable<int> locationNumber)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));
    
            var locationNumberParameter = locationNumber.HasValue ?
                new ObjectParameter("LocationNumber", locationNumber) :
                new ObjectParameter("LocationNumber", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetManageInterest_Result>("GetManageInterest", merchantIdParameter, locationNumberParameter);
        }
    
        /// <summary>
        /// The parameter string MarchantID matches the argument name. It is bound by this name in
        /// the function import, so changing the string alone would no longer match.
        /// </summary>
        public virtual ObjectResult<GetMerchantDetails_Result> GetMerchantDetails(Nullable<long> marchantID, Nullable<int> locationNumber)
        {
            var marchantIDParameter = marchantID.HasValue ?
                new ObjectParameter("MarchantID", marchantID) :
                new ObjectParameter("MarchantID", typeof(long));
    
            var locationNumberParameter = locationNumber.HasValue ?
                new ObjectParameter("LocationNumber", locationNumber) :
                new ObjectParameter("LocationNumber", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMerchantDetails_Result>("GetMerchantDetails", marchantIDParameter, locationNumberParameter);
        }
    
        /// <summary>
        /// Returns the payment category rows for one long merchant id.
        /// </summary>
        public virtual ObjectResult<GetMerchantPaymentCategory_Result> GetMerchantPaymentCategory(Nullable<long> merchantId)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMerchantPaymentCategory_Result>("GetMerchantPaymentCategory", merchantIdParameter);
        }
    
        /// <summary>
        /// Returns the ownership rows for one long merchant id, sent as MerchantID.
        /// </summary>
        public virtual ObjectResult<GetOwnerShipDetails_Result> GetOwnerShipDetails(Nullable<long> merchantID)
        {
            var merchantIDParameter = merchantID.HasValue ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetOwnerShipDetails_Result>("GetOwnerShipDetails", merchantIDParameter);
        }
    
        /// <summary>
        /// Takes the same three arguments, with the same parameter names, as
        /// GetBusinessTaxResponse, but calls a different function import and maps to a different
        /// row type.
        /// </summary>
        public virtual ObjectResult<GetOwnershipKYCResponse_Result> GetOwnershipKYCResponse(Nullable<long> merchantId, Nullable<int> ownershipCount, Nullable<int> locationNumber)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("merchantId", merchantId) :
                new ObjectParameter("merchantId", typeof(long));
    
            var ownershipCountParameter = ownershipCount.HasValue ?
                new ObjectParameter("OwnershipCount", ownershipCount) :
                new ObjectParameter("OwnershipCount", typeof(int));
    
            var locationNumberParameter = locationNumber.HasValue ?
                new ObjectParameter("LocationNumber", locationNumber) :
                new ObjectParameter("LocationNumber", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetOwnershipKYCResponse_Result>("GetOwnershipKYCResponse", merchantIdParameter, ownershipCountParameter, locationNumberParameter);
        }
    
        public virtual ObjectResult<GetOwnershipKYCResponseByMerchantIdAndOwnershipCount_Result> GetOwnershipKYCResponseByMerchantIdAndOwnershipCount(Nullable<long> merchantId, Nullable<int> ownershipCount)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("merchantId", merchantId) :
                new ObjectParameter("merchantId", typeof(long));
    
            // The name here is lower-case ownershipCount, unlike OwnershipCount in
            // GetOwnershipKYCResponse. Each wrapper follows its own function import, so the two
            // strings are not interchangeable.
            var ownershipCountParameter = ownershipCount.HasValue ?
                new ObjectParameter("ownershipCount", ownershipCount) :
                new ObjectParameter("ownershipCount", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetOwnershipKYCResponseByMerchantIdAndOwnershipCount_Result>("GetOwnershipKYCResponseByMerchantIdAndOwnershipCount", merchantIdParameter, ownershipCountParameter);
        }
    
        /// <summary>
        /// Returns the response rows for one long merchant id, sent as lower-case merchantId.
        /// </summary>
        public virtual ObjectResult<GetProfitStarAPIResponse_Result> GetProfitStarAPIResponse(Nullable<long> merchantId)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("merchantId", merchantId) :
                new ObjectParameter("merchantId", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetProfitStarAPIResponse_Result>("GetProfitStarAPIResponse", merchantIdParameter);
        }
    
        /// <summary>
        /// Sends the token and the new password as string parameters. No rows come back, so the int
        /// from ExecuteFunction is the only result the caller sees.
        /// </summary>
        public virtual int ResetPassword(string token, string pwd)
        {
            var tokenParameter = token != null ?
                new ObjectParameter("token", token) :
                new ObjectParameter("token", typeof(string));
    
            var pwdParameter = pwd != null ?
                new ObjectParameter("pwd", pwd) :
                new ObjectParameter("pwd", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("ResetPassword", tokenParameter, pwdParameter);
        }
    
        /// <summary>
        /// Unlike the long-typed merchant wrappers, this one and the Two1 variant take the merchant
        /// id as a string. A null reaches the procedure as a typed string NULL rather than a long
        /// one.
        /// </summary>
        public virtual ObjectResult<sp_Get_VelteLioedMerchantDetailOne1_Result> sp_Get_VelteLioedMerchantDetailOne1(string merchantID)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_Get_VelteLioedMerchantDetailOne1_Result>("sp_Get_VelteLioedMerchantDetailOne1", merchantIDParameter);
        }
    
        /// <summary>
        /// Same string-typed merchant id as the One1 variant, but it calls a separate function
        /// import with its own row type.
        /// </summary>
        public virtual ObjectResult<sp_Get_VelteLioedMerchantDetailTwo1_Result> sp_Get_VelteLioedMerchantDetailTwo1(string merchantID)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_Get_VelteLioedMerchantDetailTwo1_Result>("sp_Get_VelteLioedMerchantDetailTwo1", merchantIDParameter);
        }
    
        /// <summary>
        /// Maps each row's value to a string, so the caller gets a sequence of ids. A NULL value
        /// comes back as null.
        /// </summary>
        public virtual ObjectResult<string> Sp_GetMerchetIdFromGlobalSponser1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Sp_GetMerchetIdFromGlobalSponser1");
        }
    
        /// <summary>
        /// Sent as lower-case merchantid, while the wrapper below sends Merchantid with a capital
        /// M. Each name follows its own function import.
        /// </summary>
        public virtual ObjectResult<USP_CheckForRefundRequest1_Result> USP_CheckForRefundRequest1(string merchantid)
        {
            var merchantidParameter = merchantid != null ?
                new ObjectParameter("merchantid", merchantid) :
                new ObjectParameter("merchantid", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_CheckForRefundRequest1_Result>("USP_CheckForRefundRequest1", merchantidParameter);
        }
    
        /// <summary>
        /// Returns transaction rows for a string merchant id. A null id sends a typed string NULL.
        /// </summary>
        public virtual ObjectResult<usp_GetElviBexTranscationInformation_ELVIBEX1_Result> usp_GetElviBexTranscationInformation_ELVIBEX1(string merchantid)
        {
            var merchantidParameter = merchantid != null ?
                new ObjectParameter("Merchantid", merchantid) :
                new ObjectParameter("Merchantid", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetElviBexTranscationInformation_ELVIBEX1_Result>("usp_GetElviBexTranscationInformation_ELVIBEX1", merchantidParameter);
        }
    
        /// <summary>
        /// Declared with no result type, so it runs as a non-query and returns only the int from
        /// ExecuteFunction. Any rows the procedure selects do not reach the caller.
        /// </summary>
        public virtual int USP_GetGlobalSponserMerchantdata(Nullable<long> merchantId, string password)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));
    
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_GetGlobalSponserMerchantdata", merchantIdParameter, passwordParameter);
        }
    
        /// <summary>
        /// Likewise returns only the int from ExecuteFunction. No rows are handed back.
        /// </summary>
        public virtual int Usp_getglobalsponsermerchantdetail2(Nullable<long> merchantId)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Usp_getglobalsponsermerchantdetail2", merchantIdParameter);
        }
    
        /// <summary>
        /// Like Sp_GetMerchetIdFromGlobalSponser1, it takes no arguments and yields one string per
        /// row.
        /// </summary>
        public virtual ObjectResult<string> usp_GetMerchantIdForElvibexSetllement1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_GetMerchantIdForElvibexSetllement1");
        }
    
        /// <summary>
        /// Builds four parameters for a user and a time window. The DateTime values are passed
        /// through as given, with no conversion. A null isRetail sends a typed bool NULL, which the
        /// procedure receives as NULL, not as false.
        /// </summary>
        public virtual ObjectResult<Usp_AdvanceDetailReportData_Result> Usp_AdvanceDetailReportData(Nullable<int> userId, Nullable<bool> isRetail, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isRetailParameter = isRetail.HasValue ?
                new ObjectParameter("IsRetail", isRetail) :
                new ObjectParameter("IsRetail", typeof(bool));
    
            var startdatetimeParameter = startdatetime.HasValue ?
                new ObjectParameter("Startdatetime", startdatetime) :
                new ObjectParameter("Startdatetime", typeof(System.DateTime));
    
            var enddatetimeParameter = enddatetime.HasValue ?
                new ObjectParameter("Enddatetime", enddatetime) :
                new ObjectParameter("Enddatetime", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_AdvanceDetailReportData_Result>("Usp_AdvanceDetailReportData", userIdParameter, isRetailParameter, startdatetimeParameter, enddatetimeParameter);
        }
    
        /// <summary>
        /// Sends two int parameters. For example, userId 7 and systemTrace 1203 go as UserId=7 and
        /// SystemTrace=1203. What a returned row means is set by the procedure, not here.
        /// </summary>
        public virtual ObjectResult<usp_CheckDuplicateCapture_Result> usp_CheckDuplicateCapture(Nullable<int> userId, Nullable<int> systemTrace)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var systemTraceParameter = systemTrace.HasValue ?
                new ObjectParameter("SystemTrace", systemTrace) :
                new ObjectParameter("SystemTrace", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CheckDuplicateCapture_Result>("usp_CheckDuplicateCapture", userIdParameter, systemTraceParameter);
        }
    
        /// <summary>
        /// Returns the detail rows for one int user id. A null id sends a typed int NULL.
        /// </summary>
        public virtual ObjectResult<GetUserDetails_Result> GetUserDetails(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetUserDetails_Result>("GetUserDetails", userIdParameter);
        }
    }
}
