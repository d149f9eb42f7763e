/*
 * Holds one failed-request row with no logic; every member is a string except the nullable UserId.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetFailedTransactionDetails_Result
    {
        public string RequestId
        {
            get;
            set;
        }

        public string Terminal
        {
            get;
            set;
        }

        public string AccountType
        {
            get;
            set;
        }

        /// <summary>
        /// AccountNumber and RoutingNumber are strings, which keeps leading zeros that a numeric
        /// type would drop ("012" stays "012").
        /// </summary>
        public string AccountNumber
        {
            get;
            set;
        }

        public string Identifier
        {
            get;
            set;
        }

        public string RoutingNumber
        {
            get;
            set;
        }

        /// <summary>
        /// CheckAmt is text, so arithmetic needs decimal.Parse or TryParse first, and both use the
        /// current culture's decimal separator by default.
        /// </summary>
        public string CheckAmt
        {
            get;
            set;
        }

        public string FirstName
        {
            get;
            set;
        }

        public string LastName
        {
            get;
            set;
        }

        public string Address1
        {
            get;
            set;
        }

        public string Address2
        {
            get;
            set;
        }

        public string Phone
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }

        public string ACHStatus
        {
            get;
            set;
        }

        public Nullable<int> UserId
        {
            get;
            set;
        }
    }
}
