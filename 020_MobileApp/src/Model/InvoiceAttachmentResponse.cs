/*
 * Defines two attachment records for an invoice. Both share the same first six members, and only
 * InvoiceAttachmentResponse adds FileSize and CreatedBy.
 */
using System;
using System.Web;

namespace MobileApp.Model
{
    public class InvoiceAttachmentResponse
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable, so an attachment can come back with no invoice id.
        /// </summary>
        public Nullable<int> InvoiceId { get; set; }
        public string ReferenceId { get; set; }
        public string FileName { get; set; }
        public bool IsDelete { get; set; }
        public string FilePathUrl { get; set; }
        /// <summary>
        /// FileSize is a string, so no numeric unit is enforced.
        /// </summary>
        public string FileSize { get; set; }
        public string CreatedBy { get; set; }
    }

    public class InvoiceAttachmentsResponse
    {
        public int Id { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public string ReferenceId { get; set; }
        public string FileName { get; set; }
        public bool IsDelete { get; set; }
        public string FilePathUrl { get; set; }
    }
}
