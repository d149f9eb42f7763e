/*
 * Holds one recurring invoice schedule for mobile use. It has the same property names and types as
 * VRecurringSchedule, minus YextSecondInvoiceDueDate, YextRegularInvoiceDueDate,
 * GenerateInvoiceDueDate and UpdateMarketingDateForYext. Values copied over from a
 * VRecurringSchedule therefore lose those four dates.
 */
using System;

namespace MobileApp.DAL
{
    public partial class VRecurringScheduleForMobile
    {
        public int RecurringID { get; set; }
        public int InvoiceID { get; set; }
        /// <summary>
        /// Start and EndValue are strings, not dates or counts, so their format is whatever the
        /// source supplied.
        /// </summary>
        public string Start { get; set; }
        public Nullable<int> RepeatCount { get; set; }
        public string RepeatType { get; set; }
        public string EndType { get; set; }
        public string EndValue { get; set; }
        public Nullable<int> EachInvoiceDue { get; set; }
        public bool IsAutoPayment { get; set; }
        public bool IsActive { get; set; }
        public bool IsDelete { get; set; }
        public Nullable<System.DateTime> NextTransactionDate { get; set; }
        public Nullable<System.DateTime> CustomerLiveDate { get; set; }
        public bool IsMarketing { get; set; }
        public bool IsLiveDateUpdate { get; set; }
        public bool IsYext { get; set; }
        public Nullable<System.DateTime> MarketingStartDate { get; set; }
        public bool isYextInvoice { get; set; }
        public Nullable<System.DateTime> GenerateInvoiceDate { get; set; }
        public Nullable<System.DateTime> GenerateFutureInvoiceDate { get; set; }
        /// <summary>
        /// NumberOfDays is nullable, while TotalInvoice is not and reads as 0 when unset.
        /// </summary>
        public Nullable<int> NumberOfDays { get; set; }
        public int TotalInvoice { get; set; }
        public string InvoiceNumber { get; set; }
        public string NextInvoiceNumber { get; set; }
        public string ReplicateInvoiceNumber { get; set; }
        public bool DeletedInvoice { get; set; }
        public bool InvoiceInDraft { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerEmailId { get; set; }
        public string CustomerMobileNumber { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<System.DateTime> NextDueDate { get; set; }
        public bool IsLevel3Authorized { get; set; }
    }
}
