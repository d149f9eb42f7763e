/*
 * Holds one recurring invoice schedule with its repeat settings, customer contact fields and
 * several scheduling dates as plain auto-properties. Nothing is computed or checked here. Start
 * and EndValue are kept as strings rather than dates or numbers, so any parsing happens in
 * whatever reads them.
 */
using System;

namespace MobileApp.DAL
{
    public partial class VRecurringSchedule
    {
        public int RecurringID { get; set; }
        public int InvoiceID { get; set; }
        public string Start { get; set; }
        /// <summary>
        /// RepeatCount and EachInvoiceDue are nullable, so null means no value was supplied, which
        /// is not the same as zero.
        /// </summary>
        public Nullable<int> RepeatCount { get; set; }
        public string RepeatType { get; set; }
        public string EndType { get; set; }
        public string EndValue { get; set; }
        public Nullable<int> EachInvoiceDue { get; set; }
        public bool IsAutoPayment { get; set; }
        public bool IsActive { get; set; }
        public bool IsDelete { get; set; }
        public Nullable<System.DateTime> GenerateInvoiceDate { get; set; }
        /// <summary>
        /// TotalInvoice is a non-nullable int, so an unset value reads as 0.
        /// </summary>
        public int TotalInvoice { get; set; }
        public string InvoiceNumber { get; set; }
        public string NextInvoiceNumber { get; set; }
        public bool DeletedInvoice { get; set; }
        public bool InvoiceInDraft { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerEmailId { get; set; }
        public string CustomerMobileNumber { get; set; }
        public bool IsRecurringPayment { get; set; }
        public Nullable<System.DateTime> NextDueDate { get; set; }
        public string ReplicateInvoiceNumber { get; set; }
        public Nullable<int> NumberOfDays { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<System.DateTime> GenerateFutureInvoiceDate { get; set; }
        public Nullable<System.DateTime> NextTransactionDate { get; set; }
        public Nullable<System.DateTime> CustomerLiveDate { get; set; }
        public bool IsMarketing { get; set; }
        public bool IsLiveDateUpdate { get; set; }
        /// <summary>
        /// IsYext and isYextInvoice differ only in the case of their first letter; C# treats them
        /// as two separate properties.
        /// </summary>
        public bool IsYext { get; set; }
        public Nullable<System.DateTime> MarketingStartDate { get; set; }
        public bool isYextInvoice { get; set; }
        public Nullable<System.DateTime> YextSecondInvoiceDueDate { get; set; }
        public Nullable<System.DateTime> YextRegularInvoiceDueDate { get; set; }
        public Nullable<System.DateTime> GenerateInvoiceDueDate { get; set; }
        public Nullable<System.DateTime> UpdateMarketingDateForYext { get; set; }
        /// <summary>
        /// IsLevel3Authorized is a non-nullable bool, so a schedule built without setting it reads
        /// as false.
        /// </summary>
        public bool IsLevel3Authorized { get; set; }
    }
}
