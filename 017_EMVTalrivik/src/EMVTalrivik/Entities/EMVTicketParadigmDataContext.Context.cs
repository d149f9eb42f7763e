/*
 * Gives the rest of the program one Entity Framework 6 unit of work over the ticketing database.
 * It exposes table-backed entity sets for querying and saving, plus typed wrappers around database
 * functions and stored procedures. The class is database-first, so its mapping comes from model
 * metadata named in the configured connection string, not from code. Every wrapper follows the
 * same path: it turns each argument into an ObjectParameter, then hands the set to the underlying
 * ObjectContext, which runs the function import of the matching name. Entity sets and wrappers
 * share one context instance, with its connection and change tracker.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Linq;
    
    /// <summary>
    /// Derives from DbContext, so an instance holds a database connection and tracks the entities
    /// it loads. A DbContext is not thread-safe and is disposable, so one instance belongs to one
    /// unit of work, typically inside a using block.
    /// </summary>
    public class EMVTicketParadigmDataContext : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework treat the value as the key of a connection
        /// string in the application's configuration file, and it fails if no entry of that name
        /// exists. For a database-first model that entry has to be an entity connection string that
        /// also points at the model metadata.
        /// </summary>
        public EMVTicketParadigmDataContext()
            : base("name=EMVTicketParadigmDataContext")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it must build the model from code. That happens if
        /// the context is given a plain connection string instead of one carrying model metadata.
        /// Throwing UnintentionalCodeFirstException turns that mistake into an immediate error,
        /// rather than a model generated from the classes that may not match the database.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// DbContext finds these public DbSet properties and assigns them during construction, so
        /// they can be queried without further setup. LINQ over a set is translated to SQL and runs
        /// when enumerated, and entities added to a set are written only when SaveChanges is
        /// called. The properties are virtual, so a subclass or test double can replace them.
        /// </summary>
        public virtual DbSet<TelnoTorInfo> TelnoTorInfo { get; set; }
        public virtual DbSet<IVULoto> IVULoto { get; set; }
        public virtual DbSet<LogDetails> LogDetails { get; set; }
        public virtual DbSet<MCCInfo> MCCInfo { get; set; }
        public virtual DbSet<TransactionInfo> TransactionInfo { get; set; }
        public virtual DbSet<TransactionResponse> TransactionResponse { get; set; }
        public virtual DbSet<MerchantShiftDetails> MerchantShiftDetails { get; set; }
        public virtual DbSet<ServerTransactionDetail> ServerTransactionDetail { get; set; }
        public virtual DbSet<TicketDetail> TicketDetail { get; set; }
        public virtual DbSet<UnadjustedServerDetail> UnadjustedServerDetail { get; set; }
        public virtual DbSet<UserLogInfo> UserLogInfo { get; set; }
        public virtual DbSet<DatawireInfo> DatawireInfo { get; set; }
        public virtual DbSet<FirstDataDatawire> FirstDataDatawire { get; set; }
        public virtual DbSet<User> User { get; set; }
        public virtual DbSet<UserFirstdata> UserFirstdata { get; set; }
        public virtual DbSet<UserPermissionSetting> UserPermissionSetting { get; set; }
        public virtual DbSet<ActualIssuerMerchantMapping> ActualIssuerMerchantMapping { get; set; }
        public virtual DbSet<MerchantBasicInformation> MerchantBasicInformation { get; set; }
        public virtual DbSet<USISSUERTRANSACTIONMAPPING> USISSUERTRANSACTIONMAPPING { get; set; }
        public virtual DbSet<MCCIndustryInfo> MCCIndustryInfo { get; set; }
        public virtual DbSet<TransactionOrderIdDetails> TransactionOrderIdDetails { get; set; }
        public virtual DbSet<AutoConfiguration> AutoConfiguration { get; set; }
        public virtual DbSet<SplitPaymentDetails> SplitPaymentDetails { get; set; }
        public virtual DbSet<InvoiceDetails> InvoiceDetails { get; set; }
    
        /// <summary>
        /// DbFunction binds this method to the composable function SplitString in the model's
        /// EMVTicketParadigmDataContext namespace. When the method is used inside a LINQ to
        /// Entities query, the call is translated into SQL rather than run in .NET.
        /// </summary>
        [DbFunction("EMVTicketParadigmDataContext", "SplitString")]
        public virtual IQueryable<SplitString_Result> SplitString(string strString)
        {
            // A null argument still yields a parameter, typed as string but with no value, so the
            // function receives SQL NULL instead of the parameter being left out. Every argument
            // in the wrappers below is handled with this same pattern, with the type taken from
            // the argument.
            var strStringParameter = strString != null ?
                new ObjectParameter("strString", strString) :
                new ObjectParameter("strString", typeof(string));
    
            // CreateQuery builds an Entity SQL query and returns it without running it. The result
            // is therefore composable: callers can add Where, Select or joins, and the whole
            // expression goes to the database as one statement when it is enumerated.
            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<SplitString_Result>("[EMVTicketParadigmDataContext].[SplitString](@strString)", strStringParameter);
        }
    
    
        /// <summary>
        /// Runs the EndofDay function import and returns its rows as EndofDay_Result objects. For
        /// example, EndofDay(42, null) sends userid with value 42 and an IsRetail parameter typed
        /// bool with no value, which arrives as NULL.
        /// </summary>
        public virtual ObjectResult<EndofDay_Result> EndofDay(Nullable<int> userid, Nullable<bool> isRetail)
        {
            // The first string of each ObjectParameter is the parameter name in the function
            // import, not the C# argument name. It must match the import, as with IsRetail here
            // against the argument isRetail.
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            var isRetailParameter = isRetail.HasValue ?
                new ObjectParameter("IsRetail", isRetail) :
                new ObjectParameter("IsRetail", typeof(bool));
    
            // ExecuteFunction runs the procedure at once and returns an ObjectResult that reads
            // rows from an open data reader. It can be enumerated once; a second enumeration
            // throws InvalidOperationException. Callers that need the rows more than once must
            // materialise them first, for example with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<EndofDay_Result>("EndofDay", useridParameter, isRetailParameter);
        }
    
        /// <summary>
        /// Returns plain strings rather than a complex type, one per row the import yields. If the
        /// procedure returns no rows, the sequence is empty and FirstOrDefault on it gives null.
        /// </summary>
        public virtual ObjectResult<string> GetDatawireId(Nullable<int> userId, string firstDataId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var firstDataIdParameter = firstDataId != null ?
                new ObjectParameter("FirstDataId", firstDataId) :
                new ObjectParameter("FirstDataId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetDatawireId", userIdParameter, firstDataIdParameter);
        }
    
        /// <summary>
        /// A null datawireID does not raise an error here. It becomes a typed NULL parameter, and
        /// how the procedure treats it is up to the procedure.
        /// </summary>
        public virtual ObjectResult<GetDatawireInfo_Result> GetDatawireInfo(string datawireID)
        {
            var datawireIDParameter = datawireID != null ?
                new ObjectParameter("DatawireID", datawireID) :
                new ObjectParameter("DatawireID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDatawireInfo_Result>("GetDatawireInfo", datawireIDParameter);
        }
    
        /// <summary>
        /// Same single-key shape as GetDatawireInfo, but with a nullable int. GetMCCInfo(null)
        /// still runs the procedure, with UserId set to NULL.
        /// </summary>
        public virtual ObjectResult<GetMCCInfo_Result> GetMCCInfo(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMCCInfo_Result>("GetMCCInfo", userIdParameter);
        }
    
        /// <summary>
        /// Five independently nullable filters. Leaving any of them null sends NULL for that
        /// parameter; whether NULL means "no filter" or "no match" is decided inside the procedure,
        /// not in this method.
        /// </summary>
        public virtual ObjectResult<GetServerReportAmount_Result> GetServerReportAmount(Nullable<int> userID, Nullable<bool> isRetail, string serverId, Nullable<System.DateTime> startDateTime, Nullable<System.DateTime> endDateTime)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            var isRetailParameter = isRetail.HasValue ?
                new ObjectParameter("IsRetail", isRetail) :
                new ObjectParameter("IsRetail", typeof(bool));
    
            var serverIdParameter = serverId != null ?
                new ObjectParameter("ServerId", serverId) :
                new ObjectParameter("ServerId", typeof(string));
    
            // DateTime values pass through as given, with no time zone or Kind conversion and no
            // check that the start comes before the end. A reversed range reaches the database
            // unchanged.
            var startDateTimeParameter = startDateTime.HasValue ?
                new ObjectParameter("StartDateTime", startDateTime) :
                new ObjectParameter("StartDateTime", typeof(System.DateTime));
    
            var endDateTimeParameter = endDateTime.HasValue ?
                new ObjectParameter("EndDateTime", endDateTime) :
                new ObjectParameter("EndDateTime", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetServerReportAmount_Result>("GetServerReportAmount", userIDParameter, isRetailParameter, serverIdParameter, startDateTimeParameter, endDateTimeParameter);
        }
    
        /// <summary>
        /// Takes the same five filters as GetTransactionReportAmount, plus PageStart and PageEnd.
        /// The wrapper does not validate the paging pair, so negative values, or PageEnd below
        /// PageStart, go to the procedure as they are.
        /// </summary>
        public virtual ObjectResult<GetTransactionReport_Result> GetTransactionReport(Nullable<int> userID, string transactionType, string cardIssuer, Nullable<System.DateTime> startDateTime, Nullable<System.DateTime> endDateTime, Nullable<int> pageStart, Nullable<int> pageEnd)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            var transactionTypeParameter = transactionType != null ?
                new ObjectParameter("TransactionType", transactionType) :
                new ObjectParameter("TransactionType", typeof(string));
    
            var cardIssuerParameter = cardIssuer != null ?
                new ObjectParameter("CardIssuer", cardIssuer) :
                new ObjectParameter("CardIssuer", typeof(string));
    
            var startDateTimeParameter = startDateTime.HasValue ?
                new ObjectParameter("StartDateTime", startDateTime) :
                new ObjectParameter("StartDateTime", typeof(System.DateTime));
    
            var endDateTimeParameter = endDateTime.HasValue ?
                new ObjectParameter("EndDateTime", endDateTime) :
                new ObjectParameter("EndDateTime", typeof(System.DateTime));
    
            // With pageStart null, the parameter is typed int with no value. It is not replaced by
            // 0 or by any other default here.
            var pageStartParameter = pageStart.HasValue ?
                new ObjectParameter("PageStart", pageStart) :
                new ObjectParameter("PageStart", typeof(int));
    
            var pageEndParameter = pageEnd.HasValue ?
                new ObjectParameter("PageEnd", pageEnd) :
                new ObjectParameter("PageEnd", typeof(int));
    
            // Argument order in this call follows the method signature: UserID, TransactionType,
            // CardIssuer, StartDateTime, EndDateTime, PageStart, PageEnd.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetTransactionReport_Result>("GetTransactionReport", userIDParameter, transactionTypeParameter, cardIssuerParameter, startDateTimeParameter, endDateTimeParameter, pageStartParameter, pageEndParameter);
        }
    
        /// <summary>
        /// Takes exactly the first five arguments of GetTransactionReport. If the filters of one
        /// import change, the other wrapper has to change with it, or amounts and listed rows will
        /// be filtered differently.
        /// </summary>
        public virtual ObjectResult<GetTransactionReportAmount_Result> GetTransactionReportAmount(Nullable<int> userID, string transactionType, string cardIssuer, Nullable<System.DateTime> startDateTime, Nullable<System.DateTime> endDateTime)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            var transactionTypeParameter = transactionType != null ?
                new ObjectParameter("TransactionType", transactionType) :
                new ObjectParameter("TransactionType", typeof(string));
    
            var cardIssuerParameter = cardIssuer != null ?
                new ObjectParameter("CardIssuer", cardIssuer) :
                new ObjectParameter("CardIssuer", typeof(string));
    
            var startDateTimeParameter = startDateTime.HasValue ?
                new ObjectParameter("StartDateTime", startDateTime) :
                new ObjectParameter("StartDateTime", typeof(System.DateTime));
    
            var endDateTimeParameter = endDateTime.HasValue ?
                new ObjectParameter("EndDateTime", endDateTime) :
                new ObjectParameter("EndDateTime", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetTransactionReportAmount_Result>("GetTransactionReportAmount", userIDParameter, transactionTypeParameter, cardIssuerParameter, startDateTimeParameter, endDateTimeParameter);
        }
    
        /// <summary>
        /// GetUserDetailsByID and GetUserDetails below take the same single UserId, but they call
        /// different imports with different result types. One cannot stand in for the other.
        /// </summary>
        public virtual ObjectResult<GetUserDetailsByID_Result> GetUserDetailsByID(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetUserDetailsByID_Result>("GetUserDetailsByID", userIdParameter);
        }
    
        /// <summary>
        /// Dates come first here, then userid and isRetail, unlike EndofDay and TotalReportData,
        /// which start with userid. Positional callers must follow this signature. Example:
        /// ManagerReportData(from, to, 7, false) sends startdate, enddate, userid 7 and IsRetail 0.
        /// </summary>
        public virtual ObjectResult<ManagerReportData_Result> ManagerReportData(Nullable<System.DateTime> startdate, Nullable<System.DateTime> enddate, Nullable<int> userid, Nullable<bool> isRetail)
        {
            var startdateParameter = startdate.HasValue ?
                new ObjectParameter("startdate", startdate) :
                new ObjectParameter("startdate", typeof(System.DateTime));
    
            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));
    
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            var isRetailParameter = isRetail.HasValue ?
                new ObjectParameter("IsRetail", isRetail) :
                new ObjectParameter("IsRetail", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ManagerReportData_Result>("ManagerReportData", startdateParameter, enddateParameter, useridParameter, isRetailParameter);
        }
    
        /// <summary>
        /// IsAdvanceReport is a third nullable bool, and null for it sends NULL, which the
        /// procedure sees as neither true nor false. Example: TotalReportData(7, true, null, from,
        /// to) sends userid 7, IsRetail 1, IsAdvanceReport NULL and both dates.
        /// </summary>
        public virtual ObjectResult<TotalReportData_Result> TotalReportData(Nullable<int> userid, Nullable<bool> isRetail, Nullable<bool> isAdvanceReport, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime)
        {
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            var isRetailParameter = isRetail.HasValue ?
                new ObjectParameter("IsRetail", isRetail) :
                new ObjectParameter("IsRetail", typeof(bool));
    
            var isAdvanceReportParameter = isAdvanceReport.HasValue ?
                new ObjectParameter("IsAdvanceReport", isAdvanceReport) :
                new ObjectParameter("IsAdvanceReport", typeof(bool));
    
            var startdatetimeParameter = startdatetime.HasValue ?
                new ObjectParameter("startdatetime", startdatetime) :
                new ObjectParameter("startdatetime", typeof(System.DateTime));
    
            var enddatetimeParameter = enddatetime.HasValue ?
                new ObjectParameter("enddatetime", enddatetime) :
                new ObjectParameter("enddatetime", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TotalReportData_Result>("TotalReportData", useridParameter, isRetailParameter, isAdvanceReportParameter, startdatetimeParameter, enddatetimeParameter);
        }
    
        public virtual ObjectResult<Usp_AdvanceDetailReportDataTalrivik_Result> Usp_AdvanceDetailReportDataTalrivik(Nullable<int> userid, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime)
        {
            // This import spells its user parameter Userid, while the next wrapper uses userid.
            // Names mirror each function import as declared, so copy them exactly from the model
            // when adding or editing a wrapper.
            var useridParameter = userid.HasValue ?
                new ObjectParameter("Userid", userid) :
                new ObjectParameter("Userid", typeof(int));
    
            var startdatetimeParameter = startdatetime.HasValue ?
                new ObjectParameter("Startdatetime", startdatetime) :
                new ObjectParameter("Startdatetime", typeof(System.DateTime));
    
            var enddatetimeParameter = enddatetime.HasValue ?
                new ObjectParameter("Enddatetime", enddatetime) :
                new ObjectParameter("Enddatetime", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_AdvanceDetailReportDataTalrivik_Result>("Usp_AdvanceDetailReportDataTalrivik", useridParameter, startdatetimeParameter, enddatetimeParameter);
        }
    
        /// <summary>
        /// Same three arguments as Usp_AdvanceDetailReportDataTalrivik, but it runs a different
        /// procedure that returns Usp_AdvanceTotalReportTalriVik_Result rows.
        /// </summary>
        public virtual ObjectResult<Usp_AdvanceTotalReportTalriVik_Result> Usp_AdvanceTotalReportTalriVik(Nullable<int> userid, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime)
        {
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            var startdatetimeParameter = startdatetime.HasValue ?
                new ObjectParameter("Startdatetime", startdatetime) :
                new ObjectParameter("Startdatetime", typeof(System.DateTime));
    
            var enddatetimeParameter = enddatetime.HasValue ?
                new ObjectParameter("Enddatetime", enddatetime) :
                new ObjectParameter("Enddatetime", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_AdvanceTotalReportTalriVik_Result>("Usp_AdvanceTotalReportTalriVik", useridParameter, startdatetimeParameter, enddatetimeParameter);
        }
    
        /// <summary>
        /// Takes a user id and a date range, and returns usp_DetailReportDataAuthVoid_Result rows.
        /// A null in either date sends NULL for that bound.
        /// </summary>
        public virtual ObjectResult<usp_DetailReportDataAuthVoid_Result> usp_DetailReportDataAuthVoid(Nullable<int> userId, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var startdatetimeParameter = startdatetime.HasValue ?
                new ObjectParameter("Startdatetime", startdatetime) :
                new ObjectParameter("Startdatetime", typeof(System.DateTime));
    
            var enddatetimeParameter = enddatetime.HasValue ?
                new ObjectParameter("Enddatetime", enddatetime) :
                new ObjectParameter("Enddatetime", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_DetailReportDataAuthVoid_Result>("usp_DetailReportDataAuthVoid", userIdParameter, startdatetimeParameter, enddatetimeParameter);
        }
    
        public virtual ObjectResult<Usp_onlyAuthwithvoid_Result> Usp_onlyAuthwithvoid(Nullable<int> userid, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime)
        {
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            var startdatetimeParameter = startdatetime.HasValue ?
                new ObjectParameter("Startdatetime", startdatetime) :
                new ObjectParameter("Startdatetime", typeof(System.DateTime));
    
            // Within this one call the start parameter is named Startdatetime and the end
            // parameter enddatetime. Each name matches its own entry in the import.
            var enddatetimeParameter = enddatetime.HasValue ?
                new ObjectParameter("enddatetime", enddatetime) :
                new ObjectParameter("enddatetime", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_onlyAuthwithvoid_Result>("Usp_onlyAuthwithvoid", useridParameter, startdatetimeParameter, enddatetimeParameter);
        }
    
        /// <summary>
        /// Same argument shape as usp_DetailReportDataAuthVoid, but it targets
        /// usp_GetDetailReportTalrivik with its own result type.
        /// </summary>
        public virtual ObjectResult<usp_GetDetailReportTalrivik_Result> usp_GetDetailReportTalrivik(Nullable<int> userId, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var startdatetimeParameter = startdatetime.HasValue ?
                new ObjectParameter("Startdatetime", startdatetime) :
                new ObjectParameter("Startdatetime", typeof(System.DateTime));
    
            var enddatetimeParameter = enddatetime.HasValue ?
                new ObjectParameter("Enddatetime", enddatetime) :
                new ObjectParameter("Enddatetime", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetDetailReportTalrivik_Result>("usp_GetDetailReportTalrivik", userIdParameter, startdatetimeParameter, enddatetimeParameter);
        }
    
        /// <summary>
        /// The card number string is passed exactly as received, with no trimming, digit check or
        /// masking in this method. Null becomes a typed NULL parameter.
        /// </summary>
        public virtual ObjectResult<usp_CheckGlobalBinRange_Result> usp_CheckGlobalBinRange(string cardNumber)
        {
            var cardNumberParameter = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CheckGlobalBinRange_Result>("usp_CheckGlobalBinRange", cardNumberParameter);
        }
    
        public virtual ObjectResult<usp_GetTotalReportTalriVik_Result> usp_GetTotalReportTalriVik(Nullable<int> userId, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime, Nullable<bool> isSettled)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var startdatetimeParameter = startdatetime.HasValue ?
                new ObjectParameter("Startdatetime", startdatetime) :
                new ObjectParameter("Startdatetime", typeof(System.DateTime));
    
            var enddatetimeParameter = enddatetime.HasValue ?
                new ObjectParameter("Enddatetime", enddatetime) :
                new ObjectParameter("Enddatetime", typeof(System.DateTime));
    
            // IsSettled is the fourth argument. Passing null sends NULL rather than false, so a
            // caller that means "not settled" must pass false explicitly.
            var isSettledParameter = isSettled.HasValue ?
                new ObjectParameter("IsSettled", isSettled) :
                new ObjectParameter("IsSettled", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTotalReportTalriVik_Result>("usp_GetTotalReportTalriVik", userIdParameter, startdatetimeParameter, enddatetimeParameter, isSettledParameter);
        }
    
        /// <summary>
        /// Six filters. The merchant and terminal ids are strings, so an empty string is sent as an
        /// empty value, not as NULL. Only a null reference produces NULL, and the procedure may
        /// treat the two differently.
        /// </summary>
        public virtual ObjectResult<USP_Get_UserDetails_Result> USP_Get_UserDetails(Nullable<int> userId, string creditMerchantID, string creditTerminalID, string debitMerchantID, string debitTerminalID, Nullable<bool> isActive)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var creditMerchantIDParameter = creditMerchantID != null ?
                new ObjectParameter("CreditMerchantID", creditMerchantID) :
                new ObjectParameter("CreditMerchantID", typeof(string));
    
            var creditTerminalIDParameter = creditTerminalID != null ?
                new ObjectParameter("CreditTerminalID", creditTerminalID) :
                new ObjectParameter("CreditTerminalID", typeof(string));
    
            var debitMerchantIDParameter = debitMerchantID != null ?
                new ObjectParameter("DebitMerchantID", debitMerchantID) :
                new ObjectParameter("DebitMerchantID", typeof(string));
    
            var debitTerminalIDParameter = debitTerminalID != null ?
                new ObjectParameter("DebitTerminalID", debitTerminalID) :
                new ObjectParameter("DebitTerminalID", typeof(string));
    
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));
    
            // Parameter order in this call: UserId, CreditMerchantID, CreditTerminalID,
            // DebitMerchantID, DebitTerminalID, IsActive.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_Get_UserDetails_Result>("USP_Get_UserDetails", userIdParameter, creditMerchantIDParameter, creditTerminalIDParameter, debitMerchantIDParameter, debitTerminalIDParameter, isActiveParameter);
        }
    
        /// <summary>
        /// Another single-UserId import, GetUserDetails, distinct from GetUserDetailsByID. As with
        /// the other wrappers, its ObjectResult can be enumerated only once.
        /// </summary>
        public virtual ObjectResult<GetUserDetails_Result> GetUserDetails(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetUserDetails_Result>("GetUserDetails", userIdParameter);
        }
    
        /// <summary>
        /// Pairs an order id string with a person number. Neither is checked here, so an empty
        /// order id, or a person of 0 or below, reaches the procedure unchanged.
        /// </summary>
        public virtual ObjectResult<USP_FinalReceiptDataForSplitFunctionality_Result> USP_FinalReceiptDataForSplitFunctionality(string orderId, Nullable<int> person)
        {
            var orderIdParameter = orderId != null ?
                new ObjectParameter("OrderId", orderId) :
                new ObjectParameter("OrderId", typeof(string));
    
            var personParameter = person.HasValue ?
                new ObjectParameter("Person", person) :
                new ObjectParameter("Person", typeof(int));
    
            // Runs USP_FinalReceiptDataForSplitFunctionality immediately. It returns its rows as
            // USP_FinalReceiptDataForSplitFunctionality_Result objects, which can be enumerated
            // once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_FinalReceiptDataForSplitFunctionality_Result>("USP_FinalReceiptDataForSplitFunctionality", orderIdParameter, personParameter);
        }
    }
}
