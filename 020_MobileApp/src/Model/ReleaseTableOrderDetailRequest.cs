/*
 * Asks to release a table's order details, identified by table id and user.
 */
namespace MobileApp.Model
{
    public class ReleaseTableOrderDetailRequest
    {
        public int TableId { get; set; }
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
    }
}
