/*
 * Login result: response code and message as strings, user, first, last and business names,
 * merchant email, merchant ID and terminal ID.
 */
namespace CashService.TransactionEntities
{
    public class LoginResponse
    {
        public string BusinessName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MerchantEmail { get; set; }
        public string MerchantId { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
        public string TerminalID { get; set; }
        public string UserName { get; set; }
    }
}
