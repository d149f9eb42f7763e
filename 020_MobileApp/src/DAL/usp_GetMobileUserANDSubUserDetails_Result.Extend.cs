/*
 * Minimal holder pairing a user name and email with a non-nullable int UserId.
 */
namespace MobileApp.DAL
{
    public class usp_GetMobileUserANDSubUserDetails_Result
    {
        public string UserName { get; set; }

        public string EmailID { get; set; }

        public int UserId { get; set; }
    }
}
