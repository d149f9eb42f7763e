/*
 * Holds one invoice row with recurrence data and no behavior. InvoiceId is a non-nullable int,
 * PaidAmount a nullable decimal and the other amounts nullable doubles; IsDeleted is nullable
 * here, though the invoice detail classes declare it as bool.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetInvoiceViewSeries_Result
    {
        public Nullable<int> UserId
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

        public string UserFullName
        {
            get;
            set;
        }

        public string EmailId
        {
            get;
            set;
        }

        public string PhoneNumber
        {
            get;
            set;
        }

        public string MerchantId
        {
            get;
            set;
        }

        public string InvoiceNumber
        {
            get;
            set;
        }

        public string TenderType
        {
            get;
            set;
        }

        /// <summary>
        /// PaidAmount is decimal? while TotalAmount is double?, and C# has no implicit conversion
        /// between them, so TotalAmount - PaidAmount needs a cast.
        /// </summary>
        public Nullable<decimal> PaidAmount
        {
            get;
            set;
        }

        public string PaymentMode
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

        public Nullable<System.DateTime> CreatedDate
        {
            get;
            set;
        }

        public Nullable<System.DateTime> ModifiedDate
        {
            get;
            set;
        }

        /// <summary>
        /// IsRecurring, IsDraft and IsInvoiceCanceled are plain bools that read false when unset.
        /// </summary>
        public bool IsRecurring
        {
            get;
            set;
        }

        public int InvoiceId
        {
            get;
            set;
        }

        public bool IsDraft
        {
            get;
            set;
        }

        public bool IsInvoiceCanceled
        {
            get;
            set;
        }

        /// <summary>
        /// TotalAmount, SubTotalAmount, TaxAmount and TaxPercentage are set independently:
        /// SubTotalAmount 100 with TaxPercentage 5 leaves TaxAmount as whatever was assigned.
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

        public Nullable<double> TaxAmount
        {
            get;
            set;
        }

        public Nullable<double> TaxPercentage
        {
            get;
            set;
        }

        /// <summary>
        /// InvoiceCanceledDate is set separately from IsInvoiceCanceled, and nothing here keeps the
        /// two consistent.
        /// </summary>
        public Nullable<System.DateTime> InvoiceCanceledDate
        {
            get;
            set;
        }

        public string Parent_InvoiceNumber
        {
            get;
            set;
        }

        public Nullable<int> RecurringID
        {
            get;
            set;
        }

        public string RepeatType
        {
            get;
            set;
        }

        /// <summary>
        /// IsDeleted is a nullable bool, so a filter such as !IsDeleted.Value throws on null rows,
        /// while IsDeleted != true keeps them.
        /// </summary>
        public Nullable<bool> IsDeleted
        {
            get;
            set;
        }

        /// <summary>
        /// RepeatCount and EndSeries are both nullable, and no member here derives one from the
        /// other.
        /// </summary>
        public Nullable<int> RepeatCount
        {
            get;
            set;
        }

        public Nullable<bool> EndSeries
        {
            get;
            set;
        }
    }
}
