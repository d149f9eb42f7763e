/*
 * Holds the invoice text, tax percentage and amounts of one customer order, along with
 * notification and frequency settings and dates.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class CustomerOrderDetails
    {
        public int OrderId { get; set; }
        public string InvoiceNumber { get; set; }
        public string InvoiceDescription { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Taxpercentage, TaxAmount, Amount and TotalAmount are separate nullable fields, and no
        /// rule here keeps TotalAmount equal to Amount plus TaxAmount.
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
