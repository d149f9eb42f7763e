/*
 * Invoice detail view: amounts, dates, invoice and parent invoice numbers, recurring and draft
 * state, customer contact, payment status, send channel, tender type and receipt number.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class InvoiceDetailResponseData
    {
        /// <summary>
        /// The amount fields are nullable doubles, so an unset tax or subtotal is null, not zero.
        /// </summary>
        public double? TotalAmount { get; set; }
        public string DueDate { get; set; }
        public string IssueDate { get; set; }
        public string CreatedDate { get; set; }
        public string InvoiceNumber { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public double? SubTotalAmount { get; set; }
        public double? TaxAmount { get; set; }
        public bool IsInvoiceParentRecurring { get; set; }
        public bool IsRecurring { get; set; }
        public double? TaxPercentage { get; set; }
        public string CustomerEmail { get; set; }
        /// <summary>
        /// Dates, including InvoiceCanceledDate, are strings, and this type does no parsing.
        /// </summary>
        public string InvoiceCanceledDate { get; set; }
        public string CustomerPhoneNumber { get; set; }
        public bool IsDraft { get; set; }
        /// <summary>
        /// EndSeries is a nullable bool, unlike the IsRecurring and IsDraft flags, which default to
        /// false.
        /// </summary>
        public bool? EndSeries { get; set; }
        public string PaymentStatus { get; set; }
        public string Name { get; set; }
        public string WhatsappCountryCode { get; set; }
        public string WhatsappNumber { get; set; }
        public string MerchantId { get; set; }
        public string Reason { get; set; }
        public string SendVia { get; set; }
        /// <summary>
        /// OpenOrderId is a non-nullable int, so it reads as zero when unset.
        /// </summary>
        public int OpenOrderId { get; set; }
        public string TenderType { get; set; }
        public string ReceiptNumber { get; set; }
    }
}
