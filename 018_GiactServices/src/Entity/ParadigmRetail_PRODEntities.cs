/*
 * Entity Framework context over the two Giact tables, created per operation in Giact. The
 * connection string named in the constructor must exist in config, and OnModelCreating throws so
 * Code First never builds the model.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace GiactServices.Entity
{
    public class ParadigmRetail_PRODEntities : DbContext
    {
        public ParadigmRetail_PRODEntities()
            : base("name=ParadigmRetail_PRODEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<GiactResponsesCodes> GiactResponsesCodes { get; set; }
        public virtual DbSet<GiactDetails> GiactDetails { get; set; }
    }
}
