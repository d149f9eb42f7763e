/*
 * Entity Framework 6 context over the database named by the QuickBooksEntities connection string,
 * with one DbSet per table; the data layer creates a new instance per call.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

#nullable disable

namespace QuickBooksOnline.Entity
{
    public class QuickBooksEntities : DbContext
    {
        public QuickBooksEntities()
            : base("name=QuickBooksEntities")
        {
        }

        /// <summary>
        /// Throwing UnintentionalCodeFirstException stops the model from being built code-first, so
        /// the mapping must come from the connection string's model metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<OAuthTokens> OAuthTokens { get; set; }
        public virtual DbSet<QuickBooks> QuickBooks { get; set; }
        public virtual DbSet<QuickBooksInventory> QuickBooksInventory { get; set; }
        public virtual DbSet<QuickBooksInvoices> QuickBooksInvoices { get; set; }
        public virtual DbSet<QuickBooksMerchantCustomer> QuickBooksMerchantCustomer { get; set; }
        public virtual DbSet<QuickBooksTaxes> QuickBooksTaxes { get; set; }
        public virtual DbSet<QuickBookTransaction> QuickBookTransaction { get; set; }
        public virtual DbSet<tbl_CustomerInformation> tbl_CustomerInformation { get; set; }


    }
}
