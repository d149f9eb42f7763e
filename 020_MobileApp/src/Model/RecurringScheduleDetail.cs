/*
 * Describes a recurring invoice schedule: its start, how often and how many times it repeats, how
 * it ends, and flags for auto-payment, activity and deletion.
 */
namespace MobileApp.Model
{
   public class RecurringScheduleDetail
    {
        public string Start { get; set; }
        public int? RepeatCount { get; set; }
        public string RepeatType { get; set; }
        public string EndType { get; set; }
        public string EndValue { get; set; }
        public int EachInvoiceDue { get; set; }
        public bool IsAutoPayment { get; set; }
        public bool IsActive { get; set; }
        public bool IsYextInvoice { get; set; }
        public bool IsDelete { get; set; }
    }
}
