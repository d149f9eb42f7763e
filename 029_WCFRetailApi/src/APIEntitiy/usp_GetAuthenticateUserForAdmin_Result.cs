/*
 * Plain record of a user's name parts, email, password string, id and an IsAdmin flag; IsAdmin is
 * false on a new instance.
 */
namespace WCFRetailApi.APIEntitiy
{
    public class usp_GetAuthenticateUserForAdmin_Result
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
