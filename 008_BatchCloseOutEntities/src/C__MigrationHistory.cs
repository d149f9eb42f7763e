using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public partial class C__MigrationHistory
    {
        /// <summary>
        ///  Sets/gets the MigrationId  
        /// </summary> 
        public string MigrationId { get; set; }

        /// <summary>
        ///  Sets/gets the ContextKey  
        /// </summary> 
        public string ContextKey { get; set; }

        /// <summary>
        ///  Sets/gets the Model  
        /// </summary> 
        public byte[] Model { get; set; }

        /// <summary>
        ///  Sets/gets the ProductVersion  
        /// </summary> 
        public string ProductVersion { get; set; }
    }
}
