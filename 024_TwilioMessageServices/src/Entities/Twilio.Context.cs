/*
 * Entity Framework context for the messaging database, built from the TwilioEntities connection
 * string in the config file; it exposes the User table and two stored procedures.
 */
namespace TwilioMessageServices.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Linq;
    
    public partial class TwilioEntities : DbContext
    {
        public TwilioEntities()
            : base("name=TwilioEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Entity Framework from building the model from code, so the
            // context works only with its model-based connection string.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<User> User { get; set; }
    
        public virtual ObjectResult<USP_GetTwilioAcDetails_Result> USP_GetTwilioAcDetails()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetTwilioAcDetails_Result>("USP_GetTwilioAcDetails");
        }
    
        public virtual ObjectResult<USP_GetWhatsappTemplate_Result> USP_GetWhatsappTemplate(string applicationName)
        {
            // A null name is sent as a typed null parameter instead of being left out.
            var applicationNameParameter = applicationName != null ?
                new ObjectParameter("ApplicationName", applicationName) :
                new ObjectParameter("ApplicationName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetWhatsappTemplate_Result>("USP_GetWhatsappTemplate", applicationNameParameter);
        }
    }
}
