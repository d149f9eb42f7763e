
namespace ACHProfitStar.ModelAch
{
    public class CaptureTransactionRequest
    {
        public int UserId { get; set; }
        public long StoreId { get; set; }
        public string StoreKey { get; set; }
        public int EntityId { get; set; }
        public int LocationId { get; set; }
        public string OriginalReferenceNumber { get; set; }
        public decimal CaptureAmount { get; set; }
    }
}
