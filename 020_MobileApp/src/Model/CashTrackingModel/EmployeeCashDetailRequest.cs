/*
 * Carries the logged-in user name, optional parent user id and a register id that defaults to 0.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class EmployeeCashDetailRequest
    {
        public string LoggedInUserName { get; set; }
        public int? ParentUserId { get; set; }
        public int RegisterId { get; set; }
    }
}
