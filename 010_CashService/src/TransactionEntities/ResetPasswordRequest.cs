/*
 * Password change input: user name with the old and new passwords.
 */
namespace CashService.TransactionEntities
{
    public class ResetPasswordRequest
    {
        public string NewPassword { get; set; }
        public string OldPassword { get; set; }
        public string UserName { get; set; }
    }
}
