/*
 * Describes one file attached to an invoice through a nullable InvoiceId and a string ReferenceId.
 * FileSize and CreatedBy are strings, and IsDelete defaults to false.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class InvoiceAttachment
    {
        public int Id { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public string ReferenceId { get; set; }
        public string FileName { get; set; }
        public bool IsDelete { get; set; }
        public string FileSize { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
