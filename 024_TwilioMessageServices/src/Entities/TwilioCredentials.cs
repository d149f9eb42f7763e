/*
 * Stores one Twilio credential set keyed by TwilioId; TwilioDetailsRequest mirrors its four
 * fields.
 */
namespace TwilioMessageServices.Entities
{
    public partial class TwilioCredentials
    {
        public int TwilioId { get; set; }
        public string TwilioAccountId { get; set; }
        public string TwilioAuthToken { get; set; }
        public string TwilioShort { get; set; }
    }
}
