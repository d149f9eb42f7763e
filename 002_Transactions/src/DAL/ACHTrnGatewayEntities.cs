/*
 * An Entity Framework database-first context that takes its connection from the named
 * configuration entry. It exposes the ACH transaction table as a set and wraps the
 * GetACHTransactionHistory database function, whose rows come back as
 * GetACHTransactionHistory_Result.
 */
namespace ACHTransactions.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using WCFRetailApi.APIEntitiy;

    public partial class ACHTrnGatewayEntities : DbContext
    {
        public ACHTrnGatewayEntities()
            : base("name=ACHTrnGatewayEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First from building a model, so the model must come from
            // the mapping named by the connection string.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<ACHTransactionsInfo> ACHTransactionsInfoes { get; set; }

        public virtual ObjectResult<GetACHTransactionHistory_Result> GetACHTransactionHistory(Nullable<int> userID, Nullable<System.DateTime> startDateTime, Nullable<System.DateTime> endDateTime)
        {
            // A null argument still sends a typed parameter with no value, so the function always
            // receives all three parameters; for example, a null userID passes an empty int
            // UserID.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var startDateTimeParameter = startDateTime.HasValue ?
                new ObjectParameter("StartDateTime", startDateTime) :
                new ObjectParameter("StartDateTime", typeof(System.DateTime));

            var endDateTimeParameter = endDateTime.HasValue ?
                new ObjectParameter("EndDateTime", endDateTime) :
                new ObjectParameter("EndDateTime", typeof(System.DateTime));

            // The name must match the function import in the model, and the returned ObjectResult
            // can be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetACHTransactionHistory_Result>("GetACHTransactionHistory", userIDParameter, startDateTimeParameter, endDateTimeParameter);
        }
    }
}
