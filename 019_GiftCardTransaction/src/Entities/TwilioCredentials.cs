/*
 * Holds one TwilioAccountId, TwilioAuthToken and TwilioShort set under an int TwilioId.
 */
namespace GiftCardTransaction.Entities
{
    public partial class TwilioCredentials
    {
        public int TwilioId { get; set; }
        public string TwilioAccountId { get; set; }
        public string TwilioAuthToken { get; set; }
        public string TwilioShort { get; set; }
    }
}
