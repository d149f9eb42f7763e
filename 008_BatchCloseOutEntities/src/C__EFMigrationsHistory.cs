using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public partial class C__EFMigrationsHistory
    {
        /// <summary>
        ///  Sets/gets the MigrationId  
        /// </summary> 
        public string MigrationId { get; set; }

        /// <summary>
        ///  Sets/gets the ProductVersion  
        /// </summary> 
        public string ProductVersion { get; set; }
    }
}
