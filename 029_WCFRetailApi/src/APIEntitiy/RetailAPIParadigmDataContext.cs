/*
 * An Entity Framework 6 database-first context: the named connection string supplies the model,
 * four DbSets expose the tables, and three methods run stored procedures through the underlying
 * ObjectContext. Each procedure wrapper builds one ObjectParameter per argument, typing it
 * explicitly when the argument is null so the procedure still receives a typed database null, then
 * executes the function and returns its result.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class RetailAPIParadigmDataContext : DbContext
    {
        /// <summary>
        /// The name= form requires a connection string with this name in configuration; without
        /// one, construction fails instead of falling back to a default database.
        /// </summary>
        public RetailAPIParadigmDataContext()
            : base("name=RetailAPIParadigmDataContext")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First from building a model, so the context works only with
            // the model metadata named in the connection string.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<User> User { get; set; }
        public virtual DbSet<SubscriptionDetails> SubscriptionDetails { get; set; }
        public virtual DbSet<BillingInformation> BillingInformation { get; set; }
        public virtual DbSet<Subscriptions> Subscriptions { get; set; }
    
        public virtual ObjectResult<GetAPITransactionHistory_Result> GetAPITransactionHistory(Nullable<int> userID, Nullable<System.DateTime> startDateTime, Nullable<System.DateTime> endDateTime)
        {
            // A null userID still sends a UserID parameter, typed int with no value, so the
            // procedure gets a null instead of a missing argument.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            var startDateTimeParameter = startDateTime.HasValue ?
                new ObjectParameter("StartDateTime", startDateTime) :
                new ObjectParameter("StartDateTime", typeof(System.DateTime));
    
            var endDateTimeParameter = endDateTime.HasValue ?
                new ObjectParameter("EndDateTime", endDateTime) :
                new ObjectParameter("EndDateTime", typeof(System.DateTime));
    
            // ExecuteFunction returns an ObjectResult that reads rows as it is enumerated and can
            // be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAPITransactionHistory_Result>("GetAPITransactionHistory", userIDParameter, startDateTimeParameter, endDateTimeParameter);
        }
    
        /// <summary>
        /// Returns whatever nullable bool rows the procedure selects; if the procedure selects
        /// nothing, the result is an empty sequence, not false.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> usp_GenerateValidUserToken(Nullable<int> userId, string userName, string password, string token)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // Strings are tested against null only, so an empty string is passed as a real value.
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            var tokenParameter = token != null ?
                new ObjectParameter("Token", token) :
                new ObjectParameter("Token", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("usp_GenerateValidUserToken", userIdParameter, userNameParameter, passwordParameter, tokenParameter);
        }
    
        /// <summary>
        /// Returns the procedure's string rows; when no row matches, the sequence is empty.
        /// </summary>
        public virtual ObjectResult<string> usp_GetValidUserToken(Nullable<int> userId, string token)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var tokenParameter = token != null ?
                new ObjectParameter("Token", token) :
                new ObjectParameter("Token", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_GetValidUserToken", userIdParameter, tokenParameter);
        }
    }
}
