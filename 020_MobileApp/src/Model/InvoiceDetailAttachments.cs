/*
 * One attachment: file name, integer ID, reference ID, optional invoice ID, file URL, file size as
 * text, and creator.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class InvoiceDetailAttachments
    {
        public string FileName { get; set; }
        public int Id { get; set; }
        public string ReferenceId { get; set; }
        public int? InvoiceId { get; set; }
        public string FilePathUrl { get; set; }
        public string FileSize { get; set; }
        public string CreatedBy { get; set; }
    }
}
