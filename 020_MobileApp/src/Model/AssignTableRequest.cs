/*
 * Request holder pairing user and name fields with a list of TableData entries, each an id plus
 * its own IsAssigned flag separate from the request-level one; TableDetails is null until set.
 */
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class AssignTableRequest
    {
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public int? UserID { get; set; }
        public List<TableData> TableDetails { get; set; }
        public bool IsAssigned { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public bool? IsSubUser { get; set; }
        public string AssignedTo { get; set; }

        public class TableData
        {
            public int TableID { get; set; }
            public bool IsAssigned { get; set; }
        }
    }
}
