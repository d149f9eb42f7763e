/*
 * Login input: user name, password, security key code and a web-login flag.
 */
namespace CashService.TransactionEntities
{
    public class LoginRequest
    {
        public bool IsWebLogin { get; set; }
        public string PassWord { get; set; }
        public string SecurityKeyCode { get; set; }
        public string userName { get; set; }
    }
}
