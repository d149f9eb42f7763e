/*
 * Carries a status code, status, message, response text and token status, all as plain strings.
 */
namespace MobileApp.Model
{
    public class GiftCardStatusMobile
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public string Response { get; set; }
        public string TokenStatus { get; set; }
    }
}
