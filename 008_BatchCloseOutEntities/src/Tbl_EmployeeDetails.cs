/*
 * Holds one employee's details as plain settable properties; EmpID, CreatedDate and LastLoginDate
 * are nullable, so callers must allow for missing values, while Id always holds an int and
 * defaults to 0.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Tbl_EmployeeDetails
    {
        public int Id { get; set; }
        public Nullable<int> EmpID { get; set; }
        public string EmpName { get; set; }
        public string Gender { get; set; }
        public string EmailId { get; set; }
        public string EmpPassword { get; set; }
        public string RollType { get; set; }
        public string ToEmpName { get; set; }
        public string ProjectName { get; set; }
        public string TeamName { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> LastLoginDate { get; set; }
    }
}
