/*
 * Plain request holder for adding a table to a seating group; the int fields default to 0 and the
 * strings stay null when unset.
 */
namespace MobileApp.Model
{
    public class AddSeatingGroupAssignTableRequest
    {
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public int SeatingGroupId { get; set; }
        public string TableName { get; set; }
        public int Capacity { get; set; }
        public string AssignedTo { get; set; }
        public int UserId { get; set; }
    }
}
