/*
 * Holds one stored WhatsApp message template: its name and text, creation time, an integer message
 * type and an application name.
 */
using System;
namespace MobileApp.DAL
{

    public partial class WhatsappTemplate
    {
        public int TempId { get; set; }
        public string TemplateName { get; set; }
        public string Template { get; set; }
        public Nullable<System.DateTime> Created { get; set; }
        public int MessageType { get; set; }
        public string ApplicationName { get; set; }
    }
}
