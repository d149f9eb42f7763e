
/*
 * Request for a location's data fields, carrying the request id, phone key, security token and
 * location reference.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetDataFieldsRequest
    {
        public string RequestId { get; set; }
        public string PhoneKey { get; set; }
        public string SecurityToken { get; set; }
        public string LocationReference { get; set; }
    }
}
