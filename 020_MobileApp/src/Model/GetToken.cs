/*
 * Carries a user's id, sub-user flag, token, validation time and status as plain settable
 * properties.
 */
namespace MobileApp.Model
{
    public class GetToken
    {
       public int UserId { get; set; }
        public bool IsSubUser { get; set; }
        public string ValidationTime { get; set; }
        public string Token { get; set; }
        public string Status { get; set; }
    }
}
