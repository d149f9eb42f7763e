/*
 * Holds one user's name parts, email, Password string, UserId and IsAdmin; IsAdmin is a plain
 * bool, so it reads false when unset.
 */
namespace ECommerce.Entities
{
    public partial class usp_GetAuthenticateUserForAdmin_Result
    {
        public string UserName { get; set; }
        public int UserId { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string EmailId { get; set; }
        public string Password { get; set; }
        public bool IsAdmin { get; set; }
    }
}
