/*
 * Describes a ticket as returned to the caller: header fields, a list of Comments (each with its
 * own Attachments), and string Status, StatusCode and ErrorMessage values for the outcome.
 */
using System.Collections.Generic;

namespace ZendeskApp.Model
{
    public class ResponseTicket
    {
        public string TicketID { get; set; } = null;       
        public string Subject { get; set; } = null;
        public string Message { get; set; } = null;
        /// <summary>
        /// Unlike the string fields, this has no initializer, so it stays null until set. Callers
        /// iterating it must check for null.
        /// </summary>
        public List<Comments> Comments { get; set; }
        public string CreatedOn { get; set; } = null;
        public string SubmitterName { get; set; } = null;
        public string SubmitterEmail { get; set; } = null;
        public string ErrorMessage { get; set; } = null;
        public string Status { get; set; } = null;
        public string StatusCode { get; set; } = null;
        public string AppName { get; set; } = null;
    }

    public class Comments
    {
        public string MessageBody { get; set; } = null;
        /// <summary>
        /// Kept beside MessageBody so that a comment can carry both a plain form and an HTML form.
        /// </summary>
        public string HTMLMessageBody { get; set; } = null;
        public string CreatedOn { get; set; } = null;
        public string AutherName { get; set; } = null;
        public string AutherEmail { get; set; } = null;
        public List<Attachment> Attachments { get; set; }
    }

    public class Attachment
    {
        public string FileName { get; set; } = null;
        public string ContentURL { get; set; } = null;
        public string ContentType { get; set; } = null;
        public string Size { get; set; } = null;
    }
}
