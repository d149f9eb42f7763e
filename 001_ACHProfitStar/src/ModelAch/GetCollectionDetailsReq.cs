
namespace ACHProfitStar.ModelAch
{
    public class GetCollectionDetailsReq
    {
        public int UserId { get; set; }
        public long storeId { get; set; }
        public string storeKey { get; set; }
        public int entityId { get; set; }
        public long collectionId { get; set; }
    }
}
