/*
 * Plain record of an int key and three strings, with no logic or validation.
 */
namespace MobileApp.DAL
{
    public class USP_GetTwilioAcDetails_Result
    {
        public int TwilioId { get; set; }
        public string TwilioAccountId { get; set; }
        public string TwilioAuthToken { get; set; }
        public string TwilioShort { get; set; }
    }
}
