/*
 * Holds an integer id and three string settings: an account id, an auth token and a short field.
 */
namespace GiftCardTransaction.Model
{
    public class TwilioDetail
    {
        public int TwilioId { get; set; }
        public string TwilioAccountId { get; set; }
        public string TwilioAuthToken { get; set; }
        public string TwilioShort { get; set; }
    }
}
