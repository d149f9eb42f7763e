/*
 * Stores one reminder for an invoice, with its type, a day count, a message and audit fields, plus
 * a virtual link back to the owning InvoiceDetails.
 */
using System;

namespace MobileApp.DAL
{
    public partial class InvoiceReminders
    {
        public int ReminderID { get; set; }
        public int InvoiceID { get; set; }
        public string ReminderType { get; set; }
        public int Days { get; set; }
        public string Message { get; set; }
        public string Type { get; set; }
        public bool? IsActive { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string SendInvoice { get; set; }

        public virtual InvoiceDetails InvoiceDetails { get; set; }
        /// <summary>
        /// createdBy (string) and CreatedBy (int?) are two separate properties because C# names are
        /// case-sensitive, so setting one leaves the other untouched.
        /// </summary>
        public string createdBy { get; set; }
        public int UserId { get; set; }
        public bool IsDeleted { get; set; }
    }
}
