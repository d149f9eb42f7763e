
namespace ACHProfitStar.ModelAch
{
    public class GetBatchResponse
    {
        public Batches[] Batch { get; set; }
        public string PhoneKey { get; set; }
        public string SecurityToken { get; set; }
        public string RequestId { get; set; }
        public string ResultCode { get; set; }
        public string ResultMessage { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class Batches
    {
        public string BatchReference { get; set; }
        public string BatchNumber { get; set; }
        public string LocationName { get; set; }
        public string Status { get; set; }
        public string StatusDescription { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal TotalCount { get; set; }
        public Events[] Event { get; set; }
    }

    public class Events
    {
        public System.DateTime Date { get; set; }
        public string Description { get; set; }
    }
}
