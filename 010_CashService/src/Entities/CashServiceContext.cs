/*
 * Exposes a cash-service database to the rest of the program as an Entity Framework 6 DbContext:
 * one DbSet property per mapped table or view, plus wrapper methods that call stored procedures
 * through function imports. Every wrapper follows the same path: it turns each argument into an
 * ObjectParameter, sending a typed NULL when the argument is null. It then hands the parameters to
 * ObjectContext.ExecuteFunction under a fixed import name. Query-style wrappers return a lazily
 * read ObjectResult, while the int-returning ones run a command at once. A caller-supplied output
 * parameter carries a value back from the lottery-assignment procedure.
 */
namespace CashService.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    /// <summary>
    /// The DbSets and wrapper methods are virtual, so a subclass such as a test double can override
    /// any of them without touching the database. One instance holds one connection and one change
    /// tracker, so it is normally created per unit of work and disposed afterwards.
    /// </summary>
    public class CashServiceContext : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework look up a connection string called
        /// CashServiceContext in the application configuration and throw if it is absent, instead
        /// of falling back to a database chosen by convention.
        /// </summary>
        public CashServiceContext()
            : base("name=CashServiceContext")
        {
        }
    
        /// <summary>
        /// This override is only reached when Entity Framework tries to build the model from
        /// classes, which happens when the connection string carries no mapping metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops a model from being inferred from the entity classes. Without it,
            // the context could silently use a class-derived model that does not match the mapping
            // the stored-procedure imports rely on.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Each DbSet is a queryable, trackable set for one mapped entity. Queries run when
        /// enumerated, and Add or Remove take effect only on SaveChanges. The property names must
        /// stay as they are, because the mapping finds each set by name.
        /// </summary>
        public virtual DbSet<TelnoTorInfo> TelnoTorInfo { get; set; }
        public virtual DbSet<BatchCardDetails> BatchCardDetails { get; set; }
        public virtual DbSet<BatchServerDetails> BatchServerDetails { get; set; }
        public virtual DbSet<MerchantReportingMode> MerchantReportingMode { get; set; }
        public virtual DbSet<SecurityCode> SecurityCode { get; set; }
        public virtual DbSet<TenderDetails> TenderDetails { get; set; }
        public virtual DbSet<TransactionHistory> TransactionHistory { get; set; }
        public virtual DbSet<TransactionDetail> TransactionDetail { get; set; }
        public virtual DbSet<IVULoto> IVULoto { get; set; }
        public virtual DbSet<Users> Users { get; set; }
        public virtual DbSet<TransactionInfo> TransactionInfo { get; set; }
        public virtual DbSet<Parameter_RiskScore> Parameter_RiskScore { get; set; }
        public virtual DbSet<Risk_Industries> Risk_Industries { get; set; }
        public virtual DbSet<Risk_Merchant_RiskLevel> Risk_Merchant_RiskLevel { get; set; }
        public virtual DbSet<MerchantScoreLevel> MerchantScoreLevel { get; set; }
        public virtual DbSet<AutoApprove_Status> AutoApprove_Status { get; set; }
        public virtual DbSet<BatchDetails> BatchDetails { get; set; }
        public virtual DbSet<PaymentModes> PaymentModes { get; set; }
        public virtual DbSet<AssetInfo> AssetInfo { get; set; }
        /// <summary>
        /// The entity type and property name are used exactly as spelled, and code elsewhere that
        /// queries this set must use the same spelling.
        /// </summary>
        public virtual DbSet<ConatctAndOwnershipInformation> ConatctAndOwnershipInformation { get; set; }
        public virtual DbSet<PricingType> PricingType { get; set; }
        public virtual DbSet<Appendix7EntryMode> Appendix7EntryMode { get; set; }
        public virtual DbSet<TransactionResponse> TransactionResponse { get; set; }
        public virtual DbSet<GlobalBinFile> GlobalBinFile { get; set; }
        public virtual DbSet<MerchantPaymentMode> MerchantPaymentMode { get; set; }
        public virtual DbSet<Risk_VMerchantInfo> Risk_VMerchantInfo { get; set; }
        public virtual DbSet<VBatchDetail> VBatchDetail { get; set; }
        public virtual DbSet<VBatchTransactionDetail> VBatchTransactionDetail { get; set; }
        public virtual DbSet<MobileUserVerification> MobileUserVerification { get; set; }
        public virtual DbSet<MerchantBasicInformation> MerchantBasicInformation { get; set; }
        public virtual DbSet<BusinessDetail> BusinessDetail { get; set; }
        public virtual DbSet<MobileUserDetails> MobileUserDetails { get; set; }
        public virtual DbSet<tbl_CloverMerchantInformation> tbl_CloverMerchantInformation { get; set; }
        /// <summary>
        /// User and Users are separate sets of separate entity types, so a query against one never
        /// sees rows added through the other.
        /// </summary>
        public virtual DbSet<User> User { get; set; }
        public virtual DbSet<BatchTransactionDetail> BatchTransactionDetail { get; set; }
        /// <summary>
        /// BatchDetail and BatchDetails are likewise two distinct entity types and sets, and so are
        /// the V-prefixed sets declared above.
        /// </summary>
        public virtual DbSet<BatchDetail> BatchDetail { get; set; }
        public virtual DbSet<Risk_DebitNetworkIndicator> Risk_DebitNetworkIndicator { get; set; }
        public virtual DbSet<Tbl_BatchCloseOutHistory> Tbl_BatchCloseOutHistory { get; set; }
        public virtual DbSet<CloverTransactionDetails> CloverTransactionDetails { get; set; }
        /// <summary>
        /// The property name ends in "s" while the entity type does not, so code reaching this set
        /// must use the plural property name.
        /// </summary>
        public virtual DbSet<TransactionInfoMapping> TransactionInfoMappings { get; set; }
    
        /// <summary>
        /// Runs the GetMerchantList import and returns its rows typed as GetMerchantList_Result.
        /// Any of the three filters may be null. Each becomes a NULL parameter, and what the
        /// procedure does with a NULL filter is decided inside the procedure, not here.
        /// </summary>
        public virtual ObjectResult<GetMerchantList_Result> GetMerchantList(string merchantNumber, string emailId, string merchantName)
        {
            // The two branches differ on purpose. A non-null value is sent as is, while a null can
            // only be sent by giving the parameter a type with no value, because ObjectParameter
            // cannot infer a type from null. For example, merchantNumber "12345" sends the string,
            // and null sends a typed string NULL.
            var merchantNumberParameter = merchantNumber != null ?
                new ObjectParameter("MerchantNumber", merchantNumber) :
                new ObjectParameter("MerchantNumber", typeof(string));
    
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));
    
            var merchantNameParameter = merchantName != null ?
                new ObjectParameter("MerchantName", merchantName) :
                new ObjectParameter("MerchantName", typeof(string));
    
            // The IObjectContextAdapter cast reaches the ObjectContext underneath the DbContext,
            // which is the only place function imports can be run. The returned ObjectResult is
            // read from the database as it is enumerated and can be enumerated only once, so
            // callers that need the rows twice must copy them to a list first.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMerchantList_Result>("GetMerchantList", merchantNumberParameter, emailIdParameter, merchantNameParameter);
        }
    
        /// <summary>
        /// Takes nullable ints so that a missing user or trace number reaches the procedure as SQL
        /// NULL rather than as zero.
        /// </summary>
        public virtual ObjectResult<GetTransactionHistoryByID_Result> GetTransactionHistoryByID(Nullable<int> userID, Nullable<int> systemTrace)
        {
            // HasValue picks the branch. For userID 42 the boxed 42 is sent. For a null userID the
            // parameter is created with type int and no value, so the database receives NULL.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            var systemTraceParameter = systemTrace.HasValue ?
                new ObjectParameter("SystemTrace", systemTrace) :
                new ObjectParameter("SystemTrace", typeof(int));
    
            // The strings "UserID" and "SystemTrace" must match the parameter names of the
            // function import. If either is renamed on one side only, the call fails when it runs
            // rather than when it is built.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetTransactionHistoryByID_Result>("GetTransactionHistoryByID", userIDParameter, systemTraceParameter);
        }
    
        /// <summary>
        /// Looks up one user's details by id through the GetUserDetailsByUserID import. If no row
        /// matches, the result enumerates as empty rather than throwing.
        /// </summary>
        public virtual ObjectResult<GetUserDetailsByUserID_Result> GetUserDetailsByUserID(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetUserDetailsByUserID_Result>("GetUserDetailsByUserID", userIDParameter);
        }
    
        /// <summary>
        /// This report wrapper and the three that follow take the same single user id under the
        /// upper-case parameter name "USERID". They differ only in the import they call and the
        /// result type they map rows to.
        /// </summary>
        public virtual ObjectResult<SP_GetDetailReport_Result> SP_GetDetailReport(Nullable<int> uSERID)
        {
            var uSERIDParameter = uSERID.HasValue ?
                new ObjectParameter("USERID", uSERID) :
                new ObjectParameter("USERID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_GetDetailReport_Result>("SP_GetDetailReport", uSERIDParameter);
        }
    
        /// <summary>
        /// Calls SP_GetTotalReportIxdara. There is also a separate usp_GetTotalReportIxdara wrapper
        /// further down with its own result type, and each name reaches a different import.
        /// </summary>
        public virtual ObjectResult<SP_GetTotalReportIxdara_Result> SP_GetTotalReportIxdara(Nullable<int> uSERID)
        {
            var uSERIDParameter = uSERID.HasValue ?
                new ObjectParameter("USERID", uSERID) :
                new ObjectParameter("USERID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_GetTotalReportIxdara_Result>("SP_GetTotalReportIxdara", uSERIDParameter);
        }
    
        /// <summary>
        /// Same shape as SP_GetDetailReport, but it targets the usp_GetDetailReport import and its
        /// own result type, so the two cannot be swapped without changing what callers read from
        /// each row.
        /// </summary>
        public virtual ObjectResult<usp_GetDetailReport_Result> usp_GetDetailReport(Nullable<int> uSERID)
        {
            var uSERIDParameter = uSERID.HasValue ?
                new ObjectParameter("USERID", uSERID) :
                new ObjectParameter("USERID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetDetailReport_Result>("usp_GetDetailReport", uSERIDParameter);
        }
    
        /// <summary>
        /// Runs usp_GetTotalReport for one user id. A null id is passed as NULL, and any filtering
        /// that follows is left to the procedure.
        /// </summary>
        public virtual ObjectResult<usp_GetTotalReport_Result> usp_GetTotalReport(Nullable<int> uSERID)
        {
            var uSERIDParameter = uSERID.HasValue ?
                new ObjectParameter("USERID", uSERID) :
                new ObjectParameter("USERID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTotalReport_Result>("usp_GetTotalReport", uSERIDParameter);
        }
    
        /// <summary>
        /// The only report lookup here keyed by user name instead of numeric id. A null name is
        /// sent as a string-typed NULL.
        /// </summary>
        public virtual ObjectResult<USP_GetUserDetailsForCash_Result> USP_GetUserDetailsForCash(string userName)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetUserDetailsForCash_Result>("USP_GetUserDetailsForCash", userNameParameter);
        }
    
        /// <summary>
        /// Passes USERID to usp_GetTotalReportIxdara and maps rows to
        /// usp_GetTotalReportIxdara_Result, which is a different type from
        /// SP_GetTotalReportIxdara_Result even though the names are close.
        /// </summary>
        public virtual ObjectResult<usp_GetTotalReportIxdara_Result> usp_GetTotalReportIxdara(Nullable<int> uSERID)
        {
            var uSERIDParameter = uSERID.HasValue ?
                new ObjectParameter("USERID", uSERID) :
                new ObjectParameter("USERID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTotalReportIxdara_Result>("usp_GetTotalReportIxdara", uSERIDParameter);
        }
    
        /// <summary>
        /// The parameter name string is lower-case "clovergeneratedid", matching the import as
        /// declared. Changing its case here is a change to the binding, not just to style.
        /// </summary>
        public virtual ObjectResult<usp_GetTransactionDetailsCash_Result> usp_GetTransactionDetailsCash(string clovergeneratedid)
        {
            var clovergeneratedidParameter = clovergeneratedid != null ?
                new ObjectParameter("clovergeneratedid", clovergeneratedid) :
                new ObjectParameter("clovergeneratedid", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTransactionDetailsCash_Result>("usp_GetTransactionDetailsCash", clovergeneratedidParameter);
        }
    
        /// <summary>
        /// Returns the procedure's rows as Risk_Sp_ShowViolatedParameters_Result. The sibling
        /// method below takes the same three arguments but calls a different import that returns no
        /// rows.
        /// </summary>
        public virtual ObjectResult<Risk_Sp_ShowViolatedParameters_Result> Risk_Sp_ShowViolatedParameters(string hierarchyID, string batchNo, string merchantType)
        {
            var hierarchyIDParameter = hierarchyID != null ?
                new ObjectParameter("HierarchyID", hierarchyID) :
                new ObjectParameter("HierarchyID", typeof(string));
    
            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Risk_Sp_ShowViolatedParameters_Result>("Risk_Sp_ShowViolatedParameters", hierarchyIDParameter, batchNoParameter, merchantTypeParameter);
        }
    
        /// <summary>
        /// Uses the non-generic ExecuteFunction, which runs the command immediately and returns the
        /// affected-row count reported by the database as an int, not a result set.
        /// </summary>
        public virtual int Risk_Sp_ShowViolatedParametersWithResult(string hierarchyID, string batchNo, string merchantType)
        {
            var hierarchyIDParameter = hierarchyID != null ?
                new ObjectParameter("HierarchyID", hierarchyID) :
                new ObjectParameter("HierarchyID", typeof(string));
    
            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("MerchantType", merchantType) :
                new ObjectParameter("MerchantType", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_ShowViolatedParametersWithResult", hierarchyIDParameter, batchNoParameter, merchantTypeParameter);
        }
    
        /// <summary>
        /// Runs the verify-status update immediately and returns the affected-row count. Argument
        /// strings are passed through unchanged, and a null reason or id becomes NULL in the call.
        /// </summary>
        public virtual int Risk_Sp_UpdateVerifyStatus(string merchantID, string batchnumber, string reasonApproval, Nullable<int> userid)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            // The names "batchnumber" and "userid" are lower-case while "MerchantID" and
            // "ReasonApproval" are not. Each string must match the import exactly as declared.
            var batchnumberParameter = batchnumber != null ?
                new ObjectParameter("batchnumber", batchnumber) :
                new ObjectParameter("batchnumber", typeof(string));
    
            var reasonApprovalParameter = reasonApproval != null ?
                new ObjectParameter("ReasonApproval", reasonApproval) :
                new ObjectParameter("ReasonApproval", typeof(string));
    
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_Sp_UpdateVerifyStatus", merchantIDParameter, batchnumberParameter, reasonApprovalParameter, useridParameter);
        }
    
        /// <summary>
        /// Takes no arguments and yields a sequence of nullable ints. Callers typically read the
        /// first element, for example with FirstOrDefault, and must handle both an empty result and
        /// a null value.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Risk_sp_GenerateUniqueBatchID()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Risk_sp_GenerateUniqueBatchID");
        }
    
        /// <summary>
        /// Records a batch by gateway transaction range. For example, firstGatewayTxId 100 and
        /// lastGatewayTxId 150 are sent as ints, and a missing bound is sent as NULL. The return
        /// value is the affected-row count, not a new id.
        /// </summary>
        public virtual int Risk_SP_AddCloverBatch(string merchantID, Nullable<int> firstGatewayTxId, Nullable<int> lastGatewayTxId, string iD)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var firstGatewayTxIdParameter = firstGatewayTxId.HasValue ?
                new ObjectParameter("firstGatewayTxId", firstGatewayTxId) :
                new ObjectParameter("firstGatewayTxId", typeof(int));
    
            var lastGatewayTxIdParameter = lastGatewayTxId.HasValue ?
                new ObjectParameter("lastGatewayTxId", lastGatewayTxId) :
                new ObjectParameter("lastGatewayTxId", typeof(int));
    
            // The lower-case iD argument maps to the parameter name "ID". It is a string, unlike
            // the two int gateway ids before it.
            var iDParameter = iD != null ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Risk_SP_AddCloverBatch", merchantIDParameter, firstGatewayTxIdParameter, lastGatewayTxIdParameter, iDParameter);
        }
    
        /// <summary>
        /// All three identifiers are optional strings sent as NULL when absent, and rows are read
        /// lazily into usp_GetInstantFundingDetails_Result.
        /// </summary>
        public virtual ObjectResult<usp_GetInstantFundingDetails_Result> usp_GetInstantFundingDetails(string merchantId, string cloverMerchantID, string terminalId)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            var cloverMerchantIDParameter = cloverMerchantID != null ?
                new ObjectParameter("CloverMerchantID", cloverMerchantID) :
                new ObjectParameter("CloverMerchantID", typeof(string));
    
            var terminalIdParameter = terminalId != null ?
                new ObjectParameter("TerminalId", terminalId) :
                new ObjectParameter("TerminalId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetInstantFundingDetails_Result>("usp_GetInstantFundingDetails", merchantIdParameter, cloverMerchantIDParameter, terminalIdParameter);
        }
    
        /// <summary>
        /// Passes one transaction's tax, amount, client and customer fields to
        /// up_UpdateTransactionNAssignLotto in a single call and returns the affected-row count.
        /// The caller creates and supplies transactionID, which is handed over as is instead of
        /// being wrapped. It is meant for a value coming back from the procedure, readable from its
        /// Value once this method returns.
        /// </summary>
        public virtual int up_UpdateTransactionNAssignLotto(string iVUDrawInfo, Nullable<int> userId, Nullable<decimal> taxableAmount, Nullable<decimal> salesTax, Nullable<decimal> muncipalTax, Nullable<decimal> nonTaxableAmount, Nullable<int> systemTrace, string transactionType, Nullable<System.DateTime> transactionDateTime, Nullable<decimal> stateTaxPercent, Nullable<decimal> municipalTaxPercent, string cloverGeneratedId, Nullable<decimal> serviceTaxPercent, Nullable<decimal> serviceTax, Nullable<int> transactionfrom, Nullable<bool> isSettled, string appVersionName, string appVersionNumber, string iPAddress, string invoiceNumber, string orderNumber, string firstName, string lastName, string description, string eMailId, string companyName, Nullable<decimal> amount, Nullable<bool> allowLotoGeneration, Nullable<double> reducedStateTax, Nullable<decimal> foodTransactionAmount, Nullable<System.DateTime> uTCTransactionDateTime, string tenderType, ObjectParameter transactionID)
        {
            // Every argument below follows the same pattern: a present value is sent, and an
            // absent one is sent as a NULL typed to match the import, for example decimal for
            // amounts, int for ids, bool for flags and DateTime for timestamps.
            var iVUDrawInfoParameter = iVUDrawInfo != null ?
                new ObjectParameter("IVUDrawInfo", iVUDrawInfo) :
                new ObjectParameter("IVUDrawInfo", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var taxableAmountParameter = taxableAmount.HasValue ?
                new ObjectParameter("TaxableAmount", taxableAmount) :
                new ObjectParameter("TaxableAmount", typeof(decimal));
    
            var salesTaxParameter = salesTax.HasValue ?
                new ObjectParameter("SalesTax", salesTax) :
                new ObjectParameter("SalesTax", typeof(decimal));
    
            // The parameter name is spelled "MuncipalTax" here, while the percentage further down
            // is "MunicipalTaxPercent". Each string has to match the import, so neither can be
            // changed alone.
            var muncipalTaxParameter = muncipalTax.HasValue ?
                new ObjectParameter("MuncipalTax", muncipalTax) :
                new ObjectParameter("MuncipalTax", typeof(decimal));
    
            var nonTaxableAmountParameter = nonTaxableAmount.HasValue ?
                new ObjectParameter("NonTaxableAmount", nonTaxableAmount) :
                new ObjectParameter("NonTaxableAmount", typeof(decimal));
    
            var systemTraceParameter = systemTrace.HasValue ?
                new ObjectParameter("SystemTrace", systemTrace) :
                new ObjectParameter("SystemTrace", typeof(int));
    
            var transactionTypeParameter = transactionType != null ?
                new ObjectParameter("TransactionType", transactionType) :
                new ObjectParameter("TransactionType", typeof(string));
    
            // The local timestamp and UTCTransactionDateTime are separate parameters. A caller
            // that supplies only one of them sends NULL for the other.
            var transactionDateTimeParameter = transactionDateTime.HasValue ?
                new ObjectParameter("TransactionDateTime", transactionDateTime) :
                new ObjectParameter("TransactionDateTime", typeof(System.DateTime));
    
            var stateTaxPercentParameter = stateTaxPercent.HasValue ?
                new ObjectParameter("StateTaxPercent", stateTaxPercent) :
                new ObjectParameter("StateTaxPercent", typeof(decimal));
    
            var municipalTaxPercentParameter = municipalTaxPercent.HasValue ?
                new ObjectParameter("MunicipalTaxPercent", municipalTaxPercent) :
                new ObjectParameter("MunicipalTaxPercent", typeof(decimal));
    
            var cloverGeneratedIdParameter = cloverGeneratedId != null ?
                new ObjectParameter("CloverGeneratedId", cloverGeneratedId) :
                new ObjectParameter("CloverGeneratedId", typeof(string));
    
            var serviceTaxPercentParameter = serviceTaxPercent.HasValue ?
                new ObjectParameter("ServiceTaxPercent", serviceTaxPercent) :
                new ObjectParameter("ServiceTaxPercent", typeof(decimal));
    
            var serviceTaxParameter = serviceTax.HasValue ?
                new ObjectParameter("ServiceTax", serviceTax) :
                new ObjectParameter("ServiceTax", typeof(decimal));
    
            var transactionfromParameter = transactionfrom.HasValue ?
                new ObjectParameter("Transactionfrom", transactionfrom) :
                new ObjectParameter("Transactionfrom", typeof(int));
    
            // IsSettled and AllowLotoGeneration are nullable bools, so false and null reach the
            // procedure as different values: false is sent as a bit, null as NULL.
            var isSettledParameter = isSettled.HasValue ?
                new ObjectParameter("IsSettled", isSettled) :
                new ObjectParameter("IsSettled", typeof(bool));
    
            var appVersionNameParameter = appVersionName != null ?
                new ObjectParameter("AppVersionName", appVersionName) :
                new ObjectParameter("AppVersionName", typeof(string));
    
            var appVersionNumberParameter = appVersionNumber != null ?
                new ObjectParameter("AppVersionNumber", appVersionNumber) :
                new ObjectParameter("AppVersionNumber", typeof(string));
    
            var iPAddressParameter = iPAddress != null ?
                new ObjectParameter("IPAddress", iPAddress) :
                new ObjectParameter("IPAddress", typeof(string));
    
            var invoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));
    
            var orderNumberParameter = orderNumber != null ?
                new ObjectParameter("OrderNumber", orderNumber) :
                new ObjectParameter("OrderNumber", typeof(string));
    
            var firstNameParameter = firstName != null ?
                new ObjectParameter("FirstName", firstName) :
                new ObjectParameter("FirstName", typeof(string));
    
            var lastNameParameter = lastName != null ?
                new ObjectParameter("LastName", lastName) :
                new ObjectParameter("LastName", typeof(string));
    
            var descriptionParameter = description != null ?
                new ObjectParameter("Description", description) :
                new ObjectParameter("Description", typeof(string));
    
            var eMailIdParameter = eMailId != null ?
                new ObjectParameter("EMailId", eMailId) :
                new ObjectParameter("EMailId", typeof(string));
    
            var companyNameParameter = companyName != null ?
                new ObjectParameter("CompanyName", companyName) :
                new ObjectParameter("CompanyName", typeof(string));
    
            var amountParameter = amount.HasValue ?
                new ObjectParameter("Amount", amount) :
                new ObjectParameter("Amount", typeof(decimal));
    
            var allowLotoGenerationParameter = allowLotoGeneration.HasValue ?
                new ObjectParameter("AllowLotoGeneration", allowLotoGeneration) :
                new ObjectParameter("AllowLotoGeneration", typeof(bool));
    
            // ReducedStateTax is typed double while the other tax amounts are decimal. Its null
            // parameter therefore declares double, and a decimal value must be converted before it
            // is passed in.
            var reducedStateTaxParameter = reducedStateTax.HasValue ?
                new ObjectParameter("ReducedStateTax", reducedStateTax) :
                new ObjectParameter("ReducedStateTax", typeof(double));
    
            var foodTransactionAmountParameter = foodTransactionAmount.HasValue ?
                new ObjectParameter("FoodTransactionAmount", foodTransactionAmount) :
                new ObjectParameter("FoodTransactionAmount", typeof(decimal));
    
            var uTCTransactionDateTimeParameter = uTCTransactionDateTime.HasValue ?
                new ObjectParameter("UTCTransactionDateTime", uTCTransactionDateTime) :
                new ObjectParameter("UTCTransactionDateTime", typeof(System.DateTime));
    
            var tenderTypeParameter = tenderType != null ?
                new ObjectParameter("TenderType", tenderType) :
                new ObjectParameter("TenderType", typeof(string));
    
            // The thirty-two wrapped parameters and the caller's transactionID are passed together
            // in one call. Because ExecuteFunction runs the command before returning, the output
            // value in transactionID is available as soon as this line completes.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("up_UpdateTransactionNAssignLotto", iVUDrawInfoParameter, userIdParameter, taxableAmountParameter, salesTaxParameter, muncipalTaxParameter, nonTaxableAmountParameter, systemTraceParameter, transactionTypeParameter, transactionDateTimeParameter, stateTaxPercentParameter, municipalTaxPercentParameter, cloverGeneratedIdParameter, serviceTaxPercentParameter, serviceTaxParameter, transactionfromParameter, isSettledParameter, appVersionNameParameter, appVersionNumberParameter, iPAddressParameter, invoiceNumberParameter, orderNumberParameter, firstNameParameter, lastNameParameter, descriptionParameter, eMailIdParameter, companyNameParameter, amountParameter, allowLotoGenerationParameter, reducedStateTaxParameter, foodTransactionAmountParameter, uTCTransactionDateTimeParameter, tenderTypeParameter, transactionID);
        }
    
        /// <summary>
        /// Fetches detail rows for one transaction id. A null id is sent as NULL instead of being
        /// rejected here.
        /// </summary>
        public virtual ObjectResult<GetTransactionDetailsByID_Result> GetTransactionDetailsByID(Nullable<int> transactionID)
        {
            var transactionIDParameter = transactionID.HasValue ?
                new ObjectParameter("TransactionID", transactionID) :
                new ObjectParameter("TransactionID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetTransactionDetailsByID_Result>("GetTransactionDetailsByID", transactionIDParameter);
        }
    
        /// <summary>
        /// Summarises one merchant's tenders over a date range. Both dates are optional: for
        /// example, a fromDate with a null todate sends NULL for Todate, and how that open end is
        /// treated is decided by the procedure.
        /// </summary>
        public virtual ObjectResult<Usp_GetMerchantTenderSummery_Result> Usp_GetMerchantTenderSummery(string merchantID, string tenderType, Nullable<System.DateTime> fromDate, Nullable<System.DateTime> todate)
        {
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var tenderTypeParameter = tenderType != null ?
                new ObjectParameter("TenderType", tenderType) :
                new ObjectParameter("TenderType", typeof(string));
    
            var fromDateParameter = fromDate.HasValue ?
                new ObjectParameter("FromDate", fromDate) :
                new ObjectParameter("FromDate", typeof(System.DateTime));
    
            // The parameter name is "Todate" with a lower-case d, unlike "FromDate", and it must
            // stay that way to match the import.
            var todateParameter = todate.HasValue ?
                new ObjectParameter("Todate", todate) :
                new ObjectParameter("Todate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GetMerchantTenderSummery_Result>("Usp_GetMerchantTenderSummery", merchantIDParameter, tenderTypeParameter, fromDateParameter, todateParameter);
        }
    
        /// <summary>
        /// Looks up merchant transaction users by email and returns the rows lazily. A null email
        /// is sent as a string-typed NULL.
        /// </summary>
        public virtual ObjectResult<USP_GetMechantTransactionUserDetails_Result> USP_GetMechantTransactionUserDetails(string emailID)
        {
            var emailIDParameter = emailID != null ?
                new ObjectParameter("EmailID", emailID) :
                new ObjectParameter("EmailID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetMechantTransactionUserDetails_Result>("USP_GetMechantTransactionUserDetails", emailIDParameter);
        }
    }
}
