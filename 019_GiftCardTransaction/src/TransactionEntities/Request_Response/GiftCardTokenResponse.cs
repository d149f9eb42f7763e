/*
 * Carries the result of a token request: status code, token, error message and token status, each
 * held as text.
 */
namespace GiftCardTransaction.TransactionEntities.Request_Response
{
    public class GiftCardTokenResponse
    {
        public string StatusCode { get; set; }

        public string Token { get; set; }

        public string ErrorMessage { get; set; }
        public string TokenStatus { get; set; }
    }
}
