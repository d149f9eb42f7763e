
/*
 * Customer lookup request with the request id, phone key, security token and the customer name.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetCustomersReqst
    {
        public string RequestId { get; set; }
        public string PhoneKey { get; set; }
        public string SecurityToken { get; set; }
        public string CustomerName { get; set; }
    }
}
