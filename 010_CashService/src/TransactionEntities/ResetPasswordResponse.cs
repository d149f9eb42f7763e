/*
 * Two flags: old password valid and password reset, both false by default.
 */
namespace CashService.TransactionEntities
{
    public class ResetPasswordResponse
    {
        public bool IsPassWordReset { get; set; }
        public bool IsValidOldPassWord { get; set; }
    }
}
