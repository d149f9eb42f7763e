/*
 * Identifies a user lookup by merchant id and terminal id.
 */
namespace CashService.TransactionEntities
{
    public class UserDetailRequest
    {
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
    }
}
