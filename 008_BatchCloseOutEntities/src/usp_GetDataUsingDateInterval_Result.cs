/*
 * Holds one recurring-payment row with no behavior; its dates are nullable DateTime values except
 * EndDate, which is a string.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetDataUsingDateInterval_Result
    {
        public Nullable<int> RecurringID
        {
            get;
            set;
        }

        public string RecurringType
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Status
        {
            get;
            set;
        }

        public Nullable<decimal> TransactionAmount
        {
            get;
            set;
        }

        /// <summary>
        /// ExecuteOn, NextTransactionDate and StartDate are nullable, so sorting or comparing rows
        /// must decide where the null ones go.
        /// </summary>
        public Nullable<System.DateTime> ExecuteOn
        {
            get;
            set;
        }

        public Nullable<System.DateTime> NextTransactionDate
        {
            get;
            set;
        }

        public Nullable<System.DateTime> StartDate
        {
            get;
            set;
        }

        public string RecurringDuration
        {
            get;
            set;
        }

        /// <summary>
        /// EndDate is text while StartDate is DateTime?, so a range check between them needs
        /// EndDate parsed first.
        /// </summary>
        public string EndDate
        {
            get;
            set;
        }

        public string AccDetails
        {
            get;
            set;
        }

        public string recurringFrom
        {
            get;
            set;
        }

        public string Parent_InvoiceNumber
        {
            get;
            set;
        }

        public string Child_InvoiceNumber
        {
            get;
            set;
        }

        public string PaymentMethod
        {
            get;
            set;
        }

        public string transactionId
        {
            get;
            set;
        }

        /// <summary>
        /// InoiceNumber sits beside Parent_InvoiceNumber and Child_InvoiceNumber as a separate
        /// member, and nothing here fills one from another.
        /// </summary>
        public string InoiceNumber
        {
            get;
            set;
        }

        /// <summary>
        /// C# member names are case-sensitive, so code must use customerid, recurringFrom and
        /// transactionId in exactly these forms.
        /// </summary>
        public Nullable<int> customerid
        {
            get;
            set;
        }
    }
}
