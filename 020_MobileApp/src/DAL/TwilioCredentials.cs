/*
 * Holds one set of Twilio settings keyed by an int TwilioId, with the account id, auth token and
 * TwilioShort as strings.
 */
namespace MobileApp.DAL
{
    public partial class TwilioCredentials
    {
        public int TwilioId { get; set; }
        public string TwilioAccountId { get; set; }
        public string TwilioAuthToken { get; set; }
        public string TwilioShort { get; set; }
    }
}
