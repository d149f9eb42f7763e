/*
 * Holds one customer order with invoice text, tax percentage, tax amount, amount and total, along
 * with optional recurring schedule and automatic payment settings.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class CustomerOrderDetail
    {
        public int OrderId { get; set; }
        public string InvoiceNumber { get; set; }
        public string InvoiceDescription { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// The tax figures, amount and total are stored side by side. Nothing here derives
        /// TotalAmount from the others, so code that changes one value must update the rest itself.
        /// </summary>
        public Nullable<decimal> Taxpercentage { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        public string Sendnotification { get; set; }
        public string Frequency { get; set; }
        public Nullable<bool> IsRecurringInvoice { get; set; }
        public string StartType { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public Nullable<bool> AutomaticPaymentAllow { get; set; }
    }
}
