/*
 * A database-first Entity Framework context that exposes five retail tables as sets; queries and
 * saves on those tables go through an instance of it.
 */
namespace EMVRestaurant.Entities_Retail
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class EMVRetailEntities : DbContext
    {
        /// <summary>
        /// Looks up the connection string named EMVRetailEntities in the application config, so
        /// using the context fails if that entry is missing.
        /// </summary>
        public EMVRetailEntities()
            : base("name=EMVRetailEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throws if Code First tries to build the model, so the model must come from the
            // mapping metadata named in the connection string rather than from these classes.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<VelteLioedMerchantDetailOne> VelteLioedMerchantDetailOne { get; set; }
        public virtual DbSet<VelteLioedMerchantDetailTwo> VelteLioedMerchantDetailTwo { get; set; }
        public virtual DbSet<tblACHProfitStarDetail> tblACHProfitStarDetail { get; set; }
        public virtual DbSet<tblACHProfitStarPricing> tblACHProfitStarPricing { get; set; }
        public virtual DbSet<tblELVIBEXOptbluePricing> tblELVIBEXOptbluePricing { get; set; }
    }
}
