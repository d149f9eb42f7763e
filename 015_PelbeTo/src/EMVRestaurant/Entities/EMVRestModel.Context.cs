/*
 * Entity Framework 6 database-first context for the restaurant database. It exposes one DbSet per
 * mapped table and wraps three stored procedures. Each wrapper turns its nullable .NET arguments
 * into ObjectParameters and runs the procedure through the underlying ObjectContext. The model is
 * not built in code: OnModelCreating refuses Code First, so the mapping has to come from the
 * metadata referenced by the named connection string.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Linq;
    
    public partial class EMVRestParadigmDataContext : DbContext
    {
        /// <summary>
        /// The name= form makes EF look up the connection string EMVRestParadigmDataContext in
        /// configuration. If that entry is missing, EF fails instead of treating the text as a
        /// database name.
        /// </summary>
        public EMVRestParadigmDataContext()
            : base("name=EMVRestParadigmDataContext")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops EF from building a Code First model by convention. A context
            // that is not backed by the EDMX mapping fails on first use instead of guessing table
            // mappings.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// There is one set per mapped table. A query against any of them runs against the database
        /// only when it is enumerated.
        /// </summary>
        public virtual DbSet<ActualIssuerMerchantMapping> ActualIssuerMerchantMapping { get; set; }
        public virtual DbSet<AutoConfiguration> AutoConfiguration { get; set; }
        public virtual DbSet<BusinessDetail> BusinessDetail { get; set; }
        public virtual DbSet<DatawireInfo> DatawireInfo { get; set; }
        public virtual DbSet<IVULoto> IVULoto { get; set; }
        public virtual DbSet<LogDetails> LogDetails { get; set; }
        public virtual DbSet<MCCInfo> MCCInfo { get; set; }
        public virtual DbSet<MerchantBasicInformation> MerchantBasicInformation { get; set; }
        public virtual DbSet<MerchantTransaction> MerchantTransaction { get; set; }
        public virtual DbSet<ServerTransactionDetail> ServerTransactionDetail { get; set; }
        public virtual DbSet<SplitPaymentDetails> SplitPaymentDetails { get; set; }
        public virtual DbSet<TelnoTorInfo> TelnoTorInfo { get; set; }
        public virtual DbSet<TicketDetail> TicketDetail { get; set; }
        public virtual DbSet<TransactionInfo> TransactionInfo { get; set; }
        public virtual DbSet<TransactionOrderIdDetails> TransactionOrderIdDetails { get; set; }
        public virtual DbSet<TransactionResponse> TransactionResponse { get; set; }
        public virtual DbSet<UnadjustedServerDetail> UnadjustedServerDetail { get; set; }
        public virtual DbSet<USISSUERTRANSACTIONMAPPING> USISSUERTRANSACTIONMAPPING { get; set; }
        public virtual DbSet<User> User { get; set; }
        public virtual DbSet<UserFirstdata> UserFirstdata { get; set; }
        public virtual DbSet<UserLogInfo> UserLogInfo { get; set; }
        public virtual DbSet<UserPermissionSetting> UserPermissionSetting { get; set; }
    
        /// <summary>
        /// Runs the GetUserDetails stored procedure. The returned ObjectResult reads from an open
        /// data reader and can be enumerated only once, so materialise it (for example with ToList)
        /// before walking it twice.
        /// </summary>
        public virtual ObjectResult<GetUserDetails_Result> GetUserDetails(Nullable<int> userId)
        {
            // A null userId still sends the UserId parameter, typed int with no value, so the
            // procedure receives a database null instead of losing the argument.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetUserDetails_Result>("GetUserDetails", userIdParameter);
        }
    
        /// <summary>
        /// Looks up card bin details for a card number and returns usp_CheckGlobalBinRange_Result
        /// rows.
        /// </summary>
        public virtual ObjectResult<usp_CheckGlobalBinRange_Result> usp_CheckGlobalBinRange(string cardNumber)
        {
            // Uses the same null handling as GetUserDetails: a null card number becomes a typed
            // string parameter that carries a database null.
            var cardNumberParameter = cardNumber != null ?
                new ObjectParameter("CardNumber", cardNumber) :
                new ObjectParameter("CardNumber", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_CheckGlobalBinRange_Result>("usp_CheckGlobalBinRange", cardNumberParameter);
        }
    
        /// <summary>
        /// Takes the same OrderId and Person pair that SplitPaymentDetails rows store, and returns
        /// the four nullable tax totals of USP_FinalReceiptDataForSplitFunctionality_Result.
        /// </summary>
        public virtual ObjectResult<USP_FinalReceiptDataForSplitFunctionality_Result> USP_FinalReceiptDataForSplitFunctionality(string orderId, Nullable<int> person)
        {
            var orderIdParameter = orderId != null ?
                new ObjectParameter("OrderId", orderId) :
                new ObjectParameter("OrderId", typeof(string));
    
            // Person is handled like OrderId: a null value is still sent, as an int-typed
            // parameter with no value.
            var personParameter = person.HasValue ?
                new ObjectParameter("Person", person) :
                new ObjectParameter("Person", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_FinalReceiptDataForSplitFunctionality_Result>("USP_FinalReceiptDataForSplitFunctionality", orderIdParameter, personParameter);
        }
    }
}
