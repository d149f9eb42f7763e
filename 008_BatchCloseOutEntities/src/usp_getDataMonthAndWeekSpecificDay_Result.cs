/*
 * Holds one billing summary row with no logic; apart from the strings BillingType and typeSearch,
 * every member is nullable.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_getDataMonthAndWeekSpecificDay_Result
    {
        public string BillingType
        {
            get;
            set;
        }

        public Nullable<System.DateTime> LastDate
        {
            get;
            set;
        }

        /// <summary>
        /// NumberOfCount is int?, so an expression like NumberOfCount + 1 stays null when it is
        /// null.
        /// </summary>
        public Nullable<int> NumberOfCount
        {
            get;
            set;
        }

        public Nullable<decimal> Amount
        {
            get;
            set;
        }

        public Nullable<System.DateTime> MaxStartDate
        {
            get;
            set;
        }

        public string typeSearch
        {
            get;
            set;
        }
    }
}
