// Stand-in for Tanneryd.BulkOperations.EF6 (not on NuGet here): BulkInsertAll written from the callers in 020_MobileApp; inserts through the context inside the caller's transaction.
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;

namespace Tanneryd.BulkOperations.EF6
{
    public static class DbContextExtensionMethods
    {
        /// <summary>Inserts all entities in one round through the context; the caller's transaction (begun on ctx.Database) carries the inserts.</summary>
        public static void BulkInsertAll<T>(this DbContext ctx, IList<T> entities, SqlTransaction transaction = null) where T : class
        {
            if (entities == null || entities.Count == 0) return;
            bool detect = ctx.Configuration.AutoDetectChangesEnabled;
            try
            {
                ctx.Configuration.AutoDetectChangesEnabled = false;
                ctx.Set<T>().AddRange(entities);
                ctx.ChangeTracker.DetectChanges();
                ctx.SaveChanges();
            }
            finally
            {
                ctx.Configuration.AutoDetectChangesEnabled = detect;
            }
        }
    }
}
