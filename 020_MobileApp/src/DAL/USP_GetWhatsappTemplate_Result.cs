/*
 * Template record holding an id, a name, the template text, an optional creation time, an int
 * message type and an application name, with no validation.
 */
using System;

namespace MobileApp.DAL
{
    public class USP_GetWhatsappTemplate_Result
    {
        public int TempId { get; set; }
        public string TemplateName { get; set; }
        public string Template { get; set; }
        public Nullable<System.DateTime> Created { get; set; }
        public int MessageType { get; set; }
        public string ApplicationName { get; set; }
    }
}
