/*
 * Plain request holder: a user name, a parent user id and a retail flag.
 */
namespace MobileApp.Model
{
    public class BatchListRequest
    {
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public bool IsRetail { get; set; }
    }
}
