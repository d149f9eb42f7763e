/*
 * Entity Framework database-first context for the CAP key data. It reads its connection from the
 * configuration entry named in the constructor, refuses code-first model building, exposes twelve
 * tables as sets and wraps the GetCAPkeyData stored procedure. That wrapper turns each argument
 * into a named parameter and runs the procedure through the underlying ObjectContext.
 */
namespace CAPKeyDownload.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    public partial class CAPKeyParadigmDataContext : DbContext
    {
        public CAPKeyParadigmDataContext()
            : base("name=CAPKeyParadigmDataContext")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here means the model must come from the mapping named in the connection
            // string. Building the model from these classes by convention is refused.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<User> User { get; set; }
        public virtual DbSet<MCCInfo> MCCInfo { get; set; }
        public virtual DbSet<UserLogInfo> UserLogInfo { get; set; }
        public virtual DbSet<CapKey> CapKey { get; set; }
        public virtual DbSet<CapkeyDownload> CapkeyDownload { get; set; }
        public virtual DbSet<CapkeyRequestInfo> CapkeyRequestInfo { get; set; }
        public virtual DbSet<CapkeyDeliveredInfo> CapkeyDeliveredInfo { get; set; }
        public virtual DbSet<TransactionResponse> TransactionResponse { get; set; }
        public virtual DbSet<TransactionInfo> TransactionInfo { get; set; }
        public virtual DbSet<IVULoto> IVULoto { get; set; }
        public virtual DbSet<DatawireInfo> DatawireInfo { get; set; }
        public virtual DbSet<UserFirstdata> UserFirstdata { get; set; }
    
        public virtual ObjectResult<GetCAPkeyData_Result> GetCAPkeyData(Nullable<long> capkeySeqNumber, string merchantID, string terminalID, string deviceSerialNo, Nullable<long> capkeyRequestID)
        {
            // A null argument becomes a typed parameter with no value, so the procedure still
            // receives all five parameters, with a database null in place of the missing one.
            var capkeySeqNumberParameter = capkeySeqNumber.HasValue ?
                new ObjectParameter("CapkeySeqNumber", capkeySeqNumber) :
                new ObjectParameter("CapkeySeqNumber", typeof(long));
    
            var merchantIDParameter = merchantID != null ?
                new ObjectParameter("MerchantID", merchantID) :
                new ObjectParameter("MerchantID", typeof(string));
    
            var terminalIDParameter = terminalID != null ?
                new ObjectParameter("TerminalID", terminalID) :
                new ObjectParameter("TerminalID", typeof(string));
    
            var deviceSerialNoParameter = deviceSerialNo != null ?
                new ObjectParameter("DeviceSerialNo", deviceSerialNo) :
                new ObjectParameter("DeviceSerialNo", typeof(string));
    
            var capkeyRequestIDParameter = capkeyRequestID.HasValue ?
                new ObjectParameter("CapkeyRequestID", capkeyRequestID) :
                new ObjectParameter("CapkeyRequestID", typeof(long));
    
            // The returned ObjectResult can be enumerated only once, and only while this context
            // is still alive.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCAPkeyData_Result>("GetCAPkeyData", capkeySeqNumberParameter, merchantIDParameter, terminalIDParameter, deviceSerialNoParameter, capkeyRequestIDParameter);
        }
    }
}
