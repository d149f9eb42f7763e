/*
 * Describes a repeating invoice schedule: the start, repeat count and type, end rule, due days,
 * auto-pay, marketing and live-date flags, and the next run date. It also links to its parent
 * invoice and to the history entries it has produced.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class RecurringSchedule
    {
        public RecurringSchedule()
        {
            // Starting with an empty set means RecurringHistories is never null on a new instance,
            // so entries can be added at once. The set ignores a second Add of the same object.
            RecurringHistories = new HashSet<RecurringHistory>();
        }

        public int RecurringID { get; set; }
        public int InvoiceID { get; set; }
        /// <summary>
        /// Start and EndValue are text, so any date or count kept there must be parsed by the
        /// caller.
        /// </summary>
        public string Start { get; set; }
        public int? RepeatCount { get; set; }
        public string RepeatType { get; set; }
        public string EndType { get; set; }
        public string EndValue { get; set; }
        public int? EachInvoiceDue { get; set; }
        public bool IsAutoPayment { get; set; }
        public bool IsActive { get; set; }
        public bool IsDelete { get; set; }
        public DateTime? NextTransactionDate { get; set; }
        public DateTime? CustomerLiveDate { get; set; }
        public bool IsMarketing { get; set; }
        public bool IsLiveDateUpdate { get; set; }
        public bool IsYext { get; set; }
        public DateTime? MarketingStartDate { get; set; }
        public bool isYextInvoice { get; set; }

        public virtual InvoiceDetail InvoiceDetail { get; set; }
        public virtual ICollection<RecurringHistory> RecurringHistories { get; set; }
    }
}
