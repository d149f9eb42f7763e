/*
 * Gives the restaurant service its database access through Entity Framework, with the model and
 * connection taken from the "ElvibexRestaurantEntities" connection string. It carries the same
 * table sets and stored-procedure calls as the certification context, plus two server-detail sets
 * from BatchCloseOut.Entities. CardConnectBL.CapturedCountCheck opens one instance per call inside
 * a using block and runs both of its TransactionInfo queries on it, so the instance is disposed
 * once the count is returned.
 */
namespace ElvibexRestaurant.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using ElvibexCertification.DAL;
    using UnadjustedServerDetail = BatchCloseOut.Entities.UnadjustedServerDetail;
    using ServerTransactionDetail = BatchCloseOut.Entities.ServerTransactionDetail;
    
    public partial class ElvibexRestaurantEntities : DbContext
    {
        /// <summary>
        /// The "name=" form requires this entry in the configuration; it does not fall back to a
        /// database chosen by convention.
        /// </summary>
        public ElvibexRestaurantEntities()
            : base("name=ElvibexRestaurantEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // The model comes from the mapping named in the "ElvibexRestaurantEntities" connection
            // string, not from code. Reaching this method means that connection string carries no
            // model metadata, and throwing stops a model from being inferred from these classes.
            // Changes to tables or procedures go into the mapping, not into this class.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<User> User { get; set; }
        public virtual DbSet<TelnoTorInfo> TelnoTorInfo { get; set; }
        public virtual DbSet<LogDetails> LogDetails { get; set; }
        /// <summary>
        /// CapturedCountCheck first finds the approved row for the trace and user, then counts that
        /// user's rows carrying the same auth code. Both are translated to SQL and run in the
        /// database, not in memory.
        /// </summary>
        public virtual DbSet<TransactionInfo> TransactionInfo { get; set; }
        public virtual DbSet<IVULoto> IVULoto { get; set; }
        public virtual DbSet<TransactionResponse> TransactionResponse { get; set; }
        public virtual DbSet<MerchantTransaction> MerchantTransaction { get; set; }
        public virtual DbSet<MerchantBasicInformation> MerchantBasicInformation { get; set; }
        public virtual DbSet<BusinessDetail> BusinessDetail { get; set; }
        /// <summary>
        /// The aliases bind these two entity names to the BatchCloseOut.Entities classes, so these
        /// sets use those types even when a class of the same name can be reached through another
        /// imported namespace.
        /// </summary>
        public virtual DbSet<UnadjustedServerDetail> UnadjustedServerDetail { get; set; }
        public virtual DbSet<ServerTransactionDetail> ServerTransactionDetail { get; set; }
    
        /// <summary>
        /// A null userId becomes a typed int parameter with no value, so the procedure receives a
        /// database null. The ObjectResult can be enumerated only once and must be read before the
        /// context is disposed.
        /// </summary>
        public virtual ObjectResult<GetUserDetails_Result> GetUserDetails(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetUserDetails_Result>("GetUserDetails", userIdParameter);
        }
    
        public virtual ObjectResult<USP_GetElviBexMerchantDetails_Result> USP_GetElviBexMerchantDetails(Nullable<int> userid)
        {
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetElviBexMerchantDetails_Result>("USP_GetElviBexMerchantDetails", useridParameter);
        }
    
        /// <summary>
        /// A null merchant or terminal ID is passed as a string parameter with no value, so each
        /// call supplies all three parameters. The names must match the function import's parameter
        /// names in the mapping.
        /// </summary>
        public virtual ObjectResult<Usp_GetUserInformation_Result> Usp_GetUserInformation(Nullable<int> userId, string creditMerchantID, string creditTerminalID)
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
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GetUserInformation_Result>("Usp_GetUserInformation", userIdParameter, creditMerchantIDParameter, creditTerminalIDParameter);
        }
    }
}
