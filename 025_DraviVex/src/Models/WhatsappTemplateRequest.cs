/*
 * Describes a stored message template: its id, name and text, an optional Created time, an int
 * MessageType, a country code and a user name.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class WhatsappTemplateRequest
    {
        public int TempId { get; set; }
        public string TemplateName { get; set; }
        public string Template { get; set; }
        public Nullable<System.DateTime> Created { get; set; }
        public int MessageType { get; set; }
        public string CountryCode { get; set; }
        public string UserName { get; set; }
    }
}
