/*
 * Carries login-related employee data as plain properties with no behavior; EmpID and both dates
 * are nullable, so a missing value arrives as null rather than 0 or DateTime.MinValue.
 */
using System;

namespace MobileApp.DAL
{
    public class Usp_GetLogininfo_Result
    {
        public string EmpName { get; set; }

        public string Gender { get; set; }

        public string EmailId { get; set; }

        public string EmpPassword { get; set; }

        public string RollType { get; set; }

        public string ToEmpName { get; set; }

        public string ProjectName { get; set; }

        public string TeamName { get; set; }

        public Nullable<int> EmpID { get; set; }

        public Nullable<System.DateTime> CreatedDate { get; set; }

        public Nullable<System.DateTime> LastLoginDate { get; set; }
    }
}
