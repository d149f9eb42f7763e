/*
 * One seating group as listed in TableGroupResponseData: string Id and CreatedDate, two flags, and
 * the group's tables as TableSeatingGroupData entries.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TableGroupResponse
    {
        public string Id { get; set; }
        public string CreatedDate { get; set; }
        public string TableNumber { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public string SeatingName { get; set; }
        public List<TableSeatingGroupData> TableSeatingGroupData { get; set; }
    }
}
