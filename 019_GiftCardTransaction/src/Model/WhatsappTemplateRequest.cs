/*
 * Holds one message template: an integer id, a name, the template text, an optional creation time
 * and an integer message type.
 */
using System;

namespace GiftCardTransaction.Model
{
    public class WhatsappTemplateRequest
    {
        public int TempId { get; set; }
        public string TemplateName { get; set; }
        public string Template { get; set; }
        public DateTime? Created { get; set; }
        public int MessageType { get; set; }
    }
}
