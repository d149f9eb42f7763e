/*
 * Merchant listing: user ID and name, first, middle and last names, email, business name, merchant
 * and terminal IDs, security code and an IsUsed flag. IsUsed and UserId read false and 0 on a new
 * instance.
 */
namespace CashService.TransactionEntities
{
    public class MerchantInfo
    {
        public string BusinessName { get; set; }
        public string EmailId { get; set; }
        public string FirstName { get; set; }
        public bool IsUsed { get; set; }
        public string LastName { get; set; }
        public string MerchantId { get; set; }
        public string MiddleName { get; set; }
        public string SecurityCode { get; set; }
        public string TerminalID { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
    }
}
