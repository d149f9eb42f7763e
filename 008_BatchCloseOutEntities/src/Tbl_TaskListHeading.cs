/*
 * Pairs a PdfHeading string with a nullable EmpId and creation date, with no logic of its own.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Tbl_TaskListHeading
    {
        public int Id { get; set; }
        public string PdfHeading { get; set; }
        public Nullable<int> EmpId { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
