/*
 * Entity in the QuickBooksInvoices set, pairing a string invoice id with an integer QuickBooks
 * invoice id per user and realm; CustomerId is nullable.
 */
using System;

#nullable disable

namespace QuickBooksOnline.Entity
{
    public class QuickBooksInvoices
    {
        public int Id { get; set; }
        public string InvoiceId { get; set; }
        public int QuickBookInvoiceId { get; set; }
        public int UserId { get; set; }
        public string SyncToken { get; set; }
        public string RealMId { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime ModifyDate { get; set; }
        public string DocNumber { get; set; }
        public int? CustomerId { get; set; }
    }
}
