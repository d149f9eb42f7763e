/*
 * Carries the signed-in user name and the parent user id for a sync-info request.
 */
namespace MobileApp.Model.SyncInfoModel
{
    public class SyncInfoRequest
    {
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
    }
}
