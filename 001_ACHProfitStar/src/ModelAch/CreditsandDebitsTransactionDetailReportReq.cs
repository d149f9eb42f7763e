
namespace ACHProfitStar.ModelAch
{
    public class CreditsandDebitsTransactionDetailReportReq
    {
        public int UserId { get; set; }
        public long storeId { get; set; }
        public string storeKey { get; set; }
        public int entityId { get; set; }
        public long batchId { get; set; }
    }
}
