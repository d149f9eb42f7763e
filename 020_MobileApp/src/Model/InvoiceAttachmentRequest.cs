/*
 * Holds the request fields for an invoice attachment, plus a Data/Key pair type.
 */
using System.Web;

namespace MobileApp.Model
{
    public class InvoiceAttachmentRequest
    {
        public string InvoiceNumber { get; set; }
        public string LoggedInUserName { get; set; }
        /// <summary>
        /// Attachments is a plain string here, not the Attachments type declared below.
        /// </summary>
        public string Attachments { get; set; }
        public string FileName { get; set; }
    }
    public class Attachments
    {
        public string Data { get; set; }
        public string Key { get; set; }
    }
}
