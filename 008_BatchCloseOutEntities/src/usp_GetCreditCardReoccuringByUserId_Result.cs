/*
 * Holds one recurring-charge row without logic; the start and end dates are nullable DateTime
 * values, but NextTransctiondate is plain text.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetCreditCardReoccuringByUserId_Result
    {
        public bool IsRecurring
        {
            get;
            set;
        }

        public Nullable<System.DateTime> Startdate
        {
            get;
            set;
        }

        public Nullable<System.DateTime> Enddate
        {
            get;
            set;
        }

        /// <summary>
        /// RecurringId is a non-nullable int, so an unset instance reports 0.
        /// </summary>
        public int RecurringId
        {
            get;
            set;
        }

        public string RecurringType
        {
            get;
            set;
        }

        public Nullable<decimal> RecurringAmount
        {
            get;
            set;
        }

        public string FirstName
        {
            get;
            set;
        }

        public string EmailId
        {
            get;
            set;
        }

        public string CompanyName
        {
            get;
            set;
        }

        public string Address
        {
            get;
            set;
        }

        /// <summary>
        /// NextTransctiondate is a string, so it cannot be compared with Startdate or Enddate until
        /// it is parsed to a DateTime.
        /// </summary>
        public string NextTransctiondate
        {
            get;
            set;
        }
    }
}
