/*
 * Exposes the database through an Entity Framework DbContext, with one DbSet per mapped table and
 * one wrapper per stored procedure. The model comes from mapping metadata named in the connection
 * string, not from these classes. Each procedure wrapper turns its C# arguments into named
 * ObjectParameters, sending a typed null for a missing argument. It then runs the procedure
 * through the underlying ObjectContext and returns typed result rows.
 */
namespace ACHProfitStar.Entity
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

public class ACHProfitStarEntities : DbContext
{
    /// <summary>
    /// The name= form makes EF read the connection string called ACHProfitStarEntities from the
    /// application configuration and fail if it is absent, rather than treating the text as a
    /// database name.
    /// </summary>
    public ACHProfitStarEntities()
        : base("name=ACHProfitStarEntities")
    {
    }

    /// <summary>
    /// Throwing here stops EF from building a model from these classes by convention. The context
    /// therefore works only when the connection string supplies the mapping metadata.
    /// </summary>
    protected override void OnModelCreating(DbModelBuilder modelBuilder)
    {
        throw new UnintentionalCodeFirstException();
    }

    /// <summary>
    /// Each set supports LINQ queries against its table. Adds, removals and property edits reach
    /// the database only when SaveChanges is called on this context.
    /// </summary>
    public virtual DbSet<tblAchProfitStarReport> tblAchProfitStarReport { get; set; }
    public virtual DbSet<tblAchProfitStarReportBatch> tblAchProfitStarReportBatch { get; set; }
    public virtual DbSet<User> User { get; set; }
    public virtual DbSet<mRDCCheckDeposit> mRDCCheckDeposit { get; set; }
    public virtual DbSet<ACHProfitStarRecurringType> ACHProfitStarRecurringType { get; set; }
    public virtual DbSet<ACHProfitStarReport> ACHProfitStarReport { get; set; }
    public virtual DbSet<tblACHProfitStarDetail> tblACHProfitStarDetail { get; set; }
    public virtual DbSet<IVULoto> IVULoto { get; set; }
    public virtual DbSet<MerchantBasicInformation> MerchantBasicInformation { get; set; }
    public virtual DbSet<AccountInformation> AccountInformation { get; set; }
    public virtual DbSet<ACHTransactionsInfo> ACHTransactionsInfo { get; set; }
    public virtual DbSet<BusinessDetail> BusinessDetail { get; set; }

    /// <summary>
    /// For example, a userId of 7 sends UserId = 7. A null userId sends an int-typed UserId
    /// parameter with no value, which the procedure receives as NULL. The parameter name must match
    /// the function import's parameter name exactly.
    /// </summary>
    public virtual ObjectResult<USP_GetUserTaxDetailsForRestaurant_Result> USP_GetUserTaxDetailsForRestaurant(Nullable<int> userId)
    {
        var userIdParameter = userId.HasValue ?
            new ObjectParameter("UserId", userId) :
            new ObjectParameter("UserId", typeof(int));
    
        // The returned ObjectResult can be enumerated only once, so call ToList before iterating
        // it a second time.
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetUserTaxDetailsForRestaurant_Result>("USP_GetUserTaxDetailsForRestaurant", userIdParameter);
    }

    /// <summary>
    /// The merchant id travels as text here, while AccountInformation holds MerchantID as a long,
    /// so callers must format it. The typeof branches keep a missing value typed as string or
    /// DateTime.
    /// </summary>
    public virtual ObjectResult<Usp_ACHProfitStarTransactionDuplicateAmountReport_Result> Usp_ACHProfitStarTransactionDuplicateAmountReport(string merchantID, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
    {
        var merchantIDParameter = merchantID != null ?
            new ObjectParameter("MerchantID", merchantID) :
            new ObjectParameter("MerchantID", typeof(string));
    
        var startDateParameter = startDate.HasValue ?
            new ObjectParameter("startDate", startDate) :
            new ObjectParameter("startDate", typeof(System.DateTime));
    
        var endDateParameter = endDate.HasValue ?
            new ObjectParameter("endDate", endDate) :
            new ObjectParameter("endDate", typeof(System.DateTime));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_ACHProfitStarTransactionDuplicateAmountReport_Result>("Usp_ACHProfitStarTransactionDuplicateAmountReport", merchantIDParameter, startDateParameter, endDateParameter);
    }

    /// <summary>
    /// All three arguments, including the date and the amount, are strings, so their format is
    /// whatever the caller builds. For example, "12.50" and "12.5" reach the procedure unchanged.
    /// </summary>
    public virtual ObjectResult<Usp_ACHTransactionsDuplicateAmountDetailReport_Result> Usp_ACHTransactionsDuplicateAmountDetailReport(string userdate, string merchantID, string ttlAmount)
    {
        var userdateParameter = userdate != null ?
            new ObjectParameter("Userdate", userdate) :
            new ObjectParameter("Userdate", typeof(string));
    
        var merchantIDParameter = merchantID != null ?
            new ObjectParameter("MerchantID", merchantID) :
            new ObjectParameter("MerchantID", typeof(string));
    
        var ttlAmountParameter = ttlAmount != null ?
            new ObjectParameter("TtlAmount", ttlAmount) :
            new ObjectParameter("TtlAmount", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_ACHTransactionsDuplicateAmountDetailReport_Result>("Usp_ACHTransactionsDuplicateAmountDetailReport", userdateParameter, merchantIDParameter, ttlAmountParameter);
    }

    /// <summary>
    /// Each quoted name, such as rOperationType, must match the procedure's parameter name.
    /// Renaming one of those strings breaks the call.
    /// </summary>
    public virtual ObjectResult<Usp_ACHTransactionsDuplicateAmountWithAuthorizeTransaction_Result> Usp_ACHTransactionsDuplicateAmountWithAuthorizeTransaction(string tdate, string uid, string merchantID, string ttlAmount, string rOperationType)
    {
        var tdateParameter = tdate != null ?
            new ObjectParameter("tdate", tdate) :
            new ObjectParameter("tdate", typeof(string));
    
        var uidParameter = uid != null ?
            new ObjectParameter("Uid", uid) :
            new ObjectParameter("Uid", typeof(string));
    
        var merchantIDParameter = merchantID != null ?
            new ObjectParameter("MerchantID", merchantID) :
            new ObjectParameter("MerchantID", typeof(string));
    
        var ttlAmountParameter = ttlAmount != null ?
            new ObjectParameter("TtlAmount", ttlAmount) :
            new ObjectParameter("TtlAmount", typeof(string));
    
        var rOperationTypeParameter = rOperationType != null ?
            new ObjectParameter("rOperationType", rOperationType) :
            new ObjectParameter("rOperationType", typeof(string));
    
        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_ACHTransactionsDuplicateAmountWithAuthorizeTransaction_Result>("Usp_ACHTransactionsDuplicateAmountWithAuthorizeTransaction", tdateParameter, uidParameter, merchantIDParameter, ttlAmountParameter, rOperationTypeParameter);
    }
}
}
