/*
 * Describes one file attached to an invoice: its name, a size kept as text so numeric checks need
 * parsing, creator, creation time and delete flag.
 */
using System;

namespace MobileApp.DAL
{
    public partial class InvoiceAttachments
    {
        public int Id { get; set; }
        public int? InvoiceId { get; set; }
        public string ReferenceId { get; set; }
        public string FileName { get; set; }
        public bool IsDelete { get; set; }
        public string FileSize { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
}
