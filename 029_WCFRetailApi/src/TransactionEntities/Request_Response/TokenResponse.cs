/*
 * Holds a token request's outcome; every member, TokenStatus included, is a string.
 */
namespace WCFRetailApi.TransactionEntities.Request_Response
{
    public class TokenResponse
    {
        public string StatusCode { get; set; }
        public string Token { get; set; }
        public string ErrorMessage { get; set; }
        public string TokenStatus { get; set; }
    }
}
