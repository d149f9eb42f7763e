/*
 * Entity Framework context over users, customer information, cards on file, recurring schedules
 * and card-on-file master records. It reaches the database through the connection string named
 * COFandRecurringEntity in the application configuration.
 */
namespace COFandRecurringShedule.Entity
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class COFandRecurringEntity : DbContext
    {
        public COFandRecurringEntity()
            : base("name=COFandRecurringEntity")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops any Code First model build, so the context works only when the
            // connection string supplies the model metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<User> User { get; set; }
        public virtual DbSet<tbl_CustomerInformation> tbl_CustomerInformation { get; set; }
        public virtual DbSet<CardONFileInfo> CardONFileInfo { get; set; }
        public virtual DbSet<CardONFileRecurring> CardONFileRecurring { get; set; }
        public virtual DbSet<COFMasterInfo> COFMasterInfo { get; set; }
    }
}
