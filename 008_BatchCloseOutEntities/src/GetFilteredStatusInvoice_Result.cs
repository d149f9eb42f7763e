/*
 * Holds one invoice row for a filtered status listing. It covers numbers, customer and employee
 * details, dates, payment mode and status, and amounts. It also has flags for drafts,
 * cancellation, recurrence and sub-users. No logic runs here, so values are read back as they were
 * set.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class GetFilteredStatusInvoice_Result
    {
        public string InvoiceNumber { get; set; }
        public string RecieptNumber { get; set; }
        public string TenderType { get; set; }
        public string CustomerName { get; set; }
        public string CustomerEmailId { get; set; }
        public string InvoiceType { get; set; }
        public bool IsSubUser { get; set; }
        public Nullable<int> userID { get; set; }
        public Nullable<int> Parent_UserID { get; set; }
        public string EmployeeName { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        /// <summary>
        /// TotalAmount is a nullable double while PaidAmount is a nullable decimal, so comparing
        /// the two needs a conversion first.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public string MerchantId { get; set; }
        public string transactionID { get; set; }
        public Nullable<int> OverDueDate { get; set; }
        public bool IsDraft { get; set; }
        public bool IsInvoiceCanceled { get; set; }
        public Nullable<System.DateTime> InvoiceCanceledDate { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string AdditionalRecipients { get; set; }
        public string CustomerMobileNumber { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        /// <summary>
        /// Created_Date, DueDates and Issue_Date are separate nullable dates from CreatedDate,
        /// DueDate and IssueDate, so setting one pair does not change the other.
        /// </summary>
        public Nullable<System.DateTime> Created_Date { get; set; }
        public Nullable<System.DateTime> DueDates { get; set; }
        public Nullable<System.DateTime> Issue_Date { get; set; }
        public string DisplayInvoiceType { get; set; }
        public Nullable<System.DateTime> InvoicePaidDate { get; set; }
        public string InvoicePaymentStatus { get; set; }
    }
}
