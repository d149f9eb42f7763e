/*
 * Holds one invoice's order status alongside its paid, virtual, refunded and voided totals.
 */
using System;

namespace MobileApp.DAL
{
    public partial class VOrderStatus
    {
        public int InvoiceID { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        /// <summary>
        /// TotalAmount and TotalTipAmount are doubles while the paid, virtual, refund and voided
        /// totals are decimals, so arithmetic across them needs a conversion and null checks.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<decimal> TotalPaidAmount { get; set; }
        public Nullable<decimal> VirtualPaidAmount { get; set; }
        public Nullable<decimal> TotalRefundPaidAmount { get; set; }
        public Nullable<decimal> TotalVoidedPaidAmount { get; set; }
        public string OrderStatus { get; set; }
        public string InvoicePaymentStatus { get; set; }
        public Nullable<bool> IsRefundByAmount { get; set; }
        public Nullable<double> TotalTipAmount { get; set; }
        public string TenderType { get; set; }
    }
}
