/*
 * Holds one reminder for an invoice: its type, day count, message and send setting, with creator
 * and modifier fields. InvoiceID is a non-nullable int and InvoiceDetail is a separate reference,
 * so setting one does not update the other.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class InvoiceReminder
    {
        public int ReminderID { get; set; }
        public int InvoiceID { get; set; }
        public string ReminderType { get; set; }
        public int Days { get; set; }
        public string Message { get; set; }
        public string Type { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string SendInvoice { get; set; }

        public virtual InvoiceDetail InvoiceDetail { get; set; }
    }
}
