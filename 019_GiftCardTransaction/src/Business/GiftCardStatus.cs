/*
 * Holds plain string fields for a gift card status result; it has no behavior.
 */
namespace GiftCardTransaction.Business
{
    public class GiftCardStatus
    {
        public string Response { get; set; }
        public string TokenStatus { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
        public string Status { get; set; }
    }
}
