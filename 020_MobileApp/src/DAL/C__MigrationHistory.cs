/*
 * Row of migration id, context key and version text, with the model kept as raw bytes.
 */
namespace MobileApp.DAL
{
    public partial class C__MigrationHistory
    {
        public string MigrationId { get; set; }
        public string ContextKey { get; set; }
        public byte[] Model { get; set; }
        public string ProductVersion { get; set; }
    }
}
