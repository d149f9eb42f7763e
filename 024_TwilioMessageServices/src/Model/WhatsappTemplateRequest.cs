/*
 * Describes a message template with id, name, body text, optional creation time, numeric message
 * type, user name and country code.
 */
using System;

namespace TwilioMessageServices.Model
{
    public class WhatsappTemplateRequest
    {
        public Int32 TempId { get; set; }
        public String TemplateName { get; set; }
        public String Template { get; set; }
        public DateTime? Created { get; set; }
        public Int32 MessageType { get; set; }
        public String UserName { get; set; }
        public String CountryCode { get; set; }

    }
}
