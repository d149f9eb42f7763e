/*
 * One table inside a TableGroupResponse group. Its types are mixed: dates are DateTime, Capacity
 * is a string, SeatingGroupId and UserId are ints defaulting to 0, and Parent_UserId is nullable.
 * Usertabledata nests UserTableData entries as in TableDetailsResponseData.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TableSeatingGroupData
    {
        public string Id { get; set; }
        public string MerchantId { get; set; }
        public string CreatedBy { get; set; }
        public string LoggedInUserName { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string TableNumber { get; set; }
        public string Capacity { get; set; }
        public bool IsSubUser { get; set; }
        public bool IsAssigned { get; set; }
        public bool IsActive { get; set; }
        public string AssignedTo { get; set; }
        public int SeatingGroupId { get; set; }
        public int UserId { get; set; }
        public int? Parent_UserId { get; set; }
        public List<UserTableData> Usertabledata { get; set; }
    }
}
