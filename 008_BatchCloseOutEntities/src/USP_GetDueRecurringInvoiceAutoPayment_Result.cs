/*
 * Holds one invoice row with its parent link and card-on-file reference as behavior-free
 * auto-properties; among the numeric members only Id is non-nullable.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class USP_GetDueRecurringInvoiceAutoPayment_Result
    {
        public int Id
        {
            get;
            set;
        }

        public string InvoiceNumber
        {
            get;
            set;
        }

        public string Parent_InvoiceNumber
        {
            get;
            set;
        }

        public string PaymentStatus
        {
            get;
            set;
        }

        public Nullable<System.DateTime> DueDate
        {
            get;
            set;
        }

        public Nullable<int> Parent_InvoiceId
        {
            get;
            set;
        }

        public string COFType
        {
            get;
            set;
        }

        /// <summary>
        /// COFId is a nullable long while Id and Parent_InvoiceId are ints, so assigning it to an
        /// int needs an explicit cast, which in an unchecked context wraps silently above
        /// 2,147,483,647.
        /// </summary>
        public Nullable<long> COFId
        {
            get;
            set;
        }

        public Nullable<int> CustomerId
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
