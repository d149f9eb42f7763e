/*
 * Holds one credential row, made of an int key and three string values, with no behavior.
 */
namespace BatchCloseOut.Entities
{
    public partial class TwilioCredential
    {
        public int TwilioId { get; set; }
        public string TwilioAccountId { get; set; }
        public string TwilioAuthToken { get; set; }
        public string TwilioShort { get; set; }
    }
}
