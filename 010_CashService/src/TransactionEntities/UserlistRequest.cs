/*
 * Carries text fields for a user list request: username, email, business name, merchant number and
 * first name.
 */
namespace CashService.TransactionEntities
{
    public class UserlistRequest
    {
        public string UserName { get; set; }
        public string Email { get; set; }
        public string BusinessName { get; set; }
        public string MerchantNo { get; set; }
        public string FirstName { get; set; }
    }
}
