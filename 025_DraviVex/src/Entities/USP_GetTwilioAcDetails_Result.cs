/*
 * Holds one row of Twilio account settings: row id, account id, auth token and short value.
 */
namespace DraviVex.Entities
{
    public partial class USP_GetTwilioAcDetails_Result
    {
        public int TwilioId { get; set; }
        public string TwilioAccountId { get; set; }
        public string TwilioAuthToken { get; set; }
        public string TwilioShort { get; set; }
    }
}
