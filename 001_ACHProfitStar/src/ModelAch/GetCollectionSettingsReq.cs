
/*
 * Request model for collection settings, carrying the user plus the store id, key and entity.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetCollectionSettingsReq
    {
        public int UserId { get; set; }
        public long storeId { get; set; }
        public string storeKey { get; set; }
        public int entityId { get; set; }
    }
}
