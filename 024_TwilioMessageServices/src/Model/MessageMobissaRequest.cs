/*
 * Defines two plain payloads: a request with code, user, text, password and application, and
 * PushResponse with a numeric status and text.
 */
namespace TwilioMessageServices.Model
{
    public class MessageMobissaRequest
    {
        public string defcode { get; set; }
        public string user { get; set; }
        public string text { get; set; }
        public string password { get; set; }
        public string application { get; set; }
    }


    public class PushResponse
    {
        public int status { get; set; }
        public string infor { get; set; }
    }
}
