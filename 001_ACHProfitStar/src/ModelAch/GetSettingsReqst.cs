/*
 * Asks for settings with the same three members as GetLocationsRequest.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetSettingsReqst
    {
        public string RequestId { get; set; }

        public string PhoneKey { get; set; }

        public string SecurityToken { get; set; }
    }
}
