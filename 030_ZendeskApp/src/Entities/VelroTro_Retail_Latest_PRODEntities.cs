/*
 * Entity Framework 6 context over the retail database, exposing the entity sets and one
 * stored-procedure call used by this program. The constructor takes its connection string, named
 * VelroTro_Retail_Latest_PRODEntities, from configuration. The model therefore comes from that
 * entry's mapping metadata rather than from code.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;

namespace ZendeskApp.Entities
{
    public class VelroTro_Retail_Latest_PRODEntities : DbContext
    {
        public VelroTro_Retail_Latest_PRODEntities()
            : base("name=VelroTro_Retail_Latest_PRODEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // This is reached only if the context tries to build its model from code, which
            // happens when the connection string carries no model metadata. Throwing here stops
            // that path.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<AppSetting> AppSettings { get; set; }
        public virtual DbSet<MobileUserDetail> MobileUserDetails { get; set; }
        public virtual DbSet<MobileUserVerification> MobileUserVerifications { get; set; }
        public virtual DbSet<MerchantBasicInformation> MerchantBasicInformations { get; set; }
    
        public virtual ObjectResult<USP_MIDTIDForZendesk_Result> USP_MIDTIDForZendesk(string mID, string tID)
        {
            // A null argument still sends a typed MID parameter, so the procedure receives NULL
            // for it; TID below follows the same rule.
            var mIDParameter = mID != null ?
                new ObjectParameter("MID", mID) :
                new ObjectParameter("MID", typeof(string));
    
            var tIDParameter = tID != null ?
                new ObjectParameter("TID", tID) :
                new ObjectParameter("TID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_MIDTIDForZendesk_Result>("USP_MIDTIDForZendesk", mIDParameter, tIDParameter);
        }
    }
}
