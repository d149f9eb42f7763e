/*
 * Holds up to ten task entries as separate string properties, TaskItem1 to TaskItem10, tied to a
 * nullable EmpID, so code must reach each entry by name rather than loop over a collection.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Tbl_TaskList
    {
        public int Id { get; set; }
        public Nullable<int> EmpID { get; set; }
        public string TaskItem1 { get; set; }
        public string TaskItem2 { get; set; }
        public string TaskItem3 { get; set; }
        public string TaskItem4 { get; set; }
        public string TaskItem5 { get; set; }
        public string TaskItem6 { get; set; }
        public string TaskItem7 { get; set; }
        public string TaskItem8 { get; set; }
        public string TaskItem9 { get; set; }
        public string TaskItem10 { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
