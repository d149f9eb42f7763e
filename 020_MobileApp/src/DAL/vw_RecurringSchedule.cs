/*
 * Holds one row combining an invoice with its recurring schedule, customer names, frequency text
 * and a search date range, as plain auto-properties with no logic.
 */
using System;

namespace MobileApp.DAL
{
    public partial class vw_RecurringSchedule
    {
        public int ID { get; set; }
        public int InvoiceID { get; set; }
        public string InvoiceNumber { get; set; }
        public bool IsSubUser { get; set; }
        public Nullable<int> UserID { get; set; }
        public Nullable<int> Parent_UserID { get; set; }
        public string EmployeeName { get; set; }
        public string PaymentStatus { get; set; }
        /// <summary>
        /// TotalAmount is a double and PaidAmount a decimal, so comparing paid against total needs
        /// a conversion and null checks on both.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public string TenderType { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        /// <summary>
        /// CustomerFirstname uses a lowercase n, unlike CustomerLastName. CustomerName is a
        /// separate property and is not built from the other two.
        /// </summary>
        public string CustomerFirstname { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerName { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string InvoiceTitle { get; set; }
        public string RepeatType { get; set; }
        public Nullable<int> RepeatCount { get; set; }
        public string EndType { get; set; }
        public int RecurringID { get; set; }
        public bool IsActive { get; set; }
        public string FrequencyMessage { get; set; }
        public string FrequencyEndMessage { get; set; }
        public bool IsInvoiceCanceled { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public Nullable<System.DateTime> InvoiceCanceledDate { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// SearchFromDate and SearchToDate sit on each row beside the invoice dates, and nothing
        /// here checks that the from date comes before the to date.
        /// </summary>
        public Nullable<System.DateTime> SearchFromDate { get; set; }
        public Nullable<System.DateTime> SearchToDate { get; set; }
        public bool IsDraft { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
    }
}
