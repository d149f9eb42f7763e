/*
 * Holds one employee login row with no behavior; EmpID and both dates are nullable, and every
 * other member is a string.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class Usp_GetLogininfo_Result
    {
        /// <summary>
        /// EmpID is nullable, so a lookup keyed on it needs a HasValue check before the value is
        /// used as an int.
        /// </summary>
        public Nullable<int> EmpID
        {
            get;
            set;
        }

        public string EmpName
        {
            get;
            set;
        }

        public string Gender
        {
            get;
            set;
        }

        public string EmailId
        {
            get;
            set;
        }

        public string EmpPassword
        {
            get;
            set;
        }

        public string RollType
        {
            get;
            set;
        }

        public string ToEmpName
        {
            get;
            set;
        }

        public string ProjectName
        {
            get;
            set;
        }

        public string TeamName
        {
            get;
            set;
        }

        public Nullable<System.DateTime> CreatedDate
        {
            get;
            set;
        }

        /// <summary>
        /// A null LastLoginDate differs from DateTime.MinValue, and comparing null with a date
        /// through &lt; or &gt; gives false rather than throwing.
        /// </summary>
        public Nullable<System.DateTime> LastLoginDate
        {
            get;
            set;
        }
    }
}
