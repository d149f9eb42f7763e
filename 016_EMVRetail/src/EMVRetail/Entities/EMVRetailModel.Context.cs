/*
 * Entity Framework context for the retail database: it exposes the mapped tables as DbSets and
 * wraps stored procedures as typed methods. The model comes from a designer mapping rather than
 * from Code First, so the context must be built from a named connection entry that carries that
 * mapping. Each procedure wrapper turns its arguments into ObjectParameters and runs the procedure
 * through the underlying ObjectContext, which fills the matching _Result class by column name. The
 * report code in ParadigmGateway opens one context per call inside a using block and lists the
 * results straight away.
 */
namespace EMVRetail.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Linq;
    
    public partial class EMVRetailParadigmDataContext : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework look the connection string up in the application
        /// configuration; if that entry is missing, creating the context fails instead of falling
        /// back to a database with this name.
        /// </summary>
        public EMVRetailParadigmDataContext()
            : base("name=EMVRetailParadigmDataContext")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Entity Framework from building a model from these classes by
            // convention; it is reached only when the context gets a plain connection string
            // instead of one that carries the designer's model metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Each DbSet maps to one table or view of the designer model; queries run only when
        /// enumerated, and changes are written only by SaveChanges on this context.
        /// </summary>
        public virtual DbSet<ACHTerminal> ACHTerminal { get; set; }
        public virtual DbSet<ActualIssuerMerchantMapping> ActualIssuerMerchantMapping { get; set; }
        public virtual DbSet<FirstDataDatawire> FirstDataDatawire { get; set; }
        public virtual DbSet<LastBatchTotalUpdateDetail> LastBatchTotalUpdateDetail { get; set; }
        public virtual DbSet<MCCInfo> MCCInfo { get; set; }
        public virtual DbSet<MerchantBasicInformation> MerchantBasicInformation { get; set; }
        public virtual DbSet<MerchantTransaction> MerchantTransaction { get; set; }
        public virtual DbSet<BusinessDetail> BusinessDetail { get; set; }
        public virtual DbSet<MobileTax> MobileTax { get; set; }
        public virtual DbSet<TelnoTorInfo> TelnoTorInfo { get; set; }
        public virtual DbSet<TransactionInfo> TransactionInfo { get; set; }
        public virtual DbSet<TransactionResponse> TransactionResponse { get; set; }
        public virtual DbSet<User> User { get; set; }
        public virtual DbSet<UserFirstdata> UserFirstdata { get; set; }
        public virtual DbSet<UserPermissionSetting> UserPermissionSetting { get; set; }
        /// <summary>
        /// These four sets take their entity types from the EMVRestaurant.Entities_Retail namespace
        /// instead of this one.
        /// </summary>
        public virtual DbSet<EMVRestaurant.Entities_Retail.VelteLioedMerchantDetailOne> VelteLioedMerchantDetailOne { get; set; }
        public virtual DbSet<EMVRestaurant.Entities_Retail.VelteLioedMerchantDetailTwo> VelteLioedMerchantDetailTwo { get; set; }
        public virtual DbSet<EMVRestaurant.Entities_Retail.tblACHProfitStarDetail> tblACHProfitStarDetail { get; set; }
        public virtual DbSet<EMVRestaurant.Entities_Retail.tblACHProfitStarPricing> tblACHProfitStarPricing { get; set; }
    
        public virtual ObjectResult<GetUserDetails_Result> GetUserDetails(Nullable<int> userId)
        {
            // A null id is sent as a typed parameter with no value, so the procedure receives SQL
            // NULL for UserId and the call does not fail.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // The ObjectResult can be enumerated only once and reads from this context's
            // connection, so callers must list it before the context is disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetUserDetails_Result>("GetUserDetails", userIdParameter);
        }
    
        /// <summary>
        /// The parameter names here are UserId, IsRetail, Startdatetime and Enddatetime, and they
        /// bind to the function import's parameters by name.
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
    
        public virtual ObjectResult<Usp_GetTotalReportDataAdvanceReporting_Result> Usp_GetTotalReportDataAdvanceReporting(Nullable<int> userId, Nullable<bool> isRetail, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime)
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
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GetTotalReportDataAdvanceReporting_Result>("Usp_GetTotalReportDataAdvanceReporting", userIdParameter, isRetailParameter, startdatetimeParameter, enddatetimeParameter);
        }
    
        /// <summary>
        /// A null card number is passed as a NULL string parameter; every column of
        /// usp_CheckGlobalBinRange_Result is a string.
        /// </summary>
        public virtual ObjectResult<usp_CheckGlobalBinRange_Result> usp_CheckGlobalBinRange(string cardNumber)
        {
            var cardNumberParam = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CheckGlobalBinRange_Result>("usp_CheckGlobalBinRange", cardNumberParam);
        }
    
        /// <summary>
        /// Unlike usp_totalReportDataRetail, this procedure takes the response-id list second and
        /// has no retail flag; the reports pass that list as one comma-joined string such as
        /// "00,10,76".
        /// </summary>
        public virtual ObjectResult<usp_detailReportDataForRetail_Result> usp_detailReportDataForRetail(Nullable<int> userId, string responseIds, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var userIdParam = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));

            var responseIdsParam = responseIds != null ?
                new ObjectParameter("responseIds", responseIds) :
                new ObjectParameter("responseIds", typeof(string));

            var startDateParam = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));

            var endDateParam = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
            
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_detailReportDataForRetail_Result>("usp_detailReportDataForRetail", userIdParam, responseIdsParam, startDateParam, endDateParam);
        }
    
        /// <summary>
        /// Parameter names mix userId and startDate casing with IsRetail; each binds by name to the
        /// parameter declared in the designer's function import.
        /// </summary>
        public virtual ObjectResult<usp_totalReportDataRetail_Result> usp_totalReportDataRetail(Nullable<int> userId, Nullable<bool> isRetail, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string responseIds)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));
    
            var isRetailParameter = isRetail.HasValue ?
                new ObjectParameter("IsRetail", isRetail) :
                new ObjectParameter("IsRetail", typeof(bool));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
    
            var responseIdsParameter = responseIds != null ?
                new ObjectParameter("responseIds", responseIds) :
                new ObjectParameter("responseIds", typeof(string));
    
            // The procedure runs at once, and its rows become usp_totalReportDataRetail_Result
            // objects as the result is enumerated.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_totalReportDataRetail_Result>("usp_totalReportDataRetail", userIdParameter, isRetailParameter, startDateParameter, endDateParameter, responseIdsParameter);
        }
    }
}
