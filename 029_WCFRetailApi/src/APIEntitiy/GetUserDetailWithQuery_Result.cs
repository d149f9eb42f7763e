/*
 * Carries only a user's name and numeric ID.
 */
namespace WCFRetailApi.APIEntitiy
{
    public class GetUserDetailWithQuery_Result
    {
        public string UserName { get; set; }
        public int UserId { get; set; }
    }
}
