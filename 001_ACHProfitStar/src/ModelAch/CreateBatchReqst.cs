
namespace ACHProfitStar.ModelAch
{
    public class CreateBatchReqst
    {
        public string RequestId { get; set; }
        public string PhoneKey { get; set; }
        public string SecurityToken { get; set; }
        public string BatchNumber { get; set; }
        public string LocationReference { get; set; }
    }
}
