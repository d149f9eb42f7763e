/*
 * Registration outcome: response code, status text, the user's ID and user token.
 */
namespace CashService.TransactionEntities
{
    public class RegistrationResponse
    {
        public string ResponseCode { get; set; }
        public string Status { get; set; }
        public int UserId { get; set; }
        public string UserToken { get; set; }
    }
}
