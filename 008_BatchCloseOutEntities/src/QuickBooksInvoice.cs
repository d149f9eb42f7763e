/*
 * Maps a local InvoiceId string to a numeric QuickBookInvoiceId per user and RealMId, keeping
 * SyncToken, DocNumber, dates and an optional CustomerId.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class QuickBooksInvoice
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
