/*
 * Holds one transaction row with no behavior. Its members are a subset of
 * USP_GetInvoiceDetails_Result with the same types, except IsSubUser, which is nullable here.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetDashboardTransactionData_Result
    {
        public string InvoiceNumber
        {
            get;
            set;
        }

        public string RecieptNumber
        {
            get;
            set;
        }

        /// <summary>
        /// TotalAmount, SubTotalAmount, TaxAmount, AmountTender and TipAmount are nullable doubles,
        /// so summing with + gives null if any is null (10.0 + null is null).
        /// </summary>
        public Nullable<double> TotalAmount
        {
            get;
            set;
        }

        public Nullable<double> SubTotalAmount
        {
            get;
            set;
        }

        public string PaymentStatus
        {
            get;
            set;
        }

        public Nullable<System.DateTime> IssueDate
        {
            get;
            set;
        }

        public Nullable<System.DateTime> DueDate
        {
            get;
            set;
        }

        public Nullable<double> TaxAmount
        {
            get;
            set;
        }

        public string Latitude
        {
            get;
            set;
        }

        public string Longitude
        {
            get;
            set;
        }

        public Nullable<double> AmountTender
        {
            get;
            set;
        }

        public Nullable<double> TipAmount
        {
            get;
            set;
        }

        public string PaymentMode
        {
            get;
            set;
        }

        public string MerchantId
        {
            get;
            set;
        }

        public string Reason
        {
            get;
            set;
        }

        public Nullable<int> UserId
        {
            get;
            set;
        }

        /// <summary>
        /// IsSubUser is nullable here, so assigning it to the non-nullable IsSubUser of the invoice
        /// classes needs GetValueOrDefault() or an explicit conversion.
        /// </summary>
        public Nullable<bool> IsSubUser
        {
            get;
            set;
        }
    }
}
