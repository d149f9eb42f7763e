
namespace ACHProfitStar.ModelAch
{
    public class CreditandDebitReportsReq
    {
        public int UserId { get; set; }
        public long storeId { get; set; }
        public string storeKey { get; set; }
        public int entityId { get; set; }
        public int locationIds { get; set; }
        public string beginDate { get; set; }
        public string endDate { get; set; }
    }
}
