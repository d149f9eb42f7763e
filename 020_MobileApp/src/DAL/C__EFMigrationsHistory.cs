/*
 * Row shape with two text columns: a migration id and a product version.
 */
namespace MobileApp.DAL
{
    public partial class C__EFMigrationsHistory
    {
        public string MigrationId { get; set; }
        public string ProductVersion { get; set; }
    }
}
