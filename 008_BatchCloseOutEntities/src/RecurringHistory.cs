/*
 * Records one generated invoice of a recurring schedule: its number, an optional due date, an
 * active flag, the creation time and an optional back-dated time.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class RecurringHistory
    {
        public int ID { get; set; }
        public int RecurringID { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime? DueDate { get; set; }
        public bool IsActive { get; set; }
        public DateTime CreatedOn { get; set; }
        public bool IsBackDateInvoice { get; set; }
        public DateTime? BackInvoiceDateTime { get; set; }
        /// <summary>
        /// Setting this reference does not change RecurringID, and setting RecurringID does not
        /// change this reference.
        /// </summary>
        public virtual RecurringSchedule RecurringSchedule { get; set; }
    }
}
