
namespace ACHProfitStar.ModelAch
{
    public class AuthorizeTransactionWithCustomerResponse
    {
        public string ReferenceNumber { get; set; }
        public bool Success { get; set; }
        public string ResponseMessage { get; set; }
        public System.DateTime ActualDate { get; set; }
        public string ResponseCode { get; set; }
        public string OriginatedAs { get; set; }
    }
}
