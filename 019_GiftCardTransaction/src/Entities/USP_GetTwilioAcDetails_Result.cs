/*
 * Holds one Twilio account entry: an int id and the account id, auth token and short fields as
 * strings.
 */
namespace GiftCardTransaction.Entities
{
    public partial class USP_GetTwilioAcDetails_Result
    {
        public int TwilioId { get; set; }
        public string TwilioAccountId { get; set; }
        public string TwilioAuthToken { get; set; }
        public string TwilioShort { get; set; }
    }
}
