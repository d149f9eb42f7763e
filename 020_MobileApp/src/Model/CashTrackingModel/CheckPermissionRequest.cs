/*
 * Carries the logged-in user name, optional parent user id and a device PIN.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class CheckPermissionRequest
    {
        public string LoggedInUserName { get; set; }
        public int? ParentUserId { get; set; }
        public string DevicePIN { get; set; }
    }
}
