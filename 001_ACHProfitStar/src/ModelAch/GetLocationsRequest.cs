/*
 * Asks for locations, carrying only a request id, a phone key and a security token.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetLocationsRequest
    {
        public string RequestId { get; set; }

        public string PhoneKey { get; set; }

        public string SecurityToken { get; set; }
    }
}
