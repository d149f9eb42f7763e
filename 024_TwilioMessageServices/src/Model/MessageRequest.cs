/*
 * Defines a minimal message payload of user and text, plus MessageResponse with string Id, Status,
 * Method and Result.
 */
namespace TwilioMessageServices.Model
{
    public class MessageRequest
    {
        public string user { get; set; }
        public string text { get; set; }
    }


    public class MessageResponse
    {
        public string Id { get; set; }
        public string Status { get; set; }
        public string Method { get; set; }
        public string Result { get; set; }
    }
}
