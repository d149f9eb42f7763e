/*
 * Entity Framework database-first context on the DigitalGiftCardEntities connection string,
 * exposing MobileDigitalGiftCardDetails as its one table set.
 */
namespace DigitalGiftCard.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using GiftCardTransaction.Entities;

    public partial class DigitalGiftCardEntities : DbContext
    {
        public DigitalGiftCardEntities()
            : base("name=DigitalGiftCardEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here blocks code-first model building, so the model must come from the
            // connection string's metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<MobileDigitalGiftCardDetails> MobileDigitalGiftCardDetails { get; set; }
    }
}
